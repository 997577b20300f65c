/*
 * Builds text scripts that fill display grids with audit-information-pass settings, and saves
 * edits to those settings. Each Get method collects data through a rules object, then writes one
 * command per cell as ".S column,row,0,"text"" between "with oCell" and "end with", with a leading
 * ".SetRows" giving the row count. The methods never throw: an AppException comes back as "Err:"
 * plus its message, and any other exception as its bare message. Reads and writes share one lazily
 * created CtrlAuditInfoPassRules held per facade instance.
 */
using System;
using System.Data;
using System.Text;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 控制规则 Facade类
    /// </summary>
    public class CtrlAuditInfoPassFacade : FacadeBase
    {
        /// <summary>
        /// Created on first use by GetRules and then reused for every later call on this facade, so
        /// all methods work with the same rules instance.
        /// </summary>
        private CtrlAuditInfoPassRules mRules = null;

        public CtrlAuditInfoPassFacade(LoginData objLogin)
            : base(objLogin)
        { }

        /// <summary>
        /// Lists each distinct control-rule item once, with its code, name and assignment mode, for
        /// the summary grid; the assignment mode comes from the stored audit-info-pass records.
        /// </summary>
        public string GetAuditInfoPassList()
        {
            try
            {
                // The script is wrapped as a "with oCell" block, so each command line starts with
                // "." to address that object.
                string startStr = "with oCell\n";
                string endStr = "\nend with";

                string cntStr = "";

                StringBuilder SB = new StringBuilder();
                using (ControlRuleRules objControlRulesRules = new ControlRuleRules(this.GetLoginData(), null))
                {
                    CtrlRuleCollection ctrlCollection = objControlRulesRules.GetAllCtrlRule();
                     // The table holds one row per distinct item code, in the order the control
                     // rules are returned.
                     DataTable dt=SetShowList(ctrlCollection,GetCtrlInfoPassDatas());
                     // The row count is one more than the data rows because data starts at row 1;
                     // for example, 2 items give ".SetRows 3,0" and rows 1 and 2.
                     SB.Append(".SetRows " + Convert.ToString(dt.Rows.Count + 1) + ",0" + "\n");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        cntStr = dt.Rows[i][0].ToString();
                        SB.Append(".S 1," + (i + 1) + ",0,\"" + cntStr + "\"\n");

                        cntStr = dt.Rows[i][1].ToString();
                        // Doubling quotes keeps the quoted literal intact, so a name such as a"b
                        // is written as "a""b".
                        cntStr = cntStr.Replace("\"", "\"\"");
                        SB.Append(".S 2," + (i + 1) + ",0,\"" + cntStr + "\"\n");

                        cntStr = dt.Rows[i][2].ToString();
                        // Only the stored values "1", "2" and "3" map to localized texts; anything
                        // else, including an item with no audit-info-pass record (an empty cell),
                        // shows as empty.
                        switch (cntStr)
                        {
                            case "1":
                                cntStr = BudgetResMgr.GetResString("Ctrl.AssignMode1");
                                break;
                            case "2":
                                cntStr = BudgetResMgr.GetResString("Ctrl.AssignMode2");
                                break;
                            case "3":
                                cntStr = BudgetResMgr.GetResString("Ctrl.AssignMode3");
                                break;
                            default:
                                cntStr = "";
                                break;
                        }
                        SB.Append(".S 3," + (i + 1) + ",0,\"" + cntStr + "\"\n");
                    }
                }
                SB.Append(endStr);
                return startStr + SB.ToString();
            }
            catch (AppException ex)
            {
                // Callers tell errors apart by the "Err:" prefix only for AppException; other
                // exceptions return just the message text.
                return "Err:" + ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes one grid row per audit-info-pass record of the item, with target group, target,
        /// organization and user as text, three check boxes and two message texts.
        /// </summary>
        public string GetAuditInfoPassDetail(string itemCode)
        {
            try
            {
                String startStr = "with oCell\n";
                String endStr = "\nend with";

                int i = 1;
                StringBuilder SB = new StringBuilder();
                CtrlInfoPassDataCollection ctrlDataCollection = GetCtrlInfoPassData(itemCode);
                // One extra row again, matching the list grid: 3 records give ".SetRows 4,0".
                SB.Append(".SetRows " + (ctrlDataCollection.Count + 1) + ",0" + "\n");
                foreach (CtrlInfoPassData ctrlInfoPassData in ctrlDataCollection)
                {
                    SB.Append(".S 1," + i + ",0,\"" + ctrlInfoPassData.TargetGroupName + "\"\n");
                    SB.Append(".SetCellInput 1," + i + ",0,5\n");

                    string cntStr = ctrlInfoPassData.TargetName.Replace("\"", "\"\"");
                    SB.Append(".S 2," + i + ",0,\"" + cntStr + "\"\n");
                    SB.Append(".SetCellInput 2," + i + ",0,5\n");
                    SB.Append(".SetCellNote 2," + i + ",0,\"" + ctrlInfoPassData.TargetCode + "\"\n");

                    SB.Append(".S 3," + i + ",0,\"" + ctrlInfoPassData.OrganName + "\"\n");
                    SB.Append(".SetCellInput 3," + i + ",0,5\n");
                    SB.Append(".SetCellNote 3," + i + ",0,\"" + ctrlInfoPassData.OrganCode + "\"\n");

                    SB.Append(".S 4," + i + ",0,\"" + ctrlInfoPassData.UserName + "\"\n");
                    SB.Append(".SetCellInput 4," + i + ",0,5\n");
                    SB.Append(".SetCellNote 4," + i + ",0,\"" + ctrlInfoPassData.UserID + "\"\n");

                    // The group flag is stored as a note on column 1, so it travels with the row
                    // without being shown as text.
                    SB.Append(".SetCellNote 1," + i + ",0,\"" + Convert.ToInt16(ctrlInfoPassData.Group) + "\"\n");

                    // Columns 5 to 7 are made check cells first, and the following ".D" commands
                    // set their values from Email, Note and Portal, converted to Int16.
                    SB.Append(".SetCheckCell 5," + i + ",0,\"\",1\n");
                    SB.Append(".SetCheckCell 6," + i + ",0,\"\",1\n");
                    SB.Append(".SetCheckCell 7," + i + ",0,\"\",1\n");
                    SB.Append(".D 5," + i + ",0," + System.Convert.ToInt16(ctrlInfoPassData.Email) + "\n");
                    SB.Append(".D 6," + i + ",0," + System.Convert.ToInt16(ctrlInfoPassData.Note) + "\n");
                    SB.Append(".D 7," + i + ",0," + System.Convert.ToInt16(ctrlInfoPassData.Portal) + "\n");

                    // A null WaitAuditInfo or AuditInfo is written as an empty text.
                    SB.Append(".S 8," + i + ",0,\"" + (ctrlInfoPassData.WaitAuditInfo ?? "").Replace("\"", "\"\"") + "\"\n");
                    SB.Append(".S 9," + i + ",0,\"" + (ctrlInfoPassData.AuditInfo ?? "").Replace("\"", "\"\"") + "\"\n");
                    // The input setting is written for columns 8 and 9 only when their text is
                    // null or empty, unlike columns 1 to 4, which always get it.
                    if (ctrlInfoPassData.WaitAuditInfo == null || ctrlInfoPassData.WaitAuditInfo.Length == 0)
                        SB.Append(".SetCellInput 8," + i + ",0,5\n");
                    if (ctrlInfoPassData.AuditInfo == null || ctrlInfoPassData.AuditInfo.Length == 0)
                        SB.Append(".SetCellInput 9," + i + ",0,5\n");

                    i++;
                }
                SB.Append(endStr);
                return startStr + SB.ToString();

            }
            catch (AppException ex)
            {
                return "Err:" + ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Lists every target of every target group for the item, one row per target, with a check
        /// cell in column 1 and the target code kept as a note on column 3.
        /// </summary>
        public string GetTargetInfo(string itemCode)
        {
            try
            {
                String startStr = "with oCell\n";
                String endStr = "\nend with";
                string cntStr = "";
                int iRowIndex = 1;

                StringBuilder SB = new StringBuilder();
                using (ControlRuleRules objControlRulesRules = new ControlRuleRules(this.GetLoginData(), null))
                {
                    TargetGroupCollection targetGCollection = objControlRulesRules.GetTargetGroupAndCodeByItemCode(itemCode);
                    for (int i = 0; i < targetGCollection.Count; i++)
                    {
                        for (int j = 0; j < targetGCollection[i].Targets.Count; j++)
                        {
                            SB.Append(".SetCheckCell 1," + iRowIndex + ",0,\"\",2\n");
                            SB.Append(".SetCellAlign 1," + iRowIndex + ",0,36\n");
                            SB.Append(".S 2," + iRowIndex + ",0,\"" + targetGCollection[i].Name + "\"\n");
                            SB.Append(".SetCellInput 2," + iRowIndex + ",0,5\n");

                            cntStr = cntStr.Replace("\"", "\"\"");
                            SB.Append(".S 3," + iRowIndex + ",0,\"" + targetGCollection[i].Targets[j].Name + "\"\n");
                            SB.Append(".SetCellNote 3," + iRowIndex + ",0,\"" + targetGCollection[i].Targets[j].Code + "\"\n");
                            SB.Append(".SetCellInput 3," + iRowIndex + ",0,5\n");
                            iRowIndex++;
                        }
                    }
                }
                // The row count is known only after both loops, so ".SetRows" is inserted at the
                // start afterwards; iRowIndex then equals rows plus one, for example 2 + 3 targets
                // give rows 1 to 5 and ".SetRows 6,0".
                SB.Insert(0, ".SetRows " + iRowIndex + ",0" + "\n");
                SB.Append(endStr);
                return startStr + SB.ToString();
            }
            catch (AppException ex)
            {
                return "Err:" + ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Replaces the item's audit-info-pass settings with the records read from the XML,
        /// returning "True" on success or the exception message on failure.
        /// </summary>
        public string Update(string itemCode, string objsxml)
        {
            try
            {
                CtrlInfoPassDataCollection ctrlInfoPassDatas = new CtrlInfoPassDataCollection();
                ctrlInfoPassDatas.ReadXml(objsxml);
                // An empty record list means the item keeps no settings, so the stored ones are
                // deleted and no authorization callback is made.
                if (ctrlInfoPassDatas.Count == 0)
                    this.GetRules().Delete(itemCode);
                else
                {
                    // The write-authorization callback runs before the update, so the update is
                    // reached only if the callback returns without throwing.
                    ControlInfoPassAuthDataEventArg args = (ControlInfoPassAuthDataEventArg)BudegetDataAuthFactory.getEventArgs(GetLoginData(), "ControlInfoPassAuthDataEventArg", AuthType.Write);
                    args.ItemCode = itemCode;
                    args.CtrlInfoPassCollection = ctrlInfoPassDatas;
                    BudegetDataAuthFactory.BudgetDataAuthCallBack(this, args);
                    this.GetRules().Update(ctrlInfoPassDatas);
                }
                // bool.ToString gives "True", which is what callers receive on success.
                return true.ToString();
            }
            catch (AppException ex)
            {
                // Unlike the Get methods, both handlers return the message without an "Err:"
                // prefix.
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public CtrlInfoPassDataCollection GetCtrlInfoPassData(string itemCode)
        {
            return GetRules().GetCtrlInfoPassData(itemCode);
        }

        public CtrlInfoPassDataCollection GetCtrlInfoPassDatas()
        {
            return GetRules().GetCtrlInfoPassDatas();
        }

        public bool Contains(string id)
        {
            return GetRules().Contains(id);
        }
        #region private
        /// <summary>
        /// 取审核信息传递规则类
        /// </summary>
        /// <returns>CtrlAuditInfoPassRules类</returns>
        private CtrlAuditInfoPassRules GetRules()
        {
            // Lazily creates the rules object on first call, so GetCtrlInfoPassData,
            // GetCtrlInfoPassDatas, Contains, Update and Delete all go through one instance.
            if (mRules == null)
            {
                mRules = new CtrlAuditInfoPassRules(GetLoginData(), null);
            }

            return mRules;
        }

        /// <summary>
        /// Merges control rules with audit-info-pass records into a three-column table of item
        /// code, item name and assignment mode.
        /// </summary>
        private DataTable SetShowList(CtrlRuleCollection ctrlCollection, CtrlInfoPassDataCollection passCollection)
        {
            System.Collections.ArrayList aList = new System.Collections.ArrayList();
            DataTable IndicatorTable = new DataTable();
            IndicatorTable.Columns.Add("cItemCode");
            IndicatorTable.Columns.Add("cItemName");
            IndicatorTable.Columns.Add("iAssignMode");
            foreach (CtrlRule ctrl in ctrlCollection)
            {
                // Only the first control rule per item code makes a row; later rules with the same
                // code are skipped, so an item with several rules appears once.
                if (aList.Contains(ctrl.ItemCode))
                {
                    continue;
                }

                DataRow NewRow = IndicatorTable.NewRow();
                aList.Add(ctrl.ItemCode);

                NewRow[0] = ctrl.ItemCode;
                NewRow[1] = ctrl.ItemName;
                // The assignment mode is taken from the first record with the same item code; with
                // no match the column stays DBNull and later reads as an empty string.
                foreach (CtrlInfoPassData pass in passCollection)
                {
                    if (pass.ItemCode == ctrl.ItemCode)
                    {
                        NewRow[2] = pass.AssignMode;
                        break;

                    }
                }
                IndicatorTable.Rows.Add(NewRow);
            }
            return IndicatorTable;
        }
        #endregion

    }

}
