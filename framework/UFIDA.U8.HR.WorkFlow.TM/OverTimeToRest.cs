using System.Collections;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 调休申请单 (HR_TM_OverTimeToRest_App): rest taken for overtime, applied for by an employee or by a manager.
	/// </summary>
	public class OverTimeToRest : TMBill
	{
		public OverTimeToRest()
		{
		}

		public OverTimeToRest(string condition) : base(condition)
		{
		}

		protected override System.Type BillType
		{
			get { return typeof(HR_TM_OverTimeToRest_App); }
		}

		protected override string TypeTable
		{
			get { return "hr_tm_RestType"; }
		}

		public HR_TM_OverTimeToRest_App New()
		{
			return (HR_TM_OverTimeToRest_App)NewBill();
		}

		public HR_TM_OverTimeToRest_App GetEntity(string voucherId)
		{
			return (HR_TM_OverTimeToRest_App)GetBill(voucherId);
		}

		public ArrayList GetOverTimeToRestList(string order, int pageSize, int pageIndex, string condition)
		{
			return GetList(order, pageSize, pageIndex, condition);
		}

		/// <summary>The manager's page submits the saved bill by its voucher id; a refusal throws.</summary>
		public void Submit2(string voucherId)
		{
			string errors = Submit("'" + voucherId.Replace("'", "''") + "'");
			if (errors != "")
				throw new UFIDA.U8.HR.Framework.Biz.BizException(errors.Substring(errors.IndexOf(": ") + 2).TrimEnd('\n'));
		}
	}
}
