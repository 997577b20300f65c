namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IPrecision 的摘要说明。
	/// </summary>
	public interface IPrecision
	{
		/// <summary>
		/// Selects the precision category, such as Money or Weight, that applies to the value.
		/// </summary>
		PrecisionType Precision
		{
			set;
			get;
		}
	}
}
