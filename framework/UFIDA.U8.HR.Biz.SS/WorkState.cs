using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 工作状态: a person's present work state (code of HR_CT400) and note, kept in hr_mc_workstate.
	/// </summary>
	public class WorkState : EntityBiz
	{
		private readonly string _psnNum;

		public WorkState(string psnNum)
		{
			_psnNum = psnNum;
			CurrentState = "";
			Content = "";
		}

		public string CurrentState { get; set; }
		public string Content { get; set; }

		/// <summary>The states to choose from: code, then name.</summary>
		public DataTable GetWorkStateList()
		{
			return Query("SELECT ccodeID, vsimpleName FROM HR_CT400 ORDER BY ccodeID");
		}

		/// <summary>Reads the person's state and note; none leaves them empty.</summary>
		public void GetWorkStateInfo()
		{
			DataTable dt = Query("SELECT rState, cContent FROM hr_mc_workstate WHERE cPsn_num = @p0", _psnNum);
			if (dt.Rows.Count > 0)
			{
				CurrentState = DataChecker.ToStr(dt.Rows[0]["rState"]);
				Content = DataChecker.ToStr(dt.Rows[0]["cContent"]);
			}
		}

		public void Save()
		{
			SqlCommand cmd = new SqlCommand("IF EXISTS (SELECT 1 FROM hr_mc_workstate WHERE cPsn_num = @psn)"
				+ " UPDATE hr_mc_workstate SET rState = @state, cContent = @content WHERE cPsn_num = @psn"
				+ " ELSE INSERT INTO hr_mc_workstate (cPsn_num, rState, cContent) VALUES (@psn, @state, @content)");
			cmd.Parameters.AddWithValue("@psn", _psnNum);
			cmd.Parameters.AddWithValue("@state", CurrentState ?? "");
			cmd.Parameters.AddWithValue("@content", Content ?? "");
			Write((em, s) => s.Exec(cmd));
		}
	}
}
