namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// Rank 的摘要说明。
	/// </summary>
	public abstract class ScoreRank
	{
		protected string _ScoreModeCode;//评分方式主码
		protected ScoreMode _ScoreMode;//评分方式
		protected float _StandardScore;//标准分
		protected string _ActualScore;//实际分

		/// <summary>
		/// 实际分数等级名称
		/// </summary>
		public string ActualScore 
		{
			get { return _ActualScore; }
			set { _ActualScore = value; }
		}

		/// <summary>
		/// 标准分
		/// </summary>
		public float StandardScore 
		{
			get { return _StandardScore; }
			set { _StandardScore = value; }
		}

		/// <summary>
		/// 分数等级的评分方式。如LevelMode或数值型的ScoreMode
		/// </summary>
		public ScoreMode ScoreMode 
		{
			get { return _ScoreMode; }
			set { _ScoreMode = value; }
		}

		/// <summary>
		/// 评分方式主码
		/// </summary>
		public string ScoreModeCode 
		{
			get { return _ScoreModeCode; }
			set { _ScoreModeCode = value; }
		}

		/// <summary>
		/// 把标准分转换为分数百分比
		/// </summary>
		/// <returns></returns>
		public float ToPercentScore() 
		{
			// Inverse of ToActualScore: with Min 60, Max 100 and a standard score of 90 this gives
			// 100*30/40 = 75. Min equal to Max divides by zero; as float this gives Infinity or
			// NaN rather than an exception.
			return 100 * (StandardScore - ScoreMode.Min  )/(ScoreMode.Max - ScoreMode.Min);
		}
	}
}
