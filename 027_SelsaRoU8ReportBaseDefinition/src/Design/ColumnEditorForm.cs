/*
 * Edits a grid's columns in a modal dialog. Assigning Columns clones the collection and lists it,
 * and choosing a row shows that column in the property grid, where edits rewrite the row's text.
 * Add and Remove change the working copy and rebuild the list. Rows are listed in collection
 * order, so a row index is also a column index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition.Design
{
	/// <summary>
	/// The ColumnEditor's dialog: the grid's columns in a list, the chosen one in a property grid,
	/// with Add and Remove. It edits a copy; OK hands the copy back.
	/// </summary>
	public class ColumnEditorForm : Form
	{
		private ListBox lstColumns;
		private PropertyGrid pgColumn;
		private Button btnAdd, btnRemove, btnOK, btnCancel;
		/// <summary>
		/// The working copy. It stays null until Columns is assigned, so set Columns before showing
		/// the form, because every handler reads this field.
		/// </summary>
		private Columns _columns;

		public ColumnEditorForm()
		{
			lstColumns = new ListBox();
			lstColumns.Location = new Point(8, 8);
			lstColumns.Size = new Size(200, 300);
			lstColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lstColumns.SelectedIndexChanged += new EventHandler(lstColumns_SelectedIndexChanged);

			pgColumn = new PropertyGrid();
			pgColumn.Location = new Point(296, 8);
			pgColumn.Size = new Size(280, 330);
			pgColumn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pgColumn.PropertyValueChanged += new PropertyValueChangedEventHandler(pgColumn_PropertyValueChanged);

			btnAdd = MakeButton("SelsaRo.U8.Ex.Resource.Add", 8, new EventHandler(btnAdd_Click));
			btnRemove = MakeButton("SelsaRo.U8.Ex.Resource.Delete", 40, new EventHandler(btnRemove_Click));

			btnOK = new Button();
			btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(420, 348);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel = new Button();
			btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(501, 348);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			ClientSize = new Size(584, 380);
			Controls.AddRange(new Control[] { lstColumns, pgColumn, btnAdd, btnRemove, btnOK, btnCancel });
			CancelButton = btnCancel;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ColumnEditor");
		}

		/// <summary>
		/// Setting it takes a copy of the columns to edit; reading it gives the edited copy.
		/// </summary>
		public Columns Columns
		{
			get { return _columns; }
			set
			{
				// A null value becomes an empty collection, so the list code needs no null checks.
				// Edits go to the object Clone returns, not to the one assigned.
				_columns = value == null ? new Columns() : (Columns)value.Clone();
				FillList(0);
			}
		}

		private Button MakeButton(string key, int top, EventHandler click)
		{
			Button b = new Button();
			b.Text = ResourceHelper.GetString(key);
			b.Location = new Point(216, top);
			b.Size = new Size(72, 24);
			b.Click += click;
			return b;
		}

		/// <summary>
		/// Rebuilds the rows and selects the one at select, clamped into range: with 3 columns, 5
		/// picks row 2 and -1 picks row 0. Selecting a row fills the grid through the selection
		/// handler. An empty list has no selection, so the grid is cleared here instead.
		/// </summary>
		private void FillList(int select)
		{
			lstColumns.Items.Clear();
			for (int i = 0; i < _columns.Count; i++)
				lstColumns.Items.Add(Caption(_columns[i]));
			if (_columns.Count > 0)
				lstColumns.SelectedIndex = Math.Max(0, Math.Min(select, _columns.Count - 1));
			else
				pgColumn.SelectedObject = null;
		}

		private static string Caption(Column c)
		{
			return c.Caption != "" ? c.Caption : c.Name;
		}

		private void lstColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			pgColumn.SelectedObject = lstColumns.SelectedIndex < 0 ? null : _columns[lstColumns.SelectedIndex];
		}

		private void pgColumn_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Only the edited row's text is replaced, so a changed Caption or Name shows at once
			// without rebuilding the list or losing the selection.
			if (lstColumns.SelectedIndex >= 0)
				lstColumns.Items[lstColumns.SelectedIndex] = Caption(_columns[lstColumns.SelectedIndex]);
		}

		/// <summary>
		/// A new column gets the first free name Column1, Column2, ...; it shares the list's tree
		/// of items to bind to.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Takes the lowest unused number: with Column1 and Column3 present, the new column is
			// Column2.
			int n = 1;
			while (_columns.ContainName("Column" + n))
				n++;
			Column c = new Column("Column" + n);
			c.MapName.Name = c.Name;
			c.Caption = c.Name;
			_columns.Add(c);
			FillList(_columns.Count - 1);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// With nothing selected (-1) there is nothing to remove. FillList(i) then keeps the
			// selection at the same position, clamped, so removing row 2 of 3 selects the new last
			// row, 1.
			int i = lstColumns.SelectedIndex;
			if (i < 0)
				return;
			_columns.Remove(_columns[i]);
			FillList(i);
		}
	}
}
