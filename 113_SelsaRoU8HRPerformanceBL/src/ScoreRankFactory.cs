/*
 * Builds a ScoreRank for a score under a grade mode, in the same way as ScoreModeFactory: type "1"
 * yields a NumRank that parses the score as a number, and any other type yields a LevelRank that
 * looks the score up as a level name. The overloads that take a table id first resolve the mode
 * code, either through the table's plan or through ScoreModeFactory.GetScoreMode.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// ScoreRankFactory 的摘要说明。
	/// </summary>
	public class ScoreRankFactory
	{
		/// <summary>
		/// 根据模式主码和分数，实例化一个分数等级
		/// </summary>
		/// <param name="mode">评分方式</param>
		/// <param name="score">分数等级主码</param>
		/// <returns></returns>
		public static ScoreRank GetScoreRankByMode(string mode, string score)
		{
			string strSql = string.Format("SELECT * FROM hr_pf_GradeMode WHERE PK_hr_pf_grademode={0}", SqlDb.QuotedStr(mode));
			SqlDataReader sdrReader = SqlDb.GetDataReader(strSql);
			if (sdrReader.Read())
			{
				string strModeType = sdrReader["rGradeModeType"].ToString();
				sdrReader.Close();
				if (strModeType == "1")
				{
					return new NumRank(mode, score);
				}
				else
				{
					// For level modes the score string must be a vRankName of that mode, or
					// LevelRank throws.
					return new LevelRank(mode, score);
				}

			}
			else
			{
                sdrReader.Close();
				throw new Exception("没有找到评分方式["+mode+"]!");
			}

		}

		/// <summary>
		/// 根据量表主码和分数(标准分)，初始化一个分数等级，分数等级可能是一个具体的等级，也可能是固定分。
		/// </summary>
		/// <param name="tableId">量表主码</param>
		/// <param name="score">那一个等级的标准分</param>
		/// <returns>等级实例</returns>
		public static ScoreRank GetScoreRank(string tableId, string score)
		{		
			PfTable table = new PfTable(tableId);
			string strPlanid = table.fk_PK_hr_pf_Plan;
			if (strPlanid == null || strPlanid == "")
			{
				throw new Exception("没有找到量表所属的计划!");
			}
			PfPlan plan = new PfPlan(strPlanid);
			if (plan.rGradeMode == null || plan.rGradeMode == "")
			{
				throw new Exception("计划["+plan.vPlanName+"]没有设置评分方式!");

			}
			return ScoreRankFactory.GetScoreRankByMode(plan.rGradeMode, score);
		}

		/// <summary>
		/// 根据量表主码获得具体的等级。
		/// </summary>
		/// <param name="tableId">量表ID</param>
		/// <param name="tableType">量表类型:1量表2模版</param>
		/// <param name="index">指标ID</param>
		/// <param name="checkee">人或部门ﾀID</param>
		/// <param name="score">指定等级的分数(标准分)</param>
		/// <returns>一个等级实例</returns>
		public static ScoreRank GetScoreRank(string tableId, string tableType, string index, string checkee, string score)
		{
			ScoreMode modeScore = ScoreModeFactory.GetScoreMode(tableId, tableType, index, checkee);
			// A full ScoreMode is built only to take its Code, so the grade mode row is read again
			// by GetScoreRankByMode and by the rank's own mode.
			return ScoreRankFactory.GetScoreRankByMode(modeScore.Code, score);
		}	
		
	}
}
