// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Header rows live in BG_GroupRegulateBill and their lines in BG_GroupRegulatebills. Several
	/// reads also touch the unit-level BG_Regulatebill and BG_Regulatebills tables that are summed
	/// into a group bill.
	/// </summary>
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
	
		/// <summary>
		/// 集团调整单(BG_GroupRegulateBill)，其调整构成在 BG_GroupRegulatebills
		/// </summary>
		protected override string TableName
		{
			get { return "BG_GroupRegulateBill"; }
		}

		public SELSARO.U8.Budget.BO.Regulatebill GetGroupRegulateBillAndBills(string BillCode)
		{
			// Lines are loaded only when a header was found, so a missing code returns null rather
			// than an empty bill.
			Regulatebill bill = ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Find("cBillCode", BillCode));
			if (bill != null)
				bill.Bills = BillsOf(BillCode);
			return bill;
		}

		private RegulatebillsCollection BillsOf(string billCode)
		{
			// Reads the group-level line table. GetExtraBillAndBillsByVersionCode reads the
			// unit-level BG_Regulatebills instead.
			return ToCollection<RegulatebillsCollection>(Query("select * from BG_GroupRegulatebills where cBillCode=@p0", billCode));
		}

		/// <summary>
		/// 版本中还没有上报的集团调整单；没有时为空单据
		/// </summary>
		public SELSARO.U8.Budget.BO.Regulatebill GetNotUpGroupRegulateBillByVersionCode(string versionCode)
		{
			// iState<>Up picks any header not yet reported. With top 1 and no order by, which bill
			// comes back is left to the database when several match, and no match yields a new
			// empty Regulatebill.
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Query("select top 1 * from BG_GroupRegulateBill where cVersionCode=@p0 and iState<>@p1",
				versionCode, (int)BGEnum.RegulateState.Up)) ?? new Regulatebill();
		}

		/// <summary>
		/// 汇总进该集团调整单的本单位调整单
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetBillCollectionByGroupBillCode(string BillCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Query("select * from BG_Regulatebill where cGroupBillCode=@p0 order by cBillCode", BillCode));
		}

		/// <summary>
		/// 版本中已审批的本单位调整单(汇总的来源)
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetBillCollectionByVersionCode(string versionCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Query("select * from BG_Regulatebill where cVersionCode=@p0 and iState=@p1 order by cBillCode",
				versionCode, (int)BGEnum.RegulateState.Audit));
		}

		/// <summary>
		/// 版本中其余(未审批)的本单位调整单，各带其调整构成
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetExtraBillAndBillsByVersionCode(string versionCode)
		{
			// The complement of GetBillCollectionByVersionCode: every state other than Audit. Each
			// header then costs one more query for its lines.
			RegulatebillCollection bills = ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Query("select * from BG_Regulatebill where cVersionCode=@p0 and iState<>@p1 order by cBillCode",
				versionCode, (int)BGEnum.RegulateState.Audit));
			foreach (Regulatebill bill in bills)
				bill.Bills = ToCollection<RegulatebillsCollection>(Query("select * from BG_Regulatebills where cBillCode=@p0", bill.BillCode));
			return bills;
		}

		/// <summary>
		/// 下级机构上报来的集团调整单，各带其调整构成
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetUpBillAndBillsByUpOrganCode(string sendOrganCode)
		{
			RegulatebillCollection bills = ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cSendOrganCode", sendOrganCode));
			foreach (Regulatebill bill in bills)
				bill.Bills = BillsOf(bill.BillCode);
			return bills;
		}

		/// <summary>
		/// 版本中已审批的本单位调整单的调整构成
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetBillsCollectionByVersionCode(string versionCode)
		{
			// Returns only the line rows whose header matches the version and has iState = Audit.
			// The header columns are dropped through select b.*.
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Query("select b.* from BG_Regulatebills b inner join BG_Regulatebill h on b.cBillCode=h.cBillCode"
				+ " where h.cVersionCode=@p0 and h.iState=@p1", versionCode, (int)BGEnum.RegulateState.Audit));
		}

		/// <summary>
		/// 时间戳未变的集团调整单连同其调整构成删去
		/// </summary>
		public void DeleteGroupRegulateByBillCodeAndStamp(string BillCode, string Stamp)
		{
			InTransaction(delegate
			{
				// The header is deleted only where both code and stamp still match. The lines
				// follow only if that delete hit at least one row, so a bill changed since it was
				// read keeps its header and lines.
				if (Remove("cBillCode", BillCode, "cStamp", Stamp) > 0)
					Execute("delete from BG_GroupRegulatebills where cBillCode=@p0", BillCode);
			});
		}

		/// <summary>
		/// 集团调整单取下一个单据号、新时间戳，连同其调整构成写入，汇总进来的本单位调整单(逗号分隔的单据号)记下它的单据号
		/// </summary>
		public void InsertGroupRegulateBill(SELSARO.U8.Budget.BO.Regulatebill newBill, string billCodeList)
		{
			InTransaction(delegate
			{
				// Code and stamp are set before anything is written, so every line row can take
				// the new code in the loop below before either table is saved.
				newBill.BillCode = NextBillCode("BG_GroupRegulateBill");
				newBill.Stamp = NewStamp();
				foreach (Regulatebills row in newBill.Bills)
					row.BillCode = newBill.BillCode;
				Save(newBill, "cBillCode", newBill.BillCode);
				SaveInto("BG_GroupRegulatebills", newBill.Bills, "cBillCode", newBill.BillCode);
				// The new bill code must be the first entry, so it binds to @p0 in the update.
				// InList then builds the in-list text from the listed codes together with this
				// same values list, and the whole list goes to the query as parameters.
				ArrayList values = new ArrayList();
				values.Add(newBill.BillCode);
				Execute("update BG_Regulatebill set cGroupBillCode=@p0 where cBillCode in " + InList(SqlList(billCodeList), values), values.ToArray());
			});
		}

		/// <summary>
		/// 集团审批下发后记下集团调整单的状态(审批下达或未通过)
		/// </summary>
		public void UpdateGroupRegulateAfterAuditDown(SELSARO.U8.Budget.BO.Regulatebill regulatebill)
		{
			// Each state change also writes a fresh stamp. A later
			// DeleteGroupRegulateByBillCodeAndStamp holding the old stamp then deletes nothing.
			Execute("update BG_GroupRegulateBill set iState=@p1, cStamp=@p2 where cBillCode=@p0", regulatebill.BillCode, regulatebill.State, NewStamp());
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
			// Marks every not-yet-reported group bill of the exchange's version as Up. The same
			// value @p1 is both set and excluded, so rows already Up are left untouched.
			Execute("update BG_GroupRegulateBill set iState=@p1 where cVersionCode=@p0 and iState<>@p1", exchange.Condition.VersionCode, (int)BGEnum.RegulateState.Up);
		}
	}
}
