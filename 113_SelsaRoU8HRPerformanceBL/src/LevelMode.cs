/*
 * Maps a weighted percentage onto a level-type grade mode, whose levels are hr_pf_CharMode rows
 * with lower, upper and standard grades. After ScoreMode loads the mode row, the constructor
 * widens _Min and _Max to span every level row. ToActualScore scales the percentage into that span
 * and returns the name of the level that contains it. Each LevelRank built here rereads its own
 * row by name and constructs its own LevelMode, so listing the levels costs several queries per
 * level.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;


namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// LevelMode 的摘要说明。
	/// </summary>
	public class LevelMode : ScoreMode
	{
		public LevelMode(string mode):base(mode)
		{
			DataTable dtLevels = GetLevelDataTable(mode);
			if (dtLevels.Rows.Count>0)
			{
				// Seeding from the first row rather than from zero keeps a scale of 60–80 and
				// 80–100 at Min 60 and Max 100, where a zero seed would leave Min at 0.
				this._Min = Convert.ToSingle(dtLevels.Rows[0]["nLowerGrade"]);
				this._Max = Convert.ToSingle(dtLevels.Rows[0]["nUpperGrade"]);
			}
			float min,max;
			foreach (DataRow dataRow in dtLevels.Rows)
			{
				min = Convert.ToSingle(dataRow["nLowerGrade"]);
				max = Convert.ToSingle(dataRow["nUpperGrade"]);
				if (this._Min > min)
				{
 					this._Min = min;
				}
				if (this._Max < max)
				{
					this._Max = max;
				}
			}
		}
		
		/// <summary>
		/// 取得指定评分方式的等级表
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static DataTable GetLevelDataTable(string mode)
		{
			string strSql = String.Format ("SELECT * FROM hr_pf_CharMode WHERE fk_PK_hr_pf_grademode={0} ORDER BY vRankCode ASC",SqlDb.QuotedStr(mode));
			return SqlDb.GetDataTable(strSql);
		}

		/// <summary>
		/// Like GetLevelRankList, this passes vRankName into LevelRank, whose constructor matches
		/// on vRankName.
		/// </summary>
		public static ArrayList GetLevelList(string mode)
		{
			ArrayList ranks = new ArrayList();
			string strSql = String.Format ("SELECT * FROM hr_pf_CharMode WHERE fk_PK_hr_pf_grademode={0} ORDER BY vRankCode ASC",SqlDb.QuotedStr(mode));
			DataTable dtLevels = SqlDb.GetDataTable(strSql);
			string rankName;
			LevelRank rank;

            foreach (DataRow drRank in dtLevels.Rows)
			{
				rankName = drRank["vRankName"].ToString();
				// LevelRank looks the name up again without ORDER BY, so if two levels of a mode
				// share a name, both entries take whichever row the reader returns first.
				rank = new LevelRank(mode,rankName);
				ranks.Add(rank);
			}
            return ranks;
		}

		/// <summary>
		/// 返回所有等级的名称
		/// </summary>
		/// <returns></returns>
		public ArrayList GetLevelRankList()
		{
			ArrayList ranks = new ArrayList();
			// Unlike GetLevelList, this orders by nStandardGrade descending and uses the loaded
			// mode's own _Code.
			string strSql = String.Format ("SELECT * FROM hr_pf_CharMode WHERE fk_PK_hr_pf_grademode={0} ORDER BY nStandardGrade DESC",SqlDb.QuotedStr(_Code));
			DataTable dtLevels = SqlDb.GetDataTable(strSql);
			string rankName;
			LevelRank rank;

			foreach (DataRow drRank in dtLevels.Rows)
			{
				rankName = drRank["vRankName"].ToString();
				rank = new LevelRank(_Code,rankName);
				ranks.Add(rank);
			}
            return ranks;
		}

		/// <summary>
		/// 把绩效加权分数转换成实际分数
		/// </summary>
		/// <param name="percentScore"></param>
		/// <returns></returns>
		public override string ToActualScore(float percentScore)
		{
			string str = "";
			// With Min 60, Max 100 and 50 percent: (50*40 + 100*60)/100 = 80.
			float standardScore = (percentScore * (this.Max - this.Min)  + 100 * this.Min)/100;
			foreach(LevelRank clsRank in this.GetLevelRankList())
			{
				// Both bounds are inclusive and the loop never breaks, so on a shared edge such as
				// 80 the level that comes later in descending nStandardGrade order wins; with no
				// match the result stays an empty string.
				if (standardScore >= clsRank.Min && standardScore <= clsRank.Max)
				{
					str = clsRank.Name;
				}
			}
            return str;
		}

		


	}
}
