/*
 * Types the shared record logic to hr_hi_jobInfo, so the signed-in employee sees and edits only
 * their own job rows.
 */
using System.Collections;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的任职情况: the signed-in employee's records of hr_hi_jobInfo.
	/// </summary>
	public class PsnJobInfo : PsnRecordBiz
	{
		public PsnJobInfo()
		{
		}

		public PsnJobInfo(U8Login.clsLogin u8Login) : base(u8Login)
		{
		}

		protected override System.Type RecordType
		{
			get { return typeof(hr_hi_jobInfo); }
		}

		public hr_hi_jobInfo NewJobInfo()
		{
			return (hr_hi_jobInfo)NewRecord();
		}

		public hr_hi_jobInfo GetJobInfo(string id)
		{
			return (hr_hi_jobInfo)GetRecord(id);
		}

		/// <summary>
		/// Pages count from 1; a pageSize of 0 or less returns all the employee's rows.
		/// </summary>
		public ArrayList GetJobInfoList(string sort, int pageSize, int pageIndex)
		{
			return GetRecords(sort, pageSize, pageIndex);
		}
	}
}
