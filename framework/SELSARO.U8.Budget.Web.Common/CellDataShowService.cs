// Shows the data of a reference in a Cell grid (class of SELSARO.U8.Budget.Web.Common, missing from the
// repo; written from its callers): each table of the data set becomes a sheet with a caption row and one
// row per record, the first column (the record's key) hidden; records among the preselected items are
// ticked in the check box column. The grid goes to the page as the Base64 of the Cell file, so the work
// needs the Cell control.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Web.Common
{
	public class CellDataShowService
	{
		/// <summary>
		/// 预选中的项目(各记录的键)
		/// </summary>
		public ArrayList SelectedItems { get; set; }

		public QueryCondition Condition { get; set; }

		/// <summary>
		/// 参照的档案键
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// 参照机构时的全部机构
		/// </summary>
		public OrganCollection Organs { get; set; }

		public string Show(DataSet data)
		{
			return new CellOperation(new Writer(data, SelectedItems)).Operate();
		}

		private class Writer : CellOperator
		{
			private readonly DataSet mData;
			private readonly ArrayList mSelected;

			public Writer(DataSet data, ArrayList selected)
			{
				mData = data;
				mSelected = selected ?? new ArrayList();
			}

			protected override void DO(CELL50LibU.CellClass cell)
			{
				if (mData.Tables.Count > 1)
					cell.InsertSheet(1, mData.Tables.Count - 1);
				for (int sheet = 0; sheet < mData.Tables.Count; sheet++)
				{
					DataTable table = mData.Tables[sheet];
					cell.SetCols(table.Columns.Count, sheet);
					cell.SetRows(table.Rows.Count + 1, sheet);
					for (int col = 0; col < table.Columns.Count; col++)
					{
						cell.S(col, 0, sheet, table.Columns[col].Caption);
						CellDataColumn dataColumn = table.Columns[col] as CellDataColumn;
						for (int row = 0; row < table.Rows.Count; row++)
						{
							DataRow record = table.Rows[row];
							if (dataColumn != null && dataColumn.CheckBox)
								cell.D(col, row + 1, sheet, mSelected.Contains(Convert.ToString(record[0])) ? 1 : 0);
							else
								cell.S(col, row + 1, sheet, Convert.ToString(record[col]));
						}
					}
					cell.SetColHidden(0, 0);
				}
			}
		}
	}
}
