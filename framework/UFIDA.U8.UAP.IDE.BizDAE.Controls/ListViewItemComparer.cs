using System.Collections;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE
{
	/// <summary>
	/// 列表排序: compares two list items by the text of one column, in the order the list's Sorting gives.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int _column;

		public ListViewItemComparer(int column)
		{
			_column = column;
		}

		public int Compare(object x, object y)
		{
			ListViewItem itemX = (ListViewItem)x;
			ListViewItem itemY = (ListViewItem)y;
			int result = string.Compare(Text(itemX), Text(itemY));
			if (itemX.ListView != null && itemX.ListView.Sorting == SortOrder.Descending)
				result = -result;
			return result;
		}

		private string Text(ListViewItem item)
		{
			return _column < item.SubItems.Count ? item.SubItems[_column].Text : "";
		}
	}
}
