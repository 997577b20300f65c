/*
 * Resolves which grade mode applies and builds the matching ScoreMode subclass. GetScoreModeByMode
 * reads rGradeModeType for a mode code and returns NumMode for "1" and LevelMode for anything
 * else. The GetScoreMode overloads only work out that code first and then call it. One takes the
 * code from the plan that owns a table; the other takes it from a table detail row, falling back
 * to the table's index row.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// ScoreModeFactory 的摘要说明。
	/// </summary>
	public class ScoreModeFactory
	{
		/// <summary>
		/// 根据评分方式主码实例化一个具体的评分方式
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static ScoreMode GetScoreModeByMode(string mode)
		{
			string strSql = string.Format("SELECT * FROM hr_pf_GradeMode WHERE PK_hr_pf_grademode={0}", SqlDb.QuotedStr(mode));
			SqlDataReader sdrReader = SqlDb.GetDataReader(strSql);
			if (sdrReader.Read())
			{
				string strModeType = sdrReader["rGradeModeType"].ToString();
				// Closing here, before the chosen constructor runs its own queries, releases this
				// connection first.
				sdrReader.Close();
				// Any other value, including an empty column, selects LevelMode.
				if (strModeType == "1")
				{
					return new NumMode(mode);
				}
				else
				{
					return new LevelMode(mode);
				}
			}
			else
			{
                sdrReader.Close();
				throw new Exception("没有找到评分方式["+mode+"]!");
			}

		}

		/// <summary>
		/// 根据量表主码获得实例化的评分方式
		/// </summary>
		/// <param name="tableId"></param>
		/// <returns></returns>
		public static ScoreMode GetScoreMode(string tableId)
		{		
			// The chain runs table, then plan, then the plan's rGradeMode; an empty plan id or an
			// empty mode throws before any mode lookup.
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
			return ScoreModeFactory.GetScoreModeByMode(plan.rGradeMode);
		}

		/// <summary>
		/// 根据量表主码获取相关参数，返回一个实例化的评分方式.2005.5.27增加
		/// </summary>
		/// <param name="tableId">量表ID</param>
		/// <param name="tableType">量表类型:1量表2模版</param>
		/// <param name="index">指标ID</param>
		/// <param name="checkee">人或部门ﾀID</param>
		/// <returns>实例化好的评分方式</returns>
		public static ScoreMode GetScoreMode(string tableId, string tableType, string index, string checkee)
		{
			string strSql="";
			// tableType "1" matches the checkee against rPersonChecked; any other value matches it
			// against cDepCode.
			if ( tableType == "1" )
			{
				strSql = String.Format("SELECT * FROM hr_pf_TableDetail WHERE fk_PK_hr_pf_PfTable={0} " +
					"AND fk_PK_hr_pf_Indexes={1} AND rPersonChecked={2}",
					SqlDb.QuotedStr(tableId),SqlDb.QuotedStr(index),SqlDb.QuotedStr(checkee));
			}
			else
			{
				strSql = String.Format("SELECT * FROM hr_pf_TableDetail WHERE fk_PK_hr_pf_PfTable={0} " +
					"AND fk_PK_hr_pf_Indexes={1} AND cDepCode={2}",
					SqlDb.QuotedStr(tableId),SqlDb.QuotedStr(index),SqlDb.QuotedStr(checkee));
			}
			string strPfm = "";
			SqlDataReader sdrRead = SqlDb.GetDataReader(strSql);
			if (sdrRead.Read())
			{
				strPfm = sdrRead["fk_PK_hr_pf_GradeMode"].ToString();
			}
            sdrRead.Close();
			// A missing detail row and a row with an empty or NULL mode column both fall through
			// to hr_pf_TableIndex, where the index id is matched against rStandard.
			if (strPfm == "")
			{
				strSql = String.Format(	"SELECT * FROM hr_pf_TableIndex WHERE fk_PK_hr_pf_PfTable={0} " +
					"AND rStandard={1}",SqlDb.QuotedStr(tableId),SqlDb.QuotedStr(index));
				sdrRead = SqlDb.GetDataReader(strSql);
				if (sdrRead.Read())
				{
					strPfm = sdrRead["rGradeMode"].ToString();
				}
                sdrRead.Close();
			}
			if (strPfm == "")
			{
				throw new Exception("量表"+tableId+"指标"+index+"的评分方式不存在!");
			}
			return ScoreModeFactory.GetScoreModeByMode(strPfm);
		}	
		
		public ScoreModeFactory()
		{
		}

	}
}
