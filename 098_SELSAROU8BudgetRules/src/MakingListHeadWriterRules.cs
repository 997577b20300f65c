/*
 * Builds the header of a budget form in a spreadsheet-style cell control: a title row, a row with
 * the organization label and money unit, two caption rows for archives, the period, item/target
 * pairs and signers, and, in one mode, a footer row. Column positions are never computed here;
 * each caption's column is looked up in styleHt by a string key. Target precision comes from
 * precHt. DO first sizes the sheet, then fills rows 1 to 4, then merges the target columns that
 * share an item. Last, it places the signer captions either as columns or in an appended row,
 * depending on IsRowMaking.
 */
using System;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    class MakingListHeadWriterRules:SELSARO.U8.Budget.SystemFramework.Utility.CellOperator
    {
        FormContent content;
        ItemCollection items;
        /// <summary>
        /// Precision table keyed by boxed int: the money unit value, or 0. String keys would never
        /// match the int lookups in GetPerision.
        /// </summary>
        Hashtable precHt;
        /// <summary>
        /// Maps caption keys to column numbers. The keys are an archive key,
        /// "archiveKey'columnCode", "period", "itemCode'targetCode", "cOrganizer", "cSubmitter" and
        /// "cAuditor".
        /// </summary>
        Hashtable styleHt;
        public MakingListHeadWriterRules(FormContent content, ItemCollection items, Hashtable precHt, Hashtable styleHt)
        {
            this.content = content;
            this.items = items;
            this.precHt = precHt;
            this.styleHt = styleHt;
        }
        /// <summary>
        /// The character at index 3 of targetCode picks the precision. "1" or "3" uses the form's
        /// money unit as the key, "4" uses key 0, and any other value yields 0. For example, with
        /// MoneyUnit 2 a code whose fourth character is "3" returns precHt[2]. A key absent from
        /// precHt gives null, which Convert.ToInt32 turns into 0. A code shorter than four
        /// characters throws from Substring.
        /// </summary>
        public int GetPerision(string targetCode)
        {
            int perison = 0;
            if (targetCode.Substring(3, 1) == "1" || targetCode.Substring(3, 1) == "3")
            {
                int key = Convert.ToInt32(content.BgForm.MoneyUnit);
                perison = Convert.ToInt32(precHt[key]);
            }
            else if (targetCode.Substring(3, 1) == "4")
            {
                perison = Convert.ToInt32(precHt[0]);
            }
            return perison;
        }
        protected override void DO(CELL50LibU.CellClass cell)
        {
            //计算所需要的列数
            int numberOfColumns = 0;
            // Each archive needs one caption column of its own plus one per archive column, the
            // same entries archiveAndColumns collects below. For example, archives with 2 and 3
            // columns give 3 + 4 = 7.
            foreach (ArchiveContent acontent in content.CaliberContents)
            {
                numberOfColumns = numberOfColumns + acontent.Archive.Columns.Count + 1;
            }
            // Example: one item target and 7 archive columns give 6 + 1 + 7 = 14 columns, or 11
            // when not row-making. In that mode the three signer captions are not placed as
            // columns.
            int cols = 6 + content.ItemTargets.Count + numberOfColumns;
            if (!content.BgForm.IsRowMaking)
                cols = cols - 3;
            //按照单元格款式设置列数和行数
            cell.SetCols(cols, 0);
            cell.SetRows(5, 0);
            //不显示表格线
            cell.ShowGridLine(0, 0);
            //不显示页分割线
            cell.ShowPageBreak(0);
            //设置所有单元格为不可编辑
            for (int i = 0; i < cell.GetCols(0); i++)
            {
                for (int j = 1; j <= 4; j++)
                    cell.SetCellInput(i, j, 0, (int)VarInfo.INPUT_READONLY);
            }
            #region 填写头两行
            cell.S(1, 1, 0, content.BgForm.Name);
            cell.SetCellInput(1, 1, 0, (int)VarInfo.INPUT_READONLY);
            cell.SetCellFontSize(1, 1, 0, 14);
            cell.SetCellAlign(1, 1, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
            // The title spans every column from 1 to the last.
            cell.MergeCells(1, 1, cols - 1, 1);//合并第一行的所有单元格

            cell.S(1, 2, 0, "编制机构:");
            cell.SetCellInput(1, 2, 0, (int)VarInfo.INPUT_READONLY);
            cell.SetCellAlign(1, 2, 0, (int)AlignStyleConstants.CELL_ALIGN_LEFT);
            // Leaves the last two columns (cols - 2 and cols - 1) free for the money unit label.
            cell.MergeCells(1, 2, cols - 3, 2);//合并第二行除了最后两列的所有单元格

            cell.S(cols - 2, 2, 0, "金额单位:" + BGEnum.GetMoneyUnitName(content.BgForm.MoneyUnit.ToString()));
            cell.SetCellInput(cols - 2, 2, 0, (int)VarInfo.INPUT_READONLY);
            cell.SetCellAlign(cols - 2, 2, 0, (int)AlignStyleConstants.CELL_ALIGN_RIGHT);
            cell.MergeCells(cols - 2, 2, cols - 1, 2);//合并最后两列

            #endregion

            #region 填写项目行
            //填写选择列
            cell.S(1, 3, 0, "选择");
            cell.MergeCells(1, 3, 1, 4);//合并
            cell.DrawGridLine(1, 3, 1, 4, 0, 2, -1);
            cell.SetCellAlign(1, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
            cell.SetCellInput(1, 3, 0, (int)VarInfo.INPUT_READONLY);

            int cnum = 0;
            // Entries take the form "key$caption": the archive key alone for the archive, and
            // "archiveKey'columnCode" for each of its columns. Splitting on '$' then yields the
            // styleHt lookup key and the text to show.
            ArrayList archiveAndColumns = new ArrayList();
            foreach (ArchiveContent acontent in content.CaliberContents)
            {
                archiveAndColumns.Add(acontent.Archive.Key + "$" + acontent.Archive.Name);
                foreach (ArchiveColumn column in acontent.Archive.Columns)
                {
                    archiveAndColumns.Add(acontent.Archive.Key + "'" + column.ColumnCode + "$" + column.ColumnName);
                }
            }
            for (int i = 0; i < archiveAndColumns.Count; i++)
            {
                string acString = archiveAndColumns[i].ToString();
                string[] parts = acString.Split("$".ToCharArray());
                // Every key must exist in styleHt, because unboxing a missing entry (null) to int
                // throws.
                cnum = (int)styleHt[parts[0]];
                cell.S(cnum, 3, 0, parts[1]);
                cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);
                // The note keeps the styleHt key on the caption cell.
                cell.SetCellNote(cnum, 3, 0, parts[0]);
                cell.MergeCells(cnum, 3, cnum, 4);//合并第一行和第二行
                cell.DrawGridLine(cnum, 3, cnum, 4, 0, 2, -1);
                cell.SetCellAlign(cnum, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
            }
            //填写周期
            cnum = (int)styleHt["period"];
            cell.S(cnum, 3, 0, "周期");
            cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);
            cell.SetCellNote(cnum, 3, 0, "period");
            cell.MergeCells(cnum, 3, cnum, 4);//合并第一行和第二行
            cell.DrawGridLine(cnum, 3, cnum, 4, 0, 2, -1);
            cell.SetCellAlign(cnum, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);

            // Maps each item code to a Hashtable of target code to column. A repeated item/target
            // pair keeps its first column.
            Hashtable itemTargetHt = new Hashtable();
            //填写项目、指标
            foreach (ItemTarget item in content.ItemTargets)
            {
                // Each item/target pair occupies one column: the item name goes in row 3 and the
                // target name in row 4.
                cnum = (int)styleHt[item.ItemCode + "'" + item.TargetCode];
                cell.S(cnum, 3, 0, items[item.ItemCode].ItemName);
                cell.SetCellNote(cnum, 3, 0, items[item.ItemCode].ItemCode);
                cell.DrawGridLine(cnum, 3, cnum, 3, 0, 2, -1);
                cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);

                cell.S(cnum, 4, 0, item.TargetShowName);
                cell.DrawGridLine(cnum, 4, cnum, 4, 0, 2, -1);
                // The row 4 note holds the precision from GetPerision as text.
                cell.SetCellNote(cnum, 4, 0, GetPerision(item.TargetCode).ToString());
                cell.SetCellInput(cnum, 4, 0, (int)VarInfo.INPUT_READONLY);

                //哈希表itemTargetHt：项目，哈希项目内哈希指标、序号
                if (itemTargetHt.Contains(item.ItemCode))
                {
                    Hashtable targetHt = (Hashtable)itemTargetHt[item.ItemCode];
                    if (!targetHt.Contains(item.TargetCode))
                        targetHt.Add(item.TargetCode, cnum);
                }
                else
                {
                    Hashtable targetHt = new Hashtable();
                    targetHt.Add(item.TargetCode,cnum);
                    itemTargetHt.Add(item.ItemCode, targetHt);
                }
            }
            //依次将同一项目的指标列合并
            foreach (string itemCode in itemTargetHt.Keys)
            {
                Hashtable targetHt = (Hashtable)itemTargetHt[itemCode];
                // With a single target, the column's rows 3 and 4 are merged into one header cell.
                if (targetHt.Count == 1)
                {
                    foreach (string tarKey in targetHt.Keys)
                    {
                        int tarNumber = (int)targetHt[tarKey];
                        cell.SetCellAlign(tarNumber, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
                        cell.MergeCells(tarNumber, 3, tarNumber, 3 + 1);
                        //清除表格线
                        cell.ClearGridLine(tarNumber, 3, tarNumber, 3, 5);
                        cell.ClearGridLine(tarNumber, 3 + 1, tarNumber, 3 + 1, 4);
                    }
                }
                else
                {
                    // startNumber == 0 marks "not yet set", which works because caption columns
                    // start at 1. For example, targets in columns 9, 7 and 8 give start 7 and end
                    // 9. Row 3 is then merged across 7..9, and the loop clears the lines between
                    // 7|8 and 8|9. The merge covers every column between the minimum and maximum,
                    // so an item's target columns in styleHt must be adjacent.
                    int startNumber = 0;
                    int endNumber = 0;
                    foreach (string tarKey in targetHt.Keys)
                    {
                        int tarNumber = (int)targetHt[tarKey];
                        if (startNumber == 0)
                            startNumber = tarNumber;
                        if (startNumber > tarNumber)
                            startNumber = tarNumber;
                        if (endNumber < tarNumber)
                            endNumber = tarNumber;
                    }
                    cell.SetCellAlign(startNumber, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
                    cell.MergeCells(startNumber, 3, endNumber, 3);
                    for (int i = 0; i < endNumber - startNumber; i++)
                    {
                        //清除表格线
                        cell.ClearGridLine(startNumber + i, 3, startNumber + i, 3, 3);
                        cell.ClearGridLine(startNumber + i + 1, 3, startNumber + i + 1, 3, 2);
                    }
                }
            }
            #endregion

            #region 填写表尾
            // Row-making forms get the three signer captions as header columns, each spanning rows
            // 3 and 4.
            if (content.BgForm.IsRowMaking)
            {
                cnum = (int)styleHt["cOrganizer"];
                cell.S(cnum , 3, 0, "编制人");
                cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);
                cell.MergeCells(cnum, 3, cnum, 4);//合并第一行和第二行
                cell.DrawGridLine(cnum, 3, cnum, 4, 0, 2, -1);
                cell.SetCellAlign(cnum, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);

                cnum = (int)styleHt["cSubmitter"];
                cell.S(cnum, 3, 0, "提交人");
                cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);
                cell.MergeCells(cnum, 3, cnum, 4);//合并第一行和第二行
                cell.DrawGridLine(cnum, 3, cnum, 4, 0, 2, -1);
                cell.SetCellAlign(cnum, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);

                cnum = (int)styleHt["cAuditor"];
                cell.S(cnum, 3, 0, "审批人");
                cell.SetCellInput(cnum, 3, 0, (int)VarInfo.INPUT_READONLY);
                cell.MergeCells(cnum, 3, cnum, 4);//合并第一行和第二行
                cell.DrawGridLine(cnum, 3, cnum, 4, 0, 2, -1);
                cell.SetCellAlign(cnum, 3, 0, (int)AlignStyleConstants.CELL_ALIGN_CENTER | (int)AlignStyleConstants.CELL_ALIGN_VCENTER);
            }
            if (!content.BgForm.IsRowMaking)
            {
                // The row is inserted at index GetRows(0), after the last row. With the 5 rows set
                // above, the new row is index 5, which rowNum picks up once the count becomes 6.
                cell.InsertRow(cell.GetRows(0), 1, 0);//在最后加一行
                int rowNum = cell.GetRows(0) - 1;
                cell.SetCellString(1, rowNum, 0, "编制人:");
                cell.SetCellInput(1, rowNum, 0, (int)VarInfo.INPUT_READONLY);
                cell.SetCellString(2, rowNum, 0, "提交人:");
                cell.SetCellInput(2, rowNum, 0, (int)VarInfo.INPUT_READONLY);
                cell.SetCellString(3, rowNum, 0, "审批人:");
                cell.SetCellInput(3, rowNum, 0, (int)VarInfo.INPUT_READONLY);
                //清除表格线
                for (int i = 1; i < cell.GetCols(0); i++)
                {
                    cell.ClearGridLine(i, rowNum, i, rowNum, 2);
                    cell.ClearGridLine(i, rowNum, i , rowNum, 3);
                    cell.ClearGridLine(i, rowNum, i , rowNum, 5);
                    cell.SetCellInput(i, rowNum, 0, (int)VarInfo.INPUT_READONLY);
                }
            }
            #endregion

            //不显示页码的标签
            cell.ShowSheetLabel(0, 0);
        }
    }
}
