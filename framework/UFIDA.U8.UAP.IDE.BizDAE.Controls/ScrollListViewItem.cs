using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// ScrollListViewFrame 的列表项: a list item that knows the frame showing it.
	/// </summary>
	public class ScrollListViewItem : ListViewItem, IDataItem
	{
		public ScrollListViewItem(string text) : base(text)
		{
		}

		/// <summary>The frame whose list holds the item; null while the item is in no list.</summary>
		public DataListFrame OwnerFrame
		{
			get { return ListView == null ? null : ListView.Parent as DataListFrame; }
		}
	}
}
