/*
 * Represents one named level of a level-type grade mode, loaded from hr_pf_CharMode by mode code
 * and vRankName. The constructor fills the inherited ScoreRank state: the mode code, a freshly
 * built LevelMode and the name as ActualScore. It also sets this class's code, name, bounds and
 * standard score from the matching row, and throws when no row matches.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// LevelRank 的摘要说明。
	/// </summary>
	public class LevelRank : ScoreRank
	{
		private float _Min;
		private float _Max;
		private string _Code;
		private string _Name;

		/// <summary>
		/// 等级中分数下限
		/// </summary>
		public float Min 
		{
			get { return _Min; }
		}

		/// <summary>
		/// 等级中的标准分上限
		/// </summary>
		public float Max 
		{
			get { return _Max; }
		}

		/// <summary>
		/// 等级主码
		/// </summary>
		public string Code 
		{
			get { return _Code; }
		}

		/// <summary>
		/// 等级名称
		/// </summary>
		public string Name 
		{
			get { return _Name;}
		}

		/// <summary>
		/// 根据评分方式主码和分数来初始化实例
		/// </summary>
		/// <param name="mode">评分方式主码</param>
		/// <param name="score">分数,等级主码</param>
		public LevelRank(string mode, string score)
		{
			_ScoreModeCode = mode;
			_ScoreMode = new LevelMode(mode);
			_ActualScore = score;
			// The second argument is matched against vRankName, not vRankCode; when several rows
			// match, only the first one read is used.
			string strSql = String.Format("SELECT * FROM hr_pf_CharMode WHERE fk_PK_hr_pf_grademode={0} AND vRankName={1}", SqlDb.QuotedStr(mode), SqlDb.QuotedStr( score));
			SqlDataReader sdrReader = SqlDb.GetDataReader(strSql);
			if (sdrReader.Read())
			{
				_Code = sdrReader["vRankCode"].ToString();
				_Name = sdrReader["vRankName"].ToString();
				_Min = Convert.ToSingle(sdrReader["nLowerGrade"]);
				_Max = Convert.ToSingle(sdrReader["nUpperGrade"]);
				this.StandardScore = Convert.ToSingle(sdrReader["nStandardGrade"]);
                // The reader is closed on both branches because GetDataReader opens it with
                // CloseConnection, so closing the reader releases its connection.
                sdrReader.Close();
			}
			else
			{
                sdrReader.Close();
				throw new Exception("评分方式中没有找到对应的等级");
			}
		}
	}
}
