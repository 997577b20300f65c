/*
 * Base for grade modes: the constructor loads one hr_pf_GradeMode row by primary key into code,
 * name and mode type, and throws when no row matches. Min and Max stay zero here. NumMode and
 * LevelMode fill them after this constructor has run, and they override ToActualScore, which
 * returns an empty string at this level.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// ScoreMode 的摘要说明。
	/// </summary>
	public class ScoreMode
	{
		protected float _Min;
		protected float _Max;
		protected string _Code;
		protected string _Name;
		protected string _Mode;

		
		public float Min 
		{
			get { return _Min; }
		}

		public float Max 
		{
			get { return _Max; }
		}

		public string Code 
		{
			get { return _Code; }
		}

		public string Name 
		{
			get { return _Name;}
		}

		public string Mode 
		{
			get { return _Mode; }
		}
		

		public ScoreMode(string mode)
		{
			string strSql = string.Format("SELECT * FROM hr_pf_GradeMode WHERE PK_hr_pf_grademode={0}", SqlDb.QuotedStr(mode));
			SqlDataReader sdrReader = SqlDb.GetDataReader(strSql);
			if (sdrReader.Read())
			{
				// _Mode holds rGradeModeType, the same column the factories test against "1" to
				// choose the numeric classes over the level ones.
				_Mode = sdrReader["rGradeModeType"].ToString();
				_Code = sdrReader["PK_hr_pf_grademode"].ToString();
				_Name = sdrReader["vGradeModeName"].ToString();
                sdrReader.Close();
			}
			else
			{
                sdrReader.Close();
				throw new Exception("没有找到评分方式【"+mode+"】!");
			}		

		}
		/// <summary>
		/// 把绩效加权分数转换成实际分数
		/// </summary>
		/// <param name="percentScore"></param>
		/// <returns></returns>
		public virtual string ToActualScore(float percentScore) 
		{
			return "";
		}		

		/// <summary>
		/// 取得所有评分方式
		/// </summary>
		public static DataTable GetAllGradeMode()
		{
			ArrayList values = new ArrayList();

			// Returns every grade mode row, unfiltered and in the server's order.
			string strSql = "SELECT * FROM hr_pf_GradeMode";
			return SqlDb.GetDataTable(strSql);
			
		}
	}

}
