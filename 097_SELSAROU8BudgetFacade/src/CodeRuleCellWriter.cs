/*
 * Writes code rules to a grid, with header "名称" and "编码规则" in row 0 and one row per CodeRule below
 * it. Column 1 holds the object name and column 2 holds the rule, with the rule cell keeping the
 * object key as its note. The StringDictionary, keyed by ObjectKey, sets the input mode of each
 * rule cell: "TRUE" in any case gives 5 and any other value gives 0.
 */
using System;
using System.Data;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using System.Collections.Specialized;

namespace SELSARO.U8.Budget.Facade
{
    internal class CodeRuleCellWriter : SystemFramework.Utility.CellOperator
    {
        private CodeRuleCollection objs;

        /// <summary>
        /// Maps each ObjectKey to a flag string that is compared case-insensitively with "TRUE".
        /// </summary>
        private StringDictionary dic;

        public CodeRuleCellWriter(CodeRuleCollection objs, StringDictionary dic)
        {
            this.objs = objs;
            this.dic = dic;
        }

        protected override void DO(CellClass cell)
        {
            const int firstColIndex = 1;

            // Column 0 stays unused, as the writing starts at firstColIndex 1.
            cell.SetCols(3, 0);
            // One row per rule plus the header row.
            cell.SetRows(objs.Count + 1, 0);
            cell.S(firstColIndex, 0, 0, "名称");
            cell.S(firstColIndex + 1, 0, 0, "编码规则");
            int rowIndex = 0;
            foreach (CodeRule obj in objs)
            {
                // The increment comes first, so the first rule lands on row 1 under the header.
                rowIndex++;
                string name = obj.ObjectName;
                string key = obj.ObjectKey;
                string rule = obj.Rule;
                cell.S(firstColIndex, rowIndex, 0, name);
                cell.SetCellInput(firstColIndex, rowIndex, 0, 5);
                cell.SetCellTextStyle(firstColIndex, rowIndex, 0, 3);

                cell.S(firstColIndex + 1, rowIndex, 0, rule);
                cell.SetCellNumType(firstColIndex + 1, rowIndex, 0, 7);
                cell.SetCellNote(firstColIndex + 1, rowIndex, 0, key);
                // Every ObjectKey needs an entry here: StringDictionary returns null for a missing
                // key, and ToUpper then throws.
                if (dic[obj.ObjectKey].ToUpper().Equals("TRUE"))
                {
                    cell.SetCellInput(firstColIndex + 1, rowIndex, 0, 5);
                }
                else
                {
                    cell.SetCellInput(firstColIndex + 1, rowIndex, 0, 0);
                }
            }
            // Sizes columns 1 and 2, the name and rule columns.
            cell.SetColWidth(1, 200, 1, 0);
            cell.SetColWidth(2, 500, 2, 0);
        }
    }
}
