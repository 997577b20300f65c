using System.Collections.Specialized;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// Between an entity's items and the boxes of a voucher or voucher list: the text an item shows, a box filled from
	/// an item, and an item filled from a box's post.
	/// </summary>
	internal static class ItemBinder
	{
		public static string Text(EntityItemView view, EntityItem item)
		{
			if (item == null)
				return "";
			if (view.DataType == FieldDataType.UFDate)
				return DataChecker.ToDate(item.Value);
			return item.Text;
		}

		public static void Load(TextBoxEx box, EntityItemView view, EntityItem item)
		{
			box.Text = Text(view, item);
			box.Value = item == null ? "" : DataChecker.ToStr(item.Value);
			box.ReadOnly = view.ReadOnly;
		}

		/// <summary>
		/// The posted text and value of the box go into the item: a reference takes the posted key as value and the text
		/// as its shown text; any other item takes the text. A box that did not post leaves the item as it is.
		/// </summary>
		public static void Fill(TextBoxEx box, EntityItemView view, EntityItem item, NameValueCollection form)
		{
			string text = form[box.UniqueID];
			if (item == null || view.ReadOnly || text == null)
				return;
			if (view.ReferenceTable != "")
			{
				string value = form[box.HiddenName];
				item.Value = value == null || (value == "" && text != "") ? text : value;
				item.Text = text;
			}
			else
			{
				item.Value = text.Trim();
			}
		}
	}
}
