/*
 * Handles a numeric grade mode whose range comes from a single hr_pf_NumMode row, turning a
 * weighted percentage into a number on that range, formatted to two decimals.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// NumMode 的摘要说明。
	/// </summary>
	public class NumMode : ScoreMode
	{
		public NumMode(string mode):base(mode)
		{
			string strSql = String.Format("SELECT * FROM hr_pf_NumMode WHERE fk_PK_hr_pf_grademode={0}",SqlDb.QuotedStr(mode));
			SqlDataReader sdrReader = SqlDb.GetDataReader(strSql);
			if (sdrReader.Read())
			{
				_Max = Convert.ToSingle(sdrReader["nMaxValue"]);
				_Min = Convert.ToSingle(sdrReader["nMinValue"]);
                sdrReader.Close();
			}
			else
			{
                sdrReader.Close();
				throw new Exception("没有找到评分方式["+mode+"]的上限值和下限值");
			}

		}

		/// <summary>
		/// 把绩效加权分数转换成实际分数
		/// <remarks>
		/// 使用MidpointRounding.AwayFromZero参数后，Math.Round(2.125,2,MidpointRounding.AwayFromZero)=2.13
		/// </remarks>
		/// </summary>
		/// <param name="percentScore"></param>
		/// <returns></returns>
		public override string ToActualScore(float percentScore)
		{
            // This is the same linear map as LevelMode: with Min 0, Max 10 and 87.5 percent,
            // (87.5*10 + 0)/100 gives 8.75.
            float fScore = (percentScore*(this.Max-this.Min) + 100 * this.Min)/ 100 ;
            fScore=(float)System.Math.Round(fScore,2,MidpointRounding.AwayFromZero);
            // n2 also inserts the current culture's group separators, so 1234.5 prints as 1,234.50
            // under an English culture.
            return string.Format("{0:n2}",fScore);
		}
	}
}
