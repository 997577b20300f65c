/*
 * Writes mutual log entries through a GroupBGAccess that is created on first use and reused by
 * later calls.
 */
using System.Data.SqlClient;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Summary description for GroupBGRules.
	/// </summary>
	public class GroupBGRules : RulesBase
	{
		private GroupBGAccess mAccess;
		public GroupBGRules(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}
		/// <summary>
		/// The access object is built lazily with the Transaction that is current on the first
		/// call.
		/// </summary>
		private GroupBGAccess GetAccess()
		{
			if (mAccess == null)
			{
				mAccess = new GroupBGAccess(GetLoginData(),Transaction);
			}
			return mAccess;
		}

		/// <summary>
		/// 系统指标下发、调整的日志记录
		/// </summary>
		/// <param name="OrganCode">操作机构</param>
		/// <param name="date">操作日期</param>
		/// <param name="OperType">操作类型</param>
		/// <param name="Email">邮件下发，下发方案</param>
		/// <param name="Audit">是否已审核</param>
		/// <param name="filesName">文件名</param>
		/// <param name="versionList">版本列表</param>
		public void WriteLog(string OrganCode,string date,string OperType,string Email,string Audit,string filesName,string versionList,string note) {
			MutualLogData objMutualLog = new MutualLogData();
			// Audit must be integer text: int.Parse throws on anything else, including null,
			// before any log row is built or inserted.
			objMutualLog = GetAccess().CreateMutalLogData(OrganCode,date,OperType,Email,int.Parse(Audit),filesName,versionList,note);
			// The record is inserted through the same cached access object that created it.
			GetAccess().InsertMutualLog(objMutualLog);
		}
	}
}
