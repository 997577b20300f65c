// Stand-in for the Infragistics grid row: the list object it shows (a DataRowView for a DataView source), the
// values of its unbound columns (a new row's are the data type's default), and its cells.
using System;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridRow
	{
		private readonly Dictionary<string, object> unbound = new Dictionary<string, object>();

		internal UltraGridRow(UltraGrid grid, object listObject, int index)
		{
			Grid = grid;
			ListObject = listObject;
			Index = index;
		}

		internal UltraGrid Grid { get; private set; }

		public object ListObject { get; private set; }

		public int Index { get; private set; }

		public CellsCollection Cells
		{
			get { return new CellsCollection(this); }
		}

		public object GetCellValue(UltraGridColumn column)
		{
			DataRowView data = ListObject as DataRowView;
			if (data != null && data.DataView.Table.Columns.Contains(column.Key))
				return data[column.Key];
			object value;
			if (unbound.TryGetValue(column.Key, out value))
				return value;
			return column.DataType.IsValueType ? Activator.CreateInstance(column.DataType) : null;
		}

		internal void SetCellValue(UltraGridColumn column, object value)
		{
			DataRowView data = ListObject as DataRowView;
			if (data != null && data.DataView.Table.Columns.Contains(column.Key))
				data[column.Key] = value ?? DBNull.Value;
			else
				unbound[column.Key] = value;
			Grid.ShowCell(this, column);
		}

		/// <summary>Commits the row's pending edit to its data.</summary>
		public void Update()
		{
			Grid.View.EndEdit();
			DataRowView data = ListObject as DataRowView;
			if (data != null)
				data.EndEdit();
		}
	}
}
