namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Marks the report (GeneralReport) and the elements that belong on a report page: bands,
	/// fields, expressions and sub-reports. Bound ones take the report's data source as their table.
	/// </summary>
	public interface IGeneral
	{
	}
}
