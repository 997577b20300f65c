// Stand-in for the general filter COM class (the component and its store cannot be had here). A filter is defined in
// Filter/<id>.xml beside the program: <Filter><Item key caption single="true|false"/>..</Filter>. OpenFilter loads it
// (keeping the values entered before) and, unless hidden, asks the user for the values; the where clauses compare
// each item that has a value: key = 'v', or key >= 'v1' AND key <= 'v2' (#FN[key] for the data engine).
using System.Collections.Generic;
using System.IO;
using System;
using System.Windows.Forms;
using System.Xml;

namespace UFGeneralFilter
{
	public partial class FilterSrvClass
	{
		private string filterID;
		private int portalHwnd;

		public List<FilterItem> FilterList { get; private set; }

		/// <summary>Whether the list is to be shown summed (the dialog's choice).</summary>
		public bool ShowSumType { get; private set; }

		/// <summary>The portal window's handle (the stand-in's dialog opens centred on the screen).</summary>
		public void GetPortalHwnd(int hwnd)
		{
			portalHwnd = hwnd;
		}

		public bool OpenFilter(object login, string filterID, string reserved, string subId, ref object errInfo, ref bool beHidden)
		{
			string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Filter"), filterID + ".xml");
			if (!File.Exists(file))
			{
				errInfo = "过滤方案[" + filterID + "]不存在";
				return false;
			}
			if (FilterList == null || this.filterID != filterID)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				List<FilterItem> items = new List<FilterItem>();
				foreach (XmlElement element in doc.SelectNodes("/Filter/Item"))
				{
					FilterItem item = new FilterItem();
					item.Key = element.GetAttribute("key");
					item.Caption = element.GetAttribute("caption");
					item.IsSingleItem = element.GetAttribute("single") != "false";
					items.Add(item);
				}
				FilterList = items;
				this.filterID = filterID;
			}
			return beHidden || ShowDialog();
		}

		private bool ShowDialog()
		{
			using (Form dialog = new Form())
			{
				dialog.Text = "过滤";
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterScreen;
				dialog.ClientSize = new System.Drawing.Size(420, 70 + FilterList.Count * 28);
				List<TextBox[]> boxes = new List<TextBox[]>();
				for (int i = 0; i < FilterList.Count; i++)
				{
					FilterItem item = FilterList[i];
					Label caption = new Label();
					caption.Text = item.Caption;
					caption.SetBounds(10, 13 + i * 28, 100, 20);
					TextBox from = new TextBox();
					from.Text = item.varValue;
					from.SetBounds(115, 10 + i * 28, item.IsSingleItem ? 295 : 140, 22);
					TextBox to = new TextBox();
					to.Text = item.varValue2;
					to.SetBounds(270, 10 + i * 28, 140, 22);
					to.Visible = !item.IsSingleItem;
					dialog.Controls.AddRange(new Control[] { caption, from, to });
					boxes.Add(new TextBox[] { from, to });
				}
				CheckBox sum = new CheckBox();
				sum.Text = "汇总";
				sum.Checked = ShowSumType;
				sum.SetBounds(10, dialog.ClientSize.Height - 32, 80, 22);
				Button ok = new Button();
				ok.Text = "确定";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(250, dialog.ClientSize.Height - 34, 75, 25);
				Button cancel = new Button();
				cancel.Text = "取消";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(335, dialog.ClientSize.Height - 34, 75, 25);
				dialog.Controls.AddRange(new Control[] { sum, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				for (int i = 0; i < FilterList.Count; i++)
				{
					FilterList[i].varValue = boxes[i][0].Text;
					FilterList[i].varValue2 = FilterList[i].IsSingleItem ? "" : boxes[i][1].Text;
				}
				ShowSumType = sum.Checked;
				return true;
			}
		}

		public string GetSQLWhere()
		{
			return Where(false);
		}

		public string GetDAEWhere
		{
			get { return Where(true); }
		}

		private string Where(bool dae)
		{
			List<string> parts = new List<string>();
			foreach (FilterItem item in FilterList ?? new List<FilterItem>())
			{
				string field = dae ? "#FN[" + item.Key + "]" : item.Key;
				bool from = !string.IsNullOrEmpty(item.varValue);
				bool to = !item.IsSingleItem && !string.IsNullOrEmpty(item.varValue2);
				if (from)
					parts.Add(string.Format("{0} {1} {2}", field, item.IsSingleItem ? "=" : ">=", Quote(item.varValue)));
				if (to)
					parts.Add(string.Format("{0} <= {1}", field, Quote(item.varValue2)));
			}
			return string.Join(" AND ", parts.ToArray());
		}

		private static string Quote(string value)
		{
			return "'" + value.Replace("'", "''") + "'";
		}
	}
}
