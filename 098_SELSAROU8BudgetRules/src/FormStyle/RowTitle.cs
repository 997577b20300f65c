/*
 * Lays out the row-side title block of a budget form in a CELL50 CellClass grid and writes the sum
 * and ratio formulas for its rows. Structures sit side by side, each taking one column plus one
 * column per entry in its Columns. Their details run down from StartCellRow, one row per detail
 * combination. The overridden members are called by the FormTitle base. Every formula method casts
 * its FormTitle argument to ColTitle, so that argument must be one, and it writes into the
 * ColTitle's columns starting at its StartCellCol.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
    using CELL50LibU;
    using System;
    using System.Collections;
    using System.Text;
    using System.Xml;

    public class RowTitle : FormTitle
    {
        public RowTitle(ItemGroup group) : base(group)
        {
        }

        public RowTitle(ItemGroup group, SELSARO.U8.Budget.SystemFramework.LoginData objLogin, SELSARO.U8.Budget.SystemFramework.TransactionWrapper objTrans) : base(group, objLogin, objTrans)
        {
        }

        protected override void SetStartPosition()
        {
            base.curCellCol = base.StartCellCol;
            // Titles start at the first structure column, at row 0.
            base.curCellRow = 0;
        }

        /// <summary>
        /// For row titles, the position along the detail dimension is a row, so the start position
        /// is StartCellRow.
        /// </summary>
        protected override int StartCellPos
        {
            get
            {
                return this.StartCellRow;
            }
        }

        /// <summary>
        /// Detail i sits i rows below StartCellRow.
        /// </summary>
        protected override void AdvanceCurrentDimensionPosition(int i)
        {
            base.curCellRow = this.StartCellRow + i;
        }

        /// <summary>
        /// Moves past this structure's own column and its extra columns. For example, a structure
        /// with 2 Columns shifts the next one 3 columns right.
        /// </summary>
        protected override void AdvanceOtherDimensionPosition(Structure structure)
        {
            base.curCellCol += structure.Columns.Count + 1;
        }

        protected override int GetTextAlignOption()
        {
            return 1;
        }

        protected override bool IsColumnNeeded()
        {
            return true;
        }

        /// <summary>
        /// Row title notes are read from and written to column 0 of the current row.
        /// </summary>
        protected override string GetCellNote()
        {
            return base.CurrentItemGroup.CellObject.GetCellNote(0, base.curCellRow, 0);
        }

        protected override void SetCellNote(string note)
        {
            base.CurrentItemGroup.CellObject.SetCellNote(0, base.curCellRow, 0, note);
        }

        protected override int GetTitleRowCount()
        {
            return base.DetailCombinations.Rows.Count;
        }

        /// <summary>
        /// Adds 1 plus Columns.Count for each structure, the same step that
        /// AdvanceOtherDimensionPosition takes. For example, structures with 0 and 2 columns need
        /// 1+0+1+2 = 4 columns.
        /// </summary>
        protected override int GetTitleColCount()
        {
            int num = 0;
            foreach (Structure structure in base.Structures)
            {
                num++;
                num += structure.Columns.Count;
            }
            return num;
        }

        /// <summary>
        /// Merges vertically only, in the layer's first column, from row StartCellRow+index1 down
        /// to StartCellRow+index2. For example, StartCellRow 3 with indexes 0 and 2 merges rows 3
        /// to 5.
        /// </summary>
        protected override void MergeCells(CellClass styleCell, int layer, int index1, int index2)
        {
            int startCellCol = base.Structures[layer].StartCellCol;
            int num2 = this.StartCellRow + index1;
            int startCellCol2 = startCellCol;
            int num4 = this.StartCellRow + index2;
            styleCell.SetCellAlign(startCellCol, num2, 0, 0x21);
            styleCell.MergeCells(startCellCol, num2, startCellCol2, num4);
        }

        protected override void SetStructureCellStartPos(Structure structure)
        {
            // Every structure shares the same start row, and only the column differs.
            structure.StartCellCol = base.curCellCol;
            structure.StartCellRow = this.StartCellRow;
        }

        /// <summary>
        /// Writes the structure name at row option.StartY in its first column. It then merges that
        /// column from StartY down to the row just above StartCellRow and tags the column with a
        /// &lt;Title Type Group/&gt; note in row 0. Each extra column gets its ColumnName, the same
        /// merge, and a note whose inner XML comes from that column. The first merge uses
        /// curCellCol, so curCellCol must still equal the structure's StartCellCol.
        /// </summary>
        protected override void WriteTitleInfo(Structure structure, CellClass styleCell, StyleOption option)
        {
            styleCell.S(structure.StartCellCol, option.StartY, 0, structure.Name);
            int num = base.curCellCol;
            int col = option.StartY;
            int num3 = num;
            int num4 = structure.StartCellRow - 1;
            // If StartY is not above StartCellRow, this loop does nothing.
            for (int i = col; i <= num4; i++)
            {
                styleCell.SetCellInput(num, i, 0, 5);
            }
            styleCell.SetCellAlign(num, col, 0, 0x21);
            styleCell.MergeCells(num, col, num3, num4);
            XmlDocument document = new XmlDocument();
            document.LoadXml("<Title/>");
            document.DocumentElement.SetAttribute("Type", structure.Id);
            document.DocumentElement.SetAttribute("Group", base.CurrentItemGroup.Name);
            // Title notes always go in row 0 of the column, whatever StartY is.
            styleCell.SetCellNote(structure.StartCellCol, 0, 0, document.InnerXml);
            for (int j = 0; j < structure.Columns.Count; j++)
            {
                int num7 = 1 + j;
                styleCell.S(structure.StartCellCol + num7, option.StartY, 0, structure.Columns[j].ColumnName);
                num = structure.StartCellCol + num7;
                num3 = num;
                styleCell.SetCellInput(num, col, 0, 5);
                styleCell.SetCellAlign(num, col, 0, 0x21);
                styleCell.MergeCells(num, col, num3, num4);
                // Reloading the document for each column clears the attributes and inner XML left
                // by the previous column.
                document.LoadXml("<Title/>");
                document.DocumentElement.SetAttribute("Type", structure.Id);
                document.DocumentElement.SetAttribute("Group", base.CurrentItemGroup.Name);
                // Setting InnerXml replaces only the child content, so the Type and Group
                // attributes stay.
                document.DocumentElement.InnerXml = structure.Columns[j].GetXml();
                styleCell.SetCellNote(structure.StartCellCol + num7, 0, 0, document.InnerXml);
            }
        }

        protected override void ClearSumNotes(CellClass styleCell, ArrayList listDataRows)
        {
            foreach (int num in listDataRows)
            {
                // Row indexes are offsets from StartCellRow, and the notes cleared are those in
                // column 0.
                styleCell.SetCellNote(0, this.StartCellRow + num, 0, "");
            }
        }

        /// <summary>
        /// For each column of the paired ColTitle, writes into sum row StartCellRow+iSumRow a
        /// formula adding the listed detail rows. For example, with StartCellRow 2 and detailRows
        /// {0, 1}, each column gets the labels of rows 2 and 3 joined with "+". An empty detailRows
        /// gives "0.00".
        /// </summary>
        protected override void WriteFormula(CellClass styleCell, int iSumRow, ArrayList detailRows, FormTitle orther)
        {
            int row = this.StartCellRow + iSumRow;
            ColTitle title = (ColTitle) orther;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < title.DetailCombinations.Rows.Count; i++)
            {
                // The builder is shared across columns, so it is emptied before each one.
                builder.Remove(0, builder.Length);
                int startCol = title.StartCellCol + i;
                foreach (int num4 in detailRows)
                {
                    string str = styleCell.CellToLabel(startCol, this.StartCellRow + num4);
                    builder.Append(str).Append("+");
                }
                // Drops the trailing "+" after the last label.
                if (builder.Length > 0)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                else
                {
                    builder.Append("0.00");
                }
                styleCell.SetFormula(startCol, row, 0, builder.ToString());
                styleCell.SetCellSeparator(startCol, row, 0, 2);
                styleCell.SetCellInput(startCol, row, 0, 5);
            }
        }

        /// <summary>
        /// Does the same as WriteFormula, but for the single column offset i given by the caller.
        /// The caller loops over the count from GetdetailCombinationsNumber.
        /// </summary>
        protected override void WriteFormula872(CellClass styleCell, int iSumRow, ArrayList detailRows, FormTitle orther, int i)
        {
            int row = this.StartCellRow + iSumRow;
            ColTitle title = (ColTitle) orther;
            StringBuilder builder = new StringBuilder();
            builder.Remove(0, builder.Length);
            int startCol = title.StartCellCol + i;
            foreach (int num3 in detailRows)
            {
                string str = styleCell.CellToLabel(startCol, this.StartCellRow + num3);
                builder.Append(str).Append("+");
            }
            if (builder.Length > 0)
            {
                builder.Remove(builder.Length - 1, 1);
            }
            else
            {
                builder.Append("0.00");
            }
            styleCell.CalcManaually = true;
            styleCell.Invalidate();
            styleCell.SetFormula(startCol, row, 0, builder.ToString());
            styleCell.SetCellSeparator(startCol, row, 0, 2);
            styleCell.SetCellInput(startCol, row, 0, 5);
        }

        /// <summary>
        /// This is the number of data columns the paired ColTitle spans, which is the bound for the
        /// i passed to WriteFormula872.
        /// </summary>
        protected override int GetdetailCombinationsNumber(FormTitle orther)
        {
            ColTitle title = (ColTitle) orther;
            return title.DetailCombinations.Rows.Count;
        }

        /// <summary>
        /// Builds a ratio formula in the cell at the sum row and column StartCellCol+i, pointing at
        /// cells in the same row to the left. Each source cell lies (key gap) * offset columns
        /// back, where the gap comes from the positions in TargetColumnList. For example, with
        /// "1"=1, "2"=2, "4"=4, offset 3 and col 20, target "4" gives (col 11 - col 14)/col 11.
        /// Target "5" uses "2" over "1", "8" uses ("6"-"2")/"6", and "9" uses "2"/"6".
        /// </summary>
        protected override void WriteFormulaPercentByRow(CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, Hashtable TargetColumnList)
        {
            ColTitle title = (ColTitle) orther;
            StringBuilder builder = new StringBuilder();
            int row = this.StartCellRow + iSumRow;
            int col = title.StartCellCol + i;
            string str = "";
            if (targetColumn == "4")
            {
                // Convert.ToInt32 on a missing key (null) returns 0, so an absent entry counts as
                // position 0.
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset), row);
                builder.Append("(").Append(str).Append("-");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["2"])) * offset), row);
                builder.Append(str).Append(")").Append("/");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset), row);
                builder.Append(str);
            }
            else if (targetColumn == "5")
            {
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["2"])) * offset), row);
                builder.Append(str).Append("/");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["1"])) * offset), row);
                builder.Append(str);
            }
            if (targetColumn == "8")
            {
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset), row);
                builder.Append("(").Append(str).Append("-");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["2"])) * offset), row);
                builder.Append(str).Append(")").Append("/");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset), row);
                builder.Append(str);
            }
            else if (targetColumn == "9")
            {
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["2"])) * offset), row);
                builder.Append(str).Append("/");
                str = styleCell.CellToLabel(col - ((Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["6"])) * offset), row);
                builder.Append(str);
            }
            // Any target other than "4", "5", "8" or "9" leaves the builder empty, and then the
            // cell is not touched.
            if (builder.ToString() != "")
            {
                styleCell.SetFormula(col, row, 0, builder.ToString());
                styleCell.SetCellSeparator(col, row, 0, 2);
                styleCell.SetCellInput(col, row, 0, 5);
                styleCell.SetCellAlign(col, row, 0, 0x22);
                styleCell.SetCellNumType(col, row, 0, 5);
            }
        }

        /// <summary>
        /// Same ratios as WriteFormulaPercentByRow, except the source cells are in the same column
        /// and (key gap) * offset rows above the sum row.
        /// </summary>
        protected override void WriteFormulaPercent(CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, Hashtable TargetColumnList)
        {
            ColTitle title = (ColTitle) orther;
            StringBuilder builder = new StringBuilder();
            int row = this.StartCellRow + iSumRow;
            int col = title.StartCellCol + i;
            string str = "";
            if (targetColumn == "4")
            {
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset));
                builder.Append("(").Append(str).Append("-");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["2"])) * offset));
                builder.Append(str).Append(")").Append("/");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["4"]) - Convert.ToInt32(TargetColumnList["1"])) * offset));
                builder.Append(str);
            }
            else if (targetColumn == "5")
            {
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["2"])) * offset));
                builder.Append(str).Append("/");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["5"]) - Convert.ToInt32(TargetColumnList["1"])) * offset));
                builder.Append(str);
            }
            if (targetColumn == "8")
            {
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset));
                builder.Append("(").Append(str).Append("-");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["2"])) * offset));
                builder.Append(str).Append(")").Append("/");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["8"]) - Convert.ToInt32(TargetColumnList["6"])) * offset));
                builder.Append(str);
            }
            else if (targetColumn == "9")
            {
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["2"])) * offset));
                builder.Append(str).Append("/");
                str = styleCell.CellToLabel(col, row - ((Convert.ToInt32(TargetColumnList["9"]) - Convert.ToInt32(TargetColumnList["6"])) * offset));
                builder.Append(str);
            }
            if (builder.ToString() != "")
            {
                styleCell.SetFormula(col, row, 0, builder.ToString());
                styleCell.SetCellSeparator(col, row, 0, 2);
                styleCell.SetCellInput(col, row, 0, 5);
                styleCell.SetCellAlign(col, row, 0, 0x22);
                styleCell.SetCellNumType(col, row, 0, 5);
            }
        }
    }
}
