/*
 * Lays out the column header of an item-group sheet: each detail combination takes one column
 * counting right from StartCellCol, and each structure takes one row counting down from
 * StartCellRow. The base FormTitle walks the header through the position hooks here. The formula
 * methods pair this header with the RowTitle passed in as the other title and write one formula
 * per data row of that RowTitle into a sum or percent column. Every cell position is derived from
 * StartCellCol and StartCellRow, and ItemGroup.DrawStyle sets both before calling WriteToCell.
 */
using System;
using System.Text;
using System.Xml;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using static SELSARO.U8.Budget.SystemFramework.Configuration;
using SELSARO.U8.Budget.SystemFramework.Resources;
namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// 列标题。
	/// </summary>
	public class ColTitle : FormTitle
	{
        public ColTitle( ItemGroup group )
            : base( group )
		{
        }
        public ColTitle(ItemGroup group, LoginData objLogin, TransactionWrapper objTrans)
            : base(group, objLogin, objTrans)
        {
		}

		/// <summary>
		/// Puts the cursor at column 0 of the first title row. The current-dimension hook then
		/// moves the column to StartCellCol + i for the i-th combination, and the other-dimension
		/// hook moves down one row per structure, so with StartCellRow 2 the second structure is
		/// written on row 3.
		/// </summary>
		protected override void SetStartPosition()
		{
			curCellCol = 0;
			curCellRow = StartCellRow;
		}

		/// <summary>
		/// The header runs across the sheet, so its start position along the walked dimension is a
		/// column, not a row.
		/// </summary>
		protected override int StartCellPos
		{
			get
			{
				return this.StartCellCol;
			}
		}

		protected override void AdvanceCurrentDimensionPosition( int i )
		{
			//列移动
			curCellCol = StartCellCol + i;
		}

		protected override void AdvanceOtherDimensionPosition( Structure structure )
		{
			//行移动
			curCellRow++;
		}

		protected override int GetTextAlignOption()
		{
			return 4;
		}

		protected override bool IsColumnNeeded()
		{
			return false;
		}

		/// <summary>
		/// The note is read from row 0 of the current column, whatever row the cursor is on;
		/// SetCellNote below writes to the same cell.
		/// </summary>
		protected override string GetCellNote()
		{
			return CurrentItemGroup.CellObject.GetCellNote(curCellCol, 0, 0);
		}

		protected override void SetCellNote(string note)
		{
			CurrentItemGroup.CellObject.SetCellNote(curCellCol, 0, 0, note);
		}

		/// <summary>
		/// There is one header row per structure and one header column per detail combination, so 2
		/// structures crossed into 12 combinations give a header 2 rows high and 12 columns wide.
		/// </summary>
		protected override int GetTitleRowCount()
		{
			return this.Structures.Count;
		}

		protected override int GetTitleColCount()
		{
			return this.DetailCombinations.Rows.Count;
		}

		/// <summary>
		/// index1 and index2 are combination indexes, turned into absolute columns on the row where
		/// structure layer starts. For example, StartCellCol 4, indexes 2 to 5 and a layer start
		/// row of 1 merge columns 6 to 9 of row 1.
		/// </summary>
		protected override void MergeCells( CellClass styleCell, int layer, int index1, int index2 )
		{
			int col1 = StartCellCol + index1;
			int row1 = Structures[layer].StartCellRow;
			int col2 = StartCellCol + index2;
			int row2 = row1;
			styleCell.SetCellAlign( col1, row1, 0, 36 );
			styleCell.MergeCells( col1, row1, col2, row2 );
		}

		/// <summary>
		/// Records where this structure's header row begins: the column is the header's start
		/// column and the row is the cursor row at the time of the call.
		/// </summary>
		protected override void SetStructureCellStartPos( Structure structure )
		{
			structure.StartCellCol = StartCellCol;
			structure.StartCellRow = curCellRow;
		}

		/// <summary>
		/// Each entry of listDataRows is a combination index, and the note cell in row 0 of that
		/// column is emptied.
		/// </summary>
		protected override void ClearSumNotes( CellClass styleCell, System.Collections.ArrayList listDataRows )
		{
			foreach ( int r in listDataRows )
			{
				styleCell.SetCellNote( StartCellCol + r, 0, 0, "" );
			}
		}

		/// <summary>
		/// For every data row of the RowTitle, writes into column StartCellCol + iSumRow a formula
		/// that adds that row's cells in the detail columns. For example, StartCellCol 3, iSumRow 4
		/// and detailRows {0, 2} put in column 7 the sum of the cells in columns 3 and 5 of the
		/// same row. The trailing '+' is trimmed, and with no detail rows the formula is the
		/// constant 0.00. The other title must be a RowTitle or the cast throws.
		/// </summary>
		protected override void WriteFormula( CellClass styleCell, int iSumRow, System.Collections.ArrayList detailRows, FormTitle orther )
		{
			int sumCol = StartCellCol + iSumRow;
			RowTitle st = (RowTitle)orther;
			StringBuilder labels = new StringBuilder();
			for ( int i = 0; i < st.DetailCombinations.Rows.Count; i++ )
			{
				// The builder is reused across rows, so it is emptied before each row's labels are
				// appended.
				labels.Remove( 0, labels.Length );
				int currCellRow = st.StartCellRow + i;
				foreach ( int index in detailRows )
				{
					string label = styleCell.CellToLabel( StartCellCol + index, currCellRow );
					labels.Append( label ).Append( "+" );
				}
				if ( labels.Length > 0 )
				{
					labels.Remove( labels.Length - 1, 1 );
				}
				else
				{
					labels.Append( "0.00" );
				}

				styleCell.SetFormula( sumCol, currCellRow, 0, labels.ToString() );
                styleCell.SetCellSeparator(sumCol, currCellRow, 0, 2);
				//设置总计行输入锁定设置.
				styleCell.SetCellInput( sumCol, currCellRow, 0, 5 );
			}
		}

		/// <summary>
		/// Writes the same sum formula as WriteFormula, but only for data row i of the RowTitle, so
		/// the caller chooses which rows get one. Manual calculation is switched on and the sheet
		/// invalidated before the formula is set, and this method never switches it back off.
		/// </summary>
		protected override void WriteFormula872( CELL50LibU.CellClass styleCell, int iSumRow, System.Collections.ArrayList detailRows, FormTitle orther ,int i)
		{
			//将得到的格式在合计行单元格加注公式
			int sumCol = StartCellCol + iSumRow;
			RowTitle rt = (RowTitle)orther;
			StringBuilder labels = new StringBuilder();

				labels.Remove( 0, labels.Length );
				int currCellRow = rt.StartCellRow + i;
				foreach ( int index in detailRows )
				{
					string label = styleCell.CellToLabel( StartCellCol + index, currCellRow );
					labels.Append( label ).Append( "+" );
				}
				
				if ( labels.Length > 0 )
				{
					labels.Remove( labels.Length - 1, 1 );
				}
				else
				{
					labels.Append( "0.00" );
				}

				
				styleCell.CalcManaually = true;
				styleCell.Invalidate();
				styleCell.SetFormula( sumCol, currCellRow, 0, labels.ToString() );
				styleCell.SetCellSeparator( sumCol, currCellRow, 0, 2 );				
				styleCell.SetCellInput( sumCol, currCellRow, 0, 5 );
		}

        /// <summary>
        /// Returns how many data rows the paired RowTitle has, which is how many formulas one sum
        /// column needs; an argument that is not a RowTitle fails the cast.
        /// </summary>
        protected override int GetdetailCombinationsNumber(FormTitle orther)
        {
            RowTitle rt = (RowTitle)orther;
            return rt.DetailCombinations.Rows.Count;
        }
        #region 百分比

        /// <summary>
        /// Builds a ratio formula in column StartCellCol + iSumRow on data row i of the RowTitle.
        /// TargetColumnList maps target-column codes to positions, and each source cell lies
        /// (position of the target code minus position of the source code) × offset columns to the
        /// left. For example, code 5 with positions 5→5, 2→2 and 1→1, offset 3 and current column
        /// 20 gives cell(col 11)/cell(col 8). Codes 4 and 8 build (A−B)/A from two source columns
        /// instead.
        /// </summary>
        protected override void WriteFormulaPercent(CELL50LibU.CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, System.Collections.Hashtable TargetColumnList)
        {
            //将得到的格式在合计行单元格加注公式
            RowTitle rt = (RowTitle)orther;
            StringBuilder labels = new StringBuilder();
            int currCellCol = StartCellCol + iSumRow;
            int currCellRow = rt.StartCellRow +i;
            string label = ""; 
            if (targetColumn =="4")
            {
                label = styleCell.CellToLabel(currCellCol-(Convert.ToInt32(TargetColumnList["4"])-Convert.ToInt32(TargetColumnList["1"]))*offset, currCellRow);
                labels.Append("(").Append(label).Append("-");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["2"])) * offset, currCellRow);
                labels.Append(label).Append(")").Append("/");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset, currCellRow);
                labels.Append(label);
            }
            else if (targetColumn =="5")
            {
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["2"])) * offset, currCellRow);
                labels.Append(label).Append("/");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["1"])) * offset, currCellRow);
                labels.Append(label);
            }
            else if (targetColumn == "8")
            {
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset, currCellRow);
                labels.Append("(").Append(label).Append("-");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["2"])) * offset, currCellRow);
                labels.Append(label).Append(")").Append("/");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset, currCellRow);
                labels.Append(label);
            }
            else if (targetColumn == "9")
            {
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["2"])) * offset, currCellRow);
                labels.Append(label).Append("/");
                label = styleCell.CellToLabel(currCellCol - (Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["6"])) * offset, currCellRow);
                labels.Append(label);
            }
            // Only codes 4, 5, 8 and 9 build a formula; any other code leaves the cell untouched.
            // A formula cell gets the same separator and input settings as a sum cell, plus its
            // own alignment and number type.
            if (labels.ToString() != "")
            {
                styleCell.SetFormula(currCellCol,currCellRow, 0, labels.ToString());
                styleCell.SetCellSeparator(currCellCol, currCellRow, 0, 2);
                styleCell.SetCellInput(currCellCol, currCellRow, 0, 5);
                styleCell.SetCellAlign(currCellCol, currCellRow, 0, 34);
                styleCell.SetCellNumType(currCellCol, currCellRow, 0, 5);
            }
        }

        /// <summary>
        /// Row-wise counterpart of WriteFormulaPercent: the source cells stay in the same column
        /// and lie (position of the target code minus position of the source code) × offset rows
        /// above row StartCellRow + i of the RowTitle.
        /// </summary>
        protected override void WriteFormulaPercentByRow(CELL50LibU.CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, System.Collections.Hashtable TargetColumnList)
        {
            //将得到的格式在合计行单元格加注公式
            RowTitle rt = (RowTitle)orther;
            StringBuilder labels = new StringBuilder();
            int currCellCol = StartCellCol + iSumRow;
            int currCellRow = rt.StartCellRow + i;
            string label = "";
            if (targetColumn == "4")
            {
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset);
                labels.Append("(").Append(label).Append("-");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["2"])) * offset);
                labels.Append(label).Append(")").Append("/");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset);
                labels.Append(label);
            }
            else if (targetColumn == "5")
            {
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["2"])) * offset);
                labels.Append(label).Append("/");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["1"])) * offset);
                labels.Append(label);
            }
            if (targetColumn == "8")
            {
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset);
                labels.Append("(").Append(label).Append("-");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["2"])) * offset);
                labels.Append(label).Append(")").Append("/");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset);
                labels.Append(label);
            }
            else if (targetColumn == "9")
            {
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["2"])) * offset);
                labels.Append(label).Append("/");
                label = styleCell.CellToLabel(currCellCol, currCellRow - (Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["6"])) * offset);
                labels.Append(label);
            }
            if (labels.ToString() != "")
            {
                styleCell.SetFormula(currCellCol, currCellRow, 0, labels.ToString());
                styleCell.SetCellSeparator(currCellCol, currCellRow, 0, 2);
                styleCell.SetCellInput(currCellCol, currCellRow, 0, 5);
                styleCell.SetCellAlign(currCellCol, currCellRow, 0, 34);
                styleCell.SetCellNumType(currCellCol, currCellRow, 0, 5);
            }
        }

        #endregion

        /// <summary>
        /// Tags the first cell of the structure's header row with an XML note naming the structure;
        /// for example, structure Id Period puts &lt;Title Type="Period"/&gt; in column 0 of that
        /// row.
        /// </summary>
        protected override void WriteTitleInfo( Structure structure, CELL50LibU.CellClass styleCell, StyleOption option )
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml( "<Title/>" );
			doc.DocumentElement.SetAttribute( "Type", structure.Id );
			styleCell.SetCellNote( 0, structure.StartCellRow, 0, doc.InnerXml );
		}
	}
}
