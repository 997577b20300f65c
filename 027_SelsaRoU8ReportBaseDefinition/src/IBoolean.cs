namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IBoolean 的摘要说明。
	/// </summary>
	public interface IBoolean 
	{
		/// <summary>
		/// Checked state for elements shown as a boolean.
		/// </summary>
		bool Checked
		{
			get;
			set;
		}
	}
}
