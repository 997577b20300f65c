using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// 单据: one entity of a view as a form, Col pairs of label and box to a line. Each item the view displays gets a
	/// box named after the item's code (read only where the view says so); FillEntity puts the post back into the
	/// entity and LoadEntity shows the entity again.
	/// </summary>
	public class Voucher : WebControl, INamingContainer
	{
		private EntityView _view;
		private EntityManaged _entity;
		private int _col = 2;

		public EntityView View
		{
			get { return _view; }
			set { _view = value; }
		}

		public EntityManaged Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		public int Col
		{
			get { return _col; }
			set { _col = value < 1 ? 1 : value; }
		}

		public Unit LabelWidth { get; set; }
		public Unit TextWidth { get; set; }

		public override void DataBind()
		{
			OnDataBinding(EventArgs.Empty);
			Controls.Clear();
			Table table = new Table();
			table.ID = "table";
			Controls.Add(table);
			if (_view == null || _entity == null)
				return;
			TableRow row = null;
			int n = 0;
			foreach (EntityItemView item in _view.Items)
			{
				if (!item.IsDisplay)
					continue;
				if (n++ % _col == 0)
				{
					row = new TableRow();
					table.Rows.Add(row);
				}
				TableCell label = new TableCell();
				label.Width = LabelWidth;
				label.Text = HttpUtility.HtmlEncode(item.Name);
				row.Cells.Add(label);
				TableCell cell = new TableCell();
				TextBoxEx box = new TextBoxEx();
				box.ID = item.Code;
				box.Width = TextWidth;
				cell.Controls.Add(box);
				row.Cells.Add(cell);
				ItemBinder.Load(box, item, _entity.Items[item.Code]);
			}
		}

		/// <summary>The posted boxes go into the entity; read-only items and boxes that did not post are left.</summary>
		public void FillEntity()
		{
			foreach (EntityItemView item in Displayed())
			{
				TextBoxEx box = FindControl(item.Code) as TextBoxEx;
				if (box != null)
					ItemBinder.Fill(box, item, _entity.Items[item.Code], Page.Request.Form);
			}
		}

		/// <summary>Shows the entity (set anew) in the boxes already made.</summary>
		public void LoadEntity()
		{
			foreach (EntityItemView item in Displayed())
			{
				TextBoxEx box = FindControl(item.Code) as TextBoxEx;
				if (box != null)
					ItemBinder.Load(box, item, _entity.Items[item.Code]);
			}
		}

		private System.Collections.ArrayList Displayed()
		{
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			if (_view != null && _entity != null)
			{
				foreach (EntityItemView item in _view.Items)
				{
					if (item.IsDisplay)
						items.Add(item);
				}
			}
			return items;
		}
	}
}
