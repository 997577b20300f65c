namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// The language a report was designed in.
	/// </summary>
	public enum LanguageEnum
	{
		zhCN,
		zhTW,
		enUS
	}
}
