using System;
using System.Collections;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WorkFlow;

namespace UFIDA.U8.HR.WorkFlow.HM
{
	/// <summary>
	/// 人事报批单: the personnel approval bills (hr_hi_busData) of one business (BizType, voucher type "HR.Biz." +
	/// BizType). An employee (role 0) applies for themselves and sees their own bills; a manager (role 1) applies for
	/// the people the operator may handle and sees the bills they submitted. Status 0 is a draft.
	/// </summary>
	public class HMBiz : EntityBiz
	{
		private readonly string _role = "0";

		public HMBiz()
		{
		}

		public HMBiz(string role, string bizType)
		{
			_role = DataChecker.ToStr(role) == "" ? "0" : role;
			BizType = bizType;
		}

		public string BizType { get; set; }

		private string Filter
		{
			get
			{
				string own = _role == "0" ? "cPsn_Num = " + DataChecker.QuotedStr(UserSession.User) : "SubmitBy = " + DataChecker.QuotedStr(UserSession.User);
				return "cBusinessID = " + DataChecker.QuotedStr(BizType) + " AND " + own;
			}
		}

		/// <summary>The bill's view: the items of the business's form displayed, when the form names any.</summary>
		public EntityView GetEntityView()
		{
			EntityView view = Read((em, s) => em.GetEntityView("hr_hi_busData"));
			System.Data.DataTable form = Query("SELECT cItemCode FROM hr_bd_BusForms WHERE cBusinessID = @p0 AND cTableCode = 'hr_hi_busData'", DataChecker.ToStr(BizType));
			if (form.Rows.Count > 0)
			{
				foreach (EntityItemView item in view.Items)
					item.IsDisplay = form.Select("cItemCode = '" + item.Code.Replace("'", "''") + "'").Length > 0;
			}
			return view;
		}

		public int GetCount()
		{
			return Count("hr_hi_busData", Filter);
		}

		public ArrayList GetList(string sort, int pageSize, int pageIndex, string condition)
		{
			string where = DataChecker.ToStr(condition).Trim() == "" ? Filter : Filter + " AND (" + condition + ")";
			return GetPage(typeof(hr_hi_busData), where, sort, pageSize, pageIndex);
		}

		/// <summary>The bill with this voucher id (or key), or null; "" gives a new draft of the business.</summary>
		public hr_hi_busData GetEntity(string voucherId)
		{
			if (DataChecker.ToStr(voucherId) == "")
			{
				hr_hi_busData bill = (hr_hi_busData)New(typeof(hr_hi_busData));
				bill.KeyValue = Guid.NewGuid().ToString();
				bill.VoucherId.Value = Guid.NewGuid().ToString();
				bill.VoucherCode.Value = "HM001";
				bill.VoucherType.Value = "HR.Biz." + BizType;
				bill.cBusinessID.Value = BizType;
				bill.Status.Value = 0;
				bill.SubmitBy.Value = UserSession.User;
				bill.Role.Value = _role;
				if (_role == "0")
					SetDefautInfo(bill, UserSession.User);
				return bill;
			}
			return (hr_hi_busData)Read((em, s) => em.GetEntity2(typeof(hr_hi_busData), "VoucherId = " + DataChecker.QuotedStr(voucherId))
				?? em.GetEntity(typeof(hr_hi_busData), voucherId));
		}

		/// <summary>The person must exist and, for a manager, be one the operator may handle.</summary>
		public void Validate(string psn)
		{
			PsnInfo info = new PsnInfo();
			info.UserSession = UserSession;
			info.GetPerson(psn);
			if (_role != "0")
			{
				Permission permission = new Permission();
				permission.UserSession = UserSession;
				if (Query("SELECT cpsn_num FROM hr_hi_person WHERE cpsn_num = @p0 AND cpsn_num IN (" + permission.GetEmpAuthForOperate() + ")", psn).Rows.Count == 0)
					throw new BizException(string.Format("没有人员[{0}]的权限。", psn));
			}
		}

		/// <summary>Fills the bill's person and their present department and post.</summary>
		public void SetDefautInfo(hr_hi_busData bill, string psn)
		{
			PsnInfo info = new PsnInfo();
			info.UserSession = UserSession;
			hr_hi_person person = info.GetPerson(psn);
			bill.cPsn_Num.Value = person.cPsn_Num.Value;
			bill.cPsn_Num.Text = person.cPsn_Name.Text;
			bill.cpsn_name.Value = person.cPsn_Name.Value;
			bill.cPreDepCode.Value = person.cDept_num.Value;
			bill.cPreDepCode.Text = person.cDept_num.Text;
			bill.cPreJobCode.Value = person.Position.Value;
			bill.cPreJobCode.Text = person.Position.Text;
		}

		public void Save(hr_hi_busData bill)
		{
			base.Save(bill);
		}

		/// <summary>Saves the draft, hands it to the workflow engine and marks it submitted.</summary>
		public void Submit(hr_hi_busData bill)
		{
			if (DataChecker.ToStr(bill.Status.Value) != "0")
				throw new BizException("单据已经提交。");
			base.Save(bill);
			WorkFlowService service = new WorkFlowService();
			service.UserSession = UserSession;
			service.Submit(DataChecker.ToStr(bill.VoucherId.Value), DataChecker.ToStr(bill.VoucherType.Value));
			bill.Status.Value = 1;
			bill.SubmitOn.Value = UserSession.Date;
			base.Save(bill);
		}

		public void Delete(string keys)
		{
			Delete(typeof(hr_hi_busData), keys);
		}
	}
}
