using System.Collections;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 培训档案: the signed-in employee's training records (hr_hi_training) and the subjects of one training.
	/// </summary>
	public class ARFacade : EntityBiz
	{
		/// <summary>The employee's records, further limited by the query condition (SQL, may be empty).</summary>
		private string Filter(string condition)
		{
			string own = "cPsn_Num = " + DataChecker.QuotedStr(UserSession.User);
			return DataChecker.ToStr(condition).Trim() == "" ? own : own + " AND (" + condition + ")";
		}

		public ArrayList GetARListForPersonal(string condition, string sort, int pageSize, int pageIndex)
		{
			return GetPage(typeof(hr_hi_training), Filter(condition), sort, pageSize, pageIndex);
		}

		public int Count(string condition)
		{
			return Count("hr_hi_training", Filter(condition));
		}

		/// <summary>The subjects and scores of a training record (hr_tr_subjectscore).</summary>
		public ArrayList GetSubjectList(string id)
		{
			return GetPage(typeof(hr_tr_subjectscore), "fk_PK_hr_hi_training = " + DataChecker.QuotedStr(id), "", 0, 0);
		}
	}
}
