// Stand-in for the general filter's item: a field (Key) with its caption, and the value (or from-to values) entered.
namespace UFGeneralFilter
{
	public partial class FilterItem
	{
		public string Key { get; set; }
		public string Caption { get; set; }

		/// <summary>Whether the item takes one value rather than a from-to range.</summary>
		public bool IsSingleItem { get; set; }

		public string varValue { get; set; }
		public string varValue2 { get; set; }
	}
}
