/*
 * Computes and stores performance results for one table and one object: an employee when tableType
 * is "1", a department otherwise. PFResultSum handles the overall grade in hr_pf_GatherGrade. The
 * table's ScoreMode turns a percentage into display text, both values are written, and the text is
 * then copied into hr_pf_TotalResult0001. PFResult loads the grade rows a user may see and
 * recalculates per-index grades in Caculate, writing them back in one batch. It also mirrors each
 * index grade into a total-result column found through hr_pf_indexsource. Sum and SumUnByProcess
 * pass Score's results into PFResultSum.UpdateScore.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using SelsaRo.U8.HR.Performance.BL.Popedom;
using SelsaRo.U8.HR.Performance.BL.Popedom.DataType;

using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
	public class PFResultSum
	{
		/// <summary>
		/// Null until the loading constructor runs.
		/// </summary>
		private DataTable _ScoreSet = null;

		public PFResultSum()
		{ }

		public PFResultSum(string tableCode, string tableType)
		{
			string sql = string.Empty;
			if(tableType=="1")
			{
				// The left outer join keeps grade rows whose person or department is missing;
				// their name columns come back null.
				sql = "SELECT A.*, hr_v_personInfo.cPsn_Name, hr_v_personInfo.vjobname, hr_v_personInfo.cDepName FROM hr_pf_GatherGrade A LEFT OUTER JOIN hr_v_personInfo ON A.cPsn_Num = hr_v_personInfo.cPsn_Num WHERE fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(tableCode);
			}
			else
			{
				sql = "SELECT A.*, Department.cDepName FROM hr_pf_GatherGrade A LEFT OUTER JOIN Department ON A.cDepCode = Department.cDepCode WHERE fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(tableCode);
			}

			DataTable dt = SqlDb.GetDataTable(sql);
			_ScoreSet = dt;
			// The first column becomes the primary key, so its values must be unique in the
			// result; a duplicate makes this assignment throw.
			dt.PrimaryKey = new DataColumn[]{dt.Columns[0]};
		}
		
		public DataTable ScoreSet
		{
			get { return _ScoreSet; }
			set { _ScoreSet = value; }
		}

		public void Save()
		{}

		private void Check()
		{}

		/// <summary>
		/// Returns the stored grade text of the first matching row; unlike the loaders, it throws
		/// when no row matches instead of returning a default.
		/// </summary>
		public static string GetSore(string tableId, string tableType, string checkee)
		{
			string sql = string.Empty;
			if(tableType=="1")
			{ 
				sql = string.Format("SELECT * FROM hr_pf_GatherGrade WHERE fk_PK_hr_pf_PfTable={0} AND cPsn_Num={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{
				sql = string.Format("SELECT * FROM hr_pf_GatherGrade WHERE fk_PK_hr_pf_PfTable={0} AND cDepCode={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			if(reader.Read())
			{
				string score = reader["vGatherGrade"].ToString();
				reader.Close();
				return score;
			}
			reader.Close();
			throw new Exception("没有找到指定的记录!");
		}

		public static void UpdateScore(string tableId, string tableType, string checkee)
		{ 
			// Score supplies the percentage, and the next overload converts and stores it, so both
			// the grade table and the total result table get updated.
			float score = Score.GetCheckeeScore(tableId, tableType, checkee);
			UpdateScore(tableId, tableType, checkee, score);
		}

		public static void UpdateScore(string tableId, string tableType, string checkee, float percentScore)
		{ 
			ScoreMode sm = ScoreModeFactory.GetScoreMode(tableId);
			
			string score = "";
			// NegativeInfinity marks "no score"; only then does the text stay empty and the number
			// is stored as 0.
			if(percentScore != float.NegativeInfinity)
			{ 
				score = sm.ToActualScore(percentScore);
			}
			else
			{
				percentScore = 0;
			}
			

			string sql;
			if(tableType == "1")
			{
				// percentScore is inserted through string.Format as a bare number, while the text
				// score is quoted.
				sql = string.Format("UPDATE hr_pf_GatherGrade SET nGatherGrade={0}, vGatherGrade={1} WHERE fk_PK_hr_pf_PfTable={2} AND cPsn_Num={3}", percentScore, SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{ 
				sql = string.Format("UPDATE hr_pf_GatherGrade SET nGatherGrade={0}, vGatherGrade={1} WHERE fk_PK_hr_pf_PfTable={2} AND cDepCode={3}", percentScore, SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}

			SqlDb.Exec(sql);
			// Runs after the grade update, so hr_pf_TotalResult0001 gets the same text, including
			// empty text when there was no score.
			SaveToTotalRst(tableId, tableType, checkee, score);
		}

		/// <summary>
		/// Takes a text and a number that the caller has already matched and stores them as given,
		/// with no ScoreMode conversion.
		/// </summary>
		public static void UpdateScore(string tableId, string tableType, string checkee, string score, float aulScore)
		{ 
			ScoreRank sr = ScoreRankFactory.GetScoreRank(tableId, score);

			string sql;
			if(tableType == "1")
			{
				sql = string.Format("UPDATE hr_pf_GatherGrade SET nGatherGrade={0}, vGatherGrade={1} WHERE fk_PK_hr_pf_PfTable={2} AND cPsn_Num={3}", aulScore, SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{ 
				sql = string.Format("UPDATE hr_pf_GatherGrade SET nGatherGrade={0}, vGatherGrade={1} WHERE fk_PK_hr_pf_PfTable={2} AND cDepCode={3}", aulScore, SqlDb.QuotedStr(score),  SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			} 
			SqlDb.Exec(sql);
			SaveToTotalRst(tableId, tableType, checkee, score);
		}

		/// <summary>
		/// 同步总结果表的综合考核结果
		/// </summary>
		/// <param name="score"></param>
		private static void SaveToTotalRst(string tableId, string tableType, string checkee, string score)
		{ 
			// An UPDATE that matches no row changes nothing and raises no error, so objects
			// missing from the total result table are skipped.
			string sql = string.Empty;
			if(tableType == "1")
			{ 
				sql = string.Format("UPDATE hr_pf_TotalResult0001 SET vGatherGrade={0} WHERE fk_PK_hr_pf_PfTable={1} AND cPsn_Num={2}", SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{ 
				sql = string.Format("UPDATE hr_pf_TotalResult0001 SET vGatherGrade={0} WHERE fk_PK_hr_pf_PfTable={1} AND cDepCode={2}", SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			SqlDb.Exec(sql);
		}
	}

	/// <summary>
	/// AutoDual exposes the public members through a dual COM interface.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class PFResult
	{
		private string _TableId;
		private string _TableType;
		/// <summary>
		/// Null until the three-argument constructor runs.
		/// </summary>
		private DataTable _ScoreSet;

		#region Properties
		public string TableId
		{
			get { return _TableId; }
			set { _TableId = value; }
		}

		public string TableType
		{
			get { return _TableType; }
			set { _TableType = value; }
		}

		#endregion


		public PFResult()
		{}

		public PFResult(string tableId, string tableType, string user)
		{ 
			_TableId = tableId;
			_TableType = tableType;

			string scores = "";

			PopedomManager pm = new PopedomManager();
			PopedomToken pk = pm.GetToken(user, new SelsaRo.U8.HR.Common.DataType.GuidEX(tableId));
			
			ArrayList list = new ArrayList();
			Hashtable ht = new Hashtable();

			// Each accessible DataID is quoted and comma-joined for the IN list; IDs A and B give
			// 'A','B' once the trailing comma is cut.
			UserDataAccessCollection col = pk.GetCanAccessResultList(new SelsaRo.U8.HR.Common.DataType.GuidEX(tableId)); 
			foreach(UserDataAccessPopedomItem item in col)
			{ 
				list.Add(item.DataID);
				scores += SqlDb.QuotedStr(item.DataID) + ",";

				// Hashtable.Add throws on a repeated DataID, so a duplicate in the collection
				// aborts the constructor.
				ht.Add(item.DataID, item.DataID);
			}
			if(scores.Length > 0)
			{ 
				scores = scores.Substring(0, scores.Length - 1);
			}
			else
			{
				// With no accessible IDs the list becomes '', which keeps the IN clause valid and
				// matches only empty codes.
				scores = "''";
			}


			string sql = string.Empty;
			if(tableType == "1")
			{ 				
				sql = string.Format("SELECT * FROM hr_v_pf_PsnResult WHERE fk_PK_hr_pf_PfTable={0} AND cPsn_Num IN ({1})", SqlDb.QuotedStr(tableId), scores);
			}
			else
			{ 
				sql = string.Format("SELECT * FROM hr_v_pf_DptResult WHERE fk_PK_hr_pf_PfTable={0} AND cDepCode IN ({1})", SqlDb.QuotedStr(tableId), scores);

			} 
			DataTable dt = SqlDb.GetDataTable(sql);
			_ScoreSet = dt;
			// Keyed by PK_hr_pf_GradeResult, so that column must be present and unique in the
			// view.
			_ScoreSet.PrimaryKey = new DataColumn[]{dt.Columns["PK_hr_pf_GradeResult"]};
		}

		public DataTable ScoreSet
		{
			get { return _ScoreSet; }
			set { _ScoreSet = value; }
		}

		/// <summary>
		/// Any exception from the check or the update is caught and returned as a failed ResultInfo
		/// carrying its message, so callers must check ISSuccess. The parameters decide what is
		/// computed, not the TableId and TableType properties.
		/// </summary>
		public ResultInfo SumUnByProcess(string TableId, string TableType, string checkee)
		{
            KPIScoreManager KPISM =new KPIScoreManager();		
            ResultInfo rtl = new ResultInfo(true);
			
			Score.SetConnStringForVB();

			Score score = new Score();
			try
			{ 
				// CheckIndexMode runs first; if it throws, nothing is computed or written.
				Score.CheckIndexMode(TableId, TableType, checkee);             
				float percentScore = score.GetScoreUnByProcess(TableId, TableType, checkee);
				PFResultSum.UpdateScore(TableId, TableType, checkee, percentScore);
			}
			catch(Exception e)
			{
				rtl.ISSuccess=false;
				rtl.ErrorMessage=e.Message;
				return rtl;
			}

            return rtl;
		}
        
		/// <summary>
		/// Unlike SumUnByProcess, this method lets exceptions propagate. Any negative percentage,
		/// NegativeInfinity included, skips the write, so the stored grade keeps its old value
		/// instead of being set to 0.
		/// </summary>
		public static void Sum(string tableId, string tableType, string checkee)
		{
			Score.CheckIndexMode(tableId, tableType, checkee);            
			float percentScore = Score.GetCheckeeScoreBySchema(tableId, tableType, checkee);
			if(percentScore >= 0)
			{ 
				ScoreMode sm = ScoreModeFactory.GetScoreMode(tableId);
				string actual_score = sm.ToActualScore(percentScore);

				// Calls the text-and-number overload because the text has already been converted
				// here.
				PFResultSum.UpdateScore(tableId, tableType, checkee, actual_score, percentScore);
			}
		}

		/// <summary>
		/// Only rows with rIndexType 1 are recalculated.
		/// </summary>
		public static void Caculate(string tableId, string tableType, string checkee)
		{ 
			string filter;
			string sql;
			
			if(tableType == "1")
			{
				filter = "cPsn_Num =" + SqlDb.QuotedStr(checkee);
				sql = string.Format("SELECT * FROM hr_v_pf_PsnResult WHERE fk_PK_hr_pf_PfTable={0} AND cPsn_Num ={1} and rIndexType=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));

			}
			else
			{
				filter = "cDepCode =" + SqlDb.QuotedStr(checkee);
				sql = string.Format("SELECT * FROM hr_v_pf_DptResult WHERE fk_PK_hr_pf_PfTable={0} AND cDepCode ={1}  and rIndexType=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));

			} 
			DataTable resultTable = SqlDb.GetDataTable(sql);
			resultTable.PrimaryKey = new DataColumn[]{resultTable.Columns["PK_hr_pf_GradeResult"]};
			
			// filter repeats the object condition the SQL already applied, so Select returns every
			// loaded row.
			DataRow[] rows = resultTable.Select(filter);
			foreach(DataRow row in rows)
			{ 
				string indexCode = row["fk_PK_hr_pf_Indexes"].ToString();

				float percentScore = Score.GetIndexScoreBySchema(tableId, tableType, indexCode, checkee);
				// A negative percentage leaves both the row and the mirror column untouched.
				if(percentScore>=0)
				{
					// The ScoreMode is chosen per index and object, unlike the table-wide one used
					// in Sum.
					ScoreMode sm = ScoreModeFactory.GetScoreMode(tableId, tableType, indexCode, checkee);
					string actual_score = sm.ToActualScore(percentScore);

					row["nGradeResult"] = percentScore;
					row["vGradeResult"] = actual_score;

					// The mirror column is written at once, before the batch update below, so
					// mirrors written here stay changed even if BatchUpdate later fails.
					SaveToIndexRst(tableId, tableType, checkee, indexCode, actual_score);
				}
			}
			// Hands the edited table, with its new nGradeResult and vGradeResult values, to
			// SqlDb.BatchUpdate for hr_pf_GradeResult.
			SqlDb.BatchUpdate(resultTable, "hr_pf_GradeResult");
		}

		/// <summary>
		/// Returns false only when the first matching hr_pf_tableindex row has rIndexType "1"; any
		/// other type, or no row at all, gives true.
		/// </summary>
		public static bool IsCaculateIndex(string tableId, string index)
		{ 
			string sql = string.Format("select * from hr_pf_tableindex where fk_pk_hr_pf_pftable={0} and rStandard={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index));
			SqlDataReader reader = SqlDb.GetDataReader(sql);
			if(reader.Read())
			{ 
				if(reader["rIndexType"].ToString()=="1")
				{ 
					reader.Close();
					return false;
				}
				else
				{ 
					reader.Close();
					return true;
				}
			}
			reader.Close();
			return true;
		}

		/// <summary>
		/// 同步到中间表
		/// </summary>
		/// <param name="score"></param>
		private static void SaveToIndexRst(string tableId, string tableType, string checkee, string index, string score)
		{ 
			string tableName="";
			string fieldName="";

			// Only the first hr_pf_indexsource row whose cTableCode starts with hr_pf_totalresult
			// is used.
			string sql = string.Format("SELECT * FROM hr_pf_indexsource WHERE fk_PK_hr_pf_Indexes={0} AND cTableCode LIKE 'hr_pf_totalresult%'", SqlDb.QuotedStr(index));
			SqlDataReader reader = SqlDb.GetDataReader(sql);

			if(reader.Read())
			{ 
				tableName = reader["cTableCode"].ToString();
				fieldName = reader["cItemCode"].ToString();
			}
			reader.Close();
			// Without both a mapped table and a mapped column, the method returns without writing.
			if(tableName.Length == 0 || fieldName.Length == 0)
			{
				return;
			}

			if(tableType == "1")
			{ 
				// Table and column names are spliced in unquoted.
				sql = string.Format("UPDATE {0} SET {1} = {2} WHERE fk_PK_hr_pf_PfTable={3} AND cPsn_Num={4}", tableName, fieldName, SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			}
			else
			{ 
				sql = string.Format("UPDATE {0} SET {1} = {2} WHERE fk_PK_hr_pf_PfTable={3} AND cDepCode={4}", tableName, fieldName, SqlDb.QuotedStr(score), SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
			} 

			SqlDb.Exec(sql);		
		}

		/// <summary>
		/// Returns the names of checkers whose bSubmitState is NULL or the text false, joined by
		/// commas; any exception yields an empty string.
		/// </summary>
		public static string GetNoEvaluatePsn(string tableId, string tableType, string checkee)
		{
			try
			{
				string strSQL;
				string strDepName="";
				Person p ;
				BoolEx bRlt = new BoolEx();
				CheckObject co = new CheckObject(tableId,tableType,checkee);

				if(tableType=="1")
				{
					strSQL = string.Format("SELECT rCheckPerson,bSubmitState FROM hr_pf_WordScore WHERE fk_PK_hr_pf_PfTable={0} AND cPsn_Num={1}", SqlDb.QuotedStr(tableId) ,SqlDb.QuotedStr(checkee));
				}
				else
				{
					strSQL = string.Format("SELECT rCheckPerson,bSubmitState FROM hr_pf_WordScore WHERE fk_PK_hr_pf_PfTable={0} AND cDepCode={1}", SqlDb.QuotedStr(tableId) ,SqlDb.QuotedStr(checkee));
				}
				SqlDataReader reader = SqlDb.GetDataReader(strSQL);
				while(reader.Read())
				{
					// Each row runs one more query to load the checker's name; a code with no
					// person row adds an empty name.
					p = new Person(reader["rCheckPerson"].ToString());
					bRlt.Value = reader["bSubmitState"].ToString();
					// Case is ignored, so False and FALSE both count as unsubmitted; for example,
					// states True, False and NULL add the second and third names.
					if(bRlt.IsNull || bRlt.Value.ToUpper()=="false".ToUpper())
					{
						strDepName = strDepName + p.Name + ",";
					}
				}
				if(strDepName.Length> 0)
				{
					strDepName = strDepName.Substring(0,strDepName.Length-1);
				}

				reader.Close();
				return strDepName;
			}
			catch(Exception)
			{
				return "";
			}
		}
	}
}
