/*
 * Lays out a combination table in a grid through the CellOperator base class. Row 0 is a header
 * with "选择" above column 1 and each column caption from column 2 on. Each DataRow then gets a
 * check cell in column 1 and its values in the columns to the right. A column whose DataColumn
 * carries a "Hide" extended property is hidden, and its header gets a "Hide" note. The Hashtable
 * holds row indexes as string keys, and those rows get 0 in the check column while all others get
 * 1.
 */
using System;
using System.Data;
using System.Collections;
using CELL50LibU;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Facade
{
    //组合件的Cell表现形式
    /// <summary>
    /// 1[选择] 2[组合1] 3[组合2]
    /// v        [汇编]    [武汉]
    /// </summary>
	class CaliberCombinationWriter:SystemFramework.Utility.CellOperator 
	{
		/// <summary>
		/// 组合数据
		/// </summary>
		private DataTable dtCombination;
		/// <summary>
		/// 已经删除的行
		/// </summary>
		private Hashtable htDelRows;
		/// <summary>
		/// htDelRows is looked up with the row index as a string, such as "0" or "3", and the value
		/// stored under the key is never read.
		/// </summary>
		public CaliberCombinationWriter(DataTable dtCombination,Hashtable htDelRows)
		{
			this.dtCombination = dtCombination;
			this.htDelRows = htDelRows;
		}
		protected override void DO(CELL50LibU.CellClass cell)
		{
            const int firstCol = 1;
            const int firstRow = 0;

            cell.ShowSheetLabel(0,0);

			// Column 0 stays unused, column 1 holds the checks, and the data starts at column 2,
			// so 3 data columns give 5 grid columns; the extra row is the header.
			cell.SetCols(2 + dtCombination.Columns.Count, 0);
            cell.SetRows(1 + dtCombination.Rows.Count,0);

			
            int rowIndex = firstRow;
			int colIndex = firstCol;
//*************************************************
//			以下编写第一行
			cell.S(colIndex, rowIndex, 0 , "选择");
//			以下编写第一行的显示名称
			colIndex = firstCol+1;//下一列
			foreach(DataColumn dc in dtCombination.Columns)
			{
				cell.S(colIndex, rowIndex, 0 , dc.Caption);
                // The "Hide" marker is set by ShowCaliberCombination on the sort-organ columns.
                if (dc.ExtendedProperties.ContainsKey("Hide"))
                {
                    cell.SetColHidden(colIndex, colIndex);
                    cell.SetCellNote(colIndex, rowIndex, 0, "Hide");
                }
                colIndex++;
			}
			
//*************************************************
//			以下编写每一行
			for(int m = 0;m < dtCombination.Rows.Count; m++)
			{
				DataRow dr = dtCombination.Rows[m];
				//每一行进行追加
                rowIndex = firstRow + 1 + m;
				// Data row m is written on grid row m + 1, below the header.
				cell.SetCheckCell(firstCol,rowIndex, 0 ,"", 0);

                colIndex = firstCol + 1;//下一列
				for(int n =0 ; n < dtCombination.Columns.Count; n++)
				{
					cell.D(firstCol, rowIndex, 0 ,1);
					cell.S(colIndex , rowIndex, 0 , dr[n].ToString());
					cell.SetCellInput(colIndex , rowIndex, 0, 5);
                    colIndex++;
				}
				// The value written here after the column loop replaces the 1 written inside that
				// loop, so this branch alone decides the check column.
				if(htDelRows.ContainsKey(m.ToString()))
				{
					//有选择
					cell.D(firstCol, rowIndex, 0 ,0);
				}
				else
				{
					//未选择
					cell.D(firstCol, rowIndex, 0 ,1);
				}
			}			
		}
	}
}
