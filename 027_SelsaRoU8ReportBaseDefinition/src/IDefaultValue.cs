namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IDefaultValue 的摘要说明。
	/// </summary>
	public interface IDefaultValue 
	{
		/// <summary>
		/// Default value held as text, whatever the field's type.
		/// </summary>
		string defaultvalue
		{
			get;
			set;
		}
	}

}
