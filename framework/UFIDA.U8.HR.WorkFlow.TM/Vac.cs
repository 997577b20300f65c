/*
 * Points TMBill at vacation bills and the hr_tm_VacType kinds table; the public members only cast
 * or forward to the base.
 */
using System.Collections;
using System.Data;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 休假申请单 (HR_TM_Vac_App), its kinds in hr_tm_VacType.
	/// </summary>
	public class Vac : TMBill
	{
		public Vac()
		{
		}

		public Vac(string condition) : base(condition)
		{
		}

		protected override System.Type BillType
		{
			// TMBill reads the table name from a new instance of this type.
			get { return typeof(HR_TM_Vac_App); }
		}

		protected override string TypeTable
		{
			get { return "hr_tm_VacType"; }
		}

		public HR_TM_Vac_App New()
		{
			return (HR_TM_Vac_App)NewBill();
		}

		public HR_TM_Vac_App GetEntity(string voucherId)
		{
			// Null when no bill has this voucher id.
			return (HR_TM_Vac_App)GetBill(voucherId);
		}

		public DataTable GetVacType()
		{
			return GetTypes();
		}

		public ArrayList GetVacList(string order, int pageSize, int pageIndex, string condition)
		{
			return GetList(order, pageSize, pageIndex, condition);
		}
	}
}
