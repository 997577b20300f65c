/*
 * Facade over the analysis-firm records that turns each request into one call on a fresh data
 * object built from the base class connection string. The firm list, the result list, the
 * membership check and the status change go through an AnalyseFirmAccess, which its using block
 * disposes before the value reaches the caller. Create, delete, the firm-to-database map and the
 * report details go through an AnalyseFirm rules object made for that call. No state is kept
 * between calls, so the methods can be used in any order.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;

using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// Summary description for AnalyseFirmSystem.
	/// </summary>
	public class AnalyseFirmSystem : SystemBase
	{

		/// <summary>
		/// Hands the connection string to SystemBase; the methods read it back through
		/// GetAccConnStr() rather than keeping their own copy.
		/// </summary>
		public AnalyseFirmSystem(string AccConnStr) : base(AccConnStr)
		{
		}
        #region 读取全部分析企业
        /// <summary>
        /// 读取全部已有分析企业
        /// </summary>
        /// <returns>企业列表</returns>
		public DataSet GetAnalyseFirmList()
		{
			try
			{
				// The using block disposes the access object even when GetAll throws; the DataSet
				// is handed to the caller after that disposal.
				using (AnalyseFirmAccess afa = new AnalyseFirmAccess(GetAccConnStr()))
				{
					return afa.GetAll();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion		

        #region 更新分析企业
		/// <summary>
		/// 更新分析企业对应的数据状态
		/// </summary>
		/// <param name="AnalyseFirmCode">分析企业编码</param>
		/// <param name="privateDbCode">数据库标示</param>
		/// <param name="status">状态标志</param>
		/// <returns>操作成功与否</returns>
		public bool UpdateAnalyseFirm(string AnalyseFirmCode,string privateDbCode,string status)
		{
			try
			{
				using (AnalyseFirmAccess afa = new AnalyseFirmAccess(GetAccConnStr()))
				{
					// The code, database mark and status are passed straight through with no
					// checks, so an empty or null value reaches ChangeFirmDbStatus as it is; its
					// bool becomes the result.
					return afa.ChangeFirmDbStatus(AnalyseFirmCode,privateDbCode,status);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion

        #region 根据Id获取分析企业记录，用于点击事件，业务尚未明确
		/// <summary>
		/// 获取分析企业记录
		/// </summary>
		/// <param name="AnalyseFirmID">sqlID索引</param>
		/// <returns>空的数据集</returns>
		public DataSet GetAnalyseFirmByID(int AnalyseFirmID)
		{
			try
			{
				return new DataSet();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion

        #region 创建分析企业
		/// <summary>
		/// 创建分析企业
		/// </summary>
		/// <param name="privateDbCode">私有库编码</param>
        /// <param name="analyseFirmCode">分析企业编码</param> 
		/// <param name="status">状态</param>
        /// <param name="cellData">单体报表</param>
        /// <param name="conCellData">合并报表</param>
		/// <returns>操作成功与否</returns>
		public bool CreateAnalyseFirm(string privateDbCode,string analyseFirmCode, string status, string cellData,string conCellData)
		{
			try
			{	
				// A new AnalyseFirm rules object is built per call, not an access object in a
				// using block; cellData and conCellData carry the single and consolidated report
				// content as strings.
				return new AnalyseFirm(GetAccConnStr()).Insert(privateDbCode,analyseFirmCode,status,cellData,conCellData);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion

        #region 删除分析企业
		/// <summary>
		/// 删除分析企业
		/// </summary>
		/// <param name="analyseFirmCode">分析企业Code索引</param>
		/// <returns>操作成功与否</returns>
		public bool DeleteAnalyseFirm(string analyseFirmCode)
		{
			try
			{
				// Deletion is keyed by the firm code string, and the rules object's bool is
				// returned unchanged.
				return new AnalyseFirm(GetAccConnStr()).Delete(analyseFirmCode);				
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion

        #region 获取所有分析企业和私有库对应表
		/// <summary>
		/// 获取所有分析企业和私有库对应表
		/// </summary>
		
		/// <returns>包含分析企业编码和对应的数据库对应表的数据集</returns>
		public DataSet GetFirmAndDbList()
		{
			try
			{
				// Returns the firm-code to private-database mapping exactly as the rules object
				// builds it.
				return new AnalyseFirm(GetAccConnStr()).GetFirmAndDbList();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
        #endregion 
		
		#region 获取分析企业列表
		/// <summary>
		/// 获取分析企业列表
		/// </summary>
		/// <returns>分析企业列表数据集</returns>
		public DataSet GetAnalyseFirmResList()
		{
			try
			{
				using(AnalyseFirmAccess afa = new AnalyseFirmAccess(GetAccConnStr()))
				{
					return afa.GetAnalyseFirmResList();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 获取分析企业的报表，供TOFURE下载
		/// <summary>
		/// 获取分析企业的报表，供TOFURE下载
		/// </summary>
		/// <param name="firmCode">企业编码</param>
		/// <returns>分析企业的报表数据集</returns>
		public DataSet GetFirmResDetails(string firmCode)
		{
			try
			{
				// firmCode is forwarded without any check; the DataSet holds the firm's reports as
				// the rules object loads them.
				return new AnalyseFirm(GetAccConnStr()).GetFirmResDetails(firmCode);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 判定是否是分析企业
		/// <summary>
		/// 判定是否是分析企业
		/// </summary>
		/// <param name="firmCode">企业编码</param>
		/// <returns>真/假</returns>
		public bool IsAnalyseFirm(string firmCode)
		{
			try
			{
				using(AnalyseFirmAccess afa = new AnalyseFirmAccess(GetAccConnStr()))
				{
					// If the access call throws, the exception propagates to the caller instead of
					// being turned into false.
					return afa.IsAnalyseFirm(firmCode);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

	}
}
