/*
 * Reshapes analysis-form spreadsheet templates and stores the extra data that analysis forms
 * carry. Most public methods take a sheet as a base64 string and load it into the shared styleCell
 * field. They read the XML fragments kept in the notes of row 0 and column 0 to find which columns
 * or rows hold titles, items, targets, periods and versions. They then insert, copy, merge,
 * relabel or hide cells, and return the sheet re-encoded as base64 after disposing it. The private
 * helpers act on whatever styleCell currently holds, so they only make sense after a public method
 * has loaded it, and Combination fills cellArray before its helpers read sheets from it by index.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

using CELL50LibU;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// Adds analysis-specific save and delete steps, plus the template-building operations, to the
    /// shared form rules. The three fields below hold the sheets of the current call, so one
    /// instance serves one call at a time; two calls running on it together would overwrite each
    /// other's styleCell.
    /// </summary>
    public class AnalysisFormRules : FormCommonRules
    {
        /// <summary>
        /// Working sheet. Each public entry point assigns it, either decoded from base64 or passed
        /// in by WriteHeadAnalyOgran, and every private helper reads and edits it.
        /// </summary>
        CellClass styleCell;
        /// <summary>
        /// Secondary sheet that cells are copied from: the second input of CombinationList, or the
        /// cellArray entry picked by LoadCellData and LoadCellDataByCol.
        /// </summary>
        CellClass styleCellSourse;
        /// <summary>
        /// Sheets loaded by Combination. Index 0 is the working template and index t holds the
        /// sheet for the t-th comma-separated title, so title positions and list positions must
        /// line up.
        /// </summary>
        ArrayList cellArray = new ArrayList();

        /// <summary>
        /// Forwards the login data and the optional transaction unchanged to FormCommonRules.
        /// </summary>
        public AnalysisFormRules(LoginData objLogin, TransactionWrapper tran = null)
            : base(objLogin, tran)
        { }

        /// <summary>
        /// Save hook for analysis forms: writes the target columns and the analysis condition under
        /// the form's code. The cast throws InvalidCastException if the content is not an
        /// AnalysisFormContent.
        /// </summary>
        protected override void SaveOtherData(FormContent formContent)
        {
            AnalysisFormContent form = (AnalysisFormContent)formContent;

            this.FormAccessInstance.SaveAnalysisTargetColumn(formContent.BgForm.Code, form.TargetColumns);
            this.FormAccessInstance.SaveAnalysisCondition(formContent.BgForm.Code, form.Condition);
        }

        /// <summary>
        /// Delete hook that removes, by form code, the same two kinds of data SaveOtherData writes.
        /// </summary>
        protected override void DeleteOrtherData(string formCode)
        {
            this.FormAccessInstance.DeleteAnalysisTargetColumn(formCode);
            this.FormAccessInstance.DeleteAnalysisCondition(formCode);
        }

        /// <summary>
        /// 组合列表(新增控件预置实际数,预算数功能,联查表就不用了)
        /// </summary>
        /// <param name="strCellList"></param>
        /// <param name="TitleType"></param>
        /// <returns></returns>
        public string CombinationList(ArrayList strCellList, string TitleType)
        {
            // Expects strCellList[0] to be the template and strCellList[1] the sheet whose columns
            // are copied in; later entries are not read. For each template column whose row-0 note
            // has an ItemGroup child named TitleType, one column is inserted right after it and
            // filled from the matching source column. The header is then merged or tagged, and the
            // result is returned as base64. Both sheets are disposed before returning, so neither
            // field may be used afterwards.
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(strCellList[0].ToString()));
            styleCellSourse = CellFunction.GetCellFromStream(Convert.FromBase64String(strCellList[1].ToString()));
            int j, k;
            int sheet = 0;
            int rows = 0;
            int copyTimes = 0;
            // Despite its name, addRows counts the columns inserted so far; every later column
            // position is shifted by it.
            int addRows = 0;

            ArrayList fillCols = new ArrayList();
            ArrayList sourceCols = new ArrayList();

            XmlDocument xmlDom = new XmlDocument();
            XmlDocument xmlDom1 = new XmlDocument();

            // Row-0 notes are scanned from column 1, since column 0 holds row metadata. For each
            // template column j tagged with TitleType, the inner loop adds every source column
            // whose Target code equals j's code with its second character set to '1', and whose
            // Item code is identical. sourceCols[i] is later paired with fillCols[i] by position,
            // so each fill column needs exactly one matching source column for the pairs to line
            // up.
            for (j = 1; j < styleCell.GetCols(sheet); j++)
            {
                string note = styleCell.GetCellNote(j, 0, sheet);//xml:title标题类型
                // Notes are fragments that may hold several sibling elements or none, so they are
                // wrapped in a root element before parsing. An empty note gives a root with no
                // children.
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (IsTitleTypeColOrRow(xmlDom, TitleType))
                {
                    fillCols.Add(j);//第一行填充哪些列
                    for (k = 1; k < styleCell.GetCols(sheet) + 1; k++)
                    {
                        string note1 = styleCellSourse.GetCellNote(k, 0, sheet);
                        xmlDom1.LoadXml("<root>" + note1 + "</root>");
                        if (IsSameTargetCode(xmlDom, xmlDom1, "Target") && IsSameItemCode(xmlDom, xmlDom1, "Item"))
                        {
                            sourceCols.Add(k);//资源列
                        }
                    }
                }
            }


            if (fillCols.Count > 0)
            {
                // The header row is the first row, counting from 1, in the first fill column whose
                // raw note text equals the Item Code attribute read from that column's row-0 note.
                // If no row matches, rows stays 0 and the copies below start at row 0.
                string note = styleCell.GetCellNote(Convert.ToInt32(fillCols[0]), 0, 0);//xml:title标题类型
                xmlDom.LoadXml("<root>" + note + "</root>");
                string val = GetAttributeColOrRow(xmlDom, "Item", "Code");
                for (int i = 1; i < styleCell.GetRows(0); i++)
                {
                    string value = styleCell.GetCellNote(Convert.ToInt32(fillCols[0]), i, 0);
                    if (value == val)
                    {
                        rows = i;//定位表样中项目编码第一次出现的位置
                        break;
                    }
                }

                for (int i = 0; i < fillCols.Count; i++)
                {
                    // copyTimes is the column just right of the fill column, in current
                    // coordinates. Example: fillCols = [3, 5]. The first pass inserts at 4 and
                    // sets addRows to 1, so original column 5 now sits at 6 and the second pass
                    // inserts at 5 + 1 + 1 = 7.
                    copyTimes = Convert.ToInt32(fillCols[i]) + 1 + addRows;

                    //添加列,先求出要添加行的待添加位置左右的Item，然后把模板复制下来，最后插入到Item的位置
                    int iI = 0;
                    int Row = 0;
                    int Cols = 0;
                    int endCols = 0;
                    // Called before the insert. By the argument order the other calls here use
                    // (column, row, start column, start row, end column, end row), Row receives
                    // the start column and endCols the end column of the merge holding the fill
                    // column's header cell, whatever the names suggest. Both are used below to
                    // widen that merge over the new column.
                    int nRes = styleCell.GetMergeRange(copyTimes - 1, rows, ref Row, ref iI, ref endCols, ref Cols);
                    // Inserts one blank column. Its cells get input mode 0 before being written
                    // and mode 5 once filled, the pattern used throughout this class.
                    styleCell.InsertCol(Convert.ToInt32(copyTimes), 1, sheet);
                    addRows++;
                    for (int j1 = 1; j1 < styleCell.GetRows(sheet); j1++)
                    {
                        styleCell.SetCellInput(copyTimes, j1, sheet, 0);
                    }

                    // The new column takes the source column's row-0 note, so later scans see it
                    // as a tagged column.
                    styleCell.SetCellNote(copyTimes, 0, sheet, styleCellSourse.GetCellNote(Convert.ToInt32(sourceCols[i]), 0, sheet));

                    // The source sheet is made writable before anything is copied from it.
                    styleCellSourse.WorkbookReadonly = false;
                    // Copies from the header row down to the last row that exists in both sheets,
                    // which is the smaller row count minus one. Example: a 30-row template and a
                    // 40-row source copy rows..29.
                    if (styleCellSourse.GetRows(sheet) > styleCell.GetRows(sheet))
                    {
                        styleCellSourse.CopyRange(Convert.ToInt32(sourceCols[i]), rows, Convert.ToInt32(sourceCols[i]), styleCell.GetRows(sheet) - 1);
                    }
                    else
                    {
                        styleCellSourse.CopyRange(Convert.ToInt32(sourceCols[i]), rows, Convert.ToInt32(sourceCols[i]), styleCellSourse.GetRows(sheet) - 1);
                    }
                    styleCell.Paste(copyTimes, rows, 0, 1, 0);
                    // If the row under the header holds text, the header counts as a spanning
                    // title and the merge found earlier is widened to endCols + 1 to take in the
                    // new column. Otherwise the new header gets the "(预算数)" suffix unless it
                    // already contains it, so repeated calls do not stack suffixes.
                    if (styleCell.GetCellString(copyTimes, rows + 1, sheet) != "")
                    {
                        styleCell.MergeCells(Row, rows, endCols + 1, rows);
                    }
                    else
                    {
                        if (!styleCell.GetCellString(copyTimes, rows, sheet).Contains("(预算数)"))
                        {
                            styleCell.SetCellString(copyTimes, rows, sheet, styleCell.GetCellString(copyTimes, rows, sheet) + "(预算数)");
                        }
                    }
                    for (int n = 1; n < styleCell.GetRows(sheet); n++)
                    {
                        styleCell.SetCellInput(copyTimes, n, sheet, 5);
                    }
                }
            }

            // After all inserts, row 1 is merged from column 1 to the last column so it spans the
            // widened sheet.
            styleCell.MergeCells(1, 1, styleCell.GetCols(sheet) - 1, 1);

            // SaveToBuffer fills an object that is cast to a byte array and base64-encoded. This
            // serialize-then-dispose ending is shared by every method here that returns a sheet
            // string.
            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string rowsConfigCell = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(styleCellSourse);
            CellFunction.Dispose(styleCell);

            return rowsConfigCell;
        }
        /// <summary>
        /// 插入项目编码行
        /// </summary>
        /// <param name="Cell"></param>
        /// <returns></returns>
        public string InsertItemCode(string Cell)
        {
            // Adds a hidden column before each column whose row-0 note has a Title of Type "Item",
            // fills it with the Item codes found in the item column's cell notes, and returns the
            // sheet as base64. When no row-0 note has an Item title, no column is inserted and the
            // sheet comes back re-encoded.
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(Cell));
            int j, k;
            int sheet = 0;
            ArrayList ColArray = new ArrayList();
            ArrayList RowArray = new ArrayList();

            XmlDocument xmlDom = new XmlDocument();

            k = 0;

            //根据xmltype类型去判断，是否有项目列
            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                string note = styleCell.GetCellNote(j, k, sheet);//xml:title标题类型
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (isTitleColumnColOrRow(xmlDom, "Item"))
                {
                    ColArray.Add(j);
                }
            }
            //判断是否有项目行
            if (ColArray.Count == 0)
            {
                j = 0;

                for (k = 0; k < styleCell.GetRows(0); k++)
                {
                    string note = styleCell.GetCellNote(j, k, sheet);//xml:title标题类型
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    if (isTitleColumnColOrRow(xmlDom, "Item"))
                    {
                        RowArray.Add(k);
                    }
                }
            }

            //插入项目编码列
            if (ColArray.Count > 0)
            {
                // Columns are handled from the highest index down, so an insert never shifts a
                // position still waiting in ColArray. Example: with ColArray = [2, 5], inserting
                // at 5 first leaves 2 valid. After InsertCol at ColArray[i], the original item
                // column has moved to ColArray[i] + 1, which is why the reads below add 1.
                for (int i = ColArray.Count - 1; i >= 0; i--)
                {
                    int rows = 0;

                    styleCell.InsertCol(Convert.ToInt32(ColArray[i]), 1, sheet);

                    //设置插入列的头部信息和格式与项目名称生成对应列保持一致
                    for (j = 0; j < styleCell.GetRows(sheet); j++)
                    {
                        string note = styleCell.GetCellNote(0, j, sheet);//xml:title标题类型
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Title");
                        if (xnNode != null && rows == 0)
                        {
                            rows = j;
                        }
                        if (rows != 0)
                        {
                            styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), j, 0, 0);//插入新列编辑 未输状态
                        }
                    }
                    // Tags the new column in row 0 as an ItemCode title so later scans can
                    // recognise it.
                    string note1 = "<Title Type=\"ItemCode\" Group=\"项目编码\" />";//增加xmltitle
                    styleCell.SetCellNote(Convert.ToInt32(ColArray[i]), 0, sheet, note1);
                    // When the last row's column-0 note is empty (see LastRowIsMakingUser), that
                    // row is left out of the copy; otherwise the copy runs to the last row. The
                    // item column's range is pasted into the new column from the header row, and
                    // the header text is then overwritten.
                    if (this.LastRowIsMakingUser(sheet))
                    {
                        styleCell.CopyRange(Convert.ToInt32(ColArray[i]) + 1, rows, Convert.ToInt32(ColArray[i]) + 1, styleCell.GetRows(sheet) - 2);

                    }
                    else
                    {
                        styleCell.CopyRange(Convert.ToInt32(ColArray[i]) + 1, rows, Convert.ToInt32(ColArray[i]) + 1, styleCell.GetRows(sheet) - 1);
                    }
                    styleCell.Paste(Convert.ToInt32(ColArray[i]), rows, 3, 1, 0);
                    styleCell.SetCellString(Convert.ToInt32(ColArray[i]), rows, sheet, "项目编码");

                    // Mirrors the item column's vertical merges. For a row inside a merge, the new
                    // column is merged down to the merge's end row, which lands in Cols here, and
                    // re jumps to that row so each merged block is handled once. Rows where nRes
                    // is not 1 are passed over.
                    for (int re = 1; re < styleCell.GetRows(sheet); re++)
                    {
                        int iI = 0, Row = 0, Cols = 0, endCols = 0,
                        nRes = styleCell.GetMergeRange(Convert.ToInt32(ColArray[i]) + 1, re, ref Row, ref iI, ref endCols, ref Cols);
                        if (nRes == 1)
                        {
                            styleCell.MergeCells(Convert.ToInt32(ColArray[i]), re, Convert.ToInt32(ColArray[i]), Cols);
                            styleCell.SetCellAlign(Convert.ToInt32(ColArray[i]), re, sheet, 33);//投影的单元格水平右对齐
                            re = Cols;
                        }
                    }
                    if (this.LastRowIsMakingUser(sheet))
                    {
                        styleCell.DrawGridLine(Convert.ToInt32(ColArray[i]), rows, Convert.ToInt32(ColArray[i]), styleCell.GetRows(sheet) - 2, 0, 2, -1);

                    }
                    else
                    {
                        styleCell.DrawGridLine(Convert.ToInt32(ColArray[i]), rows, Convert.ToInt32(ColArray[i]), styleCell.GetRows(sheet) - 1, 0, 2, -1);

                    }//项目编码列实线
                    // Each row's code comes from a top-level Item element in the item column's
                    // note. It is written unless the Code text is the literal two quote characters
                    // ''. Rows without such an element keep whatever the paste put there. The
                    // column is then locked and hidden.
                    for (int n = 1; n < styleCell.GetRows(sheet); n++)
                    {
                        string note = styleCell.GetCellNote(Convert.ToInt32(ColArray[i]) + 1, n, sheet);
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Item");
                        if (xnNode != null)
                        {
                            if (xnNode.Attributes["Code"].Value != null && xnNode.Attributes["Code"].Value != "''")
                            {
                                styleCell.SetCellString(Convert.ToInt32(ColArray[i]), n, sheet, xnNode.Attributes["Code"].Value.ToString());
                            }
                        }
                        styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), n, 0, 5);
                    }
                    styleCell.SetColHidden(Convert.ToInt32(ColArray[i]), Convert.ToInt32(ColArray[i]));//隐藏列
                }
            }

            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string rowsConfigCell = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(styleCell);

            return rowsConfigCell;
        }
        /// <summary>
        /// 组合列式
        /// </summary>
        /// <param name="strCellList"></param>
        /// <param name="titleNames"></param>
        /// <returns></returns>
        public string Combination(ArrayList strCellList, string titleNames, string TitleType)
        {
            // Combines several sheets of one template into one, adding a copy of each data block
            // for every extra title. strCellList[0] is the template and strCellList[i] the sheet
            // for the i-th entry of the comma-separated titleNames. If row 0 has columns titled
            // TitleType, rows are inserted under each block; otherwise the title rows in column 0
            // drive a sideways layout, with columns inserted after each block. Formulas in the
            // copied cells are then rewritten to point at the copied cells.
            int j, k;
            int sheet = 0;
            ArrayList ColArray = new ArrayList();
            ArrayList RowArray = new ArrayList();
            ArrayList insertPosition = new ArrayList();
            ArrayList lastInsertPositionA = new ArrayList();

            XmlDocument xmlDom = new XmlDocument();
            int copyRows = 0;
            int copyCols = 0;
            // Holds how many rows or columns have been inserted so far; it is added to every
            // original position read afterwards.
            int addRows = 0;//新增行
            int titleRowA = 0;
            // titleRowA and titleColBeiYin hold the row and column of the first bordered header
            // cell found in the first inserted block. Both stay 0 if none is found, and the
            // closing border lines start from them.
            int titleColBeiYin = 0;
            int groupIndex = 0;
            int copyTimes = 0;
            Hashtable hashTable = new Hashtable();//用来保持增加行，或者增加列的对应原行
            Hashtable hashChangeTable = new Hashtable();//用来替换公式时，保持增加列，引行，与插入列的位置保持一致

            LogFile.WriteLog("转化为CELL对象0");

            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(strCellList[0].ToString()));//传过来数组的第一个位置是二级表头+标题，映射为cell中，放到styleCell 对象中
            // For the pair "实际数,预算数", a template with a group note that mixes period types is
            // refused with an AppException before anything is changed.
            if (titleNames == "实际数,预算数")
            {
                if (isMutPeriodType(sheet))
                {
                    throw new AppException("有不同周期类型的项目分组的预算表不能显示预算数！", 0);
                }
            }

            //赋值为手动重算，否则报错
            styleCell.CalcManaually = true;//添加以完善报错问题
            styleCell.Invalidate();
            // The template goes in at index 0 so that cellArray[t] lines up with title[t] for
            // every later sheet.
            cellArray.Add(styleCell);//存放cell对象

            //将打开的单元cell放入对象cellarray组合中
            for (int i = 1; i < strCellList.Count; i++)
            {

                LogFile.WriteLog("转化为CELL对象" + i);

                cellArray.Add(CellFunction.GetCellFromStream(Convert.FromBase64String(strCellList[i].ToString())));
            }

            // title[0] belongs to the template itself, and each of title[1..] adds one copy of
            // every block. With a single title nothing is inserted, because every insert count is
            // multiplied by title.Length - 1.
            string[] title = titleNames.Split(',');//标题名称,分割
            //判断横纵轴1.2.区分
            k = 0;

            // Chooses the layout. Columns whose row-0 note has a Title of TitleType select the row
            // layout. If there are none, the rows in column 0 carrying that title are collected
            // instead and drive the column layout.
            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                string note = styleCell.GetCellNote(j, k, sheet);//xml:title标题类型
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (isTitleColumnColOrRow(xmlDom, TitleType))
                {
                    ColArray.Add(j);//纵轴列 1 还是2
                }
            }

            if (ColArray.Count == 0)
            {
                j = 0;

                for (k = 0; k < styleCell.GetRows(0); k++)
                {
                    string note = styleCell.GetCellNote(j, k, sheet);
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    if (isTitleColumnColOrRow(xmlDom, TitleType))
                    {
                        RowArray.Add(k);//横轴行，行1 还是行2
                    }
                }
            }

            // With more than one title column, the group name of the lowest ItemGroup in column 0
            // is found by scanning upward from the last row, stopping above row 0. groupIndex
            // becomes the index of the title column whose Group equals that name, and it picks the
            // column used to find the insert points. With one title column, groupIndex stays 0.
            if (ColArray.Count > 1)
            {
                string group = "";


                for (int m = styleCell.GetRows(0) - 1; m > 0; m--)
                {
                    string note = styleCell.GetCellNote(0, m, sheet);
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup");
                    if (xnNode != null)
                    {

                        group = xnNode.Attributes["Name"].Value;

                        if (group != null)
                        {
                            break;
                        }
                    }
                }
                for (int m = 0; m < ColArray.Count; m++)
                {
                    string note = styleCell.GetCellNote(Convert.ToInt32(ColArray[m]), 0, sheet);
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Title");
                    if (xnNode != null)
                    {

                        if (xnNode.Attributes["Group"].Value == group)
                        {
                            groupIndex = m;
                            break;
                        }
                    }
                }

            }
            // Column layout: the titles sit in the rows listed in RowArray, and each data block is
            // a run of columns.
            if (ColArray.Count == 0)
            {
                // Every row-0 note from column 1 gets a Version element. A column whose
                // TargetColumn code is "2" takes the first control version's code when control
                // versions exist, and title[0] otherwise. Every other column takes title[0].
                if (TitleType == "TargetColumn")
                {
                    for (int i = 1; i < styleCell.GetCols(sheet); i++)
                    {
                        string note = styleCell.GetCellNote(i, 0, sheet);
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        if (this.GetTargetColumnColOrRow(xmlDom) == "2")
                        {
                            CtrlVersionCollection ctrlVersions = new CtrlVersionCollection();

                            CtrlVersionRules ctrlVersionRules = new CtrlVersionRules(this.GetLoginData(), this.Transaction);

                            ctrlVersions = ctrlVersionRules.GetCtrlVersions();

                            if (ctrlVersions.Count > 0)
                            {
                                styleCell.SetCellNote(i, 0, sheet, CellNoteAddVersionInfo(xmlDom, ((CtrlVersion)(ctrlVersions.Values[0])).VersionCode));
                            }
                            else
                            {
                                styleCell.SetCellNote(i, 0, sheet, CellNoteAddVersionInfo(xmlDom, title[0].ToString()));
                            }
                        }
                        else
                        {
                            styleCell.SetCellNote(i, 0, sheet, CellNoteAddVersionInfo(xmlDom, title[0].ToString()));
                        }
                    }
                }
                //版本期间类型列，获取位置
                k = 0;
                // insertPosition lists the start column of each merged block tagged TitleType in
                // the first title row. copyCols is the width of the first such block and is used
                // for all of them. Example: 4 blocks of 3 columns on a 20-column sheet give 4 × 3
                // + 20 = 32, below 255, so the guard passes.
                insertPosition = FindInsertArrayByCol(Convert.ToInt32(RowArray[0]), TitleType, sheet);
                copyCols = GetCopyCols(Convert.ToInt32(RowArray[0]), TitleType, sheet);//单条预算的列数
                if (insertPosition.Count * copyCols + styleCell.GetCols(sheet) >= 255)
                {
                    throw new AppException("列数超过255列，请重新设计表样！", 0);
                }
                for (int m = 0; m < insertPosition.Count; m++)
                {
                    // For "实际数,预算数", a block is skipped when its Target code in the template, read
                    // at the shifted column, equals the code at the original column of the second
                    // sheet. No copy is added for that block.
                    if (titleNames == "实际数,预算数")
                    {
                        XmlDocument xmlDom1 = new XmlDocument();
                        XmlDocument xmlDom2 = new XmlDocument();
                        string xml1 = styleCell.GetCellNote(Convert.ToInt32(insertPosition[m]) + addRows, 0, sheet);
                        string xml2 = ((CellClass)cellArray[1]).GetCellNote(Convert.ToInt32(insertPosition[m]), 0, sheet);
                        xmlDom1.LoadXml("<root>" + xml1 + "</root>");
                        xmlDom2.LoadXml("<root>" + xml2 + "</root>");
                        if (this.GetAttributeColOrRow(xmlDom1, "Target", "Code") == this.GetAttributeColOrRow(xmlDom2, "Target", "Code")) continue;
                    }

                    // The new columns go right after the current block. Example: a block at column
                    // 2 of width 3 with two titles inserts 3 columns at 2 + 3 + 0 = 5 and addRows
                    // becomes 3. A block originally at 5 is now at 8, and its copies go in at 5 +
                    // 3 + 3 = 11.
                    copyTimes = Convert.ToInt32(insertPosition[m]) + copyCols + addRows;//当前列数，插入的位置
                    // groupIndex now holds the block's original start column. LoadCellDataByCol
                    // reads the source sheet at that position because the source sheets are never
                    // shifted.
                    groupIndex = Convert.ToInt32(insertPosition[m]);
                    styleCell.Invalidate();
                    styleCell.InsertCol(Convert.ToInt32(copyTimes), copyCols * (title.Length - 1), 0);//插入列
                    styleCell.Invalidate();//刷新
                    addRows += copyCols * (title.Length - 1);//每一次增加的列，因为新增加了一次需要将原来的往后偏移

                    // Each extra title fills its own copyCols-wide slice of the inserted columns
                    // from cellArray[i + 1]. Version codes are written into the notes only for
                    // TargetColumn.
                    for (int i = 0; i < title.Length - 1; i++)
                    {
                        if (TitleType == "TargetColumn")
                        {
                            this.LoadCellDataByCol(copyTimes, copyTimes + copyCols - 1, sheet, groupIndex, title[i + 1], RowArray, i + 1);
                        }
                        else
                        {
                            this.LoadCellDataByCol(copyTimes, copyTimes + copyCols - 1, sheet, groupIndex, "", RowArray, i + 1);
                        }
                        //融合单元格(横)
                        this.MergeCellByCol(RowArray, copyTimes - 1, copyTimes - copyCols);
                        int l = 0;

                        // Records both directions of the copy: new column → "title,original
                        // column", and "title,original column" → new column. Hashtable.Add throws
                        // on a duplicate key, so a title may appear only once in titleNames.
                        // Example: title V2 with a block at 4 copied to 11–13 gives 11→"V2,4",
                        // 12→"V2,5" and 13→"V2,6".
                        for (int n = copyTimes; n < copyTimes + copyCols; n++)
                        {
                            hashTable.Add(n, title[i + 1] + "," + (Convert.ToInt32(insertPosition[m]) + l).ToString());
                            hashChangeTable.Add(title[i + 1] + "," + (Convert.ToInt32(insertPosition[m]) + l).ToString(), n);
                            l++;
                        }

                        RegFunction objReg = new RegFunction();
                        // Only for the first block. The header row is the first row whose cell in
                        // the first new column has border colour -1 on sides 0 and 1 and colour 4
                        // on side 2. Its row and column are kept for the closing border pass, and
                        // a line is drawn down the new column to the last row that has a column-0
                        // note.
                        if (m == 0)
                        {
                            for (int n = 1; n < styleCell.GetRows(0); n++)
                            {
                                if (styleCell.GetCellBorderClr(copyTimes, n, sheet, 1) == -1 && styleCell.GetCellBorderClr(copyTimes, n, sheet, 0) == -1 && styleCell.GetCellBorderClr(copyTimes, n, sheet, 2) == 4)
                                {
                                    titleRowA = n;
                                    titleColBeiYin = copyTimes;
                                    int lastRow = styleCell.GetRows(0) - 1;
                                    for (int p = styleCell.GetRows(0) - 1; p > 0; p--)
                                    {
                                        if (styleCell.GetCellNote(0, p, sheet) != "")
                                        {
                                            lastRow = p;
                                            break;
                                        }
                                    }
                                    styleCell.DrawGridLine(copyTimes, n, copyTimes, lastRow, 2, 2, 4);//增加的列的右边框加上线条
                                    break;
                                }

                            }

                        }
                        // In each title row, the header text is rebuilt as the part before the
                        // first '(' plus the version name in brackets. Example: "Amount(A)" with
                        // version name "B" becomes "Amount(B)". On the first extra title, the
                        // original block's header is relabelled the same way with title[0]'s name,
                        // except a cell reading "执行数".
                        if (TitleType == "TargetColumn")
                        {
                            VersionAccess accessVer = new VersionAccess(this.GetLoginData(), null);

                            string gasVersion = accessVer.GetVesionNameByCode(title[i + 1].ToString());
                            for (int n = 0; n < RowArray.Count; n++)
                            {
                                if (styleCell.GetCellString(copyTimes - copyCols, Convert.ToInt32(RowArray[n]), sheet) != "")
                                {
                                    if (i == 0)
                                    {
                                        string giveVersion = accessVer.GetVesionNameByCode(title[0].ToString());
                                        if (styleCell.GetCellString(copyTimes - copyCols, Convert.ToInt32(RowArray[n]), sheet) != "执行数")
                                        {
                                            styleCell.SetCellString(copyTimes - copyCols, Convert.ToInt32(RowArray[n]), sheet, styleCell.GetCellString(copyTimes - copyCols, Convert.ToInt32(RowArray[n]), sheet).Split('(')[0] + "(" + giveVersion + ")");
                                            styleCell.SetCellAlign(copyTimes - copyCols, Convert.ToInt32(RowArray[n]), sheet, 36);//投影的单元格垂直下对齐
                                        }

                                    }
                                    styleCell.SetCellString(copyTimes, Convert.ToInt32(RowArray[n]), sheet, styleCell.GetCellString(copyTimes, Convert.ToInt32(RowArray[n]), sheet).Split('(')[0] + "(" + gasVersion + ")");
                                    styleCell.SetCellAlign(copyTimes, Convert.ToInt32(RowArray[n]), sheet, 36);//投影的单元格垂直下对齐
                                }

                            }
                            // k is still 0, so this reads the new column's row-0 note. If it
                            // carries TargetColumn code "2", the whole copied slice is hidden.
                            string note = styleCell.GetCellNote(copyTimes, k, sheet);
                            xmlDom.LoadXml("<root>" + note + "</root>");
                            if (GetTargetColumnColOrRow(xmlDom) == "2")
                            {
                                styleCell.SetColHidden(copyTimes, copyTimes + copyCols - 1);
                            }
                        }
                        // Moves on to the next title's slice inside the inserted range.
                        copyTimes += copyCols;
                    }
                }

                //合并表名所在行的单元格
                MediacyTitle(sheet);
                // Formula rewrite for the column layout. Each formula in an inserted column is
                // split on '+', '-' and '/', its brackets are stripped, and each piece is parsed
                // as a cell label. The first value LabelToCell fills (SourceiRow) is used as the
                // column and moved back by the column's shift. hashChangeTable then maps that
                // original column, under the same title, to its new column, and CellToLabel takes
                // the column first. Every occurrence of the piece's text in the formula is
                // replaced.
                string formula = null;
                char[] splitChars = { '+', '-', '/' };
                int SourceiRow = -1;
                int TargetiRow = -1;
                int SourceiCol = -1;
                int TargetiCol = -1;
                String sourceLabel = "";
                for (int iCol = 1; iCol < styleCell.GetCols(0); iCol++)
                {
                    if (hashTable.Contains(iCol))
                    {
                        for (int jRow = 1; jRow < styleCell.GetRows(0); jRow++)
                        {
                            if (styleCell.IsFormulaCell(iCol, jRow, sheet) == 1)
                            {
                                formula = styleCell.GetFormula(iCol, jRow, sheet);
                                string[] formulas = formula.Split(splitChars);
                                for (int i = 0; i < formulas.Length; i++)
                                {
                                    formulas[i] = formulas[i].Replace(")", "");
                                    formulas[i] = formulas[i].Replace("(", "");
                                    styleCell.LabelToCell(formulas[i], ref SourceiRow, ref SourceiCol);
                                    TargetiCol = SourceiCol;
                                    //返回公式XX(单元格)所在原来的行
                                    string xx = hashTable[iCol].ToString();
                                    string[] yinBiao = xx.Split(',');
                                    string yinCol = yinBiao[0];
                                    int yurGasRow = Convert.ToInt32(yinBiao[1]);
                                    // Worked example: iCol 11 was recorded as "V2,4", a shift of
                                    // 7. A reference to column 12 maps back to 5, and "V2,5" then
                                    // gives the column stored for it. A key missing from
                                    // hashChangeTable yields null, which Convert.ToInt32 turns
                                    // into 0.
                                    TargetiRow = SourceiRow - (iCol - yurGasRow);
                                    TargetiRow = Convert.ToInt32(hashChangeTable[yinCol + "," + TargetiRow]);
                                    sourceLabel = styleCell.CellToLabel(TargetiRow, TargetiCol);
                                    formula = formula.Replace(formulas[i], sourceLabel);
                                }
                                styleCell.SetFormula(iCol, jRow, sheet, formula);
                            }

                        }
                    }
                }
                // The closing border lines are drawn unless RegFunction reports exactly the string
                // "Windows   2000", with three spaces. The first runs along titleRowA from
                // titleColBeiYin to the last column. The second runs down the last column to the
                // lowest row where that column's side-3 colour is not 4 while its side-1 colour is
                // 4.
                RegFunction objReg1 = new RegFunction();
                if (objReg1.GetSystemVersion() != "Windows   2000")
                {
                    styleCell.DrawGridLine(titleColBeiYin, titleRowA, styleCell.GetCols(0) - 1, titleRowA, 4, 2, -1);
                    for (int i = styleCell.GetRows(0) - 1; i > 0; i--)
                    {
                        if (styleCell.GetCellBorderClr(styleCell.GetCols(0) - 1, i, sheet, 3) != 4 && styleCell.GetCellBorderClr(styleCell.GetCols(0) - 1, i, sheet, 1) == 4)
                        {
                            styleCell.DrawGridLine(styleCell.GetCols(0) - 1, titleRowA, styleCell.GetCols(0) - 1, i, 3, 2, -1);
                            break;
                        }
                    }
                }
            }

            else
            {
                // Row-layout mirror of the block above: Version elements are added to the column-0
                // notes of rows from 1, chosen by the same rules.
                if (TitleType == "TargetColumn")
                {
                    for (int i = 1; i < styleCell.GetRows(sheet); i++)
                    {
                        string note = styleCell.GetCellNote(0, i, sheet);
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        if (this.GetTargetColumnColOrRow(xmlDom) == "2")
                        {
                            CtrlVersionCollection ctrlVersions = new CtrlVersionCollection();

                            CtrlVersionRules ctrlVersionRules = new CtrlVersionRules(this.GetLoginData(), this.Transaction);

                            ctrlVersions = ctrlVersionRules.GetCtrlVersions();

                            if (ctrlVersions.Count > 0)
                            {
                                styleCell.SetCellNote(0, i, sheet, CellNoteAddVersionInfo(xmlDom, ((CtrlVersion)(ctrlVersions.Values[0])).VersionCode));
                            }
                            else
                            {
                                styleCell.SetCellNote(0, i, sheet, CellNoteAddVersionInfo(xmlDom, title[0].ToString()));
                            }
                        }
                        else
                        {
                            styleCell.SetCellNote(0, i, sheet, CellNoteAddVersionInfo(xmlDom, title[0].ToString()));
                        }
                    }
                }

                //行
                j = 0;
                // Insert points are the start rows of the merged blocks tagged TitleType in the
                // chosen title column. Unlike the fixed width used in the column layout, copyRows
                // is computed for each block by GetCopyRows.
                insertPosition = FindInsertArray(Convert.ToInt32(ColArray[groupIndex]), TitleType, sheet);//公共函数寻找插入点
                for (int m = 0; m < insertPosition.Count; m++)
                {
                    if (titleNames == "实际数,预算数")
                    {
                        XmlDocument xmlDom1 = new XmlDocument();
                        XmlDocument xmlDom2 = new XmlDocument();
                        string xml1 = styleCell.GetCellNote(0, Convert.ToInt32(insertPosition[m]) + addRows, sheet);
                        string xml2 = ((CellClass)cellArray[1]).GetCellNote(0, Convert.ToInt32(insertPosition[m]), sheet);
                        xmlDom1.LoadXml("<root>" + xml1 + "</root>");
                        xmlDom2.LoadXml("<root>" + xml2 + "</root>");
                        if (this.GetAttributeColOrRow(xmlDom1, "Target", "Code") == this.GetAttributeColOrRow(xmlDom2, "Target", "Code")) continue;
                    }
                    // GetCopyRows works on original positions, while copyTimes adds addRows.
                    // Example: blocks at rows 5 and 9 with two titles. Block 5 is 4 rows high, so
                    // 4 rows are inserted at 5 + 0 + 4 = 9 and addRows becomes 4. Block 9, now at
                    // 13, gets its copy at 9 + 4 + 4 = 17 if it is also 4 rows high.
                    copyRows = GetCopyRows(Convert.ToInt32(ColArray[0]), TitleType, sheet, m, insertPosition);
                    copyTimes = Convert.ToInt32(insertPosition[m]) + addRows + copyRows;//当前行数
                    groupIndex = Convert.ToInt32(insertPosition[m]);
                    styleCell.Invalidate();

                    styleCell.InsertRow(copyTimes, copyRows * (title.Length - 1), 0);//插入行
                    styleCell.Invalidate();//刷新

                    addRows += copyRows * (title.Length - 1);//每一次增加的行，因为新增加了一次需要将原来的往下偏移
                    // Each extra title fills copyRows new rows from cellArray[i + 1]. MergeCell
                    // then stretches the vertical merges in the label columns left of each title
                    // column across the new rows.
                    for (int i = 0; i < title.Length - 1; i++)
                    {
                        if (TitleType == "TargetColumn")
                        {
                            LoadCellData(copyTimes, copyTimes + copyRows - 1, sheet, groupIndex, title[i + 1], ColArray, i + 1);
                        }
                        else
                        {
                            LoadCellData(copyTimes, copyTimes + copyRows - 1, sheet, groupIndex, "", ColArray, i + 1);
                        }
                        //融合单元格
                        MergeCell(ColArray, copyTimes - 1, copyTimes - copyRows);
                        int l = 0;
                        // Same two-way map as in the column layout, keyed by row: new row →
                        // "title,original row", and back.
                        for (int n = copyTimes; n < copyTimes + copyRows; n++)
                        {
                            hashTable.Add(n, title[i + 1] + "," + (Convert.ToInt32(insertPosition[m]) + l).ToString());
                            hashChangeTable.Add(title[i + 1] + "," + (Convert.ToInt32(insertPosition[m]) + l).ToString(), n);
                            l++;
                        }

                        RegFunction objReg = new RegFunction();
                        // Only for the first block. The first column from 1 whose cell in the
                        // first new row has colour -1 on sides 0 and 1 and colour 4 on side 3
                        // fixes titleRowA and titleColBeiYin, and a line is drawn along that row
                        // to the last column.
                        if (m == 0)
                        {
                            for (int n = 1; n < styleCell.GetCols(0); n++)
                            {
                                if (styleCell.GetCellBorderClr(n, copyTimes, sheet, 1) == -1 && styleCell.GetCellBorderClr(n, copyTimes, sheet, 0) == -1 && styleCell.GetCellBorderClr(n, copyTimes, sheet, 3) == 4)
                                {
                                    titleRowA = copyTimes;
                                    titleColBeiYin = n;
                                    styleCell.DrawGridLine(n, copyTimes, styleCell.GetCols(0) - 1, copyTimes, 4, 2, 4);//增加的下边框加上线条
                                    break;
                                }
                            }
                        }

                        //插入项目-期间-版本列
                        if (TitleType == "TargetColumn")
                        {
                            // Relabels each title column's header cell in the new rows as the text
                            // before '(' plus the version name. On the first pass, the original
                            // block's row is relabelled with title[0]'s name unless it reads
                            // "执行数". New rows whose column-0 note has TargetColumn code "2" are
                            // hidden.
                            VersionAccess accessVer = new VersionAccess(this.GetLoginData(), null);

                            string gasVersion = accessVer.GetVesionNameByCode(title[i + 1].ToString());//取得需要增加的版本类型中文名字
                            for (int n = 0; n < ColArray.Count; n++)
                            {
                                if (styleCell.GetCellString(Convert.ToInt32(ColArray[n]), copyTimes - copyRows, sheet) != "")
                                {
                                    if (i == 0)
                                    {
                                        string giveVersion = accessVer.GetVesionNameByCode(title[0].ToString());//取得需要增加的预置版本类型中文名称
                                        if (styleCell.GetCellString(Convert.ToInt32(ColArray[n]), copyTimes - copyRows, sheet) != "执行数")
                                        {

                                            styleCell.SetCellString(Convert.ToInt32(ColArray[n]), copyTimes - copyRows, sheet, styleCell.GetCellString(Convert.ToInt32(ColArray[n]), copyTimes - copyRows, sheet).Split('(')[0] + "(" + giveVersion + ")");
                                            styleCell.SetCellAlign(Convert.ToInt32(ColArray[n]), copyTimes - copyRows, sheet, 33);//投影的单元格垂直下对齐

                                        }

                                    }
                                    styleCell.SetCellString(Convert.ToInt32(ColArray[n]), copyTimes, sheet, styleCell.GetCellString(Convert.ToInt32(ColArray[n]), copyTimes, sheet).Split('(')[0] + "(" + gasVersion + ")");
                                    styleCell.SetCellAlign(Convert.ToInt32(ColArray[n]), copyTimes, sheet, 33);//投影的单元格垂直下对齐
                                }
                            }
                            string note = styleCell.GetCellNote(j, copyTimes, sheet);
                            xmlDom.LoadXml("<root>" + note + "</root>");
                            if (GetTargetColumnColOrRow(xmlDom) == "2")
                            {

                                styleCell.SetRowHidden(copyTimes, copyTimes + copyRows - 1);
                            }
                        }

                        copyTimes += copyRows;
                    }
                }
                //公式替换 start
                string formula = null;
                char[] splitChars = { '+', '-', '/' };
                int SourceiRow = -1;
                int TargetiRow = -1;
                int SourceiCol = -1;
                int TargetiCol = -1;
                String sourceLabel = "";
                // Formula rewrite for the row layout. Here the second value LabelToCell fills
                // (SourceiCol) is treated as the row and moved back by the row's shift before
                // hashChangeTable maps it to the new row; the first value passes through
                // unchanged. Example: row 17 recorded as "V2,9" has a shift of 8, so a reference
                // to row 18 maps to original row 10 and then to the row stored under "V2,10".
                for (int iRow = 1; iRow < styleCell.GetRows(0); iRow++)
                {
                    if (hashTable.Contains(iRow))
                    {
                        for (int jCol = 1; jCol < styleCell.GetCols(0); jCol++)
                        {
                            if (styleCell.IsFormulaCell(jCol, iRow, sheet) == 1)
                            {
                                formula = styleCell.GetFormula(jCol, iRow, sheet);
                                string[] formulas = formula.Split(splitChars);
                                for (int i = 0; i < formulas.Length; i++)
                                {
                                    formulas[i] = formulas[i].Replace(")", "");
                                    formulas[i] = formulas[i].Replace("(", "");
                                    styleCell.LabelToCell(formulas[i], ref SourceiRow, ref SourceiCol);
                                    TargetiRow = SourceiRow;
                                    //返回公式XX(单元格)所在原来的行
                                    string xx = hashTable[iRow].ToString();
                                    string[] yinBiao = xx.Split(',');
                                    string yinCol = yinBiao[0];
                                    int yurGasCol = Convert.ToInt32(yinBiao[1]);
                                    TargetiCol = SourceiCol - (iRow - yurGasCol);

                                    TargetiCol = Convert.ToInt32(hashChangeTable[yinCol + "," + TargetiCol]);



                                    sourceLabel = styleCell.CellToLabel(TargetiRow, TargetiCol);

                                    formula = formula.Replace(formulas[i], sourceLabel);
                                }


                                styleCell.SetFormula(jCol, iRow, sheet, formula);


                            }

                        }
                    }
                }
                RegFunction objReg1 = new RegFunction();
                // Unless the system version string is exactly "Windows   2000", two vertical lines
                // are drawn from titleRowA: one down the last column and one down titleColBeiYin.
                // Both end at the lowest row found by the same border-colour test as in the column
                // layout.
                if (objReg1.GetSystemVersion() != "Windows   2000")
                {
                    for (int i = styleCell.GetRows(0) - 1; i > 0; i--)
                    {
                        if (styleCell.GetCellBorderClr(styleCell.GetCols(0) - 1, i, sheet, 3) != 4 && styleCell.GetCellBorderClr(styleCell.GetCols(0) - 1, i, sheet, 1) == 4)
                        {
                            styleCell.DrawGridLine(styleCell.GetCols(0) - 1, titleRowA, styleCell.GetCols(0) - 1, i, 3, 2, -1);
                            styleCell.DrawGridLine(titleColBeiYin, titleRowA, titleColBeiYin, i, 2, 2, -1);
                            break;
                        }
                    }
                }
            }


            // The result is the rebuilt template. The sheets at cellArray indexes 1 and up are
            // only read from.
            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string rowsConfigCell = Convert.ToBase64String((byte[])buffer);


            CellFunction.Dispose(styleCell);

            return rowsConfigCell;
        }

        //合并表名所在行的单元格到最后一列
        void MediacyTitle(int sheet)
        {
            // Scans column by column, then row by row, both from 1, for the first cell whose note
            // is exactly <FormName Name=''/>, and merges it with every cell to its right in that
            // row; later matches are ignored. It is called after the inserts so that the merge
            // reaches the new last column.
            for (int i = 1; i < styleCell.GetCols(sheet); i++)
            {
                for (int j = 1; j < styleCell.GetRows(sheet); j++)
                {
                    if (styleCell.GetCellNote(i, j, sheet) == "<FormName Name=''/>")
                    {
                        styleCell.MergeCells(i, j, styleCell.GetCols(sheet) - 1, j);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 判断纵表组合时，是不是有不同的统计周期,目前规则暂不支持这样的表格组合
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        bool isMutPeriodType(int sheet)
        {
            // Returns true as soon as one column-0 note, from row 1 down, has ItemGroup/Period
            // elements whose Type differs from the first Period in that same note. Notes in
            // different rows are never compared, so rows that each use one consistent type give
            // false.
            string note = "";
            XmlDocument xmlDom = new XmlDocument();
            for (int i = 1; i < styleCell.GetRows(sheet); i++)
            {
                note = styleCell.GetCellNote(0, i, sheet);
                xmlDom.LoadXml("<root>" + note + "</root>");
                XmlNodeList groups = xmlDom.DocumentElement.SelectNodes("ItemGroup/Period");
                if (groups.Count > 0)
                {
                    string periodType = groups[0].Attributes["Type"].Value;
                    foreach (XmlNode group in groups)
                    {
                        if (group.Attributes["Type"].Value != periodType)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 计算要复制的列数，也就是实际预算的列数
        /// </summary>
        /// <param name="rowNum"></param>
        /// <param name="titleType"></param>
        /// <param name="sheet"></param>
        /// <returns></returns>
        int GetCopyCols(int rowNum, string titleType, int sheet)
        {
            // Returns the width of the first merged block in row rowNum, from column 1, whose note
            // has a top-level titleType element, or 0 when none matches. Example: a block merged
            // over columns 4–6 gives 6 − 4 + 1 = 3.
            int cols = 0;

            XmlDocument xmlDom = new XmlDocument();

            for (int i = 1; i < styleCell.GetCols(sheet); i++)
            {

                string note = styleCell.GetCellNote(i, rowNum, sheet);
                xmlDom.LoadXml("<root>" + note + "</root>");
                XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode(titleType);
                if (xnNode != null)
                {
                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;
                    int result = styleCell.GetMergeRange(i, rowNum, ref startiCol, ref startiRow, ref endiCol, ref endiRow);
                    cols = endiCol - startiCol + 1;
                    break;
                }
            }
            return cols;
        }
        /// <summary>
        /// 求要复制的行数，实际数和预算数的行数
        /// </summary>
        /// <param name="colNum"></param>
        /// <param name="titleType"></param>
        /// <param name="sheet"></param>
        /// <param name="index"></param>
        /// <param name="insertPosition"></param>
        /// <returns></returns>
        int GetCopyRows(int colNum, string titleType, int sheet, int index, ArrayList insertPosition)
        {
            // Returns the height of block number index in insertPosition. For every block but the
            // last, it is the distance to the next insert point; for example, positions [5, 9, 14]
            // and index 1 give 5. For the last block it is the height of the merge at that
            // position in column colNum, or 0 when that cell's note has no titleType element.
            int rows = 0;
            if (index == insertPosition.Count - 1)
            {
                XmlDocument xmlDom = new XmlDocument();
                string note = styleCell.GetCellNote(colNum, Convert.ToInt32(insertPosition[insertPosition.Count - 1]), sheet);
                xmlDom.LoadXml("<root>" + note + "</root>");
                XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode(titleType);
                if (xnNode != null)
                {
                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;
                    int result = styleCell.GetMergeRange(colNum, Convert.ToInt32(insertPosition[insertPosition.Count - 1]), ref startiCol, ref startiRow, ref endiCol, ref endiRow);
                    rows = endiRow - startiRow + 1;
                }
                return rows;
            }
            else
            {
                rows = Convert.ToInt32(insertPosition[index + 1]) - Convert.ToInt32(insertPosition[index]);
                return rows;
            }

        }

        /// <summary>
        /// Walks row rowNum from column 1 and records the start column of each cell tagged with a
        /// top-level titleName element. After a match the loop jumps to the merge's end column, so
        /// a merged block is reported once. Example: blocks over columns 2–4 and 5–7 give [2, 5].
        /// </summary>
        ArrayList FindInsertArrayByCol(int rowNum, string titleName, int sheet)
        {
            ArrayList inserts = new ArrayList();
            XmlDocument xmlDom = new XmlDocument();
            for (int i = 1; i < styleCell.GetCols(sheet); i++)
            {
                string note = styleCell.GetCellNote(i, rowNum, sheet);
                xmlDom.LoadXml("<root>" + note + "</root>");
                XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode(titleName);
                if (xnNode != null)
                {
                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;

                    int result = styleCell.GetMergeRange(i, rowNum, ref startiCol, ref startiRow, ref endiCol, ref endiRow);
                    i = endiCol;

                    inserts.Add(startiCol);
                }
            }
            return inserts;
        }
        /// <summary>
        /// 查找插入位置
        /// </summary>
        /// <param name="colNum">插入位置列</param>
        /// <param name="titleName">需要插入列的类型，如：TargetColumn</param>
        /// <param name="sheet">表一</param>
        /// <returns>ArrayList插入数据的位置</returns>
        public ArrayList FindInsertArray(int colNum, string titleName, int sheet)
        {
            // Row counterpart of FindInsertArrayByCol: walks column colNum from row 1, records the
            // start row of each tagged merge and jumps past its end row. Positions are in the
            // sheet's coordinates at the time of the call.
            ArrayList inserts = new ArrayList();
            XmlDocument xmlDom = new XmlDocument();
            for (int i = 1; i < styleCell.GetRows(sheet); i++)
            {
                string note = styleCell.GetCellNote(colNum, i, sheet);
                xmlDom.LoadXml("<root>" + note + "</root>");
                XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode(titleName);
                if (xnNode != null)
                {
                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;

                    int result = styleCell.GetMergeRange(colNum, i, ref startiCol, ref startiRow, ref endiCol, ref endiRow);
                    i = endiRow;
                    inserts.Add(startiRow);
                }
            }
            return inserts;
        }

        /// <summary>
        /// 行标题列表，修改标题名称
        /// </summary>
        public string ChangeListTitle(string cellStr, string type, string oldTitleName, string newTitleName)
        {
            // Renames the sub-header of every column whose row-0 note has an ItemGroup/<type>
            // element with a Code, and returns the sheet as base64. The header row is found as in
            // CombinationList, and the text edited is the cell one row below it. With an empty
            // oldTitleName the text is replaced outright; otherwise each occurrence of
            // oldTitleName is replaced.
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellStr));

            int j, k;
            int rows = 0;
            XmlDocument xmlDom = new XmlDocument();
            ArrayList ColArray = new ArrayList();

            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                string note = styleCell.GetCellNote(j, 0, 0);
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (GetAttributeColOrRow(xmlDom, type, "Code") != null)
                {
                    ColArray.Add(j);
                }
            }

            if (ColArray.Count > 0)
            {
                string note = styleCell.GetCellNote(Convert.ToInt32(ColArray[0]), 0, 0);
                xmlDom.LoadXml("<root>" + note + "</root>");
                string val = GetAttributeColOrRow(xmlDom, "Item", "Code");
                for (k = 1; k < styleCell.GetRows(0); k++)
                {
                    string value = styleCell.GetCellNote(Convert.ToInt32(ColArray[0]), k, 0);
                    if (value == val)
                    {
                        rows = k;
                        break;
                    }
                }
            }

            for (int i = 0; i < ColArray.Count; i++)
            {
                // By the argument order used elsewhere, s gets the start row and c the end row of
                // the header's merge. Only columns whose header cell lies in a merge exactly one
                // row tall are edited. Unmerged headers (nRes not 1) and taller merges are left
                // alone.
                int s = 0, r = 0, c = 0, Ec = 0,
                   nRes = styleCell.GetMergeRange(Convert.ToInt32(ColArray[i]), rows, ref r, ref s, ref Ec, ref c);
                if ((c - s) == 0 && (nRes == 1))
                {
                    styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), rows + 1, 0, 0);

                    if (oldTitleName == "")
                    {
                        styleCell.SetCellString(Convert.ToInt32(ColArray[i]), rows + 1, 0, newTitleName);
                    }
                    else
                    {
                        string cellText = styleCell.GetCellString(Convert.ToInt32(ColArray[i]), rows + 1, 0);
                        cellText = cellText.Replace(oldTitleName, newTitleName);
                        styleCell.SetCellString(Convert.ToInt32(ColArray[i]), rows + 1, 0, cellText);
                    }

                    styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), rows + 1, 0, 5);
                }
            }

            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string rowsConfigCell = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(styleCell);

            return rowsConfigCell;
        }

        /// <summary>
        /// 修改标题名称
        /// </summary>
        public string ChangeTitle(string cellStr, string type, string oldTitleName, string newTitleName)
        {
            // Renames title cells in a sheet string that may carry a trailing data marker. Title
            // columns (a row-0 Title of Type type) are searched first, and if there are none,
            // title rows in column 0 are used. In each title line, every cell whose note has a
            // top-level element named type gets its text replaced: the whole text when
            // oldTitleName is empty, otherwise each occurrence.
            bool bIsAdd = false;
            // The marker is matched as an exact substring and every occurrence is removed before
            // decoding. One copy is appended after encoding, so the caller gets the same shape
            // back.
            if (cellStr.Contains("<data><root><MainData /><SubNumberData /><SubTextData /></root>"))
            {
                cellStr = cellStr.Replace("<data><root><MainData /><SubNumberData /><SubTextData /></root>", "");
                bIsAdd = true;
            }

            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellStr));

            int j, k;
            ArrayList ColArray = new ArrayList();
            ArrayList RowArray = new ArrayList();

            XmlDocument xmlDom = new XmlDocument();

            k = 0;

            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                string note = styleCell.GetCellNote(j, k, 0);
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (isTitleColumnColOrRow(xmlDom, type))
                {
                    ColArray.Add(j);
                }
            }
            if (ColArray.Count == 0)
            {
                j = 0;
                k = 0;
                for (; k < styleCell.GetRows(0); k++)
                {
                    string note = styleCell.GetCellNote(j, k, 0);
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    if (isTitleColumnColOrRow(xmlDom, type))
                    {
                        RowArray.Add(k);
                    }
                }
            }


            if (ColArray.Count == 0)
            {
                for (int i = 0; i < RowArray.Count; i++)
                {
                    j = 0;
                    for (; j < styleCell.GetCols(0); j++)
                    {
                        string note = styleCell.GetCellNote(j, Convert.ToInt32(RowArray[i]), 0);
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        if (IsReplaceTitle(xmlDom, type))
                        {
                            styleCell.SetCellInput(j, Convert.ToInt32(RowArray[i]), 0, 0);
                            if (oldTitleName == "")
                            {
                                styleCell.SetCellString(j, Convert.ToInt32(RowArray[i]), 0, newTitleName);
                            }
                            else
                            {
                                string sss = styleCell.GetCellString(j, Convert.ToInt32(RowArray[i]), 0);
                                sss = sss.Replace(oldTitleName, newTitleName);
                                styleCell.SetCellString(j, Convert.ToInt32(RowArray[i]), 0, sss);

                                //假如修改的是预算数名称，那么应该将指标分组中的预算指标修改为实际指标
                                if ((oldTitleName == "预算") && (newTitleName == "实际"))
                                {
                                    // Alongside the text, every ItemGroup/Target code in this
                                    // column's row-0 note gets its second character set to '2'.
                                    // Example: "X1234" becomes "X2234". The note is rewritten
                                    // after each target, so with several targets the last write
                                    // holds all of them. A code shorter than two characters makes
                                    // Substring throw.
                                    string newNote = styleCell.GetCellNote(j, 0, 0);

                                    xmlDom.LoadXml("<root>" + newNote + "</root>");

                                    XmlNodeList targets = xmlDom.DocumentElement.SelectNodes("ItemGroup/Target");
                                    if (targets.Count > 0)
                                    {
                                        foreach (XmlNode target in targets)
                                        {
                                            target.Attributes["Code"].Value = target.Attributes["Code"].Value.Substring(0, 1) + "2" + target.Attributes["Code"].Value.Substring(2);
                                            // InnerXml of the document still includes the wrapper
                                            // root element, so its tags are removed by text
                                            // replacement before the note is stored.
                                            string xml = xmlDom.InnerXml.Replace("<root>", "");
                                            xml = xml.Replace("</root>", "");
                                            styleCell.SetCellNote(j, 0, 0, xml);
                                        }
                                    }
                                }
                                //假如修改的是预算数名称，那么应该将指标分组中的预算指标修改为实际指标_End
                            }

                            styleCell.SetCellInput(j, Convert.ToInt32(RowArray[i]), 0, 5);
                        }

                    }
                }


            }
            else
            {
                for (int i = 0; i < ColArray.Count; i++)
                {
                    k = 0;
                    for (; k < styleCell.GetRows(0); k++)
                    {
                        string note = styleCell.GetCellNote(Convert.ToInt32(ColArray[i]), k, 0);
                        xmlDom.LoadXml("<root>" + note + "</root>");
                        if (IsReplaceTitle(xmlDom, type))
                        {
                            styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), k, 0, 0);
                            if (oldTitleName == "")
                            {
                                styleCell.SetCellString(Convert.ToInt32(ColArray[i]), k, 0, newTitleName);
                            }
                            else
                            {
                                string sss = styleCell.GetCellString(Convert.ToInt32(ColArray[i]), k, 0);
                                sss = sss.Replace(oldTitleName, newTitleName);
                                styleCell.SetCellString(Convert.ToInt32(ColArray[i]), k, 0, sss);

                                //假如修改的是预算数名称，那么应该将指标分组中的预算指标修改为实际指标
                                if ((oldTitleName == "预算") && (newTitleName == "实际"))
                                {
                                    // Row-layout counterpart: the targets are read from, and
                                    // written back to, the column-0 note of row k.
                                    string newNote = styleCell.GetCellNote(0, k, 0);

                                    xmlDom.LoadXml("<root>" + newNote + "</root>");

                                    XmlNodeList targets = xmlDom.DocumentElement.SelectNodes("ItemGroup/Target");
                                    if (targets.Count > 0)
                                    {
                                        foreach (XmlNode target in targets)
                                        {
                                            target.Attributes["Code"].Value = target.Attributes["Code"].Value.Substring(0, 1) + "2" + target.Attributes["Code"].Value.Substring(2);
                                            string xml = xmlDom.InnerXml.Replace("<root>", "");
                                            xml = xml.Replace("</root>", "");
                                            styleCell.SetCellNote(0, k, 0, xml);
                                        }
                                    }
                                }
                                //假如修改的是预算数名称，那么应该将指标分组中的预算指标修改为实际指标_End
                            }

                            styleCell.SetCellInput(Convert.ToInt32(ColArray[i]), k, 0, 5);
                        }
                    }
                }
            }
            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string rowsConfigCell = Convert.ToBase64String((byte[])buffer);
            if (bIsAdd)
            {
                rowsConfigCell += "<data><root><MainData /><SubNumberData /><SubTextData /></root>";
            }

            CellFunction.Dispose(styleCell);

            return rowsConfigCell;
        }

        /// <summary>
        /// 判断是不是要修改的标题
        /// </summary>
        bool isTitleColumnColOrRow(XmlDocument xmlDom, string type)
        {
            // True when the note's top-level Title element has Type equal to type. Notes without a
            // Title give false.
            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Title");
            if (xnNode != null)
            {
                if (xnNode.Attributes["Type"].Value == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是不是要修改的标题
        /// </summary>
        bool IsReplaceTitle(XmlDocument xmlDom, string type)
        {
            // True when the note has a top-level element named type; an empty note gives false.
            // The element's attributes are not checked.
            if (xmlDom.DocumentElement.HasChildNodes)
            {
                XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode(type);
                if (xnNode != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the attribute atrName from the first ItemGroup/&lt;type&gt; element, or returns
        /// null when no such element exists.
        /// </summary>
        string GetAttributeColOrRow(XmlDocument xmlDom, string type, string atrName)
        {
            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            if (xnNode != null)
            {
                if (xnNode.Attributes[atrName].Value != null)
                {
                    return xnNode.Attributes[atrName].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Hides periods that fall outside startMonth..endMonth. If any row-0 note is a period note
        /// (see IsPeriodColOrRow), the periods run across columns and only columns are hidden.
        /// Otherwise the column-0 note of each row is tested and rows are hidden. Cells are only
        /// hidden, never removed, so positions stay the same.
        /// </summary>
        public string FormAnalyQuery(string cellFile, int startMonth, int endMonth)
        {
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));

            int j, k;
            int sheet = 0;
            bool isPeriodCol = false;

            k = 0;
            for (j = 0; j < styleCell.GetCols(sheet); j++)
            {
                string note = styleCell.GetCellNote(j, k, sheet);
                XmlDocument xmlDom = new XmlDocument();
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (IsPeriodColOrRow(xmlDom))
                {
                    isPeriodCol = true;
                    if (IsNeedHide(xmlDom, startMonth, endMonth)) styleCell.SetColHidden(j, j);
                }
            }

            // Rows are tried only when no column qualified; j is reset to 0 so the row scan reads
            // column 0.
            if (!isPeriodCol)
            {
                j = 0;
                for (k = 0; k < styleCell.GetRows(sheet); k++)
                {
                    string note = styleCell.GetCellNote(j, k, sheet);
                    XmlDocument xmlDom = new XmlDocument();
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    if (IsPeriodColOrRow(xmlDom))
                    {
                        if (IsNeedHide(xmlDom, startMonth, endMonth)) styleCell.SetRowHidden(k, k);
                    }
                }
            }

            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string analyQueryCell = Convert.ToBase64String((byte[])buffer);

            CellFunction.Dispose(styleCell);

            return analyQueryCell;
        }

        /// <summary>
        /// Passes through the data layer's style-dirty check for formCode.
        /// </summary>
        public bool IsDirty(String formCode)
        {
            if (FormAccessInstance.IsStyleDirty(formCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 向cell指定位置写入分析机构
        /// </summary>
        /// <param name="objCell"></param>
        /// <param name="OrganName"></param>
        /// <returns></returns>
        public CellClass WriteHeadAnalyOgran(CellClass objCell, string OrganName)
        {
            // Writes the label and the organisation name into row 3, columns 2 and 3 (cell calls
            // take the column first), and sets font style 2 on both. It also tags the cell at
            // column 3, row 2 with an AnalyOrgan note. The caller's object is edited and returned
            // as the same reference, without encoding or disposing, and is also left in styleCell.
            styleCell = objCell;
            styleCell.SetCellString(2, 3, 0, "分析机构:");
            styleCell.SetCellString(3, 3, 0, OrganName);

            styleCell.SetCellFontStyle(2, 3, 0, 2);
            styleCell.SetCellFontStyle(3, 3, 0, 2);
            string sXmlNode = "<AnalyOrgan Name=''/>";
            styleCell.SetCellNote(3, 2, 0, sXmlNode);

            return styleCell;
        }

        /// <summary>
        /// Predicts whether repeating the sheet's columns once per version would reach 255 columns.
        /// Example: 30 columns × 9 versions = 270 gives true, while 25 × 10 = 250 gives false. The
        /// decoded sheet is left in styleCell.
        /// </summary>
        public bool TooMuchCols(string cellFile, int versionCount)
        {
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));
            if (styleCell.GetCols(0) * versionCount >= 255)
            {
                return true;
            }
            return false;
        }

        public string HideCols(string cellFile, string[] colnames)
        {
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));

            // Hides every column whose row-0 text equals a trimmed name from colnames. The cell
            // text itself is not trimmed, and one name can hide several columns.
            for (int i = 0; i < colnames.Length; i++)
            {
                for (int j = 0; j < styleCell.GetCols(0); j++)
                {
                    if (styleCell.GetCellString(j, 0, 0) == colnames[i].Trim())
                    {
                        styleCell.SetColHidden(j, j);
                    }
                }
            }

            object buffer = null;
            styleCell.SaveToBuffer(ref buffer);
            string analyQueryCell = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(styleCell);
            return analyQueryCell;
        }

        public bool HasAuth(string formCode, string OrganName)
        {
            // Delegates the permission check for formCode and OrganName to AnalyOrganAccess,
            // created without a transaction.
            AnalyOrganAccess aoa = new AnalyOrganAccess(this.GetLoginData(), null);

            return aoa.HasAuth(formCode, OrganName);
        }

        private bool IsPeriodColOrRow(XmlDocument xmlDom)
        {
            // A note counts as a period only with exactly one ItemGroup and exactly one
            // ItemGroup/Period; none or several of either gives false. IsNeedHide relies on this
            // check having passed.
            if (!xmlDom.DocumentElement.HasChildNodes)
                return false;

            XmlNodeList itemGroups = xmlDom.DocumentElement.SelectNodes("ItemGroup");
            if (itemGroups.Count != 1)
                return false;

            XmlNodeList periods = xmlDom.DocumentElement.SelectNodes("ItemGroup/Period");
            if (periods.Count != 1)
                return false;

            return true;
        }

        /// <summary>
        /// 判断是不是标题
        /// </summary>
        private bool isTargetColumnColOrRow(XmlDocument xmlDom)
        {
            // Same test as isTitleColumnColOrRow, with the type fixed to TargetColumn.
            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Title");
            if (xnNode != null)
            {
                if (xnNode.Attributes["Type"].Value == "TargetColumn")
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 取得版本编码
        /// </summary>
        private string GetVersion(XmlDocument xmlDom)
        {
            // Returns the Code of the first ItemGroup/Version element. The note must contain one,
            // or the access throws NullReferenceException.
            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/Version");
            return xnNode.Attributes["Code"].Value;
        }

        /// <summary>
        /// Returns the Code of ItemGroup/TargetColumn, or null for an empty note or one without it.
        /// Callers compare the result with "2", so null simply fails that test.
        /// </summary>
        private string GetTargetColumnColOrRow(XmlDocument xmlDom)
        {
            if (!xmlDom.DocumentElement.HasChildNodes)
                return null;

            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/TargetColumn");
            if (xnNode == null)
            {
                return null;
            }
            else
            {
                return xnNode.Attributes["Code"].Value;
            }
        }
        /// <summary>
        /// True when the note has an ItemGroup/&lt;type&gt; element; its attributes are not read.
        /// </summary>
        private bool IsTitleTypeColOrRow(XmlDocument xmlDom, string type)
        {
            if (!xmlDom.DocumentElement.HasChildNodes)
                return false;

            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            if (xnNode == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Compares target codes after setting the first note's second character to '1'. Example:
        /// "X2AB" against "X1AB" is true, and so is "X1AB" against itself, while "X2AB" against
        /// "X2AB" is false. If either note lacks the element, the result is false.
        /// </summary>
        private bool IsSameTargetCode(XmlDocument xmlDom1, XmlDocument xmlDom2, string type)
        {
            if (!xmlDom1.DocumentElement.HasChildNodes || !xmlDom2.DocumentElement.HasChildNodes)
                return false;

            XmlNode xnNode1 = xmlDom1.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            XmlNode xnNode2 = xmlDom2.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            if (xnNode1 == null || xnNode2 == null)
            {
                return false;
            }
            else if (xnNode1.Attributes["Code"].Value.Substring(0, 1) + "1" + xnNode1.Attributes["Code"].Value.Substring(2) == xnNode2.Attributes["Code"].Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Exact comparison of the Code attributes of the two ItemGroup/&lt;type&gt; elements;
        /// false if either element is missing.
        /// </summary>
        private bool IsSameItemCode(XmlDocument xmlDom1, XmlDocument xmlDom2, string type)
        {
            if (!xmlDom1.DocumentElement.HasChildNodes || !xmlDom2.DocumentElement.HasChildNodes)
                return false;

            XmlNode xnNode1 = xmlDom1.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            XmlNode xnNode2 = xmlDom2.DocumentElement.SelectSingleNode("ItemGroup/" + type);
            if (xnNode1 == null || xnNode2 == null)
            {
                return false;
            }
            else if (xnNode1.Attributes["Code"].Value == xnNode2.Attributes["Code"].Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the new rows startrow..endrow of styleCell from cellArray[t], starting at row
        /// sourceRow of that sheet, for each title column in targetCol. Column 0, the row headers,
        /// is copied on every pass, followed by a block of targetCols columns at each title column.
        /// The whole range is first opened with input mode 0, and the pasted cells are then locked
        /// with mode 5.
        /// </summary>
        void LoadCellData(int startrow, int endrow, int sheet, int sourceRow, string versionCode, ArrayList targetCol, int t)
        {
            styleCellSourse = (CellClass)(cellArray[t]);
            for (int i = startrow; i < endrow + 1; i++)
            {
                for (int j = Convert.ToInt32(targetCol[0]); j < styleCell.GetCols(0); j++)
                {
                    styleCell.SetCellInput(j, i, 0, 0);
                }
            }
            // Block width: with one title column, everything right of it. With two or more, the
            // gap to the second title column minus the label columns left of the first. Example:
            // targetCol = [3, 8] gives 8 − 3 − (3 − 2) = 4.
            int targetCols = styleCell.GetCols(sheet) - Convert.ToInt32(targetCol[0]);
            if (targetCol.Count > 1)
            {
                targetCols = Convert.ToInt32(targetCol[1]) - Convert.ToInt32(targetCol[0]) - (Convert.ToInt32(targetCol[0]) - 2);
            }
            for (int k = 0; k < targetCol.Count; k++)
            {

                //这里仅仅是为了加载行头
                styleCellSourse.CopyRange(0, sourceRow, 0, sourceRow + (endrow - startrow));
                styleCell.Paste(0, startrow, 0, 1, 0);
                styleCellSourse.CopyRange(Convert.ToInt32(targetCol[k]), sourceRow, Convert.ToInt32(targetCol[k]) + targetCols - 1, sourceRow + (endrow - startrow));
                styleCell.Paste(Convert.ToInt32(targetCol[k]), startrow, 0, 1, 0);
                for (int i = Convert.ToInt32(targetCol[k]); i < Convert.ToInt32(targetCol[k]) + targetCols; i++)
                {
                    for (int j = startrow; j < startrow + (endrow - startrow) + 1; j++)
                    {
                        styleCell.SetCellInput(i, j, sheet, 5);
                    }
                }
            }

            // When a version code is given, each new row takes the column-0 note of the row one
            // block height above it, with its ItemGroup/Version code replaced. Example: startrow
            // 10 and endrow 12 give a height of 3, so row 10 takes row 7's note. Notes without a
            // Version element keep whatever the paste wrote.
            for (int i = startrow; i < endrow + 1; i++)
            {
                if (versionCode != "")
                {
                    string note = styleCell.GetCellNote(0, i - ((endrow - startrow) + 1), sheet);

                    XmlDocument xmlDom = new XmlDocument();
                    xmlDom.LoadXml("<root>" + note + "</root>");

                    XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/Version");
                    if (xnNode != null)
                    {
                        xnNode.Attributes["Code"].Value = versionCode;
                        string xml = xmlDom.OuterXml.Replace("<root>", "");
                        xml = xml.Replace("</root>", "");
                        styleCell.SetCellNote(0, i, sheet, xml);
                    }
                }

            }

        }

        /// <summary>
        /// Column-layout counterpart of LoadCellData. It fills the new columns startcol..endcol
        /// from cellArray[t], starting at column sourceCol, copying row 0 (the column notes) and
        /// then a block of targetRows rows for each title row.
        /// </summary>
        void LoadCellDataByCol(int startcol, int endcol, int sheet, int sourceCol, string versionCode, ArrayList targetRow, int t)
        {
            styleCellSourse = (CellClass)(cellArray[t]);
            for (int i = startcol; i < endcol + 1; i++)
            {
                for (int j = Convert.ToInt32(targetRow[0]); j < styleCell.GetRows(sheet); j++)
                {
                    styleCell.SetCellInput(i, j, 0, 0);
                }
            }
            // Block height: all rows below the first title row, minus the last row when
            // LastRowIsMakingUser reports it. With two or more title rows, it is instead the gap
            // to the second one minus the header rows above the first. Example: targetRow = [3, 9]
            // gives 9 − 3 − 1 = 5.
            int targetRows = 0;
            if (LastRowIsMakingUser(sheet))
            {
                targetRows = styleCell.GetRows(sheet) - Convert.ToInt32(targetRow[0]) - 1;
            }
            else
            {
                targetRows = styleCell.GetRows(sheet) - Convert.ToInt32(targetRow[0]);
            }

            if (targetRow.Count > 1)
            {
                targetRows = Convert.ToInt32(targetRow[1]) - Convert.ToInt32(targetRow[0]) - (Convert.ToInt32(targetRow[0]) - 2);
            }
            for (int k = 0; k < targetRow.Count; k++)
            {

                //这里仅仅是为了加载行头
                styleCellSourse.CopyRange(sourceCol, 0, sourceCol + (endcol - startcol), 0);
                styleCell.Paste(startcol, 0, 0, 1, 0);
                styleCellSourse.CopyRange(sourceCol, Convert.ToInt32(targetRow[k]), sourceCol + (endcol - startcol), Convert.ToInt32(targetRow[k]) + targetRows - 1);
                styleCell.Paste(startcol, Convert.ToInt32(targetRow[k]), 0, 1, 0);
                for (int i = startcol; i < startcol + (endcol - startcol) + 1; i++)
                {
                    for (int j = Convert.ToInt32(targetRow[k]); j < Convert.ToInt32(targetRow[k]) + targetRows; j++)
                    {
                        styleCell.SetCellInput(i, j, sheet, 5);
                    }
                }
            }
            // The opening loop set mode 0 on the last row in the new columns. When
            // LastRowIsMakingUser reports it, that row is locked again across every column.
            if (LastRowIsMakingUser(sheet))
            {
                for (int i = 0; i < styleCell.GetCols(sheet); i++)
                {
                    styleCell.SetCellInput(i, styleCell.GetRows(sheet) - 1, 0, 5);
                }
            }
            // Version codes are set as in LoadCellData, using the row-0 note of the column one
            // block width to the left.
            for (int i = startcol; i < endcol + 1; i++)
            {
                if (versionCode != "")
                {
                    string note = styleCell.GetCellNote(i - ((endcol - startcol) + 1), 0, sheet);

                    XmlDocument xmlDom = new XmlDocument();
                    xmlDom.LoadXml("<root>" + note + "</root>");

                    XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/Version");
                    if (xnNode != null)
                    {
                        xnNode.Attributes["Code"].Value = versionCode;
                        string xml = xmlDom.OuterXml.Replace("<root>", "");
                        xml = xml.Replace("</root>", "");
                        styleCell.SetCellNote(i, 0, sheet, xml);
                    }
                }

            }

        }


        private bool LastRowIsMakingUser(int sheet)
        {
            // True when the last row's column-0 note is empty, meaning the last row carries no
            // metadata. Callers then leave that row out of copies and grid lines.
            string note = styleCell.GetCellNote(0, styleCell.GetRows(sheet) - 1, sheet);
            if (note == "")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Extends vertical merges in the label columns over a freshly filled block. endRow is the
        /// last row of the block just above the new rows and startRow its first row, so endRow −
        /// startRow + 1 is the block height. For each title column, the (targetCol[0] − 2) columns
        /// to its left are handled. A cell is left alone if the first new row is already inside a
        /// merge.
        /// </summary>
        void MergeCell(ArrayList targetCol, int endRow, int startRow)
        {
            for (int i = 0; i < targetCol.Count; i++)
            {
                int j = Convert.ToInt32(targetCol[i]) - (Convert.ToInt32(targetCol[0]) - 2);//因为已经插入新的行的左边插入一列，因此这里-2
                for (int k = j; k < Convert.ToInt32(targetCol[i]); k++)
                {

                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;
                    int result1 = styleCell.GetMergeRange(k, endRow + 1, ref startiCol, ref startiRow, ref endiCol, ref endiRow);

                    if (result1 != 1)
                    {
                        int startICol1 = 0;
                        int startIRow1 = 0;
                        int endICol1 = 0;
                        int endIRow1 = 0;
                        // If the cell at endRow is merged, the merge is redrawn from its start row
                        // to its end row plus the block height; otherwise endRow and the row below
                        // it are merged. Example: rows 5–7 merged in column 2, with a 3-row block,
                        // become rows 5–10.
                        int res = styleCell.GetMergeRange(k, endRow, ref startICol1, ref startIRow1, ref endICol1, ref endIRow1);
                        if (res == 1)
                        {
                            styleCell.MergeCells(k, startIRow1, k, endIRow1 + (endRow - startRow + 1));
                        }
                        else
                        {
                            styleCell.MergeCells(k, endRow, k, endRow + 1);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Column-layout counterpart of MergeCell. For each title row, the (targetRow[0] − 2) rows
        /// above it are checked at column endCol + 1. An unmerged cell is joined to its left
        /// neighbour's merge, stretched by the block width, or merged with endCol alone. Example: a
        /// merge over columns 4–6 with endCol 6 and startCol 4 becomes 4–9.
        /// </summary>
        private void MergeCellByCol(ArrayList targetRow, int endCol, int startCol)
        {
            for (int i = 0; i < targetRow.Count; i++)
            {
                int j = Convert.ToInt32(targetRow[i]) - (Convert.ToInt32(targetRow[0]) - 2);//因为已经插入新的行的下边插入一列，因此这里-2



                for (int k = j; k < Convert.ToInt32(targetRow[i]); k++)
                {

                    int startiCol = 0;
                    int startiRow = 0;
                    int endiCol = 0;
                    int endiRow = 0;
                    int result1 = styleCell.GetMergeRange(endCol + 1, k, ref startiCol, ref startiRow, ref endiCol, ref endiRow);
                    if (result1 != 1)
                    {
                        int startICol = 0;
                        int startIRow = 0;
                        int endICol = 0;
                        int endIRow = 0;
                        int result = styleCell.GetMergeRange(endCol, k, ref startICol, ref startIRow, ref endICol, ref endIRow);
                        if (result == 1)
                        {
                            styleCell.MergeCells(startICol, k, endCol + (endCol - startCol) + 1, k);
                        }
                        else
                        {
                            styleCell.MergeCells(endCol, k, endCol + 1, k);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends a Version element with the given Code to the first ItemGroup of the parsed note,
        /// and returns the note text with the wrapper root tags stripped. The XmlDocument passed in
        /// is changed in place, and a note without an ItemGroup comes back unchanged. An existing
        /// Version is not replaced, so calling this twice leaves two.
        /// </summary>
        private string CellNoteAddVersionInfo(XmlDocument xmlDom, string versionCode)
        {
            XmlElement xmledt = xmlDom.CreateElement("Version");

            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup");
            if (xnNode != null)
            {
                xmledt.SetAttribute("Code", versionCode);
                xnNode.AppendChild(xmledt);
            }
            string xml = xmlDom.OuterXml.Replace("<root>", "");
            xml = xml.Replace("</root>", "");

            return xml;
        }

        /// <summary>
        /// True only when the sheet has a TargetColumn title column other than column 0 and at
        /// least two Item title columns, the first of which lies right of the TargetColumn column.
        /// Example: TargetColumn at 2 with Items at 4 and 7 gives true, while a single Item column
        /// gives false because iItem stays 0.
        /// </summary>
        public bool IsGroupDirtyTable(string cellFile)
        {
            styleCell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));

            int j, k;
            int iTargetColumn = 0;//指标列
            int iItem = 0;//项目列
            int iCount = 0;
            bool result = false;

            k = 0;

            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                //判断是否有指标列
                string note = styleCell.GetCellNote(j, k, 0);
                XmlDocument xmlDom = new XmlDocument();
                xmlDom.LoadXml("<root>" + note + "</root>");
                if (isTargetColumnColOrRow(xmlDom))
                {
                    iTargetColumn = j;
                    break;
                }
            }

            for (j = 0; j < styleCell.GetCols(0); j++)
            {
                string note1 = styleCell.GetCellNote(j, k, 0);
                XmlDocument xmlDom1 = new XmlDocument();
                xmlDom1.LoadXml("<root>" + note1 + "</root>");
                XmlNode xnNode = xmlDom1.DocumentElement.SelectSingleNode("Title");
                if (xnNode != null)
                {
                    if (xnNode.Attributes["Type"].Value == "Item")
                    {
                        iCount++;
                    }
                }
            }

            if (iCount > 1)
            {
                for (j = 0; j < styleCell.GetCols(0); j++)
                {
                    string note = styleCell.GetCellNote(j, k, 0);
                    XmlDocument xmlDom = new XmlDocument();
                    xmlDom.LoadXml("<root>" + note + "</root>");
                    XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("Title");
                    if (xnNode != null)
                    {
                        if (xnNode.Attributes["Type"].Value == "Item")
                        {
                            iItem = j;
                            break;
                        }
                    }
                }
            }

            if ((iItem != 0) && (iItem > iTargetColumn) && (iTargetColumn != 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Decides from the ItemGroup/Period note whether a period falls outside
        /// startMonth..endMonth. Callers pass only notes that IsPeriodColOrRow accepted, so the
        /// Period node exists. Type "0" compares Value with months and type "1" with quarters; any
        /// other type is never hidden.
        /// </summary>
        private bool IsNeedHide(XmlDocument xmlDom, int startMonth, int endMonth)
        {
            XmlNode xnNode = xmlDom.DocumentElement.SelectSingleNode("ItemGroup/Period");
            string temp = xnNode.Attributes["Type"].Value;
            int value = DataTypeConvert.ConvertToInt32(xnNode.Attributes["Value"].Value);

            bool isNeed = false;
            if (temp == "0")
            {
                // For type "0", a Value below 1 covers months |Value| × 3 − 2 to |Value| × 3.
                // Example: −2 gives months 4–6 and is hidden unless startMonth ≤ 4 and endMonth ≥
                // 6. −6 and −12 are then unhidden by their own rules: −6 when the range starts at
                // 1 and reaches 6, and −12 when it starts at or before 7 and ends at 12.
                if (value < 1)
                {
                    if (Math.Abs(value) * 3 - 2 < startMonth || Math.Abs(value) * 3 > endMonth) isNeed = true;
                    if (value.ToString() == "-6")
                    {
                        if (startMonth == 1 && endMonth >= 6)
                        {
                            isNeed = false;
                        }
                    }
                    if (value.ToString() == "-12")
                    {
                        if (startMonth <= 7 && endMonth == 12)
                        {
                            isNeed = false;
                        }
                    }
                }
                else if (value < startMonth || value > endMonth) isNeed = true;
            }
            else if (temp == "1")
            {
                // Months map to quarters by (m + 2) / 3 with integer division, so months 1–3 give
                // 1 and months 4–6 give 2. Example: the range 4–9 gives quarters 2–3, so Values 1
                // and 4 are hidden. −6 and −12 always fall below startQuarter and are rescued by
                // the same override rules, counted in quarters.
                int startQuarter = (startMonth + 2) / 3;
                int endQuarter = (endMonth + 2) / 3;
                if (value < startQuarter || value > endQuarter) isNeed = true;
                if (value.ToString() == "-6")
                {
                    if (startQuarter == 1 && endQuarter >= 2)
                    {
                        isNeed = false;
                    }
                }
                if (value.ToString() == "-12")
                {
                    if (startQuarter <= 3 && endQuarter == 4)
                    {
                        isNeed = false;
                    }
                }
            }

            return isNeed;
        }

        /// <summary>
        /// Returns a form's content as analysis content with the months set to 1–12. Stored
        /// analysis content is used as it is, with only its type marked Analysis. Any other content
        /// goes through ConvertConstituteCommonRules with versionCode. Its form, items, targets,
        /// item-targets and calibre data are then copied into a new AnalysisFormContent with a
        /// fresh condition.
        /// </summary>
        public BO.AnalysisFormContent GetFormContentForImport(string formCode, string versionCode)
        {
            Form form = this.FormAccessInstance.GetForm(formCode);
            FormContent content = this.FormAccessInstance.GetFormContent(formCode);
            AnalysisFormContent analyFormContent = new AnalysisFormContent();
            if (content is AnalysisFormContent)
            {
                content.BgForm.Type = BGEnum.FormType.Analysis; //转换后的表样当作分析表样
                analyFormContent = (AnalysisFormContent)content;
            }
            else
            {
                ConvertConstituteCommonRules con = new ConvertConstituteCommonRules(this.GetLoginData(), null);
                content = con.Convert(content, versionCode, "");

                analyFormContent.BgForm = content.BgForm;
                analyFormContent.Items = content.Items;
                analyFormContent.Targets = content.Targets;
                analyFormContent.ItemTargets = content.ItemTargets;
                analyFormContent.CaliberContents = content.CaliberContents;
                analyFormContent.DelCaliberCombinations = content.DelCaliberCombinations;
                //处理分析表样数据源的指标代码
                short iPeriodMaxValue = 0;
                TargetCollection analyTargetCols = new TargetCollection();
                using (TargetAccess objTargetAccess = new TargetAccess(this.GetLoginData(), this.Transaction))
                {
                    analyTargetCols = objTargetAccess.GetAnalysisTargets();
                }
                foreach (ItemTarget it in analyFormContent.ItemTargets)
                {
                    string sTargetCode = it.TargetCode;
                    // An item-target code whose second character is '1' gets it set to '0',
                    // keeping characters 2–7, and takes the analysis target's alias if one exists
                    // under the new code. Example: "X1ABCDEF" becomes "X0ABCDEF". Substring(2, 6)
                    // needs codes of at least 8 characters, and any characters past the eighth are
                    // dropped.
                    if (sTargetCode.Substring(1, 1) == "1")
                    {
                        string sNewTargetCode = sTargetCode.Substring(0, 1) + "0" + sTargetCode.Substring(2, 6);
                        it.TargetCode = sNewTargetCode;
                        if (analyTargetCols.Contains(sNewTargetCode))
                            it.TargetShowName = analyTargetCols[sNewTargetCode].Alias;
                    }

                    // The largest period type among all item-targets becomes the condition's
                    // period type; with no item-targets it stays 0.
                    short iPeriod = (short)DataTypeConvert.ConvertToInt32(it.PeriodType);
                    if (iPeriodMaxValue < iPeriod)
                        iPeriodMaxValue = iPeriod;
                }

                AnalysisCondition condition = new AnalysisCondition();
                condition.VersionCode = "";
                condition.PeriodType = BGEnum.ToPeriodType(iPeriodMaxValue);
                analyFormContent.Condition = condition;
            }
            // Both branches end here: the target columns are read fresh from FormAccess and the
            // month range is reset to the whole year, overriding whatever a stored condition held.
            analyFormContent.TargetColumns = new FormAccess(this.GetLoginData(), this.Transaction).GetTargetColumns();
            analyFormContent.Condition.StartMonth = 1;
            analyFormContent.Condition.EndMonth = 12;

            return analyFormContent;
        }
    }
}
