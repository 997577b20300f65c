// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class GroupRegulateAccess : AccessBase
	{
		public GroupRegulateAccess(LoginData login)
			: base(login)
		{
		}

		public GroupRegulateAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.Regulatebill GetGroupRegulateBillAndBills(string BillCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Find("cBillCode", BillCode));
		}

		public SELSARO.U8.Budget.BO.Regulatebill GetNotUpGroupRegulateBillByVersionCode(string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Find("cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetBillCollectionByGroupBillCode(string BillCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cBillCode", BillCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetBillCollectionByVersionCode(string versionCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetExtraBillAndBillsByVersionCode(string versionCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetUpBillAndBillsByUpOrganCode(string sendOrganCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cSendOrganCode", sendOrganCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetBillsCollectionByVersionCode(string versionCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Find("cVersionCode", versionCode));
		}

		public void DeleteGroupRegulateByBillCodeAndStamp(string BillCode, string Stamp)
		{
			Remove("cBillCode", BillCode, "cStamp", Stamp);
		}

		public void InsertGroupRegulateBill(SELSARO.U8.Budget.BO.Regulatebill newBill, string billCodeList)
		{
			Save(newBill, "cBillCodeList", billCodeList);
		}

		public void UpdateGroupRegulateAfterAuditDown(SELSARO.U8.Budget.BO.Regulatebill regulatebill)
		{
			Save(regulatebill);
		}

		/// <summary>
		/// 全部集团调整单
		/// </summary>
		public RegulatebillCollection GetGroupRegulatebillCollection()
		{
			return ToCollection<RegulatebillCollection>(Query("select * from BG_GroupRegulateBill order by cBillCode"));
		}

		/// <summary>
		/// 调整单上报后记下集团调整单已上报
		/// </summary>
		public void UpdateGroupRegulateState(SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange exchange)
		{
			Execute("update BG_GroupRegulateBill set iState=@p1 where cVersionCode=@p0 and iState<>@p1", exchange.Condition.VersionCode, (int)BGEnum.RegulateState.Up);
		}
	}
}
