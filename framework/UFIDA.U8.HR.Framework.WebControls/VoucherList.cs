using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// 单据列表: the entities of a view as a table, one row each. Its columns are the items Filter names (comma
	/// separated), else the items the view displays. A row starts with a check box (ShowCheckBox) whose value is the
	/// entity's key; a click on a row marks it current (client function vlSelect). In Edit mode each editable item is a
	/// box that FillEntity reads back. A click on a column head orders the list by it, ascending then descending
	/// (SortString, raising Sort); the page reads SortString when it loads the entities.
	/// </summary>
	public class VoucherList : WebControl, INamingContainer, IPostBackEventHandler
	{
		private EntityView _view;
		private ArrayList _entitys = new ArrayList();
		private ArrayList _rows = new ArrayList();
		private Table _table;

		public event VoucherListRowEventHandler RowDataBound;
		public event VoucherListSortEventHandler Sort;

		public EntityView View
		{
			get { return _view; }
			set { _view = value; }
		}

		public ArrayList Entitys
		{
			get { return _entitys; }
			set { _entitys = value ?? new ArrayList(); }
		}

		public string Filter
		{
			get { return DataChecker.ToStr(ViewState["Filter"]); }
			set { ViewState["Filter"] = value; }
		}

		public bool ShowCheckBox
		{
			get { return ViewState["ShowCheckBox"] == null || (bool)ViewState["ShowCheckBox"]; }
			set { ViewState["ShowCheckBox"] = value; }
		}

		public EditMode Mode
		{
			get { return ViewState["Mode"] == null ? EditMode.View : (EditMode)ViewState["Mode"]; }
			set { ViewState["Mode"] = value; }
		}

		public string SortString
		{
			get { return (string)ViewState["SortString"]; }
			set { ViewState["SortString"] = value; }
		}

		/// <summary>The rows whose check box the post carried checked.</summary>
		public ArrayList SelectedRows
		{
			get
			{
				ArrayList selected = new ArrayList();
				foreach (TableDataRow row in _rows)
				{
					if (row.Cells.Count > 0 && row.Cells[0].Controls.Count > 0 && row.Cells[0].Controls[0] is CheckBox
						&& Page.Request.Form[row.Cells[0].Controls[0].UniqueID] != null)
						selected.Add(row);
				}
				return selected;
			}
		}

		/// <summary>The columns: the view's items that Filter names, in its order, else those it displays.</summary>
		public ArrayList Columns
		{
			get
			{
				ArrayList columns = new ArrayList();
				if (_view == null)
					return columns;
				if (Filter.Trim() != "")
				{
					foreach (string code in Filter.Split(','))
					{
						EntityItemView item = _view.Items[code.Trim()];
						if (item != null)
							columns.Add(item);
					}
				}
				else
				{
					foreach (EntityItemView item in _view.Items)
					{
						if (item.IsDisplay)
							columns.Add(item);
					}
				}
				return columns;
			}
		}

		public override void DataBind()
		{
			OnDataBinding(EventArgs.Empty);
			Controls.Clear();
			_rows.Clear();
			_table = new Table();
			_table.ID = "table";
			_table.CellPadding = 2;
			_table.BorderWidth = 1;
			Controls.Add(_table);
			ArrayList columns = Columns;

			TableRow head = new TableRow();
			if (ShowCheckBox)
				head.Cells.Add(new TableHeaderCell());
			foreach (EntityItemView item in columns)
			{
				TableHeaderCell cell = new TableHeaderCell();
				cell.Text = string.Format("<a href=\"javascript:{0}\">{1}</a>",
					HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, item.Code)), HttpUtility.HtmlEncode(item.Name));
				head.Cells.Add(cell);
			}
			_table.Rows.Add(head);

			for (int i = 0; i < _entitys.Count; i++)
			{
				EntityManaged entity = (EntityManaged)_entitys[i];
				if (entity.State == EntityState.Deleted)
					continue;
				TableDataRow row = new TableDataRow(entity, i);
				string key = DataChecker.ToStr(entity.KeyName == "" ? null : entity.KeyValue);
				row.Attributes["key"] = key;
				row.Attributes["onclick"] = "vlSelect(this);";
				if (ShowCheckBox)
				{
					TableCell check = new TableCell();
					CheckBox box = new CheckBox();
					box.ID = "chk_" + i;
					box.InputAttributes["value"] = key;
					box.InputAttributes["name"] = ClientID + "_chk";
					check.Controls.Add(box);
					row.Cells.Add(check);
				}
				foreach (EntityItemView item in columns)
				{
					TableCell cell = new TableCell();
					if (Mode == EditMode.Edit && !item.ReadOnly)
					{
						TextBoxEx box = new TextBoxEx();
						box.ID = item.Code + "_" + i;
						cell.Controls.Add(box);
						ItemBinder.Load(box, item, entity.Items[item.Code]);
					}
					else
					{
						LabelEx label = new LabelEx();
						label.Text = HttpUtility.HtmlEncode(ItemBinder.Text(item, entity.Items[item.Code]));
						cell.Controls.Add(label);
					}
					row.Cells.Add(cell);
				}
				_table.Rows.Add(row);
				_rows.Add(row);
				if (RowDataBound != null)
					RowDataBound(this, new VoucherListRowEventArgs(row));
			}
		}

		/// <summary>The posted boxes of the rows go into their entities (Edit mode).</summary>
		public void FillEntity()
		{
			if (Mode != EditMode.Edit)
				return;
			foreach (TableDataRow row in _rows)
			{
				foreach (EntityItemView item in Columns)
				{
					TextBoxEx box = row.FindControl(item.Code + "_" + row.Index) as TextBoxEx;
					if (box != null)
						ItemBinder.Fill(box, item, row.Entity.Items[item.Code], Page.Request.Form);
				}
			}
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			string current = DataChecker.ToStr(SortString);
			SortString = current == eventArgument + " ASC" ? eventArgument + " DESC" : eventArgument + " ASC";
			if (Sort != null)
				Sort(this, new VoucherListSortEventArgs(SortString));
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.RegisterClientScriptBlock(typeof(VoucherList), "vl",
				"<script>var vlCurrent='';function vlSelect(r){vlCurrent=r.getAttribute('key');}" +
				"function vlChecked(name){var s='';var b=document.getElementsByName(name);for(var i=0;i<b.length;i++){if(b[i].checked){s+=(s==''?'':',')+\"'\"+b[i].value+\"'\";}}return s;}</script>");
		}
	}
}
