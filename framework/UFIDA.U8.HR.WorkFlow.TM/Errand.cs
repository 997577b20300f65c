/*
 * Specializes TMBill for business trip bills. BillType picks the entity and, through it, the
 * table, and TypeTable names the kinds table. Each public method only casts or renames a base
 * call.
 */
using System.Collections;
using System.Data;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 出差申请单 (HR_TM_Errand_App), its kinds in hr_tm_ErrandType.
	/// </summary>
	public class Errand : TMBill
	{
		public Errand()
		{
		}

		/// <summary>
		/// The condition scopes only GetCount; GetErrandList takes its own condition.
		/// </summary>
		public Errand(string condition) : base(condition)
		{
		}

		protected override System.Type BillType
		{
			get { return typeof(HR_TM_Errand_App); }
		}

		protected override string TypeTable
		{
			get { return "hr_tm_ErrandType"; }
		}

		public HR_TM_Errand_App New()
		{
			return (HR_TM_Errand_App)NewBill();
		}

		public HR_TM_Errand_App GetEntity(string voucherId)
		{
			// Found by VoucherId; no match gives null.
			return (HR_TM_Errand_App)GetBill(voucherId);
		}

		public DataTable GetErrandType()
		{
			return GetTypes();
		}

		public ArrayList GetErrandList(string order, int pageSize, int pageIndex, string condition)
		{
			return GetList(order, pageSize, pageIndex, condition);
		}
	}
}
