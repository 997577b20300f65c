/*
 * Types the shared record logic to hr_hi_family; RecordType is what points every base query and
 * save at that table.
 */
using System.Collections;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的家庭成员: the signed-in employee's records of hr_hi_family.
	/// </summary>
	public class PsnFamily : PsnRecordBiz
	{
		public PsnFamily()
		{
		}

		public PsnFamily(U8Login.clsLogin u8Login) : base(u8Login)
		{
		}

		protected override System.Type RecordType
		{
			get { return typeof(hr_hi_family); }
		}

		/// <summary>
		/// The new row already holds the employee's code, and blastflag is 1 where the table has
		/// it.
		/// </summary>
		public hr_hi_family NewFamily()
		{
			return (hr_hi_family)NewRecord();
		}

		public hr_hi_family GetFamily(string id)
		{
			return (hr_hi_family)GetRecord(id);
		}

		public ArrayList GetFamilyList(string sort, int pageSize, int pageIndex)
		{
			return GetRecords(sort, pageSize, pageIndex);
		}
	}
}
