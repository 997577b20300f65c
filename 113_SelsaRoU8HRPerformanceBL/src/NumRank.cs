/*
 * Wraps a numeric score as a rank of a numeric mode; the number becomes the standard score, and
 * non-numeric text throws.
 */
using System;
namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// NumRank 的摘要说明。
	/// </summary>
	public class NumRank : ScoreRank
	{
		public NumRank(string mode, string score)
		{
			this.ScoreMode = new NumMode(mode);
			this.ActualScore = score	;
			if (SqlDb.IsNum(score))
			{
				StandardScore = Convert.ToSingle(score);
			}
			else
			{
				throw new Exception(score + "不是有效数值!");
			}
		}
	}
}
