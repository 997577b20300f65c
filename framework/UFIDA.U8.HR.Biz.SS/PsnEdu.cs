/*
 * Types the shared record logic to hr_hi_edu, so the signed-in employee creates, reads and pages
 * only their own education rows.
 */
using System.Collections;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的教育经历: the signed-in employee's records of hr_hi_edu.
	/// </summary>
	public class PsnEdu : PsnRecordBiz
	{
		public PsnEdu()
		{
		}

		public PsnEdu(U8Login.clsLogin u8Login) : base(u8Login)
		{
		}

		protected override System.Type RecordType
		{
			get { return typeof(hr_hi_edu); }
		}

		public hr_hi_edu NewEdu()
		{
			return (hr_hi_edu)NewRecord();
		}

		/// <summary>
		/// Returns null when the key is missing or the row belongs to another person.
		/// </summary>
		public hr_hi_edu GetEdu(string id)
		{
			return (hr_hi_edu)GetRecord(id);
		}

		public ArrayList GetEduList(string sort, int pageSize, int pageIndex)
		{
			return GetRecords(sort, pageSize, pageIndex);
		}
	}
}
