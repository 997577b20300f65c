/*
 * Drives the audit lifecycle of budget forms and reshapes their stored spreadsheet styles for
 * display. Audit and UnAudit open and begin the shared Transaction themselves, roll it back on any
 * exception and close it in finally, so all their steps commit or fail together. Import instead
 * requires a SQL transaction the caller has already begun, and it writes each XML form into both
 * the form store and the group-form store. FilterFormCellItem and FilterFormCellItemOrgan decode a
 * Base64 cell file and read the XML notes in its first row or first column through
 * GetItemNodeByCellNote and GetArchiveNodeByCellNote. They hide or delete the entries the user may
 * not see and return the re-encoded file.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    public class FormRules : FormCommonRules
    {
        /// <summary>
        /// Passing the caller's transaction lets this rules object join that transaction's work, as
        /// Import does with the nested FormRules it creates.
        /// </summary>
        public FormRules(LoginData objLogin, TransactionWrapper tran = null)
            : base(objLogin, tran) { }

        /// <summary>
        /// Marks a form as audited by the current user and then rebuilds its budget data, all in
        /// one transaction. A form that is already audited (Auditor not empty), or whose style is
        /// dirty, throws before anything is written. Any failure in the later adjustment steps also
        /// rolls back the audit flag.
        /// </summary>
        public void Audit(string formCode)
        {
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                Form form = this.FormAccessInstance.GetForm(formCode);

                // An empty Auditor means the form is not audited; UnAudit writes the empty string
                // back to return a form to this state.
                if (form.Auditor != "")
                {
                    throw new AppException("Form.Audited", new string[] { formCode });
                }

                if (this.FormAccessInstance.IsStyleDirty(formCode))//先判断格式是否改变
                {
                    throw new AppException("Form.DirtyStyle", new string[] { formCode });
                }
                else
                {
                    this.FormAccessInstance.UpdateAuditStateFlag(formCode, this.GetLoginData().UserID);
                }
                //基表、调整表取基表数据，其余表多维综合取编制明细数据
                if (form.IsListForm)
                {
                    using (MakingListAccess objMakingListAccess = new MakingListAccess(this.GetLoginData(), this.Transaction))
                    {
                        objMakingListAccess.AdjustBudgetData(formCode);
                    }
                }
                else
                {
                    using (MakingServiceRules objMakingRules = new MakingServiceRules(this.GetLoginData(), this.Transaction))
                    {
                        objMakingRules.BudgetDataAdjust(formCode);
                    }
                }

                using (FormOrganItemRules objFormOrganItemRules = new FormOrganItemRules(this.GetLoginData(), this.Transaction))
                {
                    objFormOrganItemRules.RegulateFormOrganItem(formCode);
                }

                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes everything done since Begin, including the audit flag,
                // before the exception reaches the caller.
                this.Transaction.RollBack();
                throw ex;
            }
            finally
            {
                // Close runs on success and failure alike, after Commit or RollBack.
                this.Transaction.Close();
            }
        }

        protected override bool HasHypothesisConstitute()
        {
            return true;
        }

        /// <summary>
        /// Reverses Audit in one transaction. The form must be audited and must not be submitted;
        /// otherwise an AppException is thrown before any change. When bClearMakingData is true,
        /// the form's budget data is also deleted in the same transaction as the flag reset.
        /// </summary>
        public void UnAudit(string formCode,bool bClearMakingData)
        {
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                if (!this.FormAccessInstance.IsAudited(formCode))
                {
                    throw new AppException("Form.UnAudited", new string[] { formCode });
                }

                MakingAccess objMakingAccess = new MakingAccess(this.GetLoginData(), this.Transaction);
                // FormIsNotSubmit returning false means the form's data has been submitted, which
                // blocks the un-audit.
                if (!objMakingAccess.FormIsNotSubmit(formCode))
                {
                    throw new AppException("Form.Submitted", new string[] { formCode });
                }

                // Writing the empty string is what Audit later reads as not audited.
                this.FormAccessInstance.UpdateAuditStateFlag(formCode, "");
                if (bClearMakingData)
                {
                    new MakingAccess(this.GetLoginData(), this.Transaction).DelBudgetDataByForm(formCode);
                }
                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                this.Transaction.RollBack();
                throw ex;
            }
            finally
            {
                this.Transaction.Close();
            }
        }

        protected override void CheckCommitedRules()
        {
            base.CheckCommitedRules();
        }

        /// <summary>
        /// Imports system forms from XML nodes, one node per form. It neither opens nor commits a
        /// transaction, so the caller must have begun one and decides whether the whole batch is
        /// kept; without a transaction it throws at once. Each node needs a Code attribute and the
        /// children InputCaliberCombination, CoordinateConstituteData and
        /// InnerFormCheckFormulaData, since SelectSingleNode returns null for an absent child and
        /// the member access after it then throws. FormHypConstitute is optional.
        /// </summary>
        public void Import(XmlNodeList formNodes)
        {
            if (!this.Transaction.IsSqlTransactionExist)
            {
                throw new AppException("FormRules::Import needs a SqlTransaction!", 0);
            }
            
            FormAccess objFormAccess = new FormAccess(this.GetLoginData(), this.Transaction);
            GroupFormAccess objGroupFormAccess = new GroupFormAccess(this.GetLoginData(), this.Transaction);
            // A second FormRules on the same transaction performs SaveFormContent, so its writes
            // commit or roll back with the rest of the import.
            FormRules objFormRules = new FormRules(this.GetLoginData(), this.Transaction);
            FormformulaRules objFormformulaRules = new FormformulaRules(this.GetLoginData(), this.Transaction);

            // The form list is read once, before any node is saved, and serves as the lookup of
            // existing codes for the whole loop.
            FormCollection formsAll = objFormAccess.GetForms();
            DataExchange objDataExchange;
            string xmlFormCode;
            InputCaliberCombinationTable objInputCaliberCombinationTable;
            CoordinateConstituteTable objCoordinateConstituteTable;
            StyleData objStyle;
            XmlNode formHypoNode;
            FormHypothesisCollection objFormHypothesisCollection;
            string innerFormCheckFormulaDataXml;
            FormContent objFormContent;
            SystemDownCondition objSystemDownCondition;
            Form objIntactForm;//带样式

            foreach (XmlNode nodeXmlForm in formNodes)
            {
                objFormContent = new FormContent();//带样式
                objFormContent.ReadXml(nodeXmlForm);
                // Every imported form is marked as system-sourced; the custom-source check below
                // compares against this.
                objFormContent.BgForm.Source = SourceEnum.System;

                if (formsAll.Contain(objFormContent.BgForm.Code))
                {
                    //已存在该预算表，则导入替换式样
                    objIntactForm = formsAll[objFormContent.BgForm.Code];
                    // A code already held by a custom form stops the import. No transaction is
                    // ended here, so forms saved by earlier iterations are left for the caller to
                    // commit or roll back.
                    if (objIntactForm.Source == SourceEnum.Custom)
                    {
                        throw new AppException("预算表编码(" + objFormContent.BgForm.Code + ")已经被自定义的预算表使用！");
                    }

                    // Keeping the stored Stamp lets the save replace the existing form, and the
                    // form's audit flag is cleared first; a new form gets an empty Stamp instead.
                    objFormContent.BgForm.Stamp = objIntactForm.Stamp;
                    objFormAccess.UpdateAuditStateFlag(objFormContent.BgForm.Code, "");
                }
                else //没有该预算表 
                {
                    objFormContent.BgForm.Stamp = "";
                }
                objFormRules.SaveFormContent(objFormContent,false);

                objGroupFormAccess.SaveFormContent(objFormContent);

                xmlFormCode = objFormContent.BgForm.Code;
                objInputCaliberCombinationTable = new InputCaliberCombinationTable();
                // Only the group store receives the input caliber combinations, parsed from the
                // element's inner XML.
                objInputCaliberCombinationTable.ReadXml(nodeXmlForm.SelectSingleNode("InputCaliberCombination").InnerXml);
                objGroupFormAccess.SaveInputCaliberCombinationTable(xmlFormCode, objInputCaliberCombinationTable);

                objCoordinateConstituteTable = new CoordinateConstituteTable();
                // Unlike the other sections, the outer XML, including the CoordinateConstituteData
                // element itself, is handed to ReadXml.
                objCoordinateConstituteTable.ReadXml(nodeXmlForm.SelectSingleNode("CoordinateConstituteData").OuterXml);
                objFormAccess.SaveCoordinateConstitute(xmlFormCode, objCoordinateConstituteTable);
                objGroupFormAccess.SaveCoordinateConstitute(xmlFormCode, objCoordinateConstituteTable);

                objStyle = new StyleData();
                // StyleData reads the whole form node, not a child element.
                objStyle.ReadXml(nodeXmlForm);
                objFormAccess.SaveStyleData(objStyle);
                objGroupFormAccess.SaveStyleData(objStyle);

                formHypoNode = nodeXmlForm.SelectSingleNode("FormHypConstitute");
                if (formHypoNode != null)
                {
                    objFormHypothesisCollection = new FormHypothesisCollection();
                    objFormHypothesisCollection.ReadXml(formHypoNode.InnerXml);
                    objFormAccess.SaveHypConstitute(xmlFormCode, objFormHypothesisCollection);
                    objGroupFormAccess.SaveHypConstitute(xmlFormCode, objFormHypothesisCollection);
                }

                // Once the style is saved it is marked clean, and the audit flag is then set to
                // the Auditor read from the XML, so a form that is audited in the file arrives
                // audited.
                objFormAccess.SetStyleDirty(xmlFormCode, false);
                objFormAccess.UpdateAuditStateFlag(xmlFormCode, objFormContent.BgForm.Auditor);//同时赋值样式改变状态

                // Budget data is adjusted after the form store is up to date and before the group
                // store's flags are set.
                using (MakingServiceRules objMakingServiceRules = new MakingServiceRules(this.GetLoginData(), this.Transaction))
                {
                    objMakingServiceRules.BudgetDataAdjust(xmlFormCode);
                }
                objGroupFormAccess.SetStyleDirty(xmlFormCode, false);
                objGroupFormAccess.UpdateAuditStateFlag(xmlFormCode, objFormContent.BgForm.Auditor);//同时赋值样式改变状态

                innerFormCheckFormulaDataXml = nodeXmlForm.SelectSingleNode("InnerFormCheckFormulaData").InnerXml;
                //导入勾稽公式
                objDataExchange = new DataExchange();
                objSystemDownCondition = new SystemDownCondition();
                objSystemDownCondition.DownFormCodes = new System.Collections.ArrayList();
                // The check formulas are imported for this one form, named by the node's Code
                // attribute rather than by the parsed BgForm.Code.
                objSystemDownCondition.DownFormCodes.Add(nodeXmlForm.Attributes["Code"].Value);
                objDataExchange.Condition = objSystemDownCondition;
                objDataExchange.ContentValueXML = innerFormCheckFormulaDataXml;
                objFormformulaRules.Import(objDataExchange);
            }
        }

        /// <summary>
        /// 根据预算项目主管部门过滤格式文件，返回过滤后的格式，被过滤项所在行列置为隐藏。
        /// </summary>
        /// <param name="cellFile">原始格式文件的Base64字符串。为空时自动从文件形式取出</param>
        /// <param name="formCode"></param>
        /// <param name="organCode"></param>
        /// <returns>cellFile</returns>
        public string FilterFormCellItem(string cellFile, string formCode, string organCode)
        {
            // Hiding is driven by the item codes that GetNeedHideItems returns for this form and
            // organ.
            FormOrganItemAccess objFormOrganitemAccess = new FormOrganItemAccess(this.GetLoginData(), this.Transaction);
            System.Collections.ArrayList listNeedHiddenItems = objFormOrganitemAccess.GetNeedHideItems(formCode, organCode);

            bool bIsAdmin = false;
            UserAccess objUserAccess = new UserAccess(this.GetLoginData(), this.Transaction);
            if (objUserAccess.GetAllUsers()[this.GetLoginData().UserID].IsAdmin)
            {
                bIsAdmin = true;
            }
            // Only an administrator with nothing to hide gets the input back untouched. For any
            // other user the file is decoded and re-encoded, even when no entry ends up hidden.
            if (listNeedHiddenItems.Count == 0 && bIsAdmin)//如果是管理员身份，则不隐藏项目栏
            {
                return cellFile;
            }
            //不处理联合栏目过滤。
            System.Collections.ArrayList listFormItemGroups = this.FormAccessInstance.GetItemGroups(formCode);
            // With more than one item group the layout is returned unfiltered.
            if (listFormItemGroups.Count > 1)
            {
                return cellFile;
            }

            CELL50LibU.CellClass cell = new CELL50LibU.CellClass();
            // An empty cellFile is replaced by the form's stored style, so the result is a
            // filtered copy of that style.
            if (cellFile == "")
            {
                StyleData objStyleData = this.FormAccessInstance.GetStyleData(formCode);
                cellFile = Convert.ToBase64String(objStyleData.StyleFile);
            }
            cell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));
            bool bHidden = false;
            int iRow;
            int iCol;
            int iSheet = 0;
            iRow = 0;
            // The first pass reads the notes in row 0, left to right. Each column whose item code
            // is listed is hidden rather than deleted, so the cell positions stay the same.
            for (iCol = 0; iCol < cell.GetCols(iSheet); iCol++)
            {
                string cellNote = cell.GetCellNote(iCol, iRow, iSheet);
                XmlNode nodeItem = this.GetItemNodeByCellNote(cellNote);
                if (nodeItem == null)
                {
                    continue;
                }
                string itemCode = nodeItem.Attributes["Code"].Value;
                if (listNeedHiddenItems.Contains(itemCode))
                {
                    bHidden = true;
                    cell.SetColHidden(iCol, iCol);
                }
            }
            // The row pass runs only when no column was hidden, so if listed items sit in both row
            // 0 and column 0, only the columns are hidden.
            if (!bHidden)//若为项目栏方向，则隐藏行
            {
                iCol = 0;
                for (iRow = 0; iRow < cell.GetRows(iSheet); iRow++)
                {
                    string cellNote = cell.GetCellNote(iCol, iRow, iSheet);
                    XmlNode nodeItem = this.GetItemNodeByCellNote(cellNote);
                    if (nodeItem == null)
                    {
                        continue;
                    }
                    string itemCode = nodeItem.Attributes["Code"].Value;
                    if (listNeedHiddenItems.Contains(itemCode))
                    {
                        bHidden = true;
                        cell.SetRowHidden(iRow, iRow);
                    }
                }
            }
            // The edited cell is saved to a byte buffer and released before the Base64 text is
            // returned.
            object buffer = null;
            cell.SaveToBuffer(ref buffer);
            string cellFileNew = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(cell);
            return cellFileNew;
        }

        /// <summary>
        /// 从单元格记录：解析返回分类、数据项栏目信息模块，没找到返回null。
        /// </summary>
        /// <param name="cellNote"></param>
        /// <returns></returns>
        private XmlNode GetItemNodeByCellNote(string cellNote)
        {
            // A note without the text "<Item " is rejected without being parsed.
            if (cellNote == "" || cellNote.IndexOf("<Item ") == -1)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            // Wrapping the note in a root element lets a note with several top-level elements load
            // as one document; a note that is not well-formed XML makes LoadXml throw.
            doc.LoadXml("<root>" + cellNote + "</root>");
            if (!doc.DocumentElement.HasChildNodes)
            {
                return null;
            }
            // Only an Item directly under a top-level ItemGroup counts, and zero or several
            // matches yield null. For example, <ItemGroup><Item Code="A01"/></ItemGroup> returns
            // the Item with Code A01.
            XmlNodeList itemNodeList = doc.DocumentElement.SelectNodes("ItemGroup/Item");
            if (itemNodeList.Count != 1)
            {
                return null;
            }
            return itemNodeList[0];
        }
        /// <summary>
        /// Returns a cell note's organ archive: the first Archive under a top-level ItemGroup whose
        /// Key is Organ and whose Order is 0. It returns null when the note lacks the text
        /// "&lt;Archive ", has no children or has no such element; other archives in the note are
        /// ignored.
        /// </summary>
        private XmlNode GetArchiveNodeByCellNote(string cellNote)
        {
            if (cellNote == "" || cellNote.IndexOf("<Archive ") == -1)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root>" + cellNote + "</root>");
            if (!doc.DocumentElement.HasChildNodes)
            {
                return null;
            }

            // 首行编制使用对应方案主管部门过滤。
            return doc.DocumentElement.SelectSingleNode("ItemGroup/Archive[@Key = \"Organ\" and @Order = \"0\"]");
        }

        /// <summary>
        /// Returns the form's cell file with entries outside the user's permissions hidden or
        /// deleted; administrators and multi-group forms get the input back unchanged. When
        /// bAuthHasOrgan is false, item permissions are fetched here and only item entries are
        /// hidden. When it is true on entry, organ permissions may hide organ entries, and the rows
        /// of ds, read as pairs of item code and first caliber code, decide which columns or rows
        /// are deleted.
        /// </summary>
        public string FilterFormCellItemOrgan(string cellFile, string formCode, bool bAuthHasOrgan, DataSet ds)
        {
            bool bAdmin = false;
            UserAccess objUserAccess = new UserAccess(this.GetLoginData(), this.Transaction);
            // Looks the user up through GetUsers, whereas FilterFormCellItem uses GetAllUsers.
            if (objUserAccess.GetUsers()[this.GetLoginData().UserID].IsAdmin)
            {
                bAdmin = true;
                return cellFile;
            }

            //不处理联合栏目过滤。
            System.Collections.ArrayList listFormItemGroups = this.FormAccessInstance.GetItemGroups(formCode);
            if (listFormItemGroups.Count > 1)
            {
                return cellFile;
            }
            Hashtable hAuth = new Hashtable();
            if (!bAuthHasOrgan)
            {
                //校验：是否具有该预算表权限。
                hAuth.Add("Form", formCode);
                using (AuthSetAccess objAuthSetAccess = new AuthSetAccess(this.GetLoginData(), this.Transaction))
                {
                    // Without query rights on the form, the method throws Making.5050 before it
                    // reads any item rights.
                    if (objAuthSetAccess.GetModuleAuth(hAuth).IsQuery == false)
                    {
                        throw new AppException("Making.5050");
                    }
                    //仅取项目权限
                    hAuth.Clear();
                    hAuth.Add("Item", "");
                    // ControlType is 3 for this item query and 1 for the organ query below, and
                    // GetAuthDataCode can set bAuthHasOrgan through its ref argument.
                    objAuthSetAccess.ControlType = 3;
                    hAuth = objAuthSetAccess.GetAuthDataCode(hAuth, ref bAuthHasOrgan, -1);
                }
                // If the item query reports combined item and organ rights, the file is returned
                // unchanged here. The else branch further down therefore runs only when the caller
                // passed true.
                if (bAuthHasOrgan)//隐藏 "项目+机构"列
                    return cellFile;
                // An empty result means no item rights at all, and the method throws instead of
                // hiding every item.
                if (hAuth.Count == 0) throw new AppException("您没有任何预算项目的权限。", 0);
            }
            CELL50LibU.CellClass cell = new CELL50LibU.CellClass();
            if (cellFile == "")
            {
                StyleData objStyleData = this.FormAccessInstance.GetStyleData(formCode);
                cellFile = Convert.ToBase64String(objStyleData.StyleFile);
            }
            cell = CellFunction.GetCellFromStream(Convert.FromBase64String(cellFile));

            if (!bAuthHasOrgan)
            {
                // HiddenItemOrOrgan casts each value in hAuth to ModuleAuth, so the map returned
                // by GetAuthDataCode must hold such values.
                this.HiddenItemOrOrgan(cell, hAuth, true);
            }
            else
            {
                    //获取设定预算表与机构权限
                string formKey = formCode; //使用key找到最底层的值
                // When BudgetAuthDataManager.Ht maps the form code, the mapped value becomes the
                // form key for the organ query; otherwise the code itself is used.
                if (BudgetAuthDataManager.Ht.Contains(formCode))
                {
                    formKey = BudgetAuthDataManager.Ht[formCode].ToString();
                }
                using (AuthSetAccess objAuthSetAccess = new AuthSetAccess(this.GetLoginData(), this.Transaction))
                {
                    hAuth.Clear();
                    hAuth.Add("Form", formKey);
                    hAuth.Add("Organ", "");
                    objAuthSetAccess.ControlType = 1;
                    hAuth = objAuthSetAccess.GetAuthDataCode(hAuth, ref bAuthHasOrgan, -1);
                }
                if (!bAuthHasOrgan)  //隐藏"机构"列
                    this.HiddenItemOrOrgan(cell, hAuth, false);

                // hAuth is reused as a set of "item'organ" keys built from ds, and only its keys
                // matter. For example, cItemCode A01 with cCaliberCode1 B02 gives the key A01'B02.
                // The first table of ds must have at least one row.
                hAuth.Clear();
                if (ds.Tables[0].Rows.Count == 0) throw new AppException("您没有任何预算项目+机构的权限。", 0);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow row = ds.Tables[0].Rows[i];
                    string key = row["cItemCode"].ToString() + "'" + row["cCaliberCode1"].ToString();
                    if (!hAuth.Contains(key)) hAuth.Add(key, "");
                }
                bool bDeleted = false;
                bool b2 = false, b3 = false, b4 = false;
                int cellRow;
                int cell1;
                int iSheet = 0;

                cell1 = 0;
                cellRow = 0;
                // This scan runs right to left along row 0, down to column 1. Notes beginning with
                // "<Title Type" record whether an Item title (b3) and an Archive.Organ title (b4)
                // appear, and the scan stops once both are found; column 0 is never read.
                for (int i = cell.GetCols(iSheet) - 1; i > 0; i--)
                {
                    string cellNote = cell.GetCellNote(i, cellRow, iSheet);
                    if (cellNote.IndexOf("<Title Type") == 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml("<root>" + cellNote + "</root>");
                        if (!b3)
                        {
                            XmlNode nodeItem = doc.DocumentElement.SelectSingleNode("Title[@Type = \"Item\"]");
                            if (nodeItem != null)
                                b3 = true;
                        }
                        if (!b4)
                        {
                            XmlNode nodeOrg = doc.DocumentElement.SelectSingleNode("Title[@Type = \"Archive.Organ\"]");
                            if (nodeOrg != null)
                                b4 = true;
                        }
                        if (b3 && b4)
                            break;
                    }
                }
                // Only when b2 is true are columns holding both an item and an organ checked
                // against exact pair keys.
                if (b3 && b4 || !b3 && !b4) //有项目跟机构则都需进一步判断
                    b2 = true;
                // Columns are deleted here, not hidden. The scan runs right to left so that
                // deleting column i does not shift the columns still to be visited.
                for (int i = cell.GetCols(iSheet) - 1; i > 0; i--)
                {
                    String cellNote = cell.GetCellNote(i, cellRow, iSheet);
                    XmlNode nodeItem = this.GetItemNodeByCellNote(cellNote);
                    XmlNode nodeOrg = this.GetArchiveNodeByCellNote(cellNote);
                    if (nodeItem == null && nodeOrg == null)
                        continue;
                    if (b2 && nodeItem != null && nodeOrg != null)
                    {
                        String yy = nodeItem.Attributes["Code"].Value;
                        String jj = nodeOrg.Attributes["Code"].Value;
                        if (!hAuth.Contains(yy + "'" + jj))
                        {
                            bDeleted = true;
                            cell.DeleteCol(i, 1, iSheet);
                        }
                    }
                    else
                    {
                        // Cells holding only one of the two nodes, or any cell when b2 is false,
                        // fall back to GetIsToHidden, where an organ node takes precedence over an
                        // item node.
                        bool bD = GetIsToHidden(nodeOrg, nodeItem, hAuth);
                        if (bD)
                            cell.DeleteCol(i, 1, iSheet);
                    }
                }

                // bDeleted is set only by pair-key deletions. The column-0 row scan therefore runs
                // when b2 is false or when no column was deleted by pair; it runs bottom-up to row
                // 1 and keeps row 0.
                if (!bDeleted || !b2)
                {
                    cell1 = 0;
                    for (cellRow = cell.GetRows(iSheet) - 1; cellRow > 0; cellRow--)
                    {
                        String cell2 = cell.GetCellNote(cell1, cellRow, iSheet);
                        XmlNode nodeItem = this.GetItemNodeByCellNote(cell2);
                        XmlNode nodeOrg = this.GetArchiveNodeByCellNote(cell2);
                        if (nodeItem == null && nodeOrg == null)
                            continue;
                        if (b2 && nodeItem != null && nodeOrg != null)
                        {
                            String yy = nodeItem.Attributes["Code"].Value;
                            String jj = nodeOrg.Attributes["Code"].Value;
                            if (!hAuth.Contains(yy + "'" + jj))
                            {
                                bDeleted = true;
                                cell.DeleteRow(cellRow, 1, iSheet);
                            }
                        }
                        else
                        {
                            bool bD = GetIsToHidden(nodeOrg, nodeItem, hAuth);
                            if (bD)
                                cell.DeleteRow(cellRow, 1, iSheet);
                        }
                    }
                }
            }
            object buffer = null;
            cell.SaveToBuffer(ref buffer);
            string cellFileNew = Convert.ToBase64String((byte[])buffer);
            CellFunction.Dispose(cell);
            return cellFileNew;
        }

        /// <summary>
        /// Hides the item columns (bItem true) or organ columns that hAuth does not allow to be
        /// queried, and clears their data. An entry is hidden when its code is missing from hAuth,
        /// or when its ModuleAuth lacks IsItemQuery for items or IsQuery for organs.
        /// </summary>
        private void HiddenItemOrOrgan(CELL50LibU.CellClass cell, Hashtable hAuth, bool bItem)
        {
            bool bDeleted = false;
            int iRow, iCol;
            int iSheet = 0;
            XmlNode node = null;
            iCol = 0;
            // Despite its name, iRow walks the columns of row 0, because GetCellNote takes the
            // column before the row; iCol stays 0 and acts as the row.
            for (iRow = 0; iRow < cell.GetCols(iSheet); iRow++)
            {
                string cellNote = cell.GetCellNote(iRow, iCol, iSheet);
                if (bItem)
                    node = this.GetItemNodeByCellNote(cellNote);
                else
                    node = this.GetArchiveNodeByCellNote(cellNote);
                if (node == null)
                    continue;
                string itemCode = node.Attributes["Code"].Value;
                bool bD = false;
                if (bItem)
                {
                    if (!hAuth.Contains(itemCode) || hAuth.Contains(itemCode) && !((ModuleAuth)hAuth[itemCode]).IsItemQuery)
                    {
                        bD = true;
                    }
                }
                else
                {
                    if (!hAuth.Contains(itemCode) || hAuth.Contains(itemCode) && !((ModuleAuth)hAuth[itemCode]).IsQuery)
                        bD = true;
                }
                if (bD)
                {
                    bDeleted = true;
                    // Besides hiding the column, each cell below row 0 whose text converts to a
                    // nonzero decimal is set to 0, so a hidden 125.5 is saved as 0.
                    cell.SetColHidden(iRow, iRow);
                    for (int r = 1; r < cell.GetRows(iSheet); r++)
                    {
                        String d = cell.GetCellString(iRow, r, iSheet);
                        if (DataTypeConvert.ConvertToDecimal(d) != 0)
                        {
                            cell.SetCellDouble(iRow, r, iSheet, 0);
                        }
                    }
                }
            }
            // Column 0 is scanned down the rows only when no column was hidden, with the roles of
            // iRow and iCol swapped back. Each hidden row has its cells from column 1 onward
            // zeroed the same way.
            if (!bDeleted)
            {
                iRow = 0;
                for (iCol = 0; iCol < cell.GetRows(iSheet); iCol++)
                {
                    String cellNote = cell.GetCellNote(iRow, iCol, iSheet);
                    if (bItem)
                        node = this.GetItemNodeByCellNote(cellNote);
                    else
                        node = this.GetArchiveNodeByCellNote(cellNote);
                    if (node == null)
                        continue;
                    String yy = node.Attributes["Code"].Value;
                    bool bD = false;
                    if (bItem)
                    {
                        if (!hAuth.Contains(yy) || hAuth.Contains(yy) && !((ModuleAuth)hAuth[yy]).IsItemQuery)
                        {
                            bD = true;
                        }
                    }
                    else
                    {
                        if (!hAuth.Contains(yy) || hAuth.Contains(yy) && !((ModuleAuth)hAuth[yy]).IsQuery)
                            bD = true;
                    }
                    if (bD)
                    {
                        bDeleted = true;
                        cell.SetRowHidden(iCol, iCol);
                        for (int i = 1; i < cell.GetCols(iSheet); i++)
                        {
                            String d = cell.GetCellString(i, iCol, iSheet);
                            if (DataTypeConvert.ConvertToDecimal(d) != 0)
                            {
                                cell.SetCellDouble(i, iCol, iSheet, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 结论：只要有一个在权限范围内就不进行隐藏
        /// </summary>
        /// <param name="archiveNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="hAuth"></param>
        /// <returns></returns>
        private bool GetIsToHidden(XmlNode archiveNode, XmlNode itemNode, Hashtable hAuth)
        {
            // The flag starts as delete and is cleared on the first matching key, so an empty
            // hAuth hides everything.
            bool bDelete = true;
            String cc;
            // When the cell carries an organ node, only the organ is matched and any item node is
            // ignored.
            if (archiveNode != null)
            {
                cc = archiveNode.Attributes["Code"].Value;
                foreach (Object info in hAuth)
                {
                    System.Collections.DictionaryEntry v = (System.Collections.DictionaryEntry)info;
                    // Text is required before the apostrophe, so a key such as "A01'B02"
                    // matches organ B02. The key must end with the organ code, so a longer organ
                    // code that begins with B02 does not match.
                    if (v.Key.ToString().EndsWith("'" + cc, StringComparison.Ordinal) && v.Key.ToString().Length > cc.Length + 1)
                    {
                        bDelete = false;
                        break;
                    }
                }
            }
            else
            {
                // With no organ node, the item node must be present. A key matches when it starts
                // with the item code followed by the apostrophe, so A01 matches A01'B02 but not
                // A010'B02.
                String yy = itemNode.Attributes["Code"].Value;
                foreach (Object info in hAuth)
                {
                    System.Collections.DictionaryEntry v = (System.Collections.DictionaryEntry)info;
                    if (v.Key.ToString().IndexOf(yy + "'") == 0)
                    {
                        bDelete = false;
                        break;
                    }
                }
            }
            return bDelete;
        }
    }
}
