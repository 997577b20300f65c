// Stand-in for the Infragistics band's columns, by key and in order.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class ColumnsCollection : IEnumerable
	{
		private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

		public int Count
		{
			get { return list.Count; }
		}

		public UltraGridColumn this[int index]
		{
			get { return list[index]; }
		}

		public UltraGridColumn this[string key]
		{
			// An unknown key gives null in this stub, unlike Infragistics, which throws for a key
			// it does not hold.
			get { return list.Find(delegate(UltraGridColumn col) { return col.Key == key; }); }
		}

		public UltraGridColumn Add()
		{
			UltraGridColumn col = new UltraGridColumn();
			col.Header.VisiblePosition = list.Count;
			list.Add(col);
			return col;
		}

		public bool Exists(string key)
		{
			return this[key] != null;
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
