/*
 * Facade that reads balance deal rules for the consolidation checks. Both methods assert a
 * positive sampleID, open a BalanceDealRuleAccess with the base connection string and return its
 * BalanceDealRuleData. The trade-result variant also passes relationID, which its parameter note
 * ties to data drill-down. If the integer check on sampleID fails, a CommonException filled from
 * error number AbnormalError is thrown instead of any data being returned.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// Summary description for BalanceDealRuleSystem.
	///     aim : 1.读取合并抵消分录处理实体。
	/// </summary>
	public class BalanceDealRuleSystem : SystemBase
	{
		/// <summary>
		/// Shared resource manager; assertion messages such as Error.SampleIDIsNullError are looked
		/// up through it.
		/// </summary>
		private ResourceManager   resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Error number passed to CommonException.FindErrorByNumber when sampleID fails the integer
		/// check.
		/// </summary>
		private const long  AbnormalError = 3000;//异常的类型编号

		/// <summary>
		/// DataBase access Object
		/// </summary>
		/// <param name="AccConnStr">connection string</param>
		public BalanceDealRuleSystem(string AccConnStr) : base(AccConnStr)
		{
		}

		/// <summary>
		/// 获取核查出不符合规则的处理方法
		/// </summary>
		/// <param name="sampleID">报表编码</param>
		/// <param name="instanceID">核查规则组编号</param>
		/// <param name="firmCode">单位编码</param>
		/// <param name="relationID">数据钻取使用</param>
		/// <returns>结果集</returns>
		public BalanceDealRuleData GetBalanceDealRuleDataForTradeResult(int sampleID,int instanceID,string firmCode,int relationID)
		{
			#region 检查sampleID
			//检查sampleID不为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			#endregion
			//检查sampleID是否为数字
			bool isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));

			BalanceDealRuleData balanceDealRuleData=new BalanceDealRuleData();
			// The access object is opened only when the text form of sampleID passes
			// SYDAFENString.IsInt; the initial BalanceDealRuleData is then replaced by its result.
			if(isInt)
			{				
				using(BalanceDealRuleAccess balanceDealRuleAccess=new BalanceDealRuleAccess(GetAccConnStr()))
				{
					// Returning from inside the using block still disposes the access object
					// before the caller receives the data.
					balanceDealRuleData=balanceDealRuleAccess.GetBalanceDealRuleDataForTradeResult(sampleID,instanceID,firmCode,relationID);
					return balanceDealRuleData;
				}
			}
			else
			{
				CommonException cEx = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				// FindErrorByNumber fills the exception from AbnormalError before it is thrown, so
				// callers get that numbered error instead of an empty result.
				cEx.FindErrorByNumber(AbnormalError);
				throw cEx;
			}
		}

		/// <summary>
		/// 依据报表编号和核查模型ID检索处理规则
		/// </summary>
		/// <param name="sampleID">报表编码</param>
		/// <param name="instanceID">核查规则组ID</param>
		/// <param name="firmCode">单位编码</param>
		/// <returns>结果集</returns>
		public BalanceDealRuleData GetBalanceDealRuleDataBySampleAndInstanceID(int sampleID,int instanceID,string firmCode)
		{
			#region 检查sampleID
			//检查sampleID不为空
			ApplicationAssert.CheckCondition(sampleID > 0,resMgr.GetString("Error.SampleIDIsNullError"),ApplicationAssert.LineNumber);
			#endregion
			//检查sampleID是否为数字
			bool isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));

			BalanceDealRuleData balanceDealRuleData=new BalanceDealRuleData();
			if(isInt)
			{				
				using(BalanceDealRuleAccess balanceDealRuleAccess=new BalanceDealRuleAccess(GetAccConnStr()))
				{
					// Same flow as the trade-result lookup, without relationID.
					balanceDealRuleData=balanceDealRuleAccess.GetBalanceDealRuleDataBySampleAndInstanceID(sampleID,instanceID,firmCode);
					return balanceDealRuleData;
				}
			}
			else
			{
				CommonException cEx = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				cEx.FindErrorByNumber(AbnormalError);
				throw cEx;
			}
		}		
	}
}
