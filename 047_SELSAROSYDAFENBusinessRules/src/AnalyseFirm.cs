/*
 * Business-rule wrapper around AnalyseFirmAccess for registering, listing and removing analysed
 * firms, and for reporting a firm's problem tables. Each method opens its own access object in a
 * using block, so the connection is released before the result or exception leaves the method.
 * GetFirmResDetails adds a record count for each table to the data it returns.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class AnalyseFirm : RuleBase
	{
		//连接串
		string cnn=String.Empty;

		
		//构造函数
		public AnalyseFirm(string accConnStr) : base(accConnStr)
		{
			cnn=accConnStr;
		}


		/// <summary>
		/// 添加被调用单位
		/// </summary>
		/// <param name="AnalyseFirmCode">需要调用的单位编码</param>
		/// <param name="status">使用状态</param>
		/// <param name="cellData"></param>
		/// <param name="conCellData"></param>
		/// <returns></returns>
		public bool Insert(string privateDbCode ,string AnalyseFirmCode , string status, string cellData,string conCellData)
		{
			try
			{
				using(AnalyseFirmAccess access=new AnalyseFirmAccess(GetAccConnStr()))
				{
					try
					{
						// An InserFirmDbLinkException is rethrown as is. Insert returns true only
						// when no exception escapes.
						access.InsertAnalyseFirm(privateDbCode , AnalyseFirmCode , status , cellData ,conCellData );	
					}
					catch(InserFirmDbLinkException ex)
					{
						throw ex;
					}
				}

				
				string strCnn=new DBConnString(cnn).GetPrivateCnnStrByFirmCode(AnalyseFirmCode); 
				return true;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		//得到单位和库的信息
		public DataSet GetFirmAndDbList()
		{
			try
			{
                using(AnalyseFirmAccess access=new AnalyseFirmAccess(cnn))
				{
					return access.GetFirmAndDbList();
				}
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		//修改被调用单位的调用状态
		public bool Update(int AnalyseFirmID , string status)
		{
			return false;
		}


		//删除单位调用
		public bool Delete(string analyseFirmCode)
		{
			try
			{
				using (AnalyseFirmAccess access = new AnalyseFirmAccess(GetAccConnStr()))
				{
					if (access.DeleteAnalyseFirm(analyseFirmCode))
						return true;
					else
						return false;
				}
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 取得指定报表中的单位的问题列表
		/// </summary>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		public DataSet GetFirmResDetails(string firmCode)
		{
			try
			{
				using(AnalyseFirmAccess firmAccess=new AnalyseFirmAccess(GetAccConnStr()))
				{
					DataSet ds = firmAccess.GetFirmResDetails(firmCode);
					//在表中增加RecordCount列
					DataTable dt = ds.Tables["FirmResDetails"];
					// The added RecordCount column is typed int, so the fallback "0" below is
					// converted to the integer 0 when it is stored.
					dt.Columns.Add(new DataColumn("RecordCount", typeof(int)));
                    //循环取得单位问题列表中的表格对应的记录数
					foreach (DataRow r in dt.Rows)
					{
						// Each row's count comes from GetTableRecordCount, with the row's TableID
						// passed as text; for example, TableID 12 is queried as "12". A failure
						// for one table sets only that row to 0, and the loop goes on with the
						// same open access object.
						try
						{							
							//取ID
							r["RecordCount"] = firmAccess.GetTableRecordCount(firmCode,r["TableID"].ToString());
						}
						catch (Exception)
						{
							//如果出现异常设置结果为0
							r["RecordCount"] = "0";
						}
					}
					return ds;
				}
							
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	}
}
