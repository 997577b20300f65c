/*
 * Declares a bound data item name and an integer generation index.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IColumnIntegrate 的摘要说明。
	/// </summary>
	public interface IColumnIntegrate
	{
		string DataItem
		{
			get;
			set;
		}
		
		int GenerateIndex
		{
			set;
			get;
		}
	}
}
