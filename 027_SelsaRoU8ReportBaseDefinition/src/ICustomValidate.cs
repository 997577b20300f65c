namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// ICustomValidate 的摘要说明。
	/// </summary>
	public interface ICustomValidate
	{
		/// <summary>
		/// A custom validation rule held as text.
		/// </summary>
		string CustomValidate
		{
			get;
			set;
		}
	}
}
