// Stand-in for the Infragistics UltraGrid control: shows its data source (a DataView or a list) through a WinForms
// DataGridView, in the band's columns (bound to the data's fields by key; a data field without a column gets one),
// ordered by header position, with the band's sort, fixed columns, row numbers and a footer of the band's
// summaries. Raises AfterSelectChange and DoubleClickRow; cell edits go back to the row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGrid : UserControl, ISupportInitialize
	{
		internal readonly DataGridView View = new DataGridView();
		private readonly Label footer = new Label();
		private readonly UltraGridLayout layout = new UltraGridLayout();
		private readonly RowsCollection rows = new RowsCollection();
		private readonly List<UltraGridColumn> shown = new List<UltraGridColumn>();
		private object dataSource;
		private bool filling;

		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event DoubleClickRowEventHandler DoubleClickRow;

		public UltraGrid()
		{
			View.Dock = DockStyle.Fill;
			View.AllowUserToAddRows = View.AllowUserToDeleteRows = false;
			View.AutoGenerateColumns = false;
			View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			View.EnableHeadersVisualStyles = false;
			View.SelectionChanged += delegate
			{
				if (!filling && AfterSelectChange != null)
					AfterSelectChange(this, new AfterSelectChangeEventArgs());
			};
			View.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
			{
				if (e.RowIndex >= 0 && DoubleClickRow != null)
					DoubleClickRow(this, new DoubleClickRowEventArgs((UltraGridRow)View.Rows[e.RowIndex].Tag));
			};
			View.CurrentCellDirtyStateChanged += delegate
			{
				if (View.IsCurrentCellDirty)
					View.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			View.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
			{
				if (!filling && e.RowIndex >= 0)
					((UltraGridRow)View.Rows[e.RowIndex].Tag).SetCellValue(shown[e.ColumnIndex], View[e.ColumnIndex, e.RowIndex].Value);
			};
			footer.Dock = DockStyle.Bottom;
			footer.AutoSize = true;
			footer.Visible = false;
			Controls.Add(View);
			Controls.Add(footer);
		}

		public UltraGridLayout DisplayLayout
		{
			get { return layout; }
		}

		public bool SupportThemes { get; set; }

		public RowsCollection Rows
		{
			get { return rows; }
		}

		public Selected Selected
		{
			get
			{
				List<UltraGridRow> selected = new List<UltraGridRow>();
				foreach (UltraGridRow row in rows)
				{
					if (row.Index < View.Rows.Count && View.Rows[row.Index].Selected)
						selected.Add(row);
				}
				return new Selected(new SelectedRowsCollection(selected));
			}
		}

		public object DataSource
		{
			get { return dataSource; }
			// The rows are copied once, when the source is set. Later changes to the source, or to
			// the band's columns, sort or summaries, show only after DataSource is set again. The
			// real grid follows these changes at once, and it also follows the list's change
			// notifications.
			set
			{
				dataSource = value;
				Fill();
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Shows the data source again, with the band's current columns, sort and summaries.</summary>
		private void Fill()
		{
			UltraGridBand band = layout.Bands[0];
			DataView view = dataSource as DataView;
			if (view != null)
			{
				foreach (DataColumn dataColumn in view.Table.Columns)
				{
					if (!band.Columns.Exists(dataColumn.ColumnName))
					{
						UltraGridColumn col = band.Columns.Add();
						col.Key = dataColumn.ColumnName;
						col.Header.Caption = dataColumn.Caption;
						col.DataType = dataColumn.DataType;
					}
				}
				List<string> sort = new List<string>();
				foreach (KeyValuePair<string, bool> sorted in band.SortedColumns.Sorts)
				{
					if (view.Table.Columns.Contains(sorted.Key))
						sort.Add("[" + sorted.Key + "]" + (sorted.Value ? " DESC" : " ASC"));
				}
				// This stub sorts by writing the DataView's own Sort property, so the caller's
				// view is changed. A source that is not a DataView stays unsorted. The real grid
				// orders its own rows and leaves the view's Sort as it is.
				view.Sort = string.Join(",", sort.ToArray());
			}

			filling = true;
			try
			{
				rows.List.Clear();
				IEnumerable list = dataSource as IEnumerable ?? new object[0];
				foreach (object item in list)
					rows.List.Add(new UltraGridRow(this, item, rows.List.Count));
				ShowColumns(band);
				foreach (UltraGridRow row in rows)
				{
					object[] values = new object[shown.Count];
					for (int i = 0; i < shown.Count; i++)
						values[i] = row.GetCellValue(shown[i]);
					int index = View.Rows.Add(values);
					View.Rows[index].Tag = row;
					if (layout.Override.RowSelectorNumberStyle == RowSelectorNumberStyle.RowIndex)
						View.Rows[index].HeaderCell.Value = (index + 1).ToString();
				}
			}
			finally
			{
				filling = false;
			}
			Summarize(band);
		}

		private void ShowColumns(UltraGridBand band)
		{
			View.Rows.Clear();
			View.Columns.Clear();
			shown.Clear();
			foreach (UltraGridColumn col in band.Columns)
			{
				int at = shown.FindIndex(delegate(UltraGridColumn other) { return other.Header.VisiblePosition > col.Header.VisiblePosition; });
				shown.Insert(at < 0 ? shown.Count : at, col);
			}
			foreach (UltraGridColumn col in shown)
			{
				DataGridViewColumn column = col.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				column.Name = col.Key;
				column.HeaderText = col.Header.Caption ?? col.Key;
				column.Width = Math.Max(col.Width, 5);
				column.Visible = !col.Hidden;
				column.ReadOnly = col.CellActivation == Activation.NoEdit;
				column.Resizable = col.LockedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.DefaultCellStyle.Alignment = col.CellAppearance.TextHAlign == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
					: col.CellAppearance.TextHAlign == HAlign.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
				View.Columns.Add(column);
			}
			foreach (UltraGridColumn col in shown)
			{
				// Fixed headers are frozen here whether or not UseFixedHeaders is set, while the
				// real grid honours Header.Fixed only when it is. DataGridView also freezes every
				// column to the left of a frozen one.
				if (col.Header.Fixed && !col.Hidden)
					View.Columns[col.Key].Frozen = true;
			}
			View.RowTemplate.Height = layout.Override.DefaultRowHeight;
			View.RowHeadersWidth = Math.Max(layout.Override.RowSelectorWidth, 4);
			View.ColumnHeadersDefaultCellStyle.BackColor = layout.Override.HeaderAppearance.BackColor.IsEmpty
				? View.ColumnHeadersDefaultCellStyle.BackColor : layout.Override.HeaderAppearance.BackColor;
			if (!layout.Appearance.BackColor.IsEmpty)
				View.BackgroundColor = layout.Appearance.BackColor;
		}

		/// <summary>Computes the band's summaries over the rows and shows them below the grid.</summary>
		private void Summarize(UltraGridBand band)
		{
			rows.SummaryValues.List.Clear();
			List<string> texts = new List<string>();
			foreach (SummarySettings settings in band.Summaries)
			{
				object value;
				if (settings.SummaryType == SummaryType.Custom)
				{
					settings.CustomSummaryCalculator.BeginCustomSummary(settings, rows);
					foreach (UltraGridRow row in rows)
						settings.CustomSummaryCalculator.AggregateCustomSummary(settings, row);
					value = settings.CustomSummaryCalculator.EndCustomSummary(settings, rows);
				}
				else
				{
					decimal sum = 0;
					int count = 0;
					foreach (UltraGridRow row in rows)
					{
						object cell = row.GetCellValue(settings.SourceColumn);
						if (cell != null && cell != DBNull.Value)
						{
							sum += Convert.ToDecimal(cell);
							count++;
						}
					}
					value = count == 0 ? 0m : sum / count;
				}
				SummaryValue summary = new SummaryValue(settings, value);
				rows.SummaryValues.List.Add(summary);
				texts.Add(string.Format("{0} {1}", settings.SourceColumn.Header.Caption, summary.SummaryText));
			}
			// All summaries go into one label under the grid, whatever their SummaryDisplayArea,
			// unlike the real grid, which places each summary by that setting.
			footer.Text = band.SummaryFooterCaption + " " + string.Join("  ", texts.ToArray());
			footer.Visible = texts.Count > 0;
		}

		/// <summary>Shows a cell's new value, when the row and column are shown.</summary>
		internal void ShowCell(UltraGridRow row, UltraGridColumn column)
		{
			int col = shown.IndexOf(column);
			if (filling || col < 0 || row.Index >= View.Rows.Count || View.Rows[row.Index].Tag != row)
				return;
			filling = true;
			try
			{
				View[col, row.Index].Value = row.GetCellValue(column);
			}
			finally
			{
				filling = false;
			}
		}
	}
}
