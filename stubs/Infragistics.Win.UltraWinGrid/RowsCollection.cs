// Stand-in for the Infragistics grid's rows, in shown order, with the summary values over them.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class RowsCollection : IEnumerable
	{
		internal readonly List<UltraGridRow> List = new List<UltraGridRow>();
		private readonly SummaryValuesCollection summaryValues = new SummaryValuesCollection();

		public int Count
		{
			get { return List.Count; }
		}

		public UltraGridRow this[int index]
		{
			get { return List[index]; }
		}

		public SummaryValuesCollection SummaryValues
		{
			get { return summaryValues; }
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}
}
