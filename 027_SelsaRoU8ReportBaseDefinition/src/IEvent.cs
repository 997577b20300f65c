namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IEvent 的摘要说明。
	/// </summary>
	public interface IEvent
	{
		/// <summary>
		/// Event script held as text and run before output.
		/// </summary>
		string PreOutEvent
		{
			get;
			set;
		}
	}
}
