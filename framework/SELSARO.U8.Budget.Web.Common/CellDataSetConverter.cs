// Turns the items of a reference into the data set a Cell grid shows (classes of
// SELSARO.U8.Budget.Web.Common, missing from the repo; written from their callers): a hidden key column,
// a check box column when several items may be chosen, the code and the name; archives with a sort archive
// add the archive columns of each item.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Web.Common
{
	public abstract class CellDataSetConverter
	{
		public DataSet BuildDataSet(bool multipleSelect, ArrayList data)
		{
			DataTable table = new DataTable("Items");
			table.Columns.Add(new CellDataColumn());
			if (multipleSelect)
			{
				CellDataColumn check = new CellDataColumn();
				check.ColumnName = "选择";
				check.CheckBox = true;
				table.Columns.Add(check);
			}
			AddColumn(table, "Code", "编码");
			AddColumn(table, "Name", "名称");
			AddExtraColumns(table);
			foreach (object item in data)
			{
				string key, code, name;
				Read(item, out key, out code, out name);
				DataRow row = table.NewRow();
				row[0] = key;
				row["Code"] = code;
				row["Name"] = name;
				FillExtraColumns(row, key);
				table.Rows.Add(row);
			}
			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			return ds;
		}

		protected static void AddColumn(DataTable table, string name, string caption)
		{
			CellDataColumn column = new CellDataColumn();
			column.ColumnName = name;
			column.ShowName = caption;
			table.Columns.Add(column);
		}

		/// <summary>
		/// 一项的键、编码与名称
		/// </summary>
		protected abstract void Read(object item, out string key, out string code, out string name);

		protected virtual void AddExtraColumns(DataTable table)
		{
		}

		protected virtual void FillExtraColumns(DataRow row, string key)
		{
		}
	}

	/// <summary>
	/// 分类档案、代码档案的成员(ArchiveItem)
	/// </summary>
	public class SortDataConverter : CellDataSetConverter
	{
		protected override void Read(object item, out string key, out string code, out string name)
		{
			ArchiveItem archiveItem = (ArchiveItem)item;
			key = archiveItem.ItemCode;
			code = archiveItem.ItemCode;
			name = archiveItem.ItemName;
		}
	}

	/// <summary>
	/// 不分类档案的成员(CaliberItem)
	/// </summary>
	public class NonSortDataConverter : CellDataSetConverter
	{
		protected override void Read(object item, out string key, out string code, out string name)
		{
			CaliberItem caliberItem = (CaliberItem)item;
			key = caliberItem.CaliberCode;
			code = caliberItem.CaliberCode;
			name = caliberItem.CaliberName;
		}
	}

	/// <summary>
	/// 有分类档案的档案成员(CaliberItem，键为 分类'成员'机构)：带上成员的档案栏目
	/// </summary>
	public class SortedNonSortDataConverter : NonSortDataConverter
	{
		private readonly ArchiveColumnData mColumnData;

		public SortedNonSortDataConverter(ArchiveColumnData columnData)
		{
			mColumnData = columnData;
		}

		protected override void AddExtraColumns(DataTable table)
		{
			for (int i = 1; i < mColumnData.Columns.Count; i++)
				AddColumn(table, "Column." + mColumnData.Columns[i].ColumnName, mColumnData.Columns[i].ColumnName);
		}

		protected override void FillExtraColumns(DataRow row, string key)
		{
			DataRow data = mColumnData.GetDataRow(key);
			if (data == null)
				return;
			for (int i = 1; i < mColumnData.Columns.Count; i++)
				row["Column." + mColumnData.Columns[i].ColumnName] = data[i];
		}
	}
}
