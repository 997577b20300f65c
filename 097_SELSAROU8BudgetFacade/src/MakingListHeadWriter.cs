/*
 * Builds the header of a budget list sheet in a Cell control. It writes a title row, an
 * organisation and money-unit row, and a two-row column header in rows 3 and 4. Each label's
 * column comes from styleHt. Each target's decimal count is stored as a note on row 4, using
 * GetPerision. Targets that share an item code are grouped so that the item name spans their
 * columns in row 3. Forms that are not row-making get no person columns; instead an extra bottom
 * row holds the person labels.
 */
using System;
using System.Collections;

using CELL50LibU;

using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 编制清单表头写入类
    /// </summary>
    internal class MakingListHeadWriter : MakingListBaseWriter
    {
        //参数
        private FormContent content;//表样内容对象
        /// <summary>
        /// Keyed by item code; supplies the ItemName written above each target column and the
        /// ItemCode stored as its note.
        /// </summary>
        private ItemCollection items; //项目集合
        /// <summary>
        /// Keyed by a boxed int money unit, with values read as decimal counts; GetPerision also
        /// reads key 0.
        /// </summary>
        private Hashtable precHt;//金额单位与小数位对照表
        /// <summary>
        /// Maps a column key to its column index: an archive key, "archiveKey'columnCode",
        /// "period", "itemCode'targetCode", or one of the person keys.
        /// </summary>
        private Hashtable styleHt;//列与指标的对照表
       
        //过程
        public MakingListHeadWriter(FormContent content,
                                    ItemCollection items,
                                    Hashtable precHt,
                                    Hashtable styleHt,
                                    string styleXml)
        {
            this.content = content;
            this.items = items;
            this.precHt = precHt;
            this.styleHt = styleHt;
            // styleXml is inherited from the base writer; DO passes it to GetItemTargetShowHt to
            // decide which target columns to hide.
            this.styleXml = styleXml;
        }

        /// <summary>
        ///获取小数位精度
        /// <param name="targetCode">指标代码</param>
        /// <returns></returns>
        /// </summary>
        public int GetPerision(string targetCode)
        {
            int prec = 0;
            // Only the fourth character of the target code decides precision, so targetCode must
            // be at least four characters long or Substring throws. For example, with a fourth
            // character of "3" and a MoneyUnit of 2, the result is precHt[2].
            if (targetCode.Substring(3, 1) == "1" ||
                targetCode.Substring(3, 1) == "3")
            {
                int unit = Convert.ToInt32(content.BgForm.MoneyUnit);
                // The key is boxed as an int, so precHt must store int keys; a missing key yields
                // null, which Convert.ToInt32 turns into 0.
                prec = Convert.ToInt32(precHt[unit]);
            }
            else if (targetCode.Substring(3, 1) == "4")
            {
                // Codes whose fourth character is "4" ignore the money unit and use the entry
                // stored under key 0; any other character leaves precision at 0.
                prec = Convert.ToInt32(precHt[0]);
            }          
            return prec;
        }

        /// <summary>
        /// 核心函数
        /// </summary>
        /// <param name="cell"></param>
        /// 
        protected override void DO(CELL50LibU.CellClass cell)
        {
            //获取辅助核算项目的总列数量
            int CaliberCols = 0;
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                // The extra 1 per archive is the archive's own name column, which comes before its
                // sub-columns.
                CaliberCols = CaliberCols + ac.Archive.Columns.Count + 1;
            }

            //计算所有指标的总列数量
            int targetCols = 6 + content.ItemTargets.Count + CaliberCols;
            //预算清单不需要编制人、审批人、提交人列
            if (!content.BgForm.IsRowMaking)
            {
                // Only row-making forms carry the three person columns. For example, two archives
                // with 2 and 3 columns give 3 + 4 = 7; with 5 targets that is 6 + 5 + 7 = 18
                // columns, or 15 when not row-making.
                targetCols -= 3;
            }

            //设置第一个sheet的行数据
            cell.SetCols(targetCols, 0);
            // Rows 1 to 4 hold the title, the organisation/unit line and the two header rows; a
            // further row may be appended below them at the end of DO.
            cell.SetRows(5, 0);                         //5行
            cell.ShowGridLine(0, 0);                    //隐藏表线
            cell.ShowPageBreak(0);                      //隐藏分页线

            //表头相关内容
            //取消底衬
            for (int i = 0; i < cell.GetCols(0); i++)
            {
                for (int j = 1; j <= 4; j++)
                {
                    cell.SetCellInput(i, j, 0, 5);
                }
            }
            //设置填报表名称
            cell.S(1, 1, 0, content.BgForm.Name);
            cell.SetCellInput(1, 1, 0, 5);
            cell.SetCellFontSize(1, 1, 0, 14);
            cell.SetCellAlign(1, 1, 0, 36);
            // The title spans every column from 1 up to the last index, targetCols - 1.
            cell.MergeCells(1, 1, targetCols - 1, 1);

            //设置编制机构
            cell.S(1, 2, 0, "编制机构:");
            cell.SetCellInput(1, 2, 0, 5);
            cell.SetCellAlign(1, 2, 0, 1);
            // The organisation label ends at targetCols - 3 and the money-unit label takes the
            // last two columns, so the two fill row 2 without overlapping.
            cell.MergeCells(1, 2, targetCols - 3, 2);
            //设置金额单位
            cell.S(targetCols - 2, 2, 0, "金额单位:" + BGEnum.GetMoneyUnitName(content.BgForm.MoneyUnit.ToString()));
            cell.SetCellInput(targetCols - 2, 2, 0, 5);
            cell.SetCellAlign(targetCols - 2, 2, 0, 2);
            cell.MergeCells(targetCols - 2, 2, targetCols - 1, 2);
            //设置选择
            cell.S(1, 3, 0, "选择");
            // The selection column sits in column 1 and spans both header rows.
            cell.MergeCells(1, 3, 1, 4);
            cell.DrawGridLine(1, 3, 1, 4, 0, 2, -1);
            cell.SetCellAlign(1, 3, 0, 36);
            cell.SetCellInput(1, 3, 0, 5);

            //表头的主要内容
            int index = 0;//临时列记数器
            // Each entry is "styleKey$label": the archive key for the archive itself, and
            // "archiveKey'columnCode" for each of its columns.
            ArrayList ColsConfigCodes = new ArrayList();

            //生成信息的key和显示列
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                ColsConfigCodes.Add(ac.Archive.Key + "$" + ac.Archive.Name);
                foreach (ArchiveColumn ach in ac.Archive.Columns)
                {
                    ColsConfigCodes.Add(ac.Archive.Key + "'" + ach.ColumnCode + "$" + ach.ColumnName);
                }
            }

            for (int t = 0; t < ColsConfigCodes.Count; t++)
            {
                string str = ColsConfigCodes[t].ToString();
                string[] parts = str.Split("$".ToCharArray());//此处我知道肯定分成两份
                // The unboxing cast throws if styleHt lacks the key, so every archive and archive
                // column must have a column assigned.
                index = (int)styleHt[parts[0]];
                cell.S(index, 3, 0, parts[1]);//辅助核算
                cell.SetCellInput(index, 3, 0, 5);
                // The note keeps the styleHt key of the column alongside its visible label.
                cell.SetCellNote(index, 3, 0, parts[0]);
                cell.MergeCells(index, 3, index, 4);
                cell.DrawGridLine(index, 3, index, 4, 0, 2, -1);
                cell.SetCellAlign(index, 3, 0, 36);
            }

            // The period column also spans rows 3 and 4 and is tagged with the note "period".
            index = (int)styleHt["period"];
            cell.S(index, 3, 0, "周期");
            cell.SetCellInput(index, 3, 0, 5);
            cell.SetCellNote(index, 3, 0, "period");
            cell.MergeCells(index, 3, index, 4);
            cell.DrawGridLine(index, 3, index, 4, 0, 2, -1);
            cell.SetCellAlign(index, 3, 0, 36);

            //获取指标显示配置信息
            Hashtable ItemTartgetHt = new Hashtable();//项目指标二维HASH表
            // Built from styleXml by the base class; it is null when there is no style, which the
            // hide test below relies on.
            Hashtable isShow = GetItemTargetShowHt(styleXml);

            foreach (ItemTarget target in content.ItemTargets)
            {
                index = (int)styleHt[target.ItemCode + "'" + target.TargetCode];
                cell.S(index, 3, 0, items[target.ItemCode].ItemName);//项目名称
                // Row 3's note carries the item code, while row 4's note carries the decimal count
                // from GetPerision.
                cell.SetCellNote(index, 3, 0, items[target.ItemCode].ItemCode);
                cell.DrawGridLine(index, 3, index, 3, 0, 2, -1);
                cell.SetCellInput(index, 3, 0, 5);
                cell.S(index, 4, 0, target.TargetShowName);//指标显示名称
                cell.DrawGridLine(index, 4, index, 4, 0, 2, -1);
                cell.SetCellNote(index, 4, 0, GetPerision(target.TargetCode).ToString()); //设置小数位
                cell.SetCellInput(index, 4, 0, 5);
                // A target absent from the show table converts null to false, so its column is
                // hidden; with no style (no table) every column is shown.
                if (isShow != null && !Convert.ToBoolean(isShow[target.ItemCode + "'" + target.TargetCode])) cell.SetColHidden(index, index);
                //构建HASH表
                if (ItemTartgetHt.Contains(target.ItemCode))
                {
                    // A repeated target code under the same item keeps its first column index;
                    // later duplicates are ignored.
                    Hashtable targetHt = (Hashtable)ItemTartgetHt[target.ItemCode];
                    if (!targetHt.Contains(target.TargetCode))
                        targetHt.Add(target.TargetCode, index);
                }
                else
                {
                    Hashtable targetHt = new Hashtable();
                    targetHt.Add(target.TargetCode, index);
                    ItemTartgetHt.Add(target.ItemCode, targetHt);
                }
            }

            //合并第一行单元格
            index = 0;
            // Hashtable key order is unspecified, so column ranges below are derived from the
            // stored indexes rather than from the visit order.
            foreach (string itemCode in ItemTartgetHt.Keys)
            {
                Hashtable targetHt = (Hashtable)ItemTartgetHt[itemCode];
                // An item with a single target has no group label, so its item name and target
                // name share one cell merged over rows 3 and 4.
                if (targetHt.Count == 1)//单列指标
                {
                    foreach (string targetCode in targetHt.Keys)
                    {
                        index = (int)targetHt[targetCode];
                        cell.SetCellAlign(index, 3, 0, 36);
                        //合并单元格
                        cell.MergeCells(index, 3, index, 4);
                        //去掉第一行框线
                        cell.ClearGridLine(index, 3, index, 3, 0x000005);
                        //去掉第二行框线
                        cell.ClearGridLine(index, 4, index, 4, 0x000004);
                    }
                }
                else//多列指标
                {
                    int beginIndex = 0;//开始列指数
                    int endIndex = 0;//结束列指数
                    foreach (string targetCode in targetHt.Keys)
                    {
                        index = (int)targetHt[targetCode];
                        // This finds the smallest and largest column index among the item's
                        // targets. For example, indexes 9, 7 and 8 give beginIndex 7 and endIndex
                        // 9, and row 3 is then merged from column 7 to column 9.
                        if (beginIndex == 0) beginIndex = index;
                        if (beginIndex > index) beginIndex = index;
                        if (endIndex < index) endIndex = index;
                    }
                    cell.SetCellAlign(beginIndex, 3, 0, 36);
                    // Only row 3 is merged, so each target keeps its own name cell in row 4
                    // beneath the shared item name.
                    cell.MergeCells(beginIndex, 3, endIndex, 3);
                    //去掉横向框线
                    for (int i = 0; i < endIndex - beginIndex; i++)
                    {
                        //去掉左下框线
                        cell.ClearGridLine(beginIndex + i, 3, beginIndex + i, 3, 0x000003);
                        //去掉中间右下框线
                        cell.ClearGridLine(beginIndex + i + 1, 3, beginIndex + i + 1, 3, 0x000002);
                    }
                }
            }
            //设置编制人、审批人、提交人
            if (content.BgForm.IsRowMaking)
            {
                // Person columns exist only for row-making forms, and their keys must then be
                // present in styleHt.
                index = (int)styleHt["cOrganizer"];
                cell.S(index, 3, 0, "编制人");
                cell.SetCellInput(index, 3, 0, 5);
                cell.MergeCells(index, 3, index, 4);
                cell.DrawGridLine(index, 3, index, 4, 0, 2, -1);
                cell.SetCellAlign(index, 3, 0, 36);
                //
                index = (int)styleHt["cSubmitter"];
                cell.S(index, 3, 0, "提交人");
                cell.SetCellInput(index, 3, 0, 5);
                cell.MergeCells(index, 3, index, 4);
                cell.DrawGridLine(index, 3, index, 4, 0, 2, -1);
                cell.SetCellAlign(index, 3, 0, 36);
                //
                index = (int)styleHt["cAuditor"];
                cell.S(index, 3, 0, "审批人");
                cell.SetCellInput(index, 3, 0, 5);
                cell.MergeCells(index, 3, index, 4);
                cell.DrawGridLine(index, 3, index, 4, 0, 2, -1);
                cell.SetCellAlign(index, 3, 0, 36);
            }

            //非编制清单
            if (!content.BgForm.IsRowMaking)//--预算清单
            {
                //插入一行
                cell.InsertRow(cell.GetRows(0), 1, 0);//插入到最后一行
                //增加栏目
                int row = cell.GetRows(0) - 1;
                // The row just appended is the last one, and its person labels sit in columns 1 to
                // 3 rather than in header columns.
                cell.SetCellString(1, row, 0, "编制人:");
                cell.SetCellInput(1, row, 0, 5);
                cell.SetCellString(2, row, 0, "提交人:");
                cell.SetCellInput(2, row, 0, 5);
                cell.SetCellString(3, row, 0, "审批人:");
                cell.SetCellInput(3, row, 0, 5);
                //取消边框
                for (int i = 1; i < cell.GetCols(0); i++)
                {
                    // Column 0 is skipped; every other cell in the appended row loses these grid
                    // lines.
                    cell.ClearGridLine(i, row, i, row, 2);//左边框
                    cell.ClearGridLine(i, row, i, row, 3);//右边框
                    cell.ClearGridLine(i, row, i, row, 5);//底边框
                    cell.SetCellInput(i, row, 0, 5);
                }
            }

            //取消Sheet底部标签  //隐藏休要单独执行
            cell.ShowSheetLabel(0, 0);
        }
    }
}
