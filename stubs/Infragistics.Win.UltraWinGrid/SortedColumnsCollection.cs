// Stand-in for the Infragistics band's sorted columns: keys in sort order, each ascending or descending.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class SortedColumnsCollection
	{
		internal readonly List<KeyValuePair<string, bool>> Sorts = new List<KeyValuePair<string, bool>>();

		public bool Contains(string key)
		{
			return Sorts.FindIndex(delegate(KeyValuePair<string, bool> sort) { return sort.Key == key; }) >= 0;
		}

		public void Add(string key, bool descending)
		{
			Sorts.Add(new KeyValuePair<string, bool>(key, descending));
		}

		public void Remove(string key)
		{
			Sorts.RemoveAll(delegate(KeyValuePair<string, bool> sort) { return sort.Key == key; });
		}

		public void Clear()
		{
			Sorts.Clear();
		}
	}
}
