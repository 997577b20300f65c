/*
 * Builds a budget data-list worksheet in a Cell control and leaves the result as Base64 in
 * Base64Str. DO sizes the grid and writes header rows 1–4: title, organ and money unit, archive
 * (caliber) columns, the period column, and item/target columns. It then fills one grid row per
 * distinct iOrder from ds, appends a totals row and, for non-row-making forms, a person row.
 * Finally it deletes empty data rows, copies column widths from the form's stored style, and
 * serializes the sheet. Every column position is looked up in styleHt, and the constructor only
 * stores references, so all lookups happen inside DO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Xml;
using System.Data;
using CELL50LibU;
using System.Collections.Specialized;
using System.Runtime.Remoting.Contexts;
using MakingData = SELSARO.U8.Budget.BO.MakingData;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Writer whose constructor takes everything DO needs except formCode and organCode. Those two
    /// are separate fields and stay empty strings unless the caller sets them before DO runs.
    /// </summary>
    class MakingListWriter : MakingListBaseWriter
    {
        /// <summary>
        /// Passed to MakingCellStream and to FormRules.FilterFormCellItem inside DO, so it must be
        /// set before DO is invoked.
        /// </summary>
        internal string formCode = "";
        /// <summary>
        /// Passed together with formCode to the stream and to the form filter; it defaults to an
        /// empty string.
        /// </summary>
        internal string organCode = "";
        /// <summary>
        /// Shown after the organ label in row 2 of the sheet.
        /// </summary>
        private string organName;
        /// <summary>
        /// Supplies the form settings (Name, MoneyUnit, IsRowMaking, IsMakingDutyOrganSame, Code),
        /// the archive contents and the item targets that decide which columns exist.
        /// </summary>
        private FormContent content;
        /// <summary>
        /// Keyed by int column index; each header column writes its entry as a note on row 0. A
        /// missing index makes the ToString call throw a NullReferenceException.
        /// </summary>
        private Hashtable htNotes;
        /// <summary>
        /// Source rows for the data area; only Tables[0] is read, and several rows can share one
        /// iOrder, one per item/target value.
        /// </summary>
        private MakingData.BudgetDataListCell ds;
        /// <summary>
        /// Number of data rows reserved below the four header rows; zero skips the whole fill and
        /// totals section.
        /// </summary>
        private int rows;
        private ItemCollection items;
        /// <summary>
        /// Archive key to CaliberItemCollection, used to turn a caliber code into its display name.
        /// </summary>
        private Hashtable htCaliberNames;
        /// <summary>
        /// Archive key to ArchiveColumnData, whose row for a caliber code supplies the values of
        /// that archive's extra columns.
        /// </summary>
        private Hashtable htCaliberColumnNames;
        /// <summary>
        /// Precision lookup keyed by int money unit; key 0 is also used for targets whose fourth
        /// code character is "4".
        /// </summary>
        private Hashtable precHt;
        /// <summary>
        /// When true with row making, the organizer/submitter/auditor columns are labelled and
        /// filled; otherwise they are hidden, and the selection checkbox in column 1 gets input
        /// mode 5.
        /// </summary>
        private bool isEndGrade;
        /// <summary>
        /// Maps logical keys to column indexes: archive key, "archiveKey'columnCode",
        /// "itemCode'targetCode", "period", "cOrganizer", "cSubmitter" and "cAuditor". Values are
        /// unboxed with (int), so each key DO reads must hold a boxed int.
        /// </summary>
        private Hashtable styleHt;
        /// <summary>
        /// Apostrophe-separated names; the non-row-making branch reads parts 0 to 2, so it needs at
        /// least three parts.
        /// </summary>
        private string strPersons;
        /// <summary>
        /// Written as the note of the title cell. Above 1 it makes the workbook read-only for
        /// non-row-making forms.
        /// </summary>
        private int formState;
        private LoginData mLogin;

        public MakingListWriter(
            LoginData objLogin,
            string organName,
            FormContent content,
            Hashtable htNotes,
            MakingData.BudgetDataListCell ds,
            int rows,
            ItemCollection items,
            Hashtable htCaliberNames,
            Hashtable htCaliberColumnNames,
            Hashtable precHt,
            bool isEndGrade,
            Hashtable styleHt,
            string strPersons,
            int formState
            )
        {
            this.content = content;
            this.organName = organName;
            this.htNotes = htNotes;
            this.ds = ds;
            this.rows = rows;
            this.items = items;
            this.htCaliberNames = htCaliberNames;
            this.htCaliberColumnNames = htCaliberColumnNames;
            this.precHt = precHt;
            this.isEndGrade = isEndGrade;
            this.styleHt = styleHt;
            this.strPersons = strPersons;
            this.formState = formState;
            mLogin = objLogin;
        }

        /// <summary>
        /// Chooses decimal places from the fourth character (index 3) of the target code. "1" or
        /// "3" use the precision stored for the form's money unit, "4" uses precHt[0], and anything
        /// else gives 0. For example, with MoneyUnit 2, target code "ab21x" returns precHt[2].
        /// Codes shorter than four characters throw ArgumentOutOfRangeException.
        /// </summary>
        public int GetPerision(string targetCode)
        {
            int iPrecision = 0;
            if (targetCode.Substring(3, 1) == "1" || targetCode.Substring(3, 1) == "3")
            {
                // Converted to int so that the Hashtable lookup matches int keys; a boxed value of
                // another numeric type would not be equal to them.
                int iMoneyUnit = System.Convert.ToInt32(content.BgForm.MoneyUnit);
                // Convert.ToInt32 of a missing entry (null) yields 0, so an unknown unit falls
                // back to zero decimals.
                iPrecision = System.Convert.ToInt32(precHt[iMoneyUnit]);
            }
            else if (targetCode.Substring(3, 1) == "4")
            {
                iPrecision = System.Convert.ToInt32(precHt[0]);
            }
            return iPrecision;
        }

        /// <summary>
        /// Builds the XML note stored in column 0 of each data row. It holds an ItemGroup element
        /// named from the sheet's item group, with Pos and rowID both set to iOrder. Next come up
        /// to three Archive elements (Key, Code, running Order), then state and a Period element
        /// carrying Type and Value. Example: keys "Organ" and "Dept" with IsMakingDutyOrganSame
        /// true produce a single Archive, Key "Dept" and Order 0.
        /// </summary>
        private string GetFirstColCellNote(CELL50LibU.CellClass cell, bool IsMakingDutyOrganSame, DataRow dr)
        {
            int iArchiveOrder = 0;
            string strRowNum = dr["iOrder"].ToString();
            // A stream with a null login, used here only to read the item group name from the
            // sheet.
            MakingCellStream sw = new MakingCellStream(null);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml("<ItemGroup Name=\"" + sw.GetItemGroup(cell, 0) + "\"><Pos>" + strRowNum + "</Pos></ItemGroup>");
            XmlFunction.XmlAppendChild(xd, xd.DocumentElement, "rowID", strRowNum);

            // ListDictionary keeps insertion order, so Order follows caliber slots 1, 2, 3. Add
            // throws ArgumentException if two slots carry the same key.
            ListDictionary ld;
            ld = new ListDictionary();

            if (dr["cCaliberKey1"].ToString() != "")
            {
                // When the duty organ matches the making organ, an "Organ" caliber in slot 1 is
                // left out of the note; slots 2 and 3 are not filtered.
                if (!(IsMakingDutyOrganSame == true && dr["cCaliberKey1"].ToString() == "Organ"))
                    ld.Add(dr["cCaliberKey1"].ToString(), dr["cCaliberCode1"].ToString());
            }
            if (dr["cCaliberKey2"].ToString() != "")
            {
                ld.Add(dr["cCaliberKey2"].ToString(), dr["cCaliberCode2"].ToString());
            }
            if (dr["cCaliberKey3"].ToString() != "")
            {
                ld.Add(dr["cCaliberKey3"].ToString(), dr["cCaliberCode3"].ToString());
            }

            XmlNode archiveNode;
            // Order counts only the archives actually added, so a skipped slot 1 makes slot 2
            // start at 0.
            foreach (DictionaryEntry de in ld)
            {
                archiveNode = XmlFunction.XmlAppendChild(xd, xd.DocumentElement, "Archive", "");
                XmlFunction.XmlAppendAttribute(xd, archiveNode, "Key", de.Key.ToString());
                XmlFunction.XmlAppendAttribute(xd, archiveNode, "Code", de.Value.ToString());
                XmlFunction.XmlAppendAttribute(xd, archiveNode, "Order", iArchiveOrder.ToString());
                iArchiveOrder++;
            }
            // State and period are copied from the row as text; Period repeats iPeriod both as
            // element text and as the Value attribute.
            XmlFunction.XmlAppendChild(xd, xd.DocumentElement, "state", dr["iState"].ToString());
            XmlNode periodNode = XmlFunction.XmlAppendChild(xd, xd.DocumentElement, "Period", dr["iPeriod"].ToString());
            XmlFunction.XmlAppendAttribute(xd, periodNode, "Type", dr["iPeriodType"].ToString());
            XmlFunction.XmlAppendAttribute(xd, periodNode, "Value", dr["iPeriod"].ToString());
            

            return xd.OuterXml;
        }

        protected override void DO(CELL50LibU.CellClass cell)
        {
            #region 设置归档属性列
            // Each archive contributes its own code/name column plus one per extra archive column.
            int iArchiveCols = 0;
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                iArchiveCols += ac.Archive.Columns.Count + 1;
            }
            // Six fixed columns plus one per item target plus the archive columns, minus three for
            // the person columns when the form is not row-making. Example: archives with 1 and 0
            // extra columns give 3, and 4 targets give 13 columns (10 if not row-making).
            int iColSum = 6 + content.ItemTargets.Count + iArchiveCols;
            if (content.BgForm.IsRowMaking == false) iColSum -= 3;
            cell.SetCols(iColSum, 0);
            // Rows 1–4 are headers and data rows start at 5 (grid row = 4 + iOrder). Row 0 and
            // column 0 carry only notes.
            cell.SetRows(5 + rows, 0);
            Hashtable htArchiveCol = new Hashtable();
            cell.ShowGridLine(0, 0);
            cell.ShowPageBreak(0);
            // Gives header rows 1–4 of every column the input mode 5 that the code also applies to
            // every label and locked value cell.
            for (int j = 0; j < cell.GetCols(0); j++)
            {
                for (int k = 1; k <= 4; k++)
                {
                    cell.SetCellInput(j, k, 0, 5);

                }
            }
            // The form name is the title in row 1, merged across every column from 1 to the last.
            cell.S(1, 1, 0, content.BgForm.Name);
            cell.SetCellInput(1, 1, 0, 5);
            cell.SetCellFontSize(1, 1, 0, 14);
            cell.SetCellAlign(1, 1, 0, 36);
            cell.MergeCells(1, 1, iColSum - 1, 1);
            cell.S(1, 2, 0, "编制机构:" + organName);
            cell.SetCellInput(1, 2, 0, 5);
            cell.SetCellAlign(1, 2, 0, 1);
            // The organ label stops at iColSum-3, leaving the last two columns for the money unit
            // label merged next.
            cell.MergeCells(1, 2, iColSum - 3, 2);
            cell.S(iColSum - 2, 2, 0, "金额单位:" + BGEnum.GetMoneyUnitName(content.BgForm.MoneyUnit.ToString()));
            cell.SetCellInput(iColSum - 2, 2, 0, 5);
            cell.SetCellAlign(iColSum - 2, 2, 0, 2);
            cell.MergeCells(iColSum - 2, 2, iColSum - 1, 2);
            // Column 1 holds the selection checkbox in data rows; its header spans rows 3–4.
            cell.S(1, 3, 0, "选择");
            cell.MergeCells(1, 3, 1, 4);
            cell.DrawGridLine(1, 3, 1, 4, 0, 2, -1);
            cell.SetCellAlign(1, 3, 0, 36);
            cell.SetCellInput(1, 3, 0, 5);

            // First pass over archives: it records "key$name" for archive headers and
            // "key$columnCode$columnName" for extra columns. It also fills htArchiveCol as archive
            // key to (column name to column index). The column name is later used as the DataRow
            // field name when filling values, while styleHt is keyed by column code.
            int iCurCol = 0;
            ArrayList list = new ArrayList();
            ArrayList colNameList = new ArrayList();
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                list.Add(ac.Archive.Key + "$" + ac.Archive.Name);
                htArchiveCol.Add(ac.Archive.Key, new Hashtable());
                foreach (ArchiveColumn archiveColumn in ac.Archive.Columns)
                {
                    colNameList.Add(ac.Archive.Key + "$" + archiveColumn.ColumnCode + "$" + archiveColumn.ColumnName);
                    Hashtable htColIndex = (Hashtable)htArchiveCol[ac.Archive.Key];
                    // A missing "key'columnCode" entry unboxes null and throws a
                    // NullReferenceException.
                    iCurCol = (int)styleHt[ac.Archive.Key + "'" + archiveColumn.ColumnCode];
                    htColIndex.Add(archiveColumn.ColumnName, iCurCol);
                }
            }
            // Archive header columns: the row-3 note carries the archive key and row 0 gets the
            // column's htNotes entry. The "$" split relies on keys and names not containing "$".
            for (int i = 0; i < list.Count; i++)
            {
                string txt = list[i].ToString();
                string[] aa = txt.Split("$".ToCharArray());
                iCurCol = (int)styleHt[aa[0]];
                cell.S(iCurCol, 3, 0, aa[1]);
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.SetCellNote(iCurCol, 3, 0, aa[0]);
                cell.SetCellNote(iCurCol, 0, 0, htNotes[iCurCol].ToString());
                cell.MergeCells(iCurCol, 3, iCurCol, 4);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
                cell.SetCellAlign(iCurCol, 3, 0, 36);
            }
            // Extra archive columns get the same header treatment; their row-3 note is the owning
            // archive key, not the column code.
            for (int i = 0; i < colNameList.Count; i++)
            {
                string txt = colNameList[i].ToString();
                string[] aa = txt.Split("$".ToCharArray());
                iCurCol = (int)styleHt[aa[0]+"'"+aa[1]];
                cell.S(iCurCol, 3, 0, aa[2]);
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.SetCellNote(iCurCol, 3, 0, aa[0]);
                cell.SetCellNote(iCurCol, 0, 0, htNotes[iCurCol].ToString());
                cell.MergeCells(iCurCol, 3, iCurCol, 4);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
                cell.SetCellAlign(iCurCol, 3, 0, 36);
            }
            // The period column header also spans rows 3–4, with the note "period" on row 3.
            iCurCol = (int)styleHt["period"];
            cell.S(iCurCol, 3, 0, "周期");
            cell.SetCellInput(iCurCol, 3, 0, 5);
            cell.SetCellNote(iCurCol, 3, 0, "period");
            cell.SetCellNote(iCurCol, 0, 0, htNotes[iCurCol].ToString());
            cell.MergeCells(iCurCol, 3, iCurCol, 4);
            cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
            cell.SetCellAlign(iCurCol, 3, 0, 36);

            #endregion

            #region 设置指标列
            // Item code to (target code to column index), used afterwards to merge item headers
            // over their target columns.
            Hashtable htRow = new Hashtable();
            bool isAdmin = true;
            UserAccess userAccess = new UserAccess(mLogin, null);
            try
            {
                isAdmin = userAccess.GetUsers()[mLogin.UserID].IsAdmin;
            }
            finally
            {
                ((IDisposable)userAccess).Dispose();
            }
            // GetItemTargetShowHt reads the inherited styleXml. A null result shows every column;
            // otherwise an entry that is false or absent hides the column, because
            // Convert.ToBoolean(null) is false.
            Hashtable htShow = GetItemTargetShowHt(styleXml);

            // Row 3 gets the item name with the item code as note, and row 4 gets the target name.
            // The row-4 note carries the precision from GetPerision, so the precision travels with
            // the column header.
            foreach (ItemTarget it in content.ItemTargets)
            {
                iCurCol = (int)styleHt[it.ItemCode + "'" + it.TargetCode];
                cell.S(iCurCol, 3, 0, items[it.ItemCode].ItemName);
                cell.SetCellNote(iCurCol, 3, 0, items[it.ItemCode].ItemCode);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 3, 0, 2, -1);
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.S(iCurCol, 4, 0, it.TargetShowName);
                cell.DrawGridLine(iCurCol, 4, iCurCol, 4, 0, 2, -1);
                cell.SetCellNote(iCurCol, 4, 0, this.GetPerision(it.TargetCode).ToString());
                cell.SetCellInput(iCurCol, 4, 0, 5);
                string txt = htNotes[iCurCol].ToString();
                cell.SetCellNote(iCurCol, 0, 0, txt);
                if (htShow != null && !Convert.ToBoolean(htShow[it.ItemCode + "'" + it.TargetCode]))
                    cell.SetColHidden(iCurCol, iCurCol);
                // If the same item/target pair appears twice, only the first column is kept for
                // merging.
                if (htRow.Contains(it.ItemCode))
                {
                    Hashtable htItem = (Hashtable)htRow[it.ItemCode];
                    if (!htItem.Contains(it.TargetCode))
                        htItem.Add(it.TargetCode, iCurCol);
                }
                else
                {
                    Hashtable htItem = new Hashtable();
                    htItem.Add(it.TargetCode, iCurCol);
                    htRow.Add(it.ItemCode, htItem);
                }
            }
            // Items with one target get their name merged down over rows 3–4. Items with several
            // targets get row 3 merged from the smallest to the largest target column, with inner
            // borders cleared. Example: columns 9, 7, 8 in any key order give first=7 and last=9,
            // and the borders between 7/8 and 8/9 are cleared.
            int item = 0;
            foreach (string items in htRow.Keys)
            {
                Hashtable htItem = (Hashtable)htRow[items];
                if (htItem.Count == 1)
                {
                    foreach (string tg in htItem.Keys)
                    {
                        item = (int)htItem[tg];
                        cell.SetCellAlign(item, 3, 0, 36);
                        cell.MergeCells(item, 3, item, 4);
                        cell.ClearGridLine(item, 3, item, 3, 5);
                        cell.ClearGridLine(item, 4, item, 4, 4);
                    }
                }
                else
                {
                    int first = 0;
                    int last = 0;
                    foreach (string tg in htItem.Keys)
                    {
                        item = (int)htItem[tg];
                        // first starts at 0 and takes the first column seen, then the minimum;
                        // this relies on target columns being above 0. The merge spans every
                        // column between first and last.
                        if (first == 0) first = item;
                        if (first > item) first = item;
                        if (last < item) last = item;
                    }
                    cell.SetCellAlign(first, 3, 0, 36);
                    cell.MergeCells(first, 3, last, 3);
                    for (int cc = 0; cc < last - first; cc++)
                    {
                        cell.ClearGridLine(first + cc, 3, first + cc, 3, 3);
                        cell.ClearGridLine(first + cc + 1, 3, first + cc + 1, 3, 2);
                    }

                }
            }
            // Row-making forms have the three person columns. Below the end grade they are hidden;
            // at the end grade they get headers here and values per row later. Non-row-making
            // forms never read these styleHt keys.
            if (!isEndGrade && content.BgForm.IsRowMaking)
            {
                iCurCol = (int)styleHt["cOrganizer"];
                cell.SetColHidden(iCurCol, iCurCol);

                iCurCol = (int)styleHt["cSubmitter"];
                cell.SetColHidden(iCurCol, iCurCol);

                iCurCol = (int)styleHt["cAuditor"];
                cell.SetColHidden(iCurCol, iCurCol);
            }
            if (isEndGrade && content.BgForm.IsRowMaking)
            {
                iCurCol = (int)styleHt["cOrganizer"];
                cell.S(iCurCol, 3, 0, "编制人");
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.SetCellNote(iCurCol, 0, 0, "cOrganizer");
                cell.MergeCells(iCurCol, 3, iCurCol, 4);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
                cell.SetCellAlign(iCurCol, 3, 0, 36);

                iCurCol = (int)styleHt["cSubmitter"];
                cell.S(iCurCol, 3, 0, "提交人");
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.SetCellNote(iCurCol, 0, 0, "cSubmitter");
                cell.MergeCells(iCurCol, 3, iCurCol, 4);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
                cell.SetCellAlign(iCurCol, 3, 0, 36);

                iCurCol = (int)styleHt["cAuditor"];
                cell.S(iCurCol, 3, 0, "审批人");
                cell.SetCellInput(iCurCol, 3, 0, 5);
                cell.SetCellNote(iCurCol, 0, 0, "cAuditor");
                cell.MergeCells(iCurCol, 3, iCurCol, 4);
                cell.DrawGridLine(iCurCol, 3, iCurCol, 4, 0, 2, -1);
                cell.SetCellAlign(iCurCol, 3, 0, 36);
            }
            #endregion

            #region 填值
            // Only targets passing three character tests get a total. Index 3 must not be "7",
            // index 2 must be "2" or "5", and index 4 must be "1". Example: "ab211" is totalled
            // and "ab271" is not. Add throws if two targets map to the same column.
            Hashtable htTotal = new Hashtable();
            foreach (ItemTarget it in content.ItemTargets)
            {
                if (it.TargetCode.Substring(3, 1) == "7")
                    continue;
                if (!(it.TargetCode.Substring(2, 1) == "2" || it.TargetCode.Substring(2, 1) == "5"))
                    continue;
                if (it.TargetCode.Substring(4, 1) != "1")
                    continue;

                string key = it.ItemCode + "'" + it.TargetCode;
                // A missing styleHt key converts to column 0 here, since Convert.ToInt32(null) is
                // 0.
                htTotal.Add(Convert.ToInt32(styleHt[key]), 0);
            }
            // Divisor for money values: unit 0 gives 1, 1 gives 1000, 2 gives 10000, and any other
            // unit keeps 1. Example: 25000 at unit 2 is shown as 2.5.
            int iMoneyUnit = 1;
            switch (Convert.ToInt32(content.BgForm.MoneyUnit))
            {
                case 0: iMoneyUnit = 1;
                    break;
                case 1: iMoneyUnit = 1000;
                    break;
                case 2: iMoneyUnit = 10000;
                    break;
            }
            // With no reserved rows, filling and the totals row are skipped and the sheet keeps
            // only its headers.
            if (rows != 0)
            {
                // The stream receives the organ and form codes before SetItemReadOnly processes
                // ds.
                MakingCellStream mkstream = new MakingCellStream(mLogin);
                mkstream.organCode = this.organCode;
                mkstream.formCode = this.formCode;
                mkstream.SetItemReadOnly(ds, false);
                int curRow = 0;
                // Row-level cells (checkbox, calibers, period, persons, column-0 note) are written
                // only when iOrder differs from the previous row. Rows with equal iOrder therefore
                // need to be consecutive to be written once. Example: iOrder 1 maps to grid row 5.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (curRow != 4 + Convert.ToInt32(dr["iOrder"]))
                    {
                        curRow = 4 + Convert.ToInt32(dr["iOrder"]);

                        // Every data row gets a checkbox; below the end grade it also gets input
                        // mode 5.
                        cell.SetCheckCell(1, curRow, 0, "", 2);
                        if (!isEndGrade)
                            cell.SetCellInput(1, curRow, 0, 5);

                        // The key is tested as the raw DataRow object, so only values equal to a
                        // styleHt key match. Each matched slot writes the caliber name, keeps the
                        // code as note, and fills every extra archive column from the
                        // ArchiveColumnData row for that code.
                        if (styleHt.ContainsKey(dr["cCaliberKey1"]))
                        {
                            string key = dr["cCaliberKey1"].ToString();
                            string caliberCode = dr["cCaliberCode1"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[key])[caliberCode].CaliberName;
                            cell.S(Convert.ToInt32(styleHt[dr["cCaliberKey1"].ToString()]), curRow, 0, caliberName);
                            cell.SetCellNote(Convert.ToInt32(styleHt[dr["cCaliberKey1"].ToString()]), curRow, 0, caliberCode);
                            cell.SetCellInput(Convert.ToInt32(styleHt[dr["cCaliberKey1"].ToString()]), curRow, 0, 5);
                            DataRow drName = ((ArchiveColumnData)htCaliberColumnNames[key]).GetDataRow(caliberCode);
                            Hashtable htArchive = (Hashtable)htArchiveCol[key];
                            IEnumerator my = htArchive.Keys.GetEnumerator();
                            while (my.MoveNext())
                            {
                                string columnName = (string)my.Current;
                                string columnValue = drName[columnName].ToString();
                                cell.S((int)htArchive[columnName], curRow, 0, columnValue);
                                cell.SetCellInput((int)htArchive[columnName], curRow, 0, 5);
                            }

                        }

                        // Same handling for the second caliber slot.
                        if (styleHt.ContainsKey(dr["cCaliberKey2"]))
                        {
                            string key = dr["cCaliberKey2"].ToString();
                            string caliberCode = dr["cCaliberCode2"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[key])[caliberCode].CaliberName;
                            cell.S(Convert.ToInt32(styleHt[dr["cCaliberKey2"].ToString()]), curRow, 0, caliberName);
                            cell.SetCellNote(Convert.ToInt32(styleHt[dr["cCaliberKey2"].ToString()]), curRow, 0, caliberCode);
                            cell.SetCellInput(Convert.ToInt32(styleHt[dr["cCaliberKey2"].ToString()]), curRow, 0, 5);
                            DataRow drName = ((ArchiveColumnData)htCaliberColumnNames[key]).GetDataRow(caliberCode);
                            Hashtable htArchive = (Hashtable)htArchiveCol[key];
                            IEnumerator my = htArchive.Keys.GetEnumerator();
                            while (my.MoveNext())
                            {
                                string columnName = (string)my.Current;
                                string columnValue = drName[columnName].ToString();
                                cell.S((int)htArchive[columnName], curRow, 0, columnValue);
                                cell.SetCellInput((int)htArchive[columnName], curRow, 0, 5);
                            }
                        }
                        // Same handling for the third caliber slot.
                        if (styleHt.ContainsKey(dr["cCaliberKey3"]))
                        {
                            string key = dr["cCaliberKey3"].ToString();
                            string caliberCode = dr["cCaliberCode3"].ToString();
                            string caliberName = ((CaliberItemCollection)htCaliberNames[key])[caliberCode].CaliberName;
                            cell.S(Convert.ToInt32(styleHt[dr["cCaliberKey3"].ToString()]), curRow, 0, caliberName);
                            cell.SetCellNote(Convert.ToInt32(styleHt[dr["cCaliberKey3"].ToString()]), curRow, 0, caliberCode);
                            cell.SetCellInput(Convert.ToInt32(styleHt[dr["cCaliberKey3"].ToString()]), curRow, 0, 5);
                            DataRow drName = ((ArchiveColumnData)htCaliberColumnNames[key]).GetDataRow(caliberCode);
                            Hashtable htArchive = (Hashtable)htArchiveCol[key];
                            IEnumerator my = htArchive.Keys.GetEnumerator();
                            while (my.MoveNext())
                            {
                                string columnName = (string)my.Current;
                                string columnValue = drName[columnName].ToString();
                                cell.S((int)htArchive[columnName], curRow, 0, columnValue);
                                cell.SetCellInput((int)htArchive[columnName], curRow, 0, 5);
                            }
                        }
                        // Period label: type 1 gives iPeriod plus "季", 0 gives iPeriod plus "月", 2
                        // gives "全年", and any other type gives "无". Example: type 0 with period 3
                        // shows "3月".
                        if (Convert.ToInt32(dr["iPeriodType"]) == 1)
                            cell.S(Convert.ToInt32(styleHt["period"]), curRow, 0, dr["iPeriod"].ToString() + "季");
                        else if (Convert.ToInt32(dr["iPeriodType"]) == 0)
                            cell.S(Convert.ToInt32(styleHt["period"]), curRow, 0, dr["iPeriod"].ToString() + "月");
                        else if (Convert.ToInt32(dr["iPeriodType"]) == 2)
                            cell.S(Convert.ToInt32(styleHt["period"]), curRow, 0, "全年");
                        else cell.S(Convert.ToInt32(styleHt["period"]), curRow, 0, "无");
                        cell.SetCellInput(Convert.ToInt32(styleHt["period"]), curRow, 0, 5);
                        // Person values are trimmed and written only where their columns were
                        // labelled earlier.
                        if (isEndGrade && content.BgForm.IsRowMaking)
                        {
                            cell.S(Convert.ToInt32(styleHt["cOrganizer"]), curRow, 0, dr["cOrganizer"].ToString().Trim());
                            cell.SetCellInput(Convert.ToInt32(styleHt["cOrganizer"]), curRow, 0, 5);
                            cell.S(Convert.ToInt32(styleHt["cSubmitter"]), curRow, 0, dr["cSubmitter"].ToString().Trim());
                            cell.SetCellInput(Convert.ToInt32(styleHt["cSubmitter"]), curRow, 0, 5);
                            cell.S(Convert.ToInt32(styleHt["cAuditor"]), curRow, 0, dr["cAuditor"].ToString().Trim());
                            cell.SetCellInput(Convert.ToInt32(styleHt["cAuditor"]), curRow, 0, 5);

                        }
                        // The XML note in column 0 marks the grid row as holding data; the
                        // empty-row cleanup depends on it.
                        cell.SetCellNote(0, curRow, 0, GetFirstColCellNote(cell, content.BgForm.IsMakingDutyOrganSame, dr));

                    }
                    // Each DataRow supplies one value cell, located by "itemCode'targetCode". Rows
                    // whose pair has no column are skipped.
                    string strItemTarget = dr["cItemCode"].ToString() + "'" + dr["cTargetCode"].ToString();
                    if (styleHt.ContainsKey(strItemTarget))
                    {
                        string columnName = "fPeriod";
                        // Text values are written as strings with number type 7, and they get no
                        // precision, unit scaling or total.
                        if (Convert.ToBoolean(dr["bIsText"]))
                        {
                            cell.S(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, dr[columnName].ToString());
                            cell.SetCellNumType(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 7);
                        }
                        else
                        {
                            int iPrecision = GetPerision(dr["cTargetCode"].ToString());
                            // Index-3 "6" sets number type 5, then falls into the else branch
                            // below and writes the raw value.
                            if (dr["cTargetCode"].ToString().Substring(3, 1) == "6")
                            {
                                cell.SetCellNumType(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 5);
                            }
                            if (dr["cTargetCode"].ToString().Substring(3, 1) == "1" || dr["cTargetCode"].ToString().Substring(3, 1) == "3")
                            {
                                cell.SetCellNumType(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 1);
                                cell.SetCellDigital(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, iPrecision);
                                cell.D(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, Convert.ToDouble(dr[columnName]) / iMoneyUnit);
                                if (htTotal.ContainsKey(Convert.ToInt32(styleHt[strItemTarget])))
                                {
                                    double dTotal = Convert.ToDouble(htTotal[Convert.ToInt32(styleHt[strItemTarget])]);
                                    dTotal += Convert.ToDouble(dr[columnName]) / iMoneyUnit;
                                    htTotal[Convert.ToInt32(styleHt[strItemTarget])] = dTotal;
                                }
                            }
                            else
                            {
                                // Other numeric types are written unscaled; only "4" also gets
                                // number type 1 and the precision from precHt[0].
                                if (dr["cTargetCode"].ToString().Substring(3, 1) == "4")
                                {
                                    cell.SetCellNumType(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 1);
                                    cell.SetCellDigital(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, iPrecision);
                                }
                                cell.D(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, Convert.ToDouble(dr[columnName]));
                                if (htTotal.ContainsKey(Convert.ToInt32(styleHt[strItemTarget])))
                                {
                                    double dTotal = Convert.ToDouble(htTotal[Convert.ToInt32(styleHt[strItemTarget])]);
                                    dTotal += Convert.ToDouble(dr[columnName]);
                                    htTotal[Convert.ToInt32(styleHt[strItemTarget])] = dTotal;
                                }
                            }
                            // Zero values of every numeric type are set to be hidden.
                            cell.SetCellHideZero(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 1);
                        }
                        // Submitted rows (iState not "0") get input mode 5; rows in state 0 get it
                        // only when bReadOnly is true.
                        if (dr["iState"].ToString() != "0")
                        {
                            cell.SetCellInput(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 5);
                        }
                        else
                        {
                            if (Convert.ToBoolean(dr["bReadOnly"]))
                                cell.SetCellInput(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, 5);
                        }
                        // The value cell's note keeps cFBDId, tying the cell back to its record.
                        cell.SetCellNote(Convert.ToInt32(styleHt[strItemTarget]), curRow, 0, dr["cFBDId"].ToString());

                    }
                }
                // The totals row is appended after the last grid row and labelled "合计". Every
                // column in it gets input mode 5, and the total columns receive the accumulated
                // sums, already in display units for money targets.
                if (htTotal.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    cell.InsertRow(cell.GetRows(0), 1, 0);
                    int iTotalRow = cell.GetRows(0) - 1;
                    cell.SetNormalCell(1, iTotalRow, 0);
                    cell.SetCellString(1, iTotalRow, 0, "合计");
                    // The "total" note in column 0 identifies this row.
                    cell.SetCellNote(0, iTotalRow, 0, "total");
                    cell.SetCellInput(1, iTotalRow, 0, 5);
                    for (int j = 0; j < cell.GetCols(0); j++)
                    {
                        cell.SetNormalCell(j, iTotalRow, 0);
                        cell.SetCellInput(j, iTotalRow, 0, 5);
                    }
                    IEnumerator myEnumerator = htTotal.Keys.GetEnumerator();
                    while (myEnumerator.MoveNext())
                    {
                        int iCol = (int)myEnumerator.Current;
                        cell.D(iCol, iTotalRow, 0, Convert.ToDouble(htTotal[iCol]));
                    }
                }
            }
            #endregion

            // The form state rides on the title cell's note.
            cell.SetCellNote(1, 1, 0, formState.ToString());

            // Borders are drawn on every column from 1 for rows 5 onward, including the totals row
            // but not the person row appended below.
            for (int j = 5; j < cell.GetRows(0); j++)
            {
                for (int k = 1; k < cell.GetCols(0); k++)
                {
                    cell.DrawGridLine(k, j, k, j, 0, 2, -1);
                }
            }

            //设置底稿编报人Title(局报表)
            if (content.BgForm.IsRowMaking == false)
            {
                // Non-row-making forms get a person row. Organizer, submitter and auditor, taken
                // from the first three apostrophe-separated parts, go in columns 1–3, the row's
                // borders are cleared, and every column in it gets input mode 5. Fewer than three
                // parts throws IndexOutOfRangeException.
                string[] persons = strPersons.Split("'".ToCharArray());
                cell.InsertRow(cell.GetRows(0), 1, 0);
                int rowPersion = cell.GetRows(0) - 1;
                cell.SetCellNote(0, rowPersion, 0, "person");
                cell.SetNormalCell(1, rowPersion, 0);
                cell.SetCellString(1, rowPersion, 0, "编制人:" + persons[0]);
                cell.SetCellInput(1, rowPersion, 0, 5);
                cell.SetCellString(2, rowPersion, 0, "提交人:" + persons[1]);
                cell.SetCellInput(2, rowPersion, 0, 5);
                cell.SetCellString(3, rowPersion, 0, "审批人:" + persons[2]);
                cell.SetCellInput(3, rowPersion, 0, 5);
                for (int j = 1; j < cell.GetCols(0); j++)
                {
                    cell.ClearGridLine(j, rowPersion, j, rowPersion, 2);
                    cell.ClearGridLine(j, rowPersion, j, rowPersion, 3);
                    cell.ClearGridLine(j, rowPersion, j, rowPersion, 5);
                    cell.SetCellInput(j, rowPersion, 0, 5);
                }
                // A form state above 1 makes the workbook read-only, but only in this
                // non-row-making branch.
                if (formState > 1 && cell.WorkbookReadonly == false)
                    cell.WorkbookReadonly = true;
            }
            //删除空行,以保证修改或查看底稿能在原来位置上打开
            SortedList sl = new SortedList();
            // Scans only the reserved data rows 5 to rows+4 and marks those with no column-0 note,
            // meaning no DataRow had that iOrder. The appended totals and person rows lie outside
            // this range.
            for (int i = 0; i < rows; i++)
            {
                string aa = cell.GetCellNote(0, i + 5, 0);
                if (aa == "")
                {
                    sl.Add(i + 5, "");
                }
            }
            // Deletes from the highest row down, so earlier indexes stay valid. Example: rows=3
            // with data only for iOrder 1 and 3 deletes row 6, and later rows shift up by one.
            for (int i = sl.Count - 1; i >= 0; i--)
            {
                cell.DeleteRow(Convert.ToInt32(sl.GetKey(i)), 1, 0);
            }
            cell.ShowSheetLabel(0, 0);

            // Loads the form's stored style sheet and copies the width of each of its columns onto
            // the same column index here.
            FormAccess forminfo = new FormAccess(mLogin, null);
            StyleData sd = forminfo.GetStyleData(content.BgForm.Code);
            CELL50LibU.CellClass cell2 = CellFunction.GetCellFromStream(sd.StyleFile);
            for (int j = 0; j < cell2.GetCols(0); j++)
            {
                cell.SetColWidth(1, cell2.GetColWidth(1, j, 0), j, 0);
            }

            // Serializes the finished sheet to a byte buffer and stores it as Base64 in the
            // inherited Base64Str.
            object buffer = null;
            cell.SaveToBuffer(ref buffer);
            base.Base64Str = Convert.ToBase64String((byte[])buffer);
            FormRules fr = new FormRules(mLogin, null);
            try
            {
                // The filtered Base64 returned for this form and organ replaces Base64Str and is
                // loaded back into the cell, so both end up holding the filtered sheet. The rules
                // object is disposed even if filtering throws.
                base.Base64Str = fr.FilterFormCellItem(base.Base64Str, this.formCode, this.organCode);
                cell.ReadFromBuffer(Convert.FromBase64String(base.Base64Str));
            }
            finally
            {
                ((IDisposable)fr).Dispose();
            }
        }
    }
}
