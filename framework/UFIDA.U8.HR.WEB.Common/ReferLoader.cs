using System.Web;
using System.Web.UI;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.WebControls;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 参照加载: gives the boxes of references and dates the button that opens the HR reference page (Refer.aspx, with
	/// the table, its key and shown columns) or the date page (RefDate.aspx) of the HR common folder; the page chosen
	/// puts its choice back into the box (target) and its value field.
	/// </summary>
	public static class ReferLoader
	{
		private static string CommonPath
		{
			get { return HttpContext.Current.Request.ApplicationPath.TrimEnd('/') + "/DesktopModules/HR/Common/"; }
		}

		public static void Load(TextBoxEx box, string table, string keyField, string nameField)
		{
			box.RefPath = string.Format("{0}Refer.aspx?table={1}&key={2}&name={3}&target={4}", CommonPath,
				HttpUtility.UrlEncode(table), HttpUtility.UrlEncode(keyField), HttpUtility.UrlEncode(nameField), box.ClientID);
		}

		public static void LoadDate(TextBoxEx box)
		{
			box.RefPath = CommonPath + "RefDate.aspx?target=" + box.ClientID;
		}

		/// <summary>The reference and date boxes of a voucher.</summary>
		public static void Load(Voucher voucher)
		{
			if (voucher.View == null)
				return;
			foreach (EntityItemView item in voucher.View.Items)
			{
				TextBoxEx box = voucher.FindControl(item.Code) as TextBoxEx;
				if (box != null)
					Load(box, item);
			}
		}

		/// <summary>The reference and date boxes of a voucher list's rows (boxes named item_row).</summary>
		public static void Load(VoucherList list)
		{
			if (list.View != null)
				Load(list, list.View);
		}

		private static void Load(Control parent, EntityView view)
		{
			foreach (Control control in parent.Controls)
			{
				TextBoxEx box = control as TextBoxEx;
				int cut = box == null ? -1 : box.ID.LastIndexOf('_');
				EntityItemView item = cut < 0 ? null : view.Items[box.ID.Substring(0, cut)];
				if (item != null)
					Load(box, item);
				else
					Load(control, view);
			}
		}

		private static void Load(TextBoxEx box, EntityItemView item)
		{
			if (box.ReadOnly)
				return;
			if (item.ReferenceTable != "")
				Load(box, item.ReferenceTable, item.RefField, item.RefShowField);
			else if (item.DataType == FieldDataType.UFDate)
				LoadDate(box);
		}
	}
}
