/*
 * Adapts TMBill to overtime bills, HR_TM_OverTimeResult_App, with kinds in hr_tm_OverTimeType.
 * Every public method is a cast or a renamed base call, so the behaviour lives in TMBill.
 */
using System.Collections;
using System.Data;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 加班申请单 (HR_TM_OverTimeResult_App), its kinds in hr_tm_OverTimeType.
	/// </summary>
	public class OverTimeResult : TMBill
	{
		public OverTimeResult()
		{
		}

		/// <summary>
		/// The condition feeds only GetCount; list calls pass their own.
		/// </summary>
		public OverTimeResult(string condition) : base(condition)
		{
		}

		protected override System.Type BillType
		{
			get { return typeof(HR_TM_OverTimeResult_App); }
		}

		protected override string TypeTable
		{
			get { return "hr_tm_OverTimeType"; }
		}

		public HR_TM_OverTimeResult_App New()
		{
			return (HR_TM_OverTimeResult_App)NewBill();
		}

		public HR_TM_OverTimeResult_App GetEntity(string voucherId)
		{
			return (HR_TM_OverTimeResult_App)GetBill(voucherId);
		}

		public DataTable GetOverTimeResultType()
		{
			return GetTypes();
		}

		public ArrayList GetOverTimeResultList(string order, int pageSize, int pageIndex, string condition)
		{
			// The condition here is the whole where clause given to GetPage; the constructor's
			// condition is not added.
			return GetList(order, pageSize, pageIndex, condition);
		}
	}
}
