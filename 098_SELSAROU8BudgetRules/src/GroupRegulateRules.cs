/*
 * Builds one summary regulation bill for a budget version out of the regulation bills gathered for
 * that version, inside a single serializable transaction. GenerateGroupRegulate drives the flow:
 * it deletes the earlier group bill that hasn't been uploaded, loads the bills and their details,
 * keeps one detail per cell, maps local calibers and periods to group ones through
 * ConstituteConvertAccess, merges details that land in the same cell, optionally re-bases old
 * values against stored data, and inserts the result together with the list of source bill codes.
 * Every access object is built on the Transaction inherited from RulesBase, so its reads and
 * writes join the open transaction.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
    public class GroupRegulateRules : RulesBase
    {
        /// <summary>
        /// Cached by GetAccess and null until its first use.
        /// </summary>
        private GroupRegulateAccess mAccess;

        public GroupRegulateRules(LoginData objLogin, TransactionWrapper objTrans = null): base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Creates the access object on the first call and reuses it afterwards. It is bound to
        /// this instance's Transaction, so its queries run in whatever transaction is open.
        /// </summary>
        private GroupRegulateAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new GroupRegulateAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// Commits and returns false when the version has no bill or no detail, or when conversion
        /// leaves no detail. Returns true once the new summary bill is inserted. Any exception
        /// rolls back the whole run, including the deletion of the previous group bill, and is
        /// rethrown. The transaction is closed in every case.
        /// </summary>
        public bool GenerateGroupRegulate(string versionCode)
        {
            RegulatebillCollection billList = new RegulatebillCollection();
            RegulatebillsCollection billsList = new RegulatebillsCollection();

            Transaction.Open();
            Transaction.Begin(IsolationLevel.Serializable);
            try
            {
                // An empty BillCode means there is no earlier group bill that hasn't been
                // uploaded. Otherwise that bill is deleted by code and stamp, so regenerating
                // replaces it rather than adding a second one.
                Regulatebill lastGroupBill = GetAccess().GetNotUpGroupRegulateBillByVersionCode(versionCode);
                if (DataTypeConvert.ConvertToString(lastGroupBill.BillCode) != "")
                {
                    GetAccess().DeleteGroupRegulateByBillCodeAndStamp(lastGroupBill.BillCode, lastGroupBill.Stamp);
                }

                // Both out collections are replaced by freshly loaded ones, so the empty
                // collections created above are discarded.
                FillBillAndBillsCollection(out billList, out billsList, versionCode);
                if (billList.Count < 1 || billsList.Count < 1)
                {
                    Transaction.Commit();
                    return false;
                }
                // Duplicates are removed while caliber codes are still local, before conversion.
                // Details that only become equal after conversion are merged later by
                // GenerateGroupBillsInfo instead.
                billsList = SelectBillsDataBySameCell(billList, billsList);

                // Removes details that are invalid or whose period has no group counterpart, and
                // rewrites the rest in place to group calibers and periods. The result is true
                // when a kept detail changed its CaliberCode1.
                bool haveConvert = ConvertBillsCaliberCode(billsList, versionCode);
                Regulatebill newBill = new Regulatebill();
                GenerateGroupBillInfo(billList, newBill);
                // Runs after conversion, so grouping uses the group cell keys.
                GenerateGroupBillsInfo(billsList, newBill);

                Organ currentOrgan = new OrganAccess(GetLoginData(), Transaction).GetOwnerOrgan();
                if (haveConvert)
                {
                    // Runs only when caliber codes changed, because the old values then may no
                    // longer match the value stored for the group cell.
                    CheckBillsCellOldValue(newBill, versionCode, currentOrgan.AuditAuth);
                }

                if (newBill.Bills.Count < 1)
                {
                    Transaction.Commit();
                    return false;
                }
                // Joins the source bill codes with commas; for example, bills A1 and A2 give
                // "A1,A2" once the trailing comma is cut on the next line. billList is non-empty
                // at this point, so at least one code is present.
                string billCodeList = "";
                foreach (Regulatebill targetBill in billList)
                {
                    billCodeList += targetBill.BillCode + ",";
                }
                if (billCodeList.Length > 0) billCodeList = billCodeList.Substring(0, billCodeList.Length - 1);
                GetAccess().InsertGroupRegulateBill(newBill, billCodeList);
                Transaction.Commit();
                return true;
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }

        //下级组织修改而非转化了的表格单元的单元原始值
        private void CheckBillsCellOldValue(Regulatebill groupBill, string versionCode, bool hasAuditAuth)
        {
            // Compares each detail's old value with the value currently stored for its cell and,
            // when they differ, re-bases the pair while keeping the difference between new and
            // old. Example: old 100, new 120, stored 110. Without audit authority, new becomes 110
            // - 100 + 120 = 130 and old becomes 110. With audit authority, old becomes 110 - 120 +
            // 100 = 90 and new becomes 110. Either way the change stays 20.
            foreach (Regulatebills bills in groupBill.Bills)
            {
                // A separate access object is opened and disposed for every detail.
                using (MakingServiceAccess access = new MakingServiceAccess(GetLoginData(), Transaction))
                {
                    decimal oldValue = access.GetRegulateData(bills, versionCode);
                    if (bills.DOldValue != oldValue)
                    {
                        if (!hasAuditAuth)
                        {
                            bills.DNewValue = oldValue - bills.DOldValue + bills.DNewValue;
                            bills.DOldValue = oldValue;
                        }
                        else
                        {
                            bills.DOldValue = oldValue - bills.DNewValue + bills.DOldValue;
                            bills.DNewValue = oldValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the version's bills and details, then adds each extra bill that has at least two
        /// details belonging to a form with Fill source. Only those filtered details enter
        /// billsList, and the bill's other details are left out. Extra bills with zero or one such
        /// detail are skipped entirely.
        /// </summary>
        private void FillBillAndBillsCollection(out RegulatebillCollection billList, out RegulatebillsCollection billsList, string versionCode)
        {
            billList = GetAccess().GetBillCollectionByVersionCode(versionCode);
            billsList = GetAccess().GetBillsCollectionByVersionCode(versionCode);
            RegulatebillCollection allBillList = GetAccess().GetExtraBillAndBillsByVersionCode(versionCode);
            foreach (Regulatebill bill in allBillList)
            {
                RegulatebillsCollection totalBills = new RegulatebillsCollection();
                RegulatebillsCollection bills = bill.Bills;
                using (FormAccess access = new FormAccess(GetLoginData(), Transaction))
                {
                    foreach (Regulatebills onebill in bills)
                    {
                        // The form is resolved from the item code plus the group code derived from
                        // the detail's target code.
                        string itemGroupCode = BudgetTarget.GetTargetGroupCode(onebill.TargetCode);
                        string formCode = access.GetInputFormCode(onebill.ItemCode, itemGroupCode);
                        Form irform = access.GetForm(formCode);
                        if (irform.Source == BGEnum.SourceEnum.Fill)
                        {
                            totalBills.Add(onebill);
                        }
                    }
                }

                if (totalBills.Count > 1)
                {
                    billList.Add(bill);
                    billsList.Add(totalBills);
                }
            }
        }

        /// <summary>
        /// Keeps one detail per cell, where a cell is the item, the target, the three caliber codes
        /// and the period. Every detail's BillCode must be found in billList for the stamp
        /// comparison. StringDictionary treats keys case-insensitively, so codes that differ only
        /// in letter case fall into the same cell. The losing details are collected by RBId and
        /// removed after the loop, so the collection isn't changed while it is enumerated. The same
        /// collection instance is returned.
        /// </summary>
        private RegulatebillsCollection SelectBillsDataBySameCell(RegulatebillCollection billList, RegulatebillsCollection billsList)
        {
            //存储被删除的billsList中的成员
            ArrayList removeArrayList = new ArrayList();
            StringDictionary cellKeyDic = new StringDictionary();
            string cellKey = "";
            foreach (Regulatebills bills in billsList)
            {
                cellKey = bills.ItemCode + "," + bills.TargetCode + ","
                    + bills.CaliberCode1 + "," + bills.CaliberCode2 + "," + bills.CaliberCode3 + ","
                    + bills.Period;
                if (cellKeyDic.ContainsKey(cellKey))
                {
                    string previousBillBillsCode = cellKeyDic[cellKey];
                    string previousBillCode = billsList[previousBillBillsCode].BillCode;
                    string thisBillCode = bills.BillCode;
                    //如果当前的明细比已存入在billsList的成员制单日期更前
                    if (String.Compare(billList[previousBillCode].Stamp, billList[thisBillCode].Stamp) > 0)
                    {
                        // Example: the stored detail comes from a bill stamped "B" and the current
                        // one from a bill stamped "A". String.Compare("B", "A") > 0, so the
                        // current detail is dropped and the stored one stays.
                        removeArrayList.Add(bills.RBId);
                    }
                    else
                    {
                        // Covers equal stamps too, so on a tie the detail met later in the list
                        // wins. The cell then points at the current detail, and later duplicates
                        // are compared against it.
                        removeArrayList.Add(previousBillBillsCode);
                        cellKeyDic[cellKey] = bills.RBId;
                    }
                }
                else
                {
                    cellKeyDic.Add(cellKey, bills.RBId);
                }
            }
            //从billsList将当前成员删除
            for (int i = removeArrayList.Count - 1; i > -1; i--)
            {
                string removeBillID = DataTypeConvert.ConvertToString(removeArrayList[i]);
                billsList.Remove(removeBillID);
            }

            return billsList;
        }

        /// <summary>
        /// Calls FillRegulateData with the version code for each detail, sharing one access object
        /// across all of them.
        /// </summary>
        private void ResetBillsCellOldValue(RegulatebillsCollection billsList, string versionCode)
        {
            using (MakingServiceAccess access = new MakingServiceAccess(GetLoginData(), Transaction))
            {
                foreach (Regulatebills bills in billsList)
                {
                    access.FillRegulateData(bills, versionCode);
                }
            }
        }

        /// <summary>
        /// 换算单元和表格
        /// </summary>
        public bool ConvertBillsCaliberCode(RegulatebillsCollection billsList, string versionCode)
        {
            // Sends all details to LocalConstituteToGroup as one table, then applies the returned
            // rows by their id column, which holds the detail's RBId.
            bool haveConvert = false;
            ConstituteTable table = ConvertBillsDataToConstituteTable(billsList);
            using (ConstituteConvertAccess access = new ConstituteConvertAccess(GetLoginData(), Transaction))
            {
                access.Version = versionCode;
                table = access.LocalConstituteToGroup(table);
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow resultRow = table.Rows[i];
                string id = DataTypeConvert.ConvertToString(resultRow["id"]);
                // A row whose bValid is "false" removes its detail and is otherwise ignored.
                if (DataTypeConvert.ConvertToString(resultRow["bValid"]) == "false")
                {
                    billsList.Remove(id);
                    continue;
                }

                Regulatebills bills = billsList[id];
                BGEnum.PeriodType groupPeriodType = BGEnum.ToPeriodType(DataTypeConvert.ConvertToInt16(resultRow["PeriodType"]));
                BGEnum.PeriodType localPeriodType = BGEnum.ToPeriodType(DataTypeConvert.ConvertToInt16(bills.PeriodType));
                string TargetCode = bills.TargetCode;
                // TargetKey is the third character of TargetCode, so TargetCode needs at least
                // three characters. Keys "1", "3" and "4" decide which single local period may
                // stand for a coarser group period. Other keys keep any period.
                string TargetKey = TargetCode.Substring(2, 1);
                //本地表格的相应期间
                int period = bills.Period;
                // Equal period types, or any pair not handled below, leave the period unchanged.
                bool isRemove = false;
                // Season to year: key "1" keeps only period 1, and keys "3" and "4" keep only
                // period 4. Every kept detail gets period 1.
                if (localPeriodType == BGEnum.PeriodType.Season)
                {
                    if (groupPeriodType == BGEnum.PeriodType.Year)
                    {
                        if ((TargetKey == "1" && period != 1) ||
                            ((TargetKey == "3" || TargetKey == "4") && period != 4))
                        {
                            isRemove = true;
                        }
                        else
                        {
                            period = 1;
                        }
                    }
                }
                else if (localPeriodType == BGEnum.PeriodType.Month)
                {
                    // Month to season: key "1" keeps only the first month of a quarter (1, 4, 7,
                    // 10), and keys "3" and "4" keep only the last month (3, 6, 9, 12). Other keys
                    // keep every month.
                    if (groupPeriodType == BGEnum.PeriodType.Season)
                    {
                        if (TargetKey == "1" &&
                            (period != 1 && period != 4 && period != 7 && period != 10))
                        {
                            isRemove = true;
                        }
                        else if ((TargetKey == "3" ||
                                TargetKey == "4") &&
                                (period != 3 && period != 6 && period != 9 && period != 12))
                        {
                            isRemove = true;
                        }
                        else
                        {
                            // Converts a month to its quarter. Month 6 gives 6 / 3 = 2, and month
                            // 7 gives 7 / 3 + 1 = 3. With another key, month 5 gives 5 / 3 + 1 =
                            // 2.
                            if ((period == 3 || period == 6 || period == 9 || period == 12))
                            {
                                period = period / 3;
                            }
                            else
                            {
                                period = period / 3 + 1;
                            }
                        }
                    }
                    else if (groupPeriodType == BGEnum.PeriodType.Year)
                    {
                        // Month to year: key "1" keeps only month 1, and keys "3" and "4" keep
                        // only month 12.
                        if ((TargetKey == "1" && period != 1) ||
                            ((TargetKey == "3" || TargetKey == "4") && period != 12))
                        {
                            isRemove = true;
                        }
                        else
                        {
                            period = 1;
                        }
                    }
                }
                if (isRemove)
                {
                    billsList.Remove(id);
                }
                else if (bills.CaliberCode1 != DataTypeConvert.ConvertToString(resultRow["CaliberCode1"]))
                {
                    haveConvert = true;
                }
                // Writes the group calibers, the group period type and the adjusted period back
                // onto the detail object.
                ConvertCaliberAndPeriodToGroup(bills, resultRow, period);
            }
            return haveConvert;
        }

        /// <summary>
        /// Builds the conversion input with one row per detail. The detail's RBId goes into the id
        /// column, so each result row can be matched back to its detail.
        /// </summary>
        private ConstituteTable ConvertBillsDataToConstituteTable(RegulatebillsCollection billsList)
        {
            ConstituteTable sourceTable = new ConstituteTable();
            foreach (Regulatebills bills in billsList)
            {
                DataRow row = sourceTable.NewRow();
                row["id"] = bills.RBId;
                row["ItemCode"] = bills.ItemCode;
                row["TargetCode"] = bills.TargetCode;
                row["CaliberKey1"] = bills.CaliberKey1;
                row["CaliberKey2"] = bills.CaliberKey2;
                row["CaliberKey3"] = bills.CaliberKey3;
                row["CaliberCode1"] = bills.CaliberCode1;
                row["CaliberCode2"] = bills.CaliberCode2;
                row["CaliberCode3"] = bills.CaliberCode3;
                row["PeriodType"] = bills.PeriodType;
                row["Period"] = bills.Period;
                sourceTable.Rows.Add(row);
            }
            return sourceTable;
        }

        /// <summary>
        /// Copies the converted keys, codes and period type from the result row. The period comes
        /// from the caller because it is computed locally rather than read from the row.
        /// </summary>
        private void ConvertCaliberAndPeriodToGroup(Regulatebills bills, DataRow resultRow, int period)
        {
            bills.CaliberKey1 = DataTypeConvert.ConvertToString(resultRow["CaliberKey1"]);
            bills.CaliberKey2 = DataTypeConvert.ConvertToString(resultRow["CaliberKey2"]);
            bills.CaliberKey3 = DataTypeConvert.ConvertToString(resultRow["CaliberKey3"]);
            bills.CaliberCode1 = DataTypeConvert.ConvertToString(resultRow["CaliberCode1"]);
            bills.CaliberCode2 = DataTypeConvert.ConvertToString(resultRow["CaliberCode2"]);
            bills.CaliberCode3 = DataTypeConvert.ConvertToString(resultRow["CaliberCode3"]);
            bills.PeriodType = DataTypeConvert.ConvertToInt16(resultRow["PeriodType"]);
            bills.Period = period;
        }

        /// <summary>
        /// Fills the header of the summary bill, typed as a summary bill in submit state. The
        /// version comes from the first source bill, so billList must be non-empty. FormCode is the
        /// form code shared by all source bills, or empty when any of them differs. UpOrganCode is
        /// the owner organ's code.
        /// </summary>
        private void GenerateGroupBillInfo(RegulatebillCollection billList, Regulatebill newBill)
        {
            newBill.BillCode = "0000000";
            newBill.RegulateDate = System.DateTime.Now.Date;
            newBill.OrganCode = "";
            newBill.Organizer = GetLoginData().UserName;
            newBill.Submit = "";
            newBill.Auditor = "";
            newBill.AuditOpinion = "";
            newBill.Type = (int)(BGEnum.RegulateType.SummaryBill);
            newBill.State = (int)(BGEnum.RegulateState.Submit);
            newBill.GroupBillCode = "";
            newBill.Stamp = "";
            newBill.VersionCode = billList[0].VersionCode;
            string firstFormCode = billList[0].FormCode;
            newBill.FormCode = firstFormCode;
            foreach (Regulatebill bill in billList)
            {
                if (firstFormCode != bill.FormCode)
                {
                    newBill.FormCode = "";
                    break;
                }
            }
            using (OrganAccess access = new OrganAccess(GetLoginData(), Transaction))
            {
                Organ organ = access.GetOwnerOrgan();
                newBill.UpOrganCode = organ.OrganCode;
            }
        }

        /// <summary>
        /// Groups the converted details by cell key, storing each group's RBIds as one comma-joined
        /// string, then builds one merged detail per group and adds it to the bill. Example: three
        /// details with the same item, target, calibers and period and ids 7, 9 and 12 give
        /// "7,9,12", which is split back into three ids. RBIds must therefore contain no commas.
        /// The merged details follow the dictionary's key enumeration, not the input order.
        /// </summary>
        private void GenerateGroupBillsInfo(RegulatebillsCollection billsList, Regulatebill newBill)
        {
            StringDictionary cellKeyDic = new StringDictionary();

            string cellKey = "";
            string cellValue = "";
            foreach (Regulatebills bills in billsList)
            {
                cellKey = bills.ItemCode + "," + bills.TargetCode + ","
                    + bills.CaliberCode1 + "," + bills.CaliberCode2 + ","
                    + bills.CaliberCode3 + "," + bills.Period;
                if (cellKeyDic.ContainsKey(cellKey))
                {
                    cellValue = (cellKeyDic[cellKey]).Clone().ToString();
                    cellValue = cellValue + "," + bills.RBId;
                    cellKeyDic[cellKey] = cellValue;
                }
                else
                {
                    cellKeyDic.Add(cellKey, bills.RBId);
                }
            }

            String[] cellKeyArray = new String[cellKeyDic.Count];
            //将字典中的key添加到数组
            cellKeyDic.Keys.CopyTo(cellKeyArray, 0);
            Regulatebills newBills;
            for (int i = 0; i < cellKeyDic.Count; i++)
            {
                cellKey = cellKeyArray[i];
                String[] groupIndex = cellKeyDic[cellKey].Split(",".ToCharArray());
                newBills = GroupAndGenerateBillsByRBIdArray(groupIndex, billsList);
                newBill.Bills.Add(newBills);
            }
        }

        /// <summary>
        /// Builds the merged detail from the detail of the first id. Identity fields are copied,
        /// the bill code is set to "0000000", FormCode and Stamp are emptied, and Col and Row are
        /// set to -1. With a single id, the values and reason are the base detail's own.
        /// </summary>
        private Regulatebills GroupAndGenerateBillsByRBIdArray(String[] IDList, RegulatebillsCollection billsList)
        {
            //判断数据是否需要合并，并生成一个新的bills对象返回
            Regulatebills bills = new Regulatebills();
            Regulatebills baseBills = billsList[IDList[0]];
            bills.RBId = baseBills.RBId;
            bills.BillCode = "0000000";
            bills.ItemCode = baseBills.ItemCode;
            bills.TargetCode = baseBills.TargetCode;
            bills.CaliberKey1 = baseBills.CaliberKey1;
            bills.CaliberCode1 = baseBills.CaliberCode1;
            bills.CaliberKey2 = baseBills.CaliberKey2;
            bills.CaliberCode2 = baseBills.CaliberCode2;
            bills.CaliberKey3 = baseBills.CaliberKey3;
            bills.CaliberCode3 = baseBills.CaliberCode3;
            bills.PeriodType = baseBills.PeriodType;
            bills.Period = baseBills.Period;
            bills.FormCode = "";
            bills.Col = -1;
            bills.Row = -1;
            bills.Stamp = "";


            string sOldValue = baseBills.SOldValue;
            string sNewValue = baseBills.SNewValue;
            string reason = baseBills.Reason;

            // Here cellKey is the fourth character of TargetCode; "7" selects string values
            // instead of decimal ones. The check below reads the fifth character, so TargetCode
            // needs at least five characters.
            string cellKey = bills.TargetCode.Substring(3, 1);
            decimal oldValue = baseBills.DOldValue;
            decimal newValue = baseBills.DNewValue;
            if (IDList.Length > 1)
            {
                string targetCode = (billsList[IDList[0]]).TargetCode;
                //如果第一条记录为累计（年）
                if (targetCode.Substring(4, 1) == "1")
                {
                    for (int i = 1; i < IDList.Length; i++)
                    {
                        if (cellKey == "7")
                        {
                            sOldValue = sOldValue + "," + (billsList[IDList[i]]).SOldValue;
                            sNewValue = sNewValue + "," + (billsList[IDList[i]]).SNewValue;
                        }
                        else
                        {
                            // Example: decimal old values 10, 20 and 5 sum to 35, and new values
                            // are summed the same way.
                            oldValue = oldValue + (billsList[IDList[i]]).DOldValue;
                            newValue = newValue + (billsList[IDList[i]]).DNewValue;
                        }

                        // Each non-empty reason is appended after a comma. When the base reason is
                        // empty, the first non-empty reason replaces it.
                        if ((billsList[IDList[i]]).Reason != "")
                        {
                            if (reason != "")
                                reason = reason + "," + (billsList[IDList[i]]).Reason;
                            else
                                reason = (billsList[IDList[i]]).Reason;
                        }
                    }
                }
                else
                {
                    // When the first detail isn't of the accumulated kind, the merged values are
                    // cleared to empty strings and zero rather than summed, and only the reasons
                    // are combined.
                    sOldValue = "";
                    sNewValue = "";
                    oldValue = 0;
                    newValue = 0;
                    for (int i = 1; i < IDList.Length; i++)
                    {
                        if ((billsList[IDList[i]]).Reason != "")
                        {
                            if (reason != "")
                                reason = reason + "," + (billsList[IDList[i]]).Reason;
                            else
                                reason = (billsList[IDList[i]]).Reason;
                        }
                    }
                }
            }
            bills.SOldValue = sOldValue;
            bills.SNewValue = sNewValue;
            bills.DOldValue = oldValue;
            bills.DNewValue = newValue;
            bills.Reason = reason;
            return bills;
        }

        /// <summary>
        /// Deletes a group bill inside its own serializable transaction. When the owner organ has
        /// no audit authority, a bill in Exec state can't be deleted and an AppException is thrown.
        /// With audit authority the state isn't checked. Errors roll back the transaction and are
        /// rethrown.
        /// </summary>
        public void DeleteGroupRegulateByBillCodeAndStamp(string billCode, string stamp)
        {
            Transaction.Open();
            Transaction.Begin(IsolationLevel.Serializable);
            try
            {
                Organ organ = new OrganAccess(GetLoginData(), Transaction).GetOwnerOrgan();
                if (organ.AuditAuth == false)
                {
                    Regulatebill bill = GetAccess().GetGroupRegulateBillAndBills(billCode);
                    if (BGEnum.ToRegulateState(bill.State) == BGEnum.RegulateState.Exec)
                    {
                        throw new AppException("Regulate.CanNotDeleteGroupBill");
                    }
                }
                GetAccess().DeleteGroupRegulateByBillCodeAndStamp(billCode, stamp);
                Transaction.Commit();
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }
    }
}
