/*
 * Shows each cell as the display text of the matching lookup row and edits it with one hidden
 * drop-down list bound to a view of the lookup table. The list is a child control of the grid and
 * is moved over the cell being edited. Edit selects the row whose value matches the cell, and a
 * committed selection marks the cell dirty. Commit writes the value back only when the cell is
 * dirty. Matching goes through Key throughout, so enum cells find rows that store numbers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// DataGrid 下拉列: a DataGrid column that shows, for each cell value, the display text of the matching row of a
	/// lookup table and edits the value with a drop-down list of that table.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridColumnStyle
	{
		private ComboBox _combo = new ComboBox();
		private DataTable _source;
		private string _displayMember;
		private string _valueMember;
		/// <summary>
		/// Set only when the user commits a choice in the list. Commit writes nothing while it is
		/// false, so entering and leaving a cell leaves the data untouched.
		/// </summary>
		private bool _editing;

		public DataGridComboBoxColumn(DataTable source, string displayMember, string valueMember)
		{
			_source = source;
			_displayMember = displayMember;
			_valueMember = valueMember;
			_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			_combo.Visible = false;
			_combo.DataSource = new DataView(source);
			_combo.DisplayMember = displayMember;
			_combo.ValueMember = valueMember;
			// ColumnStartedEditing marks the cell dirty in the grid, which then calls Commit when
			// the edit ends.
			_combo.SelectionChangeCommitted += delegate
			{
				_editing = true;
				ColumnStartedEditing(_combo);
			};
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			// The list must be a child of the grid it serves, so moving to another grid (or to
			// none) reparents it.
			if (_combo.Parent != null)
				_combo.Parent.Controls.Remove(_combo);
			if (value != null)
				value.Controls.Add(_combo);
		}

		protected override void Abort(int rowNum)
		{
			_editing = false;
			_combo.Visible = false;
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			_combo.Visible = false;
			if (!_editing)
				return true;
			_editing = false;
			try
			{
				object value = _combo.SelectedValue;
				Type type = PropertyDescriptor == null ? null : PropertyDescriptor.PropertyType;
				// With no selection the cell gets DBNull. For an enum-typed property the raw value
				// is converted with Enum.ToObject, e.g. 2 becomes the member whose value is 2.
				if (value == null)
					value = DBNull.Value;
				else if (type != null && type.IsEnum)
					value = Enum.ToObject(type, value);
				SetColumnValueAtRow(dataSource, rowNum, value);
			}
			catch
			{
				// If conversion or storing fails, the column leaves edit mode and reports false to
				// the grid.
				Abort(rowNum);
				return false;
			}
			Invalidate();
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
			if (readOnly || ReadOnly || !cellIsVisible)
			{
				_combo.Visible = false;
				return;
			}
			string key = Key(GetColumnValueAtRow(source, rowNum));
			// The list is reset first, so a cell with no matching lookup row shows no selection.
			// Item i of the list is taken to be row i of the table, because its view is neither
			// sorted nor filtered. The loop does not break, so if several rows match, the last one
			// is selected.
			_combo.SelectedIndex = -1;
			for (int i = 0; i < _source.Rows.Count; i++)
			{
				if (Key(_source.Rows[i][_valueMember]) == key)
					_combo.SelectedIndex = i;
			}
			_combo.Bounds = bounds;
			_combo.Visible = true;
			_combo.BringToFront();
			_combo.Focus();
		}

		protected override int GetMinimumHeight()
		{
			return _combo.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return _combo.PreferredHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(Width, _combo.PreferredHeight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush, bounds);
			// Falls back to the default font while the column is not yet in a grid.
			Font font = DataGridTableStyle != null && DataGridTableStyle.DataGrid != null ? DataGridTableStyle.DataGrid.Font : Control.DefaultFont;
			// Draws the text inset by 2 pixels on each side, e.g. a 100×20 cell gets a 96×16 text
			// area.
			RectangleF text = new RectangleF(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
			g.DrawString(DisplayText(GetColumnValueAtRow(source, rowNum)), font, foreBrush, text);
		}

		/// <summary>The lookup row's display text for a value; the value itself when no row has it.</summary>
		private string DisplayText(object value)
		{
			string key = Key(value);
			foreach (DataRow row in _source.Rows)
			{
				if (Key(row[_valueMember]) == key)
					return Convert.ToString(row[_displayMember]);
			}
			// A value with no lookup row is shown as its own text; null and DBNull show as empty.
			return value == null || value == DBNull.Value ? "" : value.ToString();
		}

		/// <summary>Enums compare by number, so an enum cell finds its row in a table that stores the number.</summary>
		private static string Key(object value)
		{
			// An enum member with value 3 gives "3", the same text as Convert.ToString of an int 3
			// stored in the lookup column.
			if (value is Enum)
				return Convert.ToInt64(value).ToString();
			return Convert.ToString(value);
		}
	}
}
