// Stand-in for the Infragistics selected rows, in shown order.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class SelectedRowsCollection : IEnumerable
	{
		private readonly List<UltraGridRow> list;

		internal SelectedRowsCollection(List<UltraGridRow> list)
		{
			this.list = list;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public UltraGridRow this[int index]
		{
			get { return list[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
