// Stand-in for the Infragistics summary values of the grid's rows.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class SummaryValuesCollection : IEnumerable
	{
		internal readonly List<SummaryValue> List = new List<SummaryValue>();

		public int Count
		{
			get { return List.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}
}
