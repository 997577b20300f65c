/*
 * Renders a budget execution list into a CELL50 spreadsheet. DO sizes the sheet from the caliber
 * archives and item targets, writes a title and an organization/money-unit banner in rows 1–2 and
 * a two-row header in rows 3–4, then writes one sheet row per iOrder from row 5 down. Column
 * positions all come from styleHt, keyed by caliber key, caliber key plus column code, "period",
 * or item code plus target code joined by an apostrophe. Single characters of each target code
 * pick the precision (GetPerision), how a quarter or year is reduced to one number
 * (GetNumTargetData), whether a column is totalled and whether a cell is locked. Each value cell
 * gets an XML note from GetTartgetXml and each data row a note in column 0; reserved rows left
 * without that note are deleted at the end.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using System.Data;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using CELL50LibU;

namespace SELSARO.U8.Budget.Facade
{
    internal class MakingExecListWriter : MakingListBaseWriter
    {
        /// <summary>
        /// CellInputNone is passed as the input mode wherever a cell must be locked against
        /// editing; the other constants are argument codes for the cell control's alignment, number
        /// type, button, zero-hiding and grid-line calls, used as they stand.
        /// </summary>
        private const int CellInputNone = 5;
        private const int AlignLeft = 1;
        private const int AlignRight = 2;
        private const int AlignCenter = 36;
        private const int NumTypeDecimal = 1;
        private const int NumTypeCheck = 5;
        private const int NumTypeText = 7;
        private const int ButtonPosition = 0;
        private const int HideZeroValue = 1;
        /// <summary>
        /// The four ClearLines values select the lines ClearGridLine removes when merged header
        /// cells are tidied: one pair for an item with one target merged down rows 3–4, one pair
        /// for an item with several targets merged across row 3.
        /// </summary>
        private const int ClearLinesTitleCell = 5;
        private const int ClearLinesTargetCell = 4;
        private const int ClearLinesMergedInner = 3;
        private const int ClearLinesMergedNext = 2;

        private string organName;
        /// <summary>
        /// Supplies the form (name, code, money unit), its caliber archives and its item targets,
        /// which together fix the column count.
        /// </summary>
        private FormContent content;
        /// <summary>
        /// Header notes keyed by column index; every header column DO writes needs an entry, since
        /// ToString is called on the lookup directly.
        /// </summary>
        private Hashtable htNotes;
        /// <summary>
        /// DO reads the first table: cItemCode, cTargetCode, iOrder, iPeriodType, iPeriod, bIsText,
        /// bReadOnly, three caliber key/code pairs, and either one fPeriod column or
        /// fPeriod1–fPeriod12.
        /// </summary>
        private ExecBudgetDataListCell ds;
        /// <summary>
        /// Number of data rows reserved below the header (rows 5 to 4 + rows); it also bounds the
        /// empty-row cleanup at the end of DO.
        /// </summary>
        private int rows;
        private ItemCollection items;
        /// <summary>
        /// styleHt keys whose columns are locked on every data row.
        /// </summary>
        private ArrayList notItemTargets;
        /// <summary>
        /// Keyed by caliber key; each value is a CaliberItemCollection indexed by caliber code that
        /// supplies the display name.
        /// </summary>
        private Hashtable htCaliberNames;
        /// <summary>
        /// Keyed by caliber key; each value is the archive column data from which a caliber code's
        /// extra column values are read.
        /// </summary>
        private Hashtable htCaliberColumnNames;
        /// <summary>
        /// Precision table keyed by int money unit code; key 0 is also used for targets whose
        /// fourth code character is "4".
        /// </summary>
        private Hashtable precHt;
        /// <summary>
        /// When false, monthly value cells are locked; the flag is also written into every value
        /// cell's XML note.
        /// </summary>
        private bool isEndGrade;
        /// <summary>
        /// Maps layout keys to column indices; each key DO looks up must be present, because
        /// unboxing a missing entry to int throws.
        /// </summary>
        private Hashtable styleHt;
        private LoginData mloginData;
        /// <summary>
        /// Both codes are copied onto the MakingCellStream in DO, so the caller assigns them before
        /// the sheet is drawn.
        /// </summary>
        internal string formCode ="";
        internal string organCode="";
        public MakingExecListWriter(string organName, FormContent content,
            Hashtable htNotes, ExecBudgetDataListCell ds, int rows, ItemCollection items
            , ArrayList notItemTargets, Hashtable htCaliberNames, Hashtable htCaliberColumnNames, Hashtable precHt
            , bool isEndGrade, Hashtable styleHt, LoginData loginData)
        {
            this.content = content;
            this.organName = organName;
            this.htNotes = htNotes;
            this.ds = ds;
            this.rows = rows;
            this.items = items;
            this.notItemTargets = notItemTargets;
            this.htCaliberNames = htCaliberNames;
            this.htCaliberColumnNames = htCaliberColumnNames;
            this.precHt = precHt;
            this.isEndGrade = isEndGrade;
            this.styleHt = styleHt;
            this.mloginData = loginData;
            
        }
        /// <summary>
        /// Returns the decimal places for a target from its fourth character: "1" or "3" look up
        /// precHt under the form's money unit, "4" uses precHt[0], and any other character gives 0.
        /// A missing precHt entry converts to 0, and a code shorter than four characters throws.
        /// For example a code whose fourth character is "3" on a form with MoneyUnit 2 returns
        /// precHt[2].
        /// </summary>
        public  int GetPerision(string targetCode)
        {
            int perision = 0;
            if (targetCode.Substring(3, 1) == "1" ||
                targetCode.Substring(3, 1) == "3")
            {
                // The money unit is converted to int so the lookup matches the int keys precHt is
                // read with.
                int unit = Convert.ToInt32(content.BgForm.MoneyUnit);
                perision = Convert.ToInt32(precHt[unit]);
            }
            else if (targetCode.Substring(3, 1) == "4")
            {
                perision = Convert.ToInt32(precHt[0]);
            }

            return perision;
        }

        /// <summary>
        /// Builds the XML note for a value cell: target and item codes, then the raw monthly values
        /// behind the cell. Quarterly rows (periodType 1) list the three months of the quarter,
        /// e.g. period 2 gives fPeriod4–fPeriod6; yearly rows (periodType 2) list all twelve; any
        /// other period type returns an empty string, so monthly cells end up with an empty note. A
        /// quarter outside 1–4 leaves the fPeriods element empty.
        /// </summary>
        public  string GetTartgetXml(DataRow dr, int periodType, int period, string prec)
        {
            string xml = "<root><TargetCode>" + dr["cTargetCode"].ToString() + "</TargetCode>";

            xml = xml + "<ItemCode>" + dr["cItemCode"].ToString() + "</ItemCode><fPeriods>";

            if (periodType == 1)
            {
                switch (period)
                {
                    case 1:
                        xml = xml + "<fPeriod1>" + dr["fPeriod1"].ToString() + "</fPeriod1>";
                        xml = xml + "<fPeriod2>" + dr["fPeriod2"].ToString() + "</fPeriod2>";
                        xml = xml + "<fPeriod3>" + dr["fPeriod3"].ToString() + "</fPeriod3>";
                        break;
                    case 2:
                        xml = xml + "<fPeriod4>" + dr["fPeriod4"].ToString() + "</fPeriod4>";
                        xml = xml + "<fPeriod5>" + dr["fPeriod5"].ToString() + "</fPeriod5>";
                        xml = xml + "<fPeriod6>" + dr["fPeriod6"].ToString() + "</fPeriod6>";
                        break;
                    case 3:
                        xml = xml + "<fPeriod7>" + dr["fPeriod7"].ToString() + "</fPeriod7>";
                        xml = xml + "<fPeriod8>" + dr["fPeriod8"].ToString() + "</fPeriod8>";
                        xml = xml + "<fPeriod9>" + dr["fPeriod9"].ToString() + "</fPeriod9>";
                        break;
                    case 4:
                        xml = xml + "<fPeriod10>" + dr["fPeriod10"].ToString() + "</fPeriod10>";
                        xml = xml + "<fPeriod11>" + dr["fPeriod11"].ToString() + "</fPeriod11>";
                        xml = xml + "<fPeriod12>" + dr["fPeriod12"].ToString() + "</fPeriod12>";
                        break;

                }
            }
            else if (periodType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    string fPeriod = "fPeriod" + i.ToString();
                    xml = xml + "<" + fPeriod + ">" + dr[fPeriod].ToString() + "</" + fPeriod + ">";
                }
            }
            else
                return "";

            // Total is left empty; prec arrives as text, and DO passes "0" for text targets.
            xml = xml + "</fPeriods><Total></Total><Precision>" + prec + "</Precision>" +
                     "<IsEndGrade>" + this.isEndGrade.ToString() + "</IsEndGrade></root>";

            return xml;
        }
        public  double GetNumTargetData(DataRow dr,int periodType,int period)
        {
            double num = 0;

            string targetCode = dr["cTargetCode"].ToString();
            if (targetCode.Substring(2, 1) == "1")
            {
                if (periodType == 1)
                {
                    switch (period)
                    {
                        case 1:
                            num = Convert.ToDouble(dr["fPeriod" + 1]);
                            break;
                        case 2:
                            num = Convert.ToDouble(dr["fPeriod" + 4]);
                            break;
                        case 3:
                            num = Convert.ToDouble(dr["fPeriod" + 7]);
                            break;
                        case 4:
                            num = Convert.ToDouble(dr["fPeriod" + 10]);
                            break;
                    }
                }
                else if (periodType == 2)
                {
                    num = Convert.ToDouble(dr["fPeriod" + 1]);
                }
            }
            else if (targetCode.Substring(2, 1) == "2"||targetCode.Substring(2,1)
                =="5")
            {
                if (periodType == 1)
                {
                    switch (period)
                    {
                        case 1:
                            num += Convert.ToDouble(dr["fPeriod" + 1]);
                            num += Convert.ToDouble(dr["fPeriod" + 2]);
                            num += Convert.ToDouble(dr["fPeriod" + 3]);
                            break;
                        case 2:
                            num += Convert.ToDouble(dr["fPeriod" + 4]);
                            num += Convert.ToDouble(dr["fPeriod" + 5]);
                            num += Convert.ToDouble(dr["fPeriod" + 6]);
                            break;
                        case 3:
                            num += Convert.ToDouble(dr["fPeriod" + 7]);
                            num += Convert.ToDouble(dr["fPeriod" + 8]);
                            num += Convert.ToDouble(dr["fPeriod" + 9]);
                            break;
                        case 4:
                            num += Convert.ToDouble(dr["fPeriod" + 10]);
                            num += Convert.ToDouble(dr["fPeriod" + 11]);
                            num += Convert.ToDouble(dr["fPeriod" + 12]);
                            break;
                    }
                }
                else if (periodType == 2)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        string str = "fPeriod" + i.ToString();
                        num += Convert.ToDouble(dr[str]);
                    }
                }
            }
            else if (targetCode.Substring(2, 1) == "3" || targetCode.Substring(2, 1) == "4")
            {
                if (periodType == 1)
                {
                    switch (period)
                    {
                        case 1:
                            num = Convert.ToDouble(dr["fPeriod" + 3]);
                            break;
                        case 2:
                            num = Convert.ToDouble(dr["fPeriod" + 6]);
                            break;
                        case 3:
                            num = Convert.ToDouble(dr["fPeriod" + 9]);
                            break;
                        case 4:
                            num = Convert.ToDouble(dr["fPeriod" + 12]);
                            break;
                    }
                }
                else if (periodType == 2)
                {
                    num = Convert.ToDouble(dr["fPeriod" + 12]);
                }
            }

            return num;
        }
        /// <summary>
        /// Draws the whole sheet in one pass: sizes it, locks and writes banner and header rows
        /// 1–4, groups item-target header columns, registers totalled columns, copies column widths
        /// from the form's stored style, writes data rows and a total row, draws grid lines and
        /// deletes unused rows. The order matters: htRow and htSum are built before any data row is
        /// written, and the total row is appended only after every data row has added to htSum, so
        /// the empty-row cleanup never reaches it.
        /// </summary>
        protected override void DO(CELL50LibU.CellClass cell)
        {
            int caliberColumnsCount = 0;
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                // Each caliber takes one column for itself plus one per archive column; archives
                // with 2 and 0 extra columns give 3 + 1 = 4.
                caliberColumnsCount += ac.Archive.Columns.Count + 1;
            }
            // The two fixed columns account for column 0, which carries row notes, and the period
            // column; with 3 item targets and the 4 caliber columns above, cols is 2 + 3 + 4 = 9.
            int cols = 1 + 1 + content.ItemTargets.Count + caliberColumnsCount;
            cell.SetCols(cols, 0);
            // Rows 0–4 are header space, so data rows start at 5.
            cell.SetRows(5 + rows, 0);

            // htRow maps each caliber key to a table of archive column name → sheet column, used
            // to fill those columns on each data row.
            Hashtable htRow = new Hashtable();

            cell.ShowGridLine(0, 0);
            cell.ShowPageBreak(0);
            for (int i = 0; i < cell.GetCols(0); i++)
            {
                for (int j = 1; j <= 4; j++)
                    cell.SetCellInput(i, j, 0, CellInputNone);
            }
            cell.S(1, 1, 0, content.BgForm.Name);

            cell.SetCellInput(1, 1, 0, CellInputNone);

            cell.SetCellFontSize(1, 1, 0, 14.0f);
            cell.SetCellAlign(1, 1, 0, AlignCenter);
            // The title spans from column 1 to the last column.
            cell.MergeCells(1, 1, cols - 1, 1);

            cell.S(1, 2, 0, "编制机构:" + organName);
            cell.SetCellInput(1, 2, 0, CellInputNone);
            cell.SetCellAlign(1, 2, 0, AlignLeft);
            // The organization label ends at cols − 3, leaving the last two columns for the
            // money-unit label.
            cell.MergeCells(1, 2, cols - 3, 2);

            cell.S(cols - 2, 2, 0, "金额单位:" + BGEnum.GetMoneyUnitName(this.content.BgForm.MoneyUnit.ToString()));
            cell.SetCellInput(cols - 2, 2, 0, CellInputNone);
            cell.SetCellAlign(cols - 2, 2, 0, AlignRight);
            cell.MergeCells(cols - 2, 2, cols - 1, 2);

            int l = 0;
            ArrayList arCaliberMsg = new ArrayList();
            ArrayList caliberNames = new ArrayList();
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                // Key and name are packed with "$" and split back in the next loop; a repeated
                // caliber key makes htRow.Add throw.
                caliberNames.Add(ac.Archive.Key + "$" + ac.Archive.Name);
                htRow.Add(ac.Archive.Key, new Hashtable());
                foreach (ArchiveColumn acer in ac.Archive.Columns)
                {
                    arCaliberMsg.Add(ac.Archive.Key + "$" + acer.ColumnCode + "$" + acer.ColumnName);
                    Hashtable htc = (Hashtable)htRow[ac.Archive.Key];
                    // An archive column's position is stored under caliber key + apostrophe +
                    // column code.
                    l = (int)this.styleHt[ac.Archive.Key + "'" + acer.ColumnCode];
                    htc.Add(acer.ColumnName, l);
                }
            }
            for (int i = 0; i < caliberNames.Count; i++)
            {
                string[] caliberName = caliberNames[i].ToString().Split("$".ToCharArray());
                l = (int)this.styleHt[caliberName[0]];
                cell.S(l, 3, 0, caliberName[1]);
                cell.SetCellInput(l, 3, 0, CellInputNone);
                cell.SetCellNote(l, 3, 0, caliberName[0]);
                // Row 0 of each header column carries the htNotes entry for that column index.
                cell.SetCellNote(l, 0, 0, htNotes[l].ToString());
                // Caliber and archive headers span both header rows 3 and 4.
                cell.MergeCells(l, 3, l, 4);
                cell.DrawGridLine(l, 3, l, 4, 0, 2, -1);
                cell.SetCellAlign(l, 3, 0, AlignCenter);
            }

            for (int i = 0; i < arCaliberMsg.Count; i++)
            {
                string[] caliber = arCaliberMsg[i].ToString().Split("$".ToCharArray());
                l = (int)this.styleHt[caliber[0] + "'" + caliber[1]];
                cell.S(l, 3, 0, caliber[2]);
                cell.SetCellInput(l, 3, 0, CellInputNone);
                cell.SetCellNote(l, 3, 0, caliber[0]);
                cell.SetCellNote(l, 0, 0, htNotes[l].ToString());
                cell.MergeCells(l, 3, l, 4);
                cell.DrawGridLine(l, 3, l, 4, 0, 2, -1);
                cell.SetCellAlign(l, 3, 0, AlignCenter);
            }

            // The period column is stored under the fixed key "period".
            l = (int)this.styleHt["period"];
            cell.S(l, 3, 0, "周期");
            cell.SetCellInput(l, 3, 0, CellInputNone);
            cell.SetCellNote(l, 3, 0, "period");
            cell.SetCellNote(l, 0, 0, htNotes[l].ToString());
            cell.MergeCells(l, 3, l, 4);
            cell.DrawGridLine(l, 3, l, 4, 0, 2, -1);
            cell.SetCellAlign(l, 3, 0, AlignCenter);

            Hashtable htCol = new Hashtable();
            // Visibility table derived from styleXml; when it is null no item column is hidden.
            Hashtable colHidden = this.GetItemTargetShowHt(styleXml);

            foreach (ItemTarget it in content.ItemTargets)
            {
                l = (int)styleHt[it.ItemCode + "'" + it.TargetCode];
                cell.S(l, 3, 0, items[it.ItemCode].ItemName);
                cell.SetCellNote(l, 3, 0, items[it.ItemCode].ItemCode);
                cell.DrawGridLine(l, 3, l, 3, 0, 2, -1);
                cell.SetCellInput(l, 3, 0, CellInputNone);
                cell.S(l, 4, 0, it.TargetShowName);
                cell.DrawGridLine(l, 4, l, 4, 0, 2, -1);
                // The row 4 note of each target carries its precision from GetPerision as text.
                cell.SetCellNote(l, 4, 0, this.GetPerision(it.TargetCode).ToString());
                cell.SetCellInput(l, 4, 0, CellInputNone);
                cell.SetCellNote(l, 0, 0, htNotes[l].ToString());
                // Visibility is looked up with the second target-code character forced to "1",
                // e.g. "A2xyz" is checked as "A1xyz"; a false or missing entry hides the column,
                // since Convert.ToBoolean(null) is false.
                string showTargetCode = it.TargetCode.Substring(0, 1) + "1" + it.TargetCode.Substring(2);
                if (colHidden != null && !Convert.ToBoolean(colHidden[it.ItemCode + "'" + showTargetCode]))
                    cell.SetColHidden(l, l);

                // htCol groups sheet columns by item code, then target code, so an item's name
                // header can be merged across its targets; a repeated target under one item keeps
                // its first column.
                if (htCol.Contains(it.ItemCode))
                {
                    Hashtable htIT = (Hashtable)htCol[it.ItemCode];
                    if (!htIT.Contains(it.TargetCode))
                        htIT.Add(it.TargetCode, l);
                }
                else
                {
                    Hashtable htIT = new Hashtable();
                    htIT.Add(it.TargetCode, l);
                    htCol.Add(it.ItemCode, htIT);
                }
            }
            int kk = 0;
            foreach (string ItemCode in htCol.Keys)
            {
                Hashtable htIT = (Hashtable)htCol[ItemCode];
                // An item with one target gets its name cell merged down over rows 3 and 4.
                if (htIT.Count == 1)
                {
                    foreach (string targetCode in htIT.Keys)
                    {
                        kk = (int)htIT[targetCode];
                        cell.SetCellAlign(kk, 3, 0, AlignCenter);

                        cell.MergeCells(kk, 3, kk, 4);
                        cell.ClearGridLine(kk, 3, kk, 3, ClearLinesTitleCell);
                        cell.ClearGridLine(kk, 4, kk, 4, ClearLinesTargetCell);
                    }
                }
                else
                {
                    // fromColumn 0 is treated as not yet set. The merge spans every column from
                    // the lowest to the highest index, so an item's target columns are expected to
                    // be adjacent: columns 7, 8, 9 merge 7–9 in row 3 and clear the lines between
                    // 7/8 and 8/9.
                    int fromColumn = 0, toColumn = 0;
                    foreach (string targetCode in htIT.Keys)
                    {
                        kk = (int)htIT[targetCode];
                        if (fromColumn == 0) fromColumn = kk;
                        if (fromColumn > kk) fromColumn = kk;
                        if (toColumn < kk) toColumn = kk;

                    }
                    cell.SetCellAlign(fromColumn, 3, 0, AlignCenter);
                    cell.MergeCells(fromColumn, 3, toColumn, 3);
                    for (int i = 0; i < toColumn - fromColumn; i++)
                    {
                        cell.ClearGridLine(fromColumn + i, 3, fromColumn + i, 3, ClearLinesMergedInner);
                        cell.ClearGridLine(fromColumn + i + 1, 3, fromColumn + i + 1, 3, ClearLinesMergedNext);
                    }
                }

            }

            Hashtable htSum = new Hashtable();
            #region 收集有合计行的项目栏位，为后续数据填实后添加合计行作准备
            // Marks the columns that get a total: target codes whose fourth character is not "7",
            // whose third is "2" or "5" (the summed kinds in GetNumTargetData) and whose fifth is
            // "1". Each starts at 0; two such targets on one column would make Add throw.
            foreach (ItemTarget it in content.ItemTargets)
            {
                if (it.TargetCode.Substring(3, 1) != "7")
                {
                    if ((it.TargetCode.Substring(2, 1) == "2" ||it.TargetCode.Substring(2, 1) == "5")
                        && it.TargetCode.Substring(4, 1) == "1")
                    {
                        string ion = it.ItemCode + "'" + it.TargetCode;
                        htSum.Add((int)styleHt[ion], 0);
                    }
                }
            }
            #endregion
            // The form's stored style file is loaded into a second cell object, used here only to
            // copy column widths.
            FormAccess fa = new FormAccess(this.mloginData, null);
            StyleData sd = fa.GetStyleData(this.content.BgForm.Code);
            CELL50LibU.CellClass orCell = SELSARO.U8.Budget.SystemFramework.Utility.CellFunction.GetCellFromStream(sd.StyleFile);

            // Column 0 takes the template's column 0 width, while each later column i takes the
            // template's column i + 1, so from column 1 on the template is read one column ahead.
            cell.SetColWidth(1, orCell.GetColWidth(1, 0, 0), 0, 0);
            for (int i = 1; i < cell.GetCols(0); i++)
            {
                cell.SetColWidth(1, orCell.GetColWidth(1, i + 1, 0), i, 0);
            }

            // Divisor that turns stored amounts into the form's money unit: code 0 → 1, 1 → 1000,
            // 2 → 10000, any other code keeps 1. With code 1 an amount of 25000 shows as 25.
            int unit = 1;
            switch (Convert.ToInt32(content.BgForm.MoneyUnit))
            {
                case 0:
                    unit = 1;
                    break;
                case 1:
                    unit = 1000;
                    break;
                case 2:
                    unit = 10000;
                    break;
            }
            if (rows != 0)
            {
                // organCode and formCode are assigned before SetItemReadOnly is called on the data
                // set.
                MakingCellStream mcs = new MakingCellStream(this.mloginData);
                mcs.organCode = this.organCode;
                mcs.formCode = this.formCode;
                mcs.SetItemReadOnly(ds, false);
                int currentRow = 0;
                // Several data rows can share one sheet row: iOrder fixes it (iOrder 1 → row 5),
                // and the caliber, period and lock settings are written again whenever iOrder
                // differs from the previous data row's, so rows with the same iOrder are expected
                // to be consecutive.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (currentRow != 4 + Convert.ToInt32(dr["iOrder"]))
                    {
                        currentRow = 4 + Convert.ToInt32(dr["iOrder"]);

                        // Each of the three caliber slots is filled only when its key has a
                        // column: the name comes from htCaliberNames, the code goes into the note,
                        // and every archive column registered in htRow gets its value from that
                        // caliber's data row.
                        if (styleHt.ContainsKey(dr["cCaliberKey1"]))
                        {
                            string caliberKey = dr["cCaliberKey1"].ToString();
                            string caliberCode = dr["cCaliberCode1"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[caliberKey])[caliberCode].CaliberName;
                            cell.S((int)styleHt[dr["cCaliberKey1"].ToString()], currentRow, 0, caliberName);
                            cell.SetCellNote((int)styleHt[dr["cCaliberKey1"].ToString()], currentRow, 0, caliberCode);
                            cell.SetCellInput((int)styleHt[dr["cCaliberKey1"].ToString()], currentRow, 0, CellInputNone);
                            DataRow caliberDr = ((ArchiveColumnData)htCaliberColumnNames[caliberKey]).GetDataRow(caliberCode);
                            Hashtable htc = (Hashtable)htRow[caliberKey];
                            foreach (string ColumnName in htc.Keys)
                            {
                                string columnValue = caliberDr[ColumnName].ToString();
                                cell.S((int)htc[ColumnName], currentRow, 0, columnValue);
                                cell.SetCellInput((int)htc[ColumnName], currentRow, 0, CellInputNone);
                            }
                        }
                        if (styleHt.ContainsKey(dr["cCaliberKey2"]))
                        {
                            string caliberKey = dr["cCaliberKey2"].ToString();
                            string caliberCode = dr["cCaliberCode2"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[caliberKey])[caliberCode].CaliberName;
                            cell.S((int)styleHt[dr["cCaliberKey2"].ToString()], currentRow, 0, caliberName);
                            cell.SetCellNote((int)styleHt[dr["cCaliberKey2"].ToString()], currentRow, 0, caliberCode);
                            cell.SetCellInput((int)styleHt[dr["cCaliberKey2"].ToString()], currentRow, 0, CellInputNone);
                            DataRow caliberDr = ((ArchiveColumnData)htCaliberColumnNames[caliberKey]).GetDataRow(caliberCode);
                            Hashtable htc = (Hashtable)htRow[caliberKey];
                            foreach (string ColumnName in htc.Keys)
                            {
                                string columnValue = caliberDr[ColumnName].ToString();
                                cell.S((int)htc[ColumnName], currentRow, 0, columnValue);
                                cell.SetCellInput((int)htc[ColumnName], currentRow, 0, CellInputNone);
                            }
                        }
                        if (styleHt.ContainsKey(dr["cCaliberKey3"]))
                        {
                            string caliberKey = dr["cCaliberKey3"].ToString();
                            string caliberCode = dr["cCaliberCode3"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[caliberKey])[caliberCode].CaliberName;
                            cell.S((int)styleHt[dr["cCaliberKey3"].ToString()], currentRow, 0, caliberName);
                            cell.SetCellNote((int)styleHt[dr["cCaliberKey3"].ToString()], currentRow, 0, caliberCode);
                            cell.SetCellInput((int)styleHt[dr["cCaliberKey3"].ToString()], currentRow, 0, CellInputNone);
                            DataRow caliberDr = ((ArchiveColumnData)htCaliberColumnNames[caliberKey]).GetDataRow(caliberCode);
                            Hashtable htc = (Hashtable)htRow[caliberKey];
                            foreach (string ColumnName in htc.Keys)
                            {
                                string columnValue = caliberDr[ColumnName].ToString();
                                cell.S((int)htc[ColumnName], currentRow, 0, columnValue);
                                cell.SetCellInput((int)htc[ColumnName], currentRow, 0, CellInputNone);
                            }
                        }

                        // Period label: type 1 is a quarter ("季"), 0 a month ("月"), 2 the whole
                        // year ("全年"), any other "无"; type 1 with iPeriod 3 shows "3季".
                        if (Convert.ToInt32(dr["iPeriodType"]) == 1)
                            cell.S((int)styleHt["period"], currentRow, 0, dr["iPeriod"].ToString() + "季");
                        else if (Convert.ToInt32(dr["iPeriodType"]) == 0)
                            cell.S((int)styleHt["period"], currentRow, 0, dr["iPeriod"].ToString() + "月");
                        else if (Convert.ToInt32(dr["iPeriodType"]) == 2)
                            cell.S((int)styleHt["period"], currentRow, 0, "全年");
                        else
                            cell.S((int)styleHt["period"], currentRow, 0, "无");
                        cell.SetCellInput((int)styleHt["period"], currentRow, 0, CellInputNone);

                        // Columns listed in notItemTargets are locked on each new sheet row.
                        foreach (string readOnlyItemTargetCode in notItemTargets)
                        {
                            if (styleHt.ContainsKey(readOnlyItemTargetCode))
                            {
                                cell.SetCellInput((int)styleHt[readOnlyItemTargetCode], currentRow, 0, CellInputNone);
                            }
                        }
                    }

                    // The value column is stored under item code + apostrophe + target code; a
                    // data row without such a column still gets its row note below.
                    string xclIndex = dr["cItemCode"].ToString() + "'" + dr["cTargetCode"].ToString();
                    if (styleHt.ContainsKey(xclIndex))
                    {
                        string field = "";
                        // A single fPeriod column holds the value directly; otherwise a quarter
                        // reads its first month, e.g. quarter 3 → fPeriod((3 − 1) × 3 + 1) =
                        // fPeriod7, and other types read fPeriod + iPeriod. Numeric quarter and
                        // year rows without the single column take GetNumTargetData instead of
                        // this field.
                        if (dr.Table.Columns.Contains("fPeriod"))
                            field = "fPeriod";
                        else
                        {
                            if (Convert.ToInt32(dr["iPeriodType"]) == 1)
                                field = "fPeriod" + ((Convert.ToInt32(dr["iPeriod"]) - 1) * 3 + 1).ToString();
                            else
                                field = "fPeriod" + dr["iPeriod"].ToString();
                        }

                        int perision = 0;
                        // Text targets show raw text only for period types 0 and 3; other types
                        // become a locked "..." button with no text. perision stays 0 here, which
                        // is what the note records.
                        if (Convert.ToBoolean(dr["bIsText"]))
                        {
                            if (Convert.ToInt32(dr["iPeriodType"]) == 0 ||
                            Convert.ToInt32(dr["iPeriodType"]) == 3)
                            {
                                cell.S((int)styleHt[xclIndex], currentRow, 0, dr[field].ToString());
                                cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0, NumTypeText);
                                if (!isEndGrade)
                                    cell.SetCellInput((int)styleHt[xclIndex], currentRow, 0, CellInputNone);
                            }
                            else
                            {
                                cell.SetButtonCell((int)styleHt[xclIndex], currentRow, 0, "...", ButtonPosition
                                    , "", CellInputNone);
                            }
                        }
                        else
                        {
                            perision = this.GetPerision(dr["cTargetCode"].ToString());
                            // A fourth character of "6" makes the cell a check cell; "1", "3" and
                            // "4" below make it a decimal with the target's precision.
                            if (dr["cTargetCode"].ToString().Substring(3, 1) == "6")
                            {
                                cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0,
                                 NumTypeCheck);
                            }
                            if (Convert.ToInt32(dr["iPeriodType"]) == 0
                                || Convert.ToInt32(dr["iPeriodType"]) == 3)
                            {
                                // Only fourth characters "1" and "3" are divided by the money-unit
                                // divisor; "4" keeps the raw value with precision, and any other
                                // keeps the raw value and default format.
                                if (dr["cTargetCode"].ToString().Substring(3, 1) == "1" ||
                                    dr["cTargetCode"].ToString().Substring(3, 1) == "3")
                                {
                                    cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0, NumTypeDecimal);
                                    cell.SetCellDigital((int)styleHt[xclIndex], currentRow, 0, perision);
                                    cell.D((int)styleHt[xclIndex], currentRow, 0, Convert.ToDouble(dr[field]) / unit);
                                }
                                else
                                {
                                    if (dr["cTargetCode"].ToString().Substring(3, 1) == "4")
                                    {
                                        cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0, NumTypeDecimal);
                                        cell.SetCellDigital((int)styleHt[xclIndex], currentRow, 0, perision);
                                    }
                                    cell.D((int)styleHt[xclIndex], currentRow, 0, Convert.ToDouble(dr[field]));
                                }
                                // Monthly and type-3 cells are locked unless isEndGrade, and
                                // locked in any case when the third target character is "3".
                                if (!isEndGrade)
                                    cell.SetCellInput((int)styleHt[xclIndex], currentRow, 0, CellInputNone);
                                if (dr["cTargetCode"].ToString().Substring(2, 1) == "3")
                                    cell.SetCellInput((int)styleHt[xclIndex], currentRow, 0, CellInputNone);
                            }
                            else
                            {
                                // Quarter and year cells follow the same formatting rules, but
                                // without a single fPeriod column the value is first aggregated by
                                // GetNumTargetData, then divided.
                                if (dr["cTargetCode"].ToString().Substring(3, 1) == "1" ||
                                    dr["cTargetCode"].ToString().Substring(3, 1) == "3")
                                {
                                    cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0, NumTypeDecimal);
                                    cell.SetCellDigital((int)styleHt[xclIndex], currentRow, 0, perision);
                                    if (dr.Table.Columns.Contains("fPeriod"))
                                        cell.D((int)styleHt[xclIndex], currentRow, 0, Convert.ToDouble(dr[field]) / unit);
                                    else
                                        cell.D((int)styleHt[xclIndex], currentRow, 0
                                            , this.GetNumTargetData(dr, Convert.ToInt32(dr["iPeriodType"]), Convert.ToInt32(dr["iPeriod"])) / unit);
                                }
                                else
                                {
                                    if (dr["cTargetCode"].ToString().Substring(3, 1) == "4")
                                    {
                                        cell.SetCellNumType((int)styleHt[xclIndex], currentRow, 0, NumTypeDecimal);
                                        cell.SetCellDigital((int)styleHt[xclIndex], currentRow, 0, perision);
                                    }
                                    if (dr.Table.Columns.Contains("fPeriod"))
                                        cell.D((int)styleHt[xclIndex], currentRow, 0, Convert.ToDouble(dr[field]));
                                    else
                                        cell.D((int)styleHt[xclIndex], currentRow, 0
                                            , this.GetNumTargetData(dr, Convert.ToInt32(dr["iPeriodType"]), Convert.ToInt32(dr["iPeriod"])));
                                }
                                // Aggregated cells become locked "..." buttons once the value is
                                // written.
                                cell.SetButtonCell((int)styleHt[xclIndex], currentRow, 0, "...", ButtonPosition
                                   , "", CellInputNone);

                            }
                            // The total adds the value read back from the cell, already divided by
                            // the money unit, so the total row is in the same unit as the cells
                            // above it.
                            if (htSum.ContainsKey((int)styleHt[xclIndex]))
                            {
                                double total = Convert.ToDouble(htSum[(int)styleHt[xclIndex]]);
                                total += cell.GetCellDouble((int)styleHt[xclIndex], currentRow, 0);
                                htSum[(int)styleHt[xclIndex]] = total;
                            }

                            cell.SetCellHideZero((int)styleHt[xclIndex], currentRow, 0, HideZeroValue);

                            // bReadOnly locks the cell after all other input settings.
                            if (Convert.ToBoolean(dr["bReadOnly"]))
                                cell.SetCellInput((int)styleHt[xclIndex], currentRow, 0, CellInputNone);
                        }
                        // For types 0 and 3 GetTartgetXml returns an empty string, so only quarter
                        // and year cells carry a monthly breakdown.
                        cell.SetCellNote((int)styleHt[xclIndex], currentRow, 0, GetTartgetXml(dr, Convert.ToInt32(dr["iPeriodType"]), Convert.ToInt32(dr["iPeriod"]), perision.ToString()));

                    }

                    // Column 0 records iOrder and iPeriod; its presence later marks the sheet row
                    // as used. It is written for each data row, so the last data row with a given
                    // iOrder sets the period.
                    string cellNote = "<root><rowID>" + dr["iOrder"].ToString() + "</rowID>";
                    cellNote = cellNote + "<period>" + dr["iPeriod"].ToString() + "</period></root>";
                    cell.SetCellNote(0, currentRow, 0, cellNote);
                }


                #region 数据发生变化后，很有可能行合计也会发生变化，所以放在此处计算
                // The total row is appended once all data rows are written, and only when some
                // column is totalled and the table has rows.
                if (htSum.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    cell.InsertRow(cell.GetRows(0), 1, 0);
                    int sumRow = cell.GetRows(0) - 1;
                    cell.SetNormalCell(1, sumRow, 0);
                    cell.SetCellString(0, sumRow, 0, "合计");
                    cell.SetCellNote(0, sumRow, 0, "total");
                    cell.SetCellInput(1, sumRow, 0, CellInputNone);
                    // Every cell of the total row is reset to a plain locked cell before the
                    // totals go in.
                    for (int i = 0; i < cell.GetCols(0); i++)
                    {
                        cell.SetNormalCell(i, sumRow, 0);
                        cell.SetCellInput(i, sumRow, 0, CellInputNone);
                    }
                    foreach (int n in htSum.Keys)
                    {
                        cell.D(n, sumRow, 0, Convert.ToDouble(htSum[n]));
                        // Number type and decimals are copied from the row directly above the
                        // total row.
                        cell.SetCellNumType(n, sumRow, 0, cell.GetCellNumType(n, sumRow - 1, 0));
                        cell.SetCellDigital(n, sumRow, 0, cell.GetCellDigital(n, sumRow - 1, 0));

                    }
                }
                #endregion

            }

            // Grid lines are drawn on each cell from row 5 down, including the total row, skipping
            // column 0.
            for (int i = 5; i < cell.GetRows(0); i++)
            {
                for (int j = 1; j < cell.GetCols(0); j++)
                {
                    cell.DrawGridLine(j, i, j, i, 0,
                        2, -1);
                }
            }

            // Reserved data rows (5 to 4 + rows) with an empty column 0 note received no data and
            // are collected for deletion; the total row lies below this range and is kept.
            System.Collections.SortedList rowIndex = new System.Collections.SortedList();
            for (int i = 0; i < this.rows; i++)
            {
                string cellNote = cell.GetCellNote(0, 5 + i, 0);
                if (cellNote == "")
                {
                    rowIndex.Add(5 + i, "");
                }
            }
            // Deleting from the highest index down keeps the remaining indices valid: with rows 7
            // and 9 empty, row 9 goes first, then row 7.
            for (int i = rowIndex.Count - 1; i >= 0; i--)
            {
                cell.DeleteRow(Convert.ToInt32(rowIndex.GetKey(i)), 1, 0);
            }

            cell.ShowSheetLabel(0, 0);
        }
    }
}
