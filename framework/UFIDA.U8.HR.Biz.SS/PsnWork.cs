/*
 * Types the shared record logic to hr_hi_work, giving the signed-in employee their own
 * work-history rows only.
 */
using System.Collections;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的工作经历: the signed-in employee's records of hr_hi_work.
	/// </summary>
	public class PsnWork : PsnRecordBiz
	{
		public PsnWork()
		{
		}

		public PsnWork(U8Login.clsLogin u8Login) : base(u8Login)
		{
		}

		protected override System.Type RecordType
		{
			get { return typeof(hr_hi_work); }
		}

		public hr_hi_work NewWork()
		{
			return (hr_hi_work)NewRecord();
		}

		/// <summary>
		/// Null both for an unknown key and for another person's row.
		/// </summary>
		public hr_hi_work GetWork(string id)
		{
			return (hr_hi_work)GetRecord(id);
		}

		public ArrayList GetWorkList(string sort, int pageSize, int pageIndex)
		{
			return GetRecords(sort, pageSize, pageIndex);
		}
	}
}
