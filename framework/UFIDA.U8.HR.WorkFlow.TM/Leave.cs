/*
 * Binds TMBill's shared attendance logic to the leave bill and the hr_tm_LeaveType kinds table;
 * the public methods only cast or rename the base calls.
 */
using System.Collections;
using System.Data;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 请假申请单 (HR_TM_Leave_App), its kinds in hr_tm_LeaveType.
	/// </summary>
	public class Leave : TMBill
	{
		public Leave()
		{
		}

		/// <summary>
		/// The condition scopes only GetCount, not GetLeaveList.
		/// </summary>
		public Leave(string condition) : base(condition)
		{
		}

		protected override System.Type BillType
		{
			get { return typeof(HR_TM_Leave_App); }
		}

		protected override string TypeTable
		{
			get { return "hr_tm_LeaveType"; }
		}

		public HR_TM_Leave_App New()
		{
			return (HR_TM_Leave_App)NewBill();
		}

		public HR_TM_Leave_App GetEntity(string voucherId)
		{
			return (HR_TM_Leave_App)GetBill(voucherId);
		}

		public DataTable GetLeaveType()
		{
			// Kinds come back as ccode and vname, ordered by code.
			return GetTypes();
		}

		public ArrayList GetLeaveList(string order, int pageSize, int pageIndex, string condition)
		{
			return GetList(order, pageSize, pageIndex, condition);
		}
	}
}
