namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// 表样生成使用的常量。
	/// </summary>
	public class ConstData
	{
		/// <summary>
		/// Marks a sum detail; the test is by substring.
		/// </summary>
		public const string SumCode = "''";//合计行关键字
		/// <summary>
		/// Splits period codes; the part after it drives PeriodDetail.IsSum.
		/// </summary>
		public const string Separator = ">";//期间关键字分割符
	}
}
