/*
 * Connects budget list documents to the database. For queries, XML conditions become caliber,
 * person, period and state filters for MakingListAccess; each returned list gets its fPeriod
 * column filled and is handed to any QueryEvent handlers before it is returned.
 * SaveBudgetDataList(string) runs in this object's Transaction in a fixed order: stamp version,
 * form and organ onto the rows, merge rows that share a key, reject caliber codes in a prefix
 * relation, save, rerun formulas, refresh control-rule fact data, then commit. Delete recalculates
 * the removed rows, and the submit and audit methods record or clear the acting person. Failures
 * come back through ShareString or as exceptions, and an upgrade region rebuilds list-form header
 * styles and regroups old list data.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
using System.Collections;
using System.Xml;
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Rules layer over MakingListAccess and related access classes. GetLoginData, Transaction,
	/// ShareString and AuthControlType come from RulesBase. SaveBudgetDataList(string) and the
	/// submit and audit family open, commit or roll back, and close Transaction themselves. The
	/// query, delete and upgrade methods pass Transaction through as it stands and never open it.
	/// </summary>
	public class MakingListRules:RulesBase
	{
        /// <summary>
        /// Gives the base a null transaction, so access objects built below from this.Transaction
        /// receive null.
        /// </summary>
        public MakingListRules(LoginData objLogin)
            : base(objLogin,null)
		{
		}
        /// <summary>
        /// Access objects built below with this.Transaction join the wrapper passed here. Several
        /// lookups pass null explicitly instead, so they stay outside it.
        /// </summary>
        public MakingListRules(LoginData objLogin, TransactionWrapper transaction)
            : base(objLogin, transaction)
        {
        }

        /// <summary>
        /// Backing delegate for QueryEvent; it stays null until a handler is added, and both list
        /// queries test it for null before invoking it.
        /// </summary>
        private SystemFramework.BudgetDataAuthCallBackEventHandle e;
        /// <summary>
        /// The explicit add and remove use Delegate.Combine and Delegate.Remove on field e.
        /// Handlers therefore run in the order they were added whenever the list queries invoke e
        /// with BudgetCellListDataAuthArgs.
        /// </summary>
        public event SELSARO.U8.Budget.SystemFramework.BudgetDataAuthCallBackEventHandle QueryEvent
        {
            add
            {
                e = (SystemFramework.BudgetDataAuthCallBackEventHandle)
                    Delegate.Combine(e, value);
            }
            remove
            {
                e = (SystemFramework.BudgetDataAuthCallBackEventHandle)
                    Delegate.Remove(e, value);
            }
        }
        #region ForBudgetMakeList

        /// <summary>
        /// 获取预算单据记录数
        /// </summary>
        /// <returns>行数</returns>
        public int GetBudgetListRow(string formCode, string versionCode, string organCode)
        {
            // Unfiltered count for one form, version and organ. The using block disposes the
            // access object once the count is returned.
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), Transaction))
            {
                return access.GetBudgetListRow(formCode, versionCode, organCode);
            }
        }

        /// <summary>
        /// 获取预算单据记录数
        /// </summary>
        /// <returns>行数</returns>
        public int GetBudgetListRow(string xml)
        {
            // Same count as the overload above, but the filters come from XML. The root must have
            // child elements form, version, organ, calibers (with caliberkey1-3 and
            // calibercode1-3), organizer, submitter, auditing, period1, period2 and state.
            // SelectSingleNode returns null for a missing element, so reading InnerText on it
            // throws NullReferenceException.
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), Transaction))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external entities or DTDs named in
                // the incoming text.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;

                //表样
                string formCode = root.SelectSingleNode("form").InnerText;
                string versionCode = root.SelectSingleNode("version").InnerText;
                string organCode = root.SelectSingleNode("organ").InnerText;

                // Filter table keyed by caliber slot 1, 2 or 3. Each value is a two-item ArrayList
                // holding the caliber key and then the caliber code; a slot with no entry adds no
                // filter for that slot.
                Hashtable calibers = new Hashtable();
                //口径
                XmlNode caliberNode = root.SelectSingleNode("calibers");
                XmlNode caliberNode1 = caliberNode.SelectSingleNode("caliberkey1");
                XmlNode calibercodeNode1 = caliberNode.SelectSingleNode("calibercode1");

                // Built with a null transaction rather than this.Transaction; it is only used to
                // read the form's IsMakingDutyOrganSame flag in the fallback below.
                FormAccess formOrgan = new FormAccess(this.GetLoginData(), null);
                // A slot gets an entry only when both its key and its code are non-empty; one
                // empty half drops the whole pair.
                if (caliberNode1.InnerText != "" && calibercodeNode1.InnerText != "")
                {
                    ArrayList caliber1 = new ArrayList();
                    caliber1.Add(caliberNode1.InnerText);
                    caliber1.Add(calibercodeNode1.InnerText);
                    calibers.Add(1, caliber1);
                }
                else
                {
                    // Slot 1 falls back to the organ only in this count method;
                    // QueryBudgetDataList has no such branch. Example: caliberkey1 empty, organ
                    // "01", form flag true gives calibers[1] = ["Organ", "01"]. If the flag is
                    // false, slot 1 is left without a filter.
                    if (formOrgan.GetForm(formCode).IsMakingDutyOrganSame)
                    {
                        ArrayList caliber1 = new ArrayList();
                        caliber1.Add("Organ");
                        caliber1.Add(organCode);
                        calibers.Add(1, caliber1);
                    }
                }

                // Slots 2 and 3 have no fallback: an empty key or code simply leaves that slot out
                // of the table.
                XmlNode caliberNode2 = caliberNode.SelectSingleNode("caliberkey2");
                XmlNode calibercodeNode2 = caliberNode.SelectSingleNode("calibercode2");
                if (caliberNode2.InnerText != "" && calibercodeNode2.InnerText != "")
                {
                    ArrayList caliber2 = new ArrayList();
                    caliber2.Add(caliberNode2.InnerText);
                    caliber2.Add(calibercodeNode2.InnerText);
                    calibers.Add(2, caliber2);
                }

                XmlNode caliberNode3 = caliberNode.SelectSingleNode("caliberkey3");
                XmlNode calibercodeNode3 = caliberNode.SelectSingleNode("calibercode3");
                if (caliberNode3.InnerText != "" && calibercodeNode3.InnerText != "")
                {
                    ArrayList caliber3 = new ArrayList();
                    caliber3.Add(caliberNode3.InnerText);
                    caliber3.Add(calibercodeNode3.InnerText);
                    calibers.Add(3, caliber3);
                }

                //编制人
                XmlNode organizerNode = root.SelectSingleNode("organizer");
                string organizer = organizerNode.InnerText;
                //提交人
                XmlNode submitterNode = root.SelectSingleNode("submitter");
                string submitter = submitterNode.InnerText;

                //审批人
                XmlNode auditingNode = root.SelectSingleNode("auditing");
                string auditing = auditingNode.InnerText;
                //周期
                XmlNode period1Node = root.SelectSingleNode("period1");
                // -9999 is kept when the element is empty. CheckCalibersRelations passes the same
                // value for periods and state when it wants every row. Non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                int period1 = -9999;
                if (period1Node.InnerText != "")
                    period1 = Convert.ToInt32(period1Node.InnerText);
                XmlNode period2Node = root.SelectSingleNode("period2");
                int period2 = -9999;
                if (period2Node.InnerText != "")
                    period2 = Convert.ToInt32(period2Node.InnerText);
                //状态
                XmlNode stateNode = root.SelectSingleNode("state");
                int state = -9999;
                if (stateNode.InnerText != "")
                    state = Convert.ToInt32(stateNode.InnerText);
                // Empty person strings are passed on as they are; only the three numeric filters
                // get the -9999 value when blank.
                return access.GetBudgetListRow(formCode, versionCode, organCode, calibers, organizer, submitter, auditing, period1, period2, state);
            }
        }

        /// <summary>
        /// 获取预算单据列表表单数据
        /// </summary>
        /// <param name="xml">堆叠的条件</param>
        /// <returns>预算单据列表数据</returns>
        public BudgetDataListCell QueryBudgetDataList(string xml)
        {
            // Parses the same XML shape as the count overload, without the organ fallback for slot
            // 1. It then queries the list, copies the chosen period into fPeriod, and raises
            // QueryEvent. The initial empty BudgetDataListCell is replaced by the query result
            // before anything reads it.
            BudgetDataListCell bgData = new BudgetDataListCell();
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), this.Transaction))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                //表头
                string formCode = root.SelectSingleNode("form").InnerText;
                string versionCode = root.SelectSingleNode("version").InnerText;
                string organCode = root.SelectSingleNode("organ").InnerText;

                Hashtable calibers = new Hashtable();
                //口径
                XmlNode caliberNode = root.SelectSingleNode("calibers");
                XmlNode caliberNode1 = caliberNode.SelectSingleNode("caliberkey1");
                XmlNode calibercodeNode1 = caliberNode.SelectSingleNode("calibercode1");
                if (caliberNode1.InnerText != "" && calibercodeNode1.InnerText != "")
                {
                    ArrayList caliber1 = new ArrayList();
                    caliber1.Add(caliberNode1.InnerText);
                    caliber1.Add(calibercodeNode1.InnerText);
                    calibers.Add(1, caliber1);
                }
                XmlNode caliberNode2 = caliberNode.SelectSingleNode("caliberkey2");
                XmlNode calibercodeNode2 = caliberNode.SelectSingleNode("calibercode2");
                if (caliberNode2.InnerText != "" && calibercodeNode2.InnerText != "")
                {
                    ArrayList caliber2 = new ArrayList();
                    caliber2.Add(caliberNode2.InnerText);
                    caliber2.Add(calibercodeNode2.InnerText);
                    calibers.Add(2, caliber2);
                }
                XmlNode caliberNode3 = caliberNode.SelectSingleNode("caliberkey3");
                XmlNode calibercodeNode3 = caliberNode.SelectSingleNode("calibercode3");
                if (caliberNode3.InnerText != "" && calibercodeNode3.InnerText != "")
                {
                    ArrayList caliber3 = new ArrayList();
                    caliber3.Add(caliberNode3.InnerText);
                    caliber3.Add(calibercodeNode3.InnerText);
                    calibers.Add(3, caliber3);
                }

                //编制人
                XmlNode organizerNode = root.SelectSingleNode("organizer");
                string organizer = organizerNode.InnerText;
                //提交人
                XmlNode submitterNode = root.SelectSingleNode("submitter");
                string submitter = submitterNode.InnerText;

                //审批人
                XmlNode auditingNode = root.SelectSingleNode("auditing");
                string auditing = auditingNode.InnerText;
                //周期
                XmlNode period1Node = root.SelectSingleNode("period1");
                int period1 = -9999;
                if (period1Node.InnerText != "")
                    period1 = Convert.ToInt32(period1Node.InnerText);
                XmlNode period2Node = root.SelectSingleNode("period2");
                int period2 = -9999;
                if (period2Node.InnerText != "")
                    period2 = Convert.ToInt32(period2Node.InnerText);
                //状态
                XmlNode stateNode = root.SelectSingleNode("state");
                int state = -9999;
                if (stateNode.InnerText != "")
                    state = Convert.ToInt32(stateNode.InnerText);
                // bIsForUserOrgan is true when formCode is among the form codes FormOrganAccess
                // returns for this organ. CheckCalibersRelations passes true directly instead of
                // computing it.
                FormOrganAccess fo = new FormOrganAccess(this.GetLoginData(), Transaction);
                System.Collections.ArrayList arrForm = fo.GetFormCodes(organCode);
                bool bIsForUserOrgan = arrForm.Contains(formCode);
                bgData = access.QueryBudgetDataList(formCode, versionCode, organCode, calibers, organizer, submitter, auditing, period1, period2, bIsForUserOrgan, state);
                // Must run before the event is raised, so handlers already see fPeriod filled for
                // each row.
                bgData = SetPeriodField(bgData);
                // Raised only when at least one handler is attached. Handlers receive bgData
                // itself as ListData, but the method returns its own bgData reference. Row changes
                // a handler makes show up in the result; assigning a different ListData does not.
                if (e != null)
                {
                    // The factory result is cast to BudgetCellListDataAuthArgs, so any other type
                    // it returns throws InvalidCastException here.
                    BudgetCellListDataAuthArgs args = (BudgetCellListDataAuthArgs)
                BudegetDataAuthFactory.getEventArgs(this, "BudgetCellListDataAuthArgs", AuthControlType);
                    args.ListData = bgData;
                    args.FormCode = formCode;
                    this.e(this, args);
                }
                return bgData;
            }
        }

        /// <summary>
        /// Copies one of fPeriod1..fPeriod12 into fPeriod on each row of the first table, changing
        /// the dataset in place and returning the same object. iPeriodType "1" picks column
        /// iPeriod*3-2, so iPeriod 3 reads fPeriod7. Any other type reads fPeriod plus iPeriod, so
        /// iPeriod 5 reads fPeriod5.
        /// </summary>
        public BudgetDataListCell SetPeriodField(BudgetDataListCell ds)
        {
            string iPeriodType;
            string strPeirod;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                iPeriodType = row["iPeriodType"].ToString();
                strPeirod = "";
                // The type is compared as text, so only the exact string "1" selects the
                // three-month mapping; DBNull and every other value fall to the direct mapping.
                if (iPeriodType == "1")
                    strPeirod = "fPeriod" + (Convert.ToInt32(row["iPeriod"]) * 3 - 2).ToString();
                else
                    strPeirod = "fPeriod" + row["iPeriod"].ToString();
                // A computed name with no matching column, such as iPeriod 13 under the direct
                // mapping, makes the indexer throw ArgumentException.
                row["fPeriod"] = row[strPeirod];
            }
            return ds;
        }

        #endregion

        #region ForDirectBudget

        /// <summary>
        /// 获取执行数单据记录数
        /// </summary>
        /// <returns>行数</returns>
        public int GetExecBudgetListRow(string formCode, string organCode)
        {
            // Execution-data count for one form and organ; unlike the budget count it takes no
            // version code.
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), Transaction))
            {
                return access.GetExecBudgetListRow(formCode, organCode);
            }
        }

        /// <summary>
        /// 获取执行数单据列表表单数据
        /// </summary>
        /// <param name="xml">堆叠的条件</param>
        /// <returns>执行数单据列表数据</returns>
        public ExecBudgetDataListCell QueryExecBudgetDataList(string xml)
        {
            // Execution-data counterpart of QueryBudgetDataList. The XML needs only form, organ,
            // calibers, period1 and period2, and carries no version, persons or state. There is no
            // organ fallback, and handlers receive the same BudgetCellListDataAuthArgs type.
            ExecBudgetDataListCell bgData = new ExecBudgetDataListCell();
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), Transaction))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                //表头
                string formCode = root.SelectSingleNode("form").InnerText;
                string organCode = root.SelectSingleNode("organ").InnerText;

                // Same slot-keyed table of [key, code] pairs as in the budget query; a slot is
                // added only when both halves are non-empty.
                Hashtable calibers = new Hashtable();
                //口径
                XmlNode caliberNode = root.SelectSingleNode("calibers");
                XmlNode caliberNode1 = caliberNode.SelectSingleNode("caliberkey1");
                XmlNode calibercodeNode1 = caliberNode.SelectSingleNode("calibercode1");
                if (caliberNode1.InnerText != "" && calibercodeNode1.InnerText != "")
                {
                    ArrayList caliber1 = new ArrayList();
                    caliber1.Add(caliberNode1.InnerText);
                    caliber1.Add(calibercodeNode1.InnerText);
                    calibers.Add(1, caliber1);
                }
                XmlNode caliberNode2 = caliberNode.SelectSingleNode("caliberkey2");
                XmlNode calibercodeNode2 = caliberNode.SelectSingleNode("calibercode2");
                if (caliberNode2.InnerText != "" && calibercodeNode2.InnerText != "")
                {
                    ArrayList caliber2 = new ArrayList();
                    caliber2.Add(caliberNode2.InnerText);
                    caliber2.Add(calibercodeNode2.InnerText);
                    calibers.Add(2, caliber2);
                }
                XmlNode caliberNode3 = caliberNode.SelectSingleNode("caliberkey3");
                XmlNode calibercodeNode3 = caliberNode.SelectSingleNode("calibercode3");
                if (caliberNode3.InnerText != "" && calibercodeNode3.InnerText != "")
                {
                    ArrayList caliber3 = new ArrayList();
                    caliber3.Add(caliberNode3.InnerText);
                    caliber3.Add(calibercodeNode3.InnerText);
                    calibers.Add(3, caliber3);
                }
                //周期
                XmlNode period1Node = root.SelectSingleNode("period1");
                // Empty period text leaves -9999; non-numeric text throws FormatException from
                // Convert.ToInt32.
                int period1 = -9999;
                if (period1Node.InnerText != "")
                    period1 = Convert.ToInt32(period1Node.InnerText);
                XmlNode period2Node = root.SelectSingleNode("period2");
                int period2 = -9999;
                if (period2Node.InnerText != "")
                    period2 = Convert.ToInt32(period2Node.InnerText);
                // Same form-membership test as the budget query; the result is the bIsForUserOrgan
                // flag passed to the access call.
                FormOrganAccess fo = new FormOrganAccess(this.GetLoginData(), Transaction);
                System.Collections.ArrayList arrForm = fo.GetFormCodes(organCode);
                bool bIsForUserOrgan = arrForm.Contains(formCode);
                bgData = access.QueryExecBudgetDataList(formCode, organCode, calibers, period1, period2, bIsForUserOrgan);
                // Fills fPeriod before the event so handlers see the final column values.
                bgData = SetExcPeriodField(bgData);
                // Same rule as the budget query: handlers change the returned object only by
                // editing its rows, not by replacing ListData.
                if (e != null)
                {
                    BudgetCellListDataAuthArgs args = (BudgetCellListDataAuthArgs)
                BudegetDataAuthFactory.getEventArgs(this, "BudgetCellListDataAuthArgs", AuthControlType);
                    args.ListData = bgData;
                    args.FormCode = formCode;
                    this.e(this, args);
                }
                return bgData;
            }
        }

        /// <summary>
        /// Same period mapping as SetPeriodField, applied to execution list data. iPeriodType "1"
        /// with iPeriod 2 reads fPeriod4; any other type reads fPeriod plus iPeriod. The dataset is
        /// changed in place and returned.
        /// </summary>
        public ExecBudgetDataListCell SetExcPeriodField(ExecBudgetDataListCell ds)
        {
            string iPeriodType;
            string strPeirod;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                iPeriodType = row["iPeriodType"].ToString();
                strPeirod = "";
                if (iPeriodType == "1")
                    strPeirod = "fPeriod" + (Convert.ToInt32(row["iPeriod"]) * 3 - 2).ToString();
                else
                    strPeirod = "fPeriod" + row["iPeriod"].ToString();
                row["fPeriod"] = row[strPeirod];
            }
            return ds;
        }

        #endregion

        #region 获取关键字
        /// <summary>
        /// 获取关键字
        /// </summary>
        public string GetKey(DataRow row)
        {
            // Builds a merge key by following each of eight columns with an apostrophe: item,
            // target, then key and code for caliber slots 1 to 3. Example: item "A", target "T",
            // slot 1 "Organ"/"01" and the other slots empty give "A'T'Organ'01'''''". DBNull and
            // empty strings produce the same text.
            string key;
            key = row["cItemCode"].ToString() + "'" + row["cTargetCode"].ToString() + "'"
                + row["cCaliberKey1"].ToString() + "'" + row["cCaliberCode1"].ToString() + "'"
                + row["cCaliberKey2"].ToString() + "'" + row["cCaliberCode2"].ToString() + "'"
                + row["cCaliberKey3"].ToString() + "'" + row["cCaliberCode3"].ToString() + "'";
            // cVersionCode is appended only when the table has that column, so rows from tables
            // with and without it never share a key.
            if (row.Table.Columns.Contains("cVersionCode"))
                key = key + row["cVersionCode"] + "'";
            return key;
        }
        #endregion

        #region 合并

        /// <summary>
        /// Collapses rows whose GetKey values match. The first row seen with a key is kept. Each
        /// later duplicate copies its non-null fPeriod1..12 over the kept row, so for a given
        /// period the last non-null value wins. Example: kept row has fPeriod1 10 and fPeriod2
        /// null; a duplicate with fPeriod1 null and fPeriod2 5 leaves 10 and 5.
        /// </summary>
        public BudgetData MergerBudgetDatas(BudgetData bgData)
        {
            Hashtable ht = new Hashtable();
            ArrayList arr = new ArrayList();
            string key;
            DataRow row0;
            int i;
            foreach (DataRow row in bgData.BG_FormBGDatas.Rows)
            {
                key = GetKey(row);
                if (!ht.Contains(key))
                {
                    ht.Add(key, row);
                }
                else
                {
                    row0 = (DataRow)ht[key];
                    // Every row must have columns fPeriod1 through fPeriod12, or the indexer
                    // throws ArgumentException.
                    for (i = 1; i <= 12; i++)
                    {
                        if (row["fPeriod" + i] != System.DBNull.Value)
                        {
                            row0["fPeriod" + i] = row["fPeriod" + i];
                        }
                    }
                    // Duplicates are only listed during the scan, because removing rows while the
                    // foreach walks Rows would break the enumeration.
                    arr.Add(row);
                }
            }
            // Removal happens after the scan, and only duplicates are removed; the kept rows stay
            // in their original order.
            foreach (object o in arr)
            {
                row0 = (DataRow)o;
                bgData.BG_FormBGDatas.Rows.Remove(row0);
            }
            return bgData;
        }

        /// <summary>
        /// Same merge as MergerBudgetDatas for the text dataset: first row per key kept, later
        /// non-null fPeriod values copied over it, duplicates removed after the scan.
        /// </summary>
        public BudgetDataText MergerBudgetDataTexts(BudgetDataText bgDataText)
        {
            Hashtable ht = new Hashtable();
            ArrayList arr = new ArrayList();
            string key;
            DataRow row0;
            int i;
            foreach (DataRow row in bgDataText.BG_FormBGDatas.Rows)
            {
                key = GetKey(row);
                if (!ht.Contains(key))
                {
                    ht.Add(key, row);
                }
                else
                {
                    row0 = (DataRow)ht[key];
                    for (i = 1; i <= 12; i++)
                    {
                        if (row["fPeriod" + i] != System.DBNull.Value)
                        {
                            row0["fPeriod" + i] = row["fPeriod" + i];
                        }
                    }
                    arr.Add(row);
                }
            }
            foreach (object o in arr)
            {
                row0 = (DataRow)o;
                bgDataText.BG_FormBGDatas.Rows.Remove(row0);
            }
            return bgDataText;
        }
        #endregion

        #region 校验口径上下级关系

        /// <summary>
        /// 检验口径上下级关系
        /// </summary>
        public bool CheckCalibersRelations(BudgetData bgData, BudgetDataText bgDataText,
            string versionCode, string formCode, string organCode)
        {
            //---------------------------------------------------------------------
            //需要校验的口径
            ArrayList vaddArr = new ArrayList();//存放需要校验的数据行与当前数据行的信息
            // Three code sets, one per caliber slot, built from the incoming numeric and text
            // rows. Only the keys matter; every value is an empty string.
            Hashtable addHT1 = new Hashtable();
            Hashtable addHT2 = new Hashtable();
            Hashtable addHT3 = new Hashtable();
            vaddArr.Add(addHT1);
            vaddArr.Add(addHT2);
            vaddArr.Add(addHT3);

            // Three matching sets built from the codes already saved for this form, version and
            // organ. CompareCaliber pairs them with the incoming sets by index.
            ArrayList vcurArr = new ArrayList();//已存在的口径信息
            Hashtable curHT1 = new Hashtable();
            Hashtable curHT2 = new Hashtable();
            Hashtable curHT3 = new Hashtable();
            vcurArr.Add(curHT1);
            vcurArr.Add(curHT2);
            vcurArr.Add(curHT3);

            //校验口径编码
            string[] strCaliberKeys = new string[3];

            FormAccess formDbOperator = new FormAccess(this.GetLoginData(),null);
            FormContent formContent = formDbOperator.GetFormContent(formCode);
            // i starts at 1 when Organ takes slot 0, so caliber contents fill the following slots.
            // Organ plus the caliber contents must fit in three slots, or strCaliberKeys[i] throws
            // IndexOutOfRangeException.
            int i = 0;
            if (formContent.BgForm.IsMakingDutyOrganSame)
            {
                strCaliberKeys[0] = "Organ";
                i = 1;
            }
            foreach (ArchiveContent caliberContent in formContent.CaliberContents)
            {
                if (caliberContent.Archive.IsSort || caliberContent.Archive.HasSortArchive)
                    strCaliberKeys[i] = caliberContent.Archive.Key;
                // i advances even for a non-sortable content, so that content's slot keeps its
                // null key instead of shifting later archives down.
                i++;
            }

            //表体数据
            foreach (DataRow bgRow in bgData.BG_FormBGDatas.Rows)
            {
                // A null slot key also passes the != "" test, so every slot is scanned. Each row
                // with a non-null cCaliberKeyN overwrites the slot key with that row's value.
                // After both scans a slot holds the last such key from the incoming rows, which is
                // what CompareCaliber then uses.
                string strCaliberCode = "";
                if (strCaliberKeys[0] != "")
                {
                    if (bgRow["cCaliberKey1"] != System.DBNull.Value)
                    {
                        strCaliberKeys[0] = bgRow["cCaliberKey1"].ToString();
                        strCaliberCode = bgRow["cCaliberCode1"].ToString();
                        if (!addHT1.ContainsKey(strCaliberCode))
                            addHT1.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[1] != "")
                {
                    if (bgRow["cCaliberKey2"] != System.DBNull.Value)
                    {
                        strCaliberKeys[1] = bgRow["cCaliberKey2"].ToString();
                        strCaliberCode = bgRow["cCaliberCode2"].ToString();
                        if (!addHT2.ContainsKey(strCaliberCode))
                            addHT2.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[2] != "")
                {
                    if (bgRow["cCaliberKey3"] != System.DBNull.Value)
                    {
                        strCaliberKeys[2] = bgRow["cCaliberKey3"].ToString();
                        strCaliberCode = bgRow["cCaliberCode3"].ToString();
                        if (!addHT3.ContainsKey(strCaliberCode))
                            addHT3.Add(strCaliberCode, "");
                    }
                }
            }
            // Text rows feed the same three sets as the numeric rows, so a code that appears in
            // either kind of data is checked once.
            foreach (DataRow bgTextRow in bgDataText.BG_FormBGDatas.Rows)
            {
                string strCaliberCode = "";
                if (strCaliberKeys[0] != "")
                {
                    if (bgTextRow["cCaliberKey1"] != System.DBNull.Value)
                    {
                        strCaliberKeys[0] = bgTextRow["cCaliberKey1"].ToString();
                        strCaliberCode = bgTextRow["cCaliberCode1"].ToString();
                        if (!addHT1.ContainsKey(strCaliberCode))
                            addHT1.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[1] != "")
                {
                    if (bgTextRow["cCaliberKey2"] != System.DBNull.Value)
                    {
                        strCaliberKeys[1] = bgTextRow["cCaliberKey2"].ToString();
                        strCaliberCode = bgTextRow["cCaliberCode2"].ToString();
                        if (!addHT2.ContainsKey(strCaliberCode))
                            addHT2.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[2] != "")
                {
                    if (bgTextRow["cCaliberKey3"] != System.DBNull.Value)
                    {
                        strCaliberKeys[2] = bgTextRow["cCaliberKey3"].ToString();
                        strCaliberCode = bgTextRow["cCaliberCode3"].ToString();
                        if (!addHT3.ContainsKey(strCaliberCode))
                            addHT3.Add(strCaliberCode, "");
                    }
                }
            }
            //---------------------------------------------------------------------
            //原来的口径
            MakingListAccess mla = new MakingListAccess(this.GetLoginData(), null);
            // Loads the whole saved list for this form, version and organ: null calibers, empty
            // person filters, -9999 periods and state, and bIsForUserOrgan true. The access object
            // is given a null transaction rather than this.Transaction.
            BudgetDataListCell bgToSaveList = mla.QueryBudgetDataList(formCode, versionCode, organCode, null,"","","",-9999,-9999,true,-9999);
            // Existing codes are collected under the same slot tests, but these rows never
            // overwrite strCaliberKeys; the keys come only from the form and the incoming rows.
            foreach (DataRow calRow in bgToSaveList.Tables[0].Rows)
            {
                string strCaliberCode = "";
                if (strCaliberKeys[0] != "")
                {
                    if (calRow["cCaliberKey1"] != System.DBNull.Value)
                    {
                        strCaliberCode = calRow["cCaliberCode1"].ToString();
                        if (!curHT1.ContainsKey(strCaliberCode))
                            curHT1.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[1] != "")
                {
                    if (calRow["cCaliberKey2"] != System.DBNull.Value)
                    {
                        strCaliberCode = calRow["cCaliberCode2"].ToString();
                        if (!curHT2.ContainsKey(strCaliberCode))
                            curHT2.Add(strCaliberCode, "");
                    }
                }
                if (strCaliberKeys[2] != "")
                {
                    if (calRow["cCaliberKey3"] != System.DBNull.Value)
                    {
                        strCaliberCode = calRow["cCaliberCode3"].ToString();
                        if (!curHT3.ContainsKey(strCaliberCode))
                            curHT3.Add(strCaliberCode, "");
                    }
                }
            }
            // Returns false as soon as any slot has a related pair; CompareCaliber has already put
            // the message in ShareString.
            return CompareCaliber(strCaliberKeys, vaddArr, vcurArr);
        }

        //保存时校验比较方法：以保存的数据口径和数据口径比较
        public bool CompareCaliber(string[] caliberKeys, ArrayList addArrs, ArrayList curArrs)
        {
            // For each slot with a key, two passes run. The first compares incoming codes with
            // saved codes, the second compares incoming codes with each other. Two different codes
            // are related when one starts with the other, so "01" and "0102" conflict while "01"
            // and "02" do not. The first conflict sets a message and returns false, and true means
            // no slot had one.
            CustomArchiveAccess caAccess = new CustomArchiveAccess(this.GetLoginData(),null);
            //所有口径
            for (int i = 0; i < caliberKeys.Length; i++)
            {
                string strCaliberKey = caliberKeys[i];
                // Slots whose key is null or empty are skipped entirely, even if their code sets
                // have entries.
                if (strCaliberKey != "" && strCaliberKey != null)
                {
                    Hashtable HT1 = (Hashtable)addArrs[i];
                    Hashtable HT1c = (Hashtable)curArrs[i];//已存在的
                    foreach (string ht1Key in HT1.Keys)
                    {
                        foreach (string ht1cKey in HT1c.Keys)
                        {
                            //如果都包含，查义非的口径编码
                            if (!(ht1cKey.Contains("'") && ht1Key.Contains("'")))
                            {
                                string HT1CKey = ht1cKey;
                                string HT1Key = ht1Key;
                                //去掉非口径编码
                                if (ht1cKey.Contains("'"))
                                    HT1CKey = ht1cKey.Substring(0, ht1cKey.IndexOf("'"));
                                if (ht1Key.Contains("'"))
                                    HT1Key = ht1Key.Substring(0, ht1Key.IndexOf("'"));
                                //不相等时才比较
                                if (ht1cKey != ht1Key)
                                {
                                    //不相同，相互包含时提示不可保存
                                    if (HT1Key.IndexOf(HT1CKey) == 0 || HT1CKey.IndexOf(HT1Key) == 0)
                                    {
                                        //机构口径
                                        if (strCaliberKey == "Organ")
                                        {
                                            // For the Organ slot the message names both organs,
                                            // looked up by their full codes: the incoming code
                                            // first, then the saved one.
                                            OrganAccess organAccess = new OrganAccess(this.GetLoginData(),null);
                                            Organ organP;
                                            Organ organC;

                                            organP = organAccess.GetOrgan(ht1Key);
                                            organC = organAccess.GetOrgan(ht1cKey);
                                            //当前口径和机构比较
                                            ShareString = "机构中'" + organP.OrganName + "'和'" +
                                                organC.OrganName + "'存在上下级关系,不允许保存！";

                                        }
                                        else
                                        {
                                            Archive archive;
                                            CaliberItem calItem;
                                            CaliberItem calItemP;

                                            // Other slots name the archive and both caliber items.
                                            // The incoming code's name is placed first, from
                                            // calItemP, and the saved code's name second.
                                            archive = caAccess.GetArchive(strCaliberKey);
                                            calItem = caAccess.GetCaliberItem(strCaliberKey, ht1cKey);
                                            calItemP = caAccess.GetCaliberItem(strCaliberKey, ht1Key);

                                            //当前口径和档案比较
                                            ShareString = "档案'" + archive.Name + "'中'" +
                                                calItemP.CaliberName + "'和'" +
                                                calItem.CaliberName + "'存在上下级关系,不允许保存！";
                                        }
                                        // Stops at the first conflict, so ShareString reports only
                                        // one pair even if several exist.
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    //---------------------------------------------------------------------
                    foreach (object oKey1 in HT1.Keys)
                    {
                        // Second pass over the incoming codes alone, so two new rows that are
                        // related to each other are rejected even when nothing is saved yet. A
                        // code compared with itself fails the inequality test, and every other
                        // pair is visited in both orders.
                        string ht1Key1 = (string)oKey1;
                        foreach (string ht1Key2 in HT1.Keys)
                        {
                            //如果都包含，查义非的口径编码
                            if (!(ht1Key1.Contains("'") && ht1Key2.Contains("'")))
                            {
                                string HT1Key1 = ht1Key1;
                                string HT1Key2 = ht1Key2;
                                //去掉非口径编码
                                if (ht1Key1.Contains("'"))
                                    HT1Key1 = ht1Key1.Substring(0, ht1Key1.IndexOf("'"));
                                if (ht1Key2.Contains("'"))
                                    HT1Key2 = ht1Key2.Substring(0, ht1Key2.IndexOf("'"));
                                //不相等时才比较
                                if (ht1Key1 != ht1Key2)
                                {
                                    //不相同，相互包含时提示不可保存
                                    if (HT1Key1.IndexOf(HT1Key2) == 0 || HT1Key2.IndexOf(HT1Key1) == 0)
                                    {
                                        //机构口径
                                        if (strCaliberKey == "Organ")
                                        {
                                            OrganAccess organAccess = new OrganAccess(this.GetLoginData(), null);
                                            Organ organP;
                                            Organ organC;

                                            organP = organAccess.GetOrgan(ht1Key1);
                                            organC = organAccess.GetOrgan(ht1Key2);
                                            //当前口径和机构比较
                                            ShareString = "机构中'" + organP.OrganName + "'和'" +
                                                organC.OrganName + "'存在上下级关系,不允许保存！";

                                        }
                                        else
                                        {
                                            Archive archive;
                                            CaliberItem calItem;
                                            CaliberItem calItemP;

                                            archive = caAccess.GetArchive(strCaliberKey);
                                            calItem = caAccess.GetCaliberItem(strCaliberKey, ht1Key1);
                                            calItemP = caAccess.GetCaliberItem(strCaliberKey, ht1Key2);

                                            //当前口径和档案比较
                                            ShareString = "档案'" + archive.Name + "'中'" +
                                                calItemP.CaliberName + "'和'" +
                                                calItem.CaliberName + "'存在上下级关系,不允许保存！";
                                        }
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when no slot produced a conflicting pair in either pass.
            return true;
        }

        #endregion

        #region 保存预算单据

        /// <summary>
        /// 保存预算单据
        /// </summary>
        /// <param name="xmlData">预算单据Xml数据</param>
        /// <returns>保存成功，返回true；保存不成功，返回false，并给出提示信息。</returns>
        public string SaveBudgetDataList(string xmlData, string organizer)
        {
            // Expects a root whose children are, by position, 0 header (Version, Form, Organ), 1
            // numeric rows, 2 text rows and 3 extra data. GetFactDatasForListForm also reads
            // SubNumberData/cell under the root. Returns "true", "false" with ShareString set, or
            // an "Err:" string from the save; exceptions are rethrown after rollback.
            try
            {
                // The transaction is opened here at ReadCommitted. Each return commits or rolls
                // back first, and the finally block closes it on every exit.
                this.Transaction.Open();
                this.Transaction.Begin(System.Data.IsolationLevel.ReadCommitted);
                LogFile.WriteLog("保存准备");
                string versionCode;
                string formCode;
                string organCode;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlData);
                XmlNode root = xmlDoc.DocumentElement;

                //检验数据是否为空
                if (root.ChildNodes[1].HasChildNodes == false && root.ChildNodes[2].HasChildNodes == false &&
                    (root.ChildNodes[3].HasChildNodes == false||root.ChildNodes[3].ChildNodes .Count <=0 ))
                {
                    // When children 1 and 2 are empty and child 3 has no child nodes, there is
                    // nothing to save. The call commits and returns "true" without reading the
                    // header, so an empty post succeeds even for a form that would fail the check
                    // below.
                    this.Transaction.Commit();
                    return "true";
                }

                // Position matters: the header must be the first child of the root, and Version,
                // Form and Organ are looked up beneath it.
                versionCode = root.ChildNodes[0].SelectSingleNode("Version").InnerText;
                formCode = root.ChildNodes[0].SelectSingleNode("Form").InnerText;
                organCode = root.ChildNodes[0].SelectSingleNode("Organ").InnerText;

                FormAccess formAccess = new FormAccess(this.GetLoginData(), Transaction);
                
                //判断该单据是否是审核状态
                if(formAccess.GetForm(formCode).Auditor=="" || formAccess.GetForm(formCode).Auditor==null)
                {
                    // A form whose Auditor is null or empty is refused before any row is parsed;
                    // the message goes to ShareString and the transaction is rolled back.
                    ShareString = "预算表(" + formCode + ")的状态不是审核状态，不允许编制保存！";
                    this.Transaction.RollBack();
                    return "false";
                }

                BudgetData bgData = new BudgetData();
                BudgetDataText bgDataText = new BudgetDataText();
                // Children 1 and 2 are each loaded twice, into a typed BudgetData/BudgetDataText
                // and into BudgetDataList/BudgetDataListText, and all four are passed to the save
                // overload.
                DataTypeConvert.ConvertXmlToDataTable(bgData.Tables[0], root.ChildNodes[1].OuterXml, "");
                DataTypeConvert.ConvertXmlToDataTable(bgDataText.Tables[0], root.ChildNodes[2].OuterXml, "");
                BudgetDataList bgDataList = new BudgetDataList();
                BudgetDataListText bgDataListText = new BudgetDataListText();
                bgDataList.ReadXml(root.ChildNodes[1].OuterXml);
                bgDataListText.ReadXml(root.ChildNodes[2].OuterXml);

                //添加表，版本和机构字段
                AddVersionOrganToData(bgData.BG_FormBGDatas, versionCode, formCode, organCode);
                AddVersionOrganToData(bgDataText.BG_FormBGDatas, versionCode, formCode, organCode);
                AddVersionOrganToData(bgDataList.BG_FormBGDatas, versionCode, formCode, organCode);
                AddVersionOrganToData(bgDataListText.BG_FormBGDatas, versionCode, formCode, organCode);

                //合并同关键字数据
                bgData = MergerBudgetDatas(bgData);
                // Merging before the relation check and the save means duplicate keys reach both
                // as one row carrying the last non-null value for each period.
                bgDataText = MergerBudgetDataTexts(bgDataText);

                //保存前先校验口径上下级关系
                LogFile.WriteLog("上下级关系检验");
                // The check runs on the merged rows. A false result leaves its message in
                // ShareString, and nothing has been written yet when the rollback runs.
                if (!CheckCalibersRelations(bgData, bgDataText, versionCode, formCode, organCode))
                {
                    this.Transaction.RollBack();
                    return "false";
                }

                LogFile.WriteLog("保存开始");
                // Only the exact string "false" rolls back here. An "Err:" string from the
                // overload goes on through the formula and control-rule steps and is returned
                // after commit.
                string savetemp = SaveBudgetDataList(bgData, bgDataText, bgDataList, bgDataListText,
                    root.ChildNodes[3].OuterXml, versionCode, formCode, organCode, organizer);
                if (savetemp == "false")
                {
                    this.Transaction.RollBack();
                    return savetemp;
                }
                #region 公式推数
                LogFile.WriteLog("公式推数");
                BudgetData bgData0 = new BudgetData();
                // A fresh BudgetData is parsed, stamped and merged again from child 1. The
                // calculator therefore gets rows built the same way as before the save, not the
                // object already handed to it.
                bgData = new BudgetData();
                DataTypeConvert.ConvertXmlToDataTable(bgData.Tables[0], root.ChildNodes[1].OuterXml, "");
                AddVersionOrganToData(bgData.BG_FormBGDatas, versionCode, formCode, organCode);
                bgData = MergerBudgetDatas(bgData);
                // The calculator is skipped when merging leaves no numeric rows, for example a
                // post carrying only text data.
                if (bgData.BG_FormBGDatas.Rows.Count > 0)
                {
                    SELSARO.U8.Budget.Rules.Calc.BudgetCalculator cal =
                        new SELSARO.U8.Budget.Rules.Calc.BudgetCalculator(this.GetLoginData(), this.Transaction);
                    try
                    {
                        // A false save result becomes an AppException carrying the access message,
                        // which reaches the outer catch and rolls back everything including the
                        // list save. The finally block disposes the calculator on both outcomes.
                        bgData0 = cal.Calc(bgData);
                        MakingAccess access = new MakingAccess(this.GetLoginData(), this.Transaction);
                        if (!access.SaveBudgetData(bgData0))
                            throw new AppException(access.ShareString, 0);
                    }
                    finally
                    {
                        cal.Dispose();
                    }
                }
                #endregion
                #region 重新保存列表单据控制规则参数
                LogFile.WriteLog("重新保存控制规则");
                // Control-rule fact data is rebuilt from the original XML after the formula
                // results are saved, and inside the same transaction.
                GetFactDatasForListForm(xmlData);
                #endregion
                LogFile.WriteLog("开始刷表");
                // This is the only commit on the success path; savetemp is "true" here, or an
                // "Err:" string that was passed through.
                this.Transaction.Commit();
                return savetemp;
            }
            catch (Exception exp)
            {
                this.Transaction.RollBack();

                // Messages that contain "IX_BG_CalcFlag" or "lock" after their first character are
                // replaced by AppException "Making.5555". Any other exception is rethrown, and the
                // rollback has already run in both cases.
                if (exp.Message.IndexOf("IX_BG_CalcFlag") > 0 || exp.Message.IndexOf("lock") > 0)
                {
                    throw new AppException("Making.5555");
                }
                throw exp;
            }
            finally
            {
                // Closes the wrapper on every exit, including the early returns after commit or
                // rollback.
                this.Transaction.Close();
            }
        }

        /// <summary>
        /// Refreshes control-rule fact data once per distinct target-slice and item pair found in
        /// SubNumberData/cell. It needs the same transaction as the save because it is called
        /// before the commit. Cells outside that path are not read.
        /// </summary>
        public void GetFactDatasForListForm(string xmlData)
        {
            string cTargetCode;
            string cItemCode;
            Hashtable htTemp = new Hashtable();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlData);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNodeList changedataNodes = root.SelectNodes("SubNumberData/cell");
            ControlRuleAddAccess ctrlRuleAccess = new ControlRuleAddAccess(this.GetLoginData(),Transaction);
            CtrlRulesMasterAccess ctrlMasterAccess = new CtrlRulesMasterAccess(this.GetLoginData(),Transaction);
            foreach (XmlNode node in changedataNodes)
            {
                // cTargetCode must have at least eight characters; Substring(5, 3) takes
                // characters 5 to 7, so "ABCDEFGH" gives "FGH".
                cTargetCode = node.Attributes["cTargetCode"].Value.ToString().Substring(5, 3);
                cItemCode = node.Attributes["cItemCode"].Value.ToString();
                // The table only dedupes: each slice-item pair is joined with "<" and processed
                // once however many cells share it.
                if (!htTemp.Contains(cTargetCode + "<" + cItemCode))
                {
                    htTemp.Add(cTargetCode + "<" + cItemCode, null);
                    CtrlRulePara ctrlRulePara = ctrlRuleAccess.GetCtrlRulePara(cItemCode, cTargetCode);
                    // A null parameter means no control rule applies, and the pair is skipped
                    // without saving anything.
                    if (ctrlRulePara != null)
                    {
                        // The smallest period comes from the rule's details and is passed with the
                        // master record to SaveCtrlFactDatas with false as the last argument.
                        string strSmallPeriod = ctrlRuleAccess.GetSmallerPeriod(ctrlRulePara.CtrlRulesDetail);
                        CtrlRulesMaster ctrlMaster = ctrlMasterAccess.GetCtrlRulesMaster(cItemCode, cTargetCode);
                        ctrlRuleAccess.SaveCtrlFactDatas(ctrlMaster, strSmallPeriod, false);
                    }
                }
            }
        }

        /// <summary>
        /// 保存预算单据
        /// </summary>
        public string SaveBudgetDataList(BudgetData bgData, BudgetDataText bgDataText,
            SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList, SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText,
            string xml, string versionCode, string formCode, string organCode, string organizer)
        {
            // Saves through MakingListAccess and reads its string result. "true" leads to
            // recording the organizer and repairing repeated row numbers. A result starting "Err:"
            // is returned as it stands, and anything else sets ShareString and returns "false".
            // The caller owns the transaction.
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), this.Transaction))
            {
                string temp = access.SaveBudgetDataList(bgData, bgDataText, bgDataList, bgDataListText, xml, versionCode, formCode, organCode, organizer);
                if (temp == "true")
                {
                    MakingRules mr = new MakingRules(this.GetLoginData(), this.Transaction);
                    // The organizer is recorded only while the form is still being edited; after
                    // submission this step is skipped.
                    if (mr.GetFormState(versionCode, formCode, organCode, false) == (int)SELSARO.U8.Budget.BO.BGEnum.FormStatusEnum.Edit) //正在编制
                    {
                        //写入单据编制信息
                        MakingServiceAccess ma = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                        try
                        {
                            // NotIsExecVersion signals its case by throwing AppException, the same
                            // throw isVersionPublished reads as published. Without the throw only
                            // person slot 1 is set; with it, slots 1 through 4 all get the
                            // organizer.
                            mr.NotIsExecVersion(versionCode, SELSARO.U8.Budget.BO.BGEnum.FormType.PreBudget);
                            ma.SetFormListPerson(versionCode, formCode, organCode, 1, organizer);
                        }
                        catch (AppException)
                        {
                            ma.SetFormListPerson(versionCode, formCode, organCode, 1, organizer);
                            ma.SetFormListPerson(versionCode, formCode, organCode, 2, organizer);
                            ma.SetFormListPerson(versionCode, formCode, organCode, 3, organizer);
                            ma.SetFormListPerson(versionCode, formCode, organCode, 4, organizer);
                        }
                    }

                    #region 检验是否有并发现象，如果有并发则重排行号
                    LogFile.WriteLog("行号并发");
                    // Concurrent saves can leave repeated row numbers. They are cleared here, and
                    // a failed clear returns "false" with the access message even though the data
                    // save succeeded.
                    if (access.hasRepeatRow(formCode, versionCode, organCode))
                    {
                        if (!access.clearRepeatRow(formCode, versionCode, organCode))
                        {
                            ShareString = access.ShareString;
                            return "false";
                        }
                    }
                    #endregion
                }
                else
                {
                    // A non-"true" result shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException; "false" and "Err:" strings are long enough.
                    if (temp.Substring(0, 4) == "Err:")
                    {
                        return temp;
                    }
                    ShareString = access.ShareString;
                    return "false";
                }
                // Returned after the person and repeated-row steps both succeed.
                return "true";
            }
        }

        #endregion

        #region 删除单据

        /// <summary>
        /// 删除预算单据
        /// </summary>
        /// <param name="xmlData">预算单据Xml数据</param>
        /// <returns>删除成功，返回true；删除不成功，返回false，并给出提示信息。</returns>
        public bool DelBudgetDataList(string xmlData)
        {
            // Uses children 1 and 2 of the root in the same positions as the save. It opens no
            // transaction itself, so all work runs in whatever state the caller left Transaction.
            string versionCode;
            string formCode;
            string organCode;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlData);
            XmlNode root = xmlDoc.DocumentElement;

            // Returns true without reading the header when both data children are empty.
            if (root.ChildNodes[1].HasChildNodes == false && root.ChildNodes[2].HasChildNodes == false)
                return true;

            versionCode = root.ChildNodes[0].SelectSingleNode("Version").InnerText;
            formCode = root.ChildNodes[0].SelectSingleNode("Form").InnerText;
            organCode = root.ChildNodes[0].SelectSingleNode("Organ").InnerText;

            BudgetDataList bgDataList = new BudgetDataList();
            BudgetDataListText bgDataListText = new BudgetDataListText();
            bgDataList.ReadXml(root.ChildNodes[1].OuterXml);
            bgDataListText.ReadXml(root.ChildNodes[2].OuterXml);

            //添加表，版本和机构字段
            AddVersionOrganToData(bgDataList.BG_FormBGDatas, versionCode, formCode, organCode);
            AddVersionOrganToData(bgDataListText.BG_FormBGDatas, versionCode, formCode, organCode);
            return DelBudgetDataList(bgDataList, bgDataListText, versionCode, formCode, organCode);
        }

        /// <summary>
        /// 删除预算单据
        /// </summary>
        public bool DelBudgetDataList(
            SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList,
            SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText,
            string versionCode, string formCode, string organCode)
        {
            // After a successful delete, each deleted row is rebuilt as a dynamic BudgetData row
            // and run through the formula calculator, so dependent values are recomputed. Those
            // rows then go through the execution-data formula step with cleared version and
            // adjusted target codes. A failed delete returns false with the access message.
            using (MakingListAccess access = new MakingListAccess(this.GetLoginData(), this.Transaction))
            {
                if (access.DelBudgetDataList(bgDataList, bgDataListText, versionCode, formCode, organCode))
                {
                    ArrayList arrDel = new ArrayList();
                    BudgetData bgData0 = new BudgetData();
                    BudgetData bgData = new BudgetData();
                    Hashtable hashData = new Hashtable();
                    foreach (DataRow row in bgDataList.Tables[0].Rows)
                    {
                        // Rows for which HasDeleteBgConstitute is true are set aside and take no
                        // part in either recalculation.
                        if (access.HasDeleteBgConstitute(row["cFBDId"].ToString()))
                        {
                            if (!arrDel.Contains(row))
                            {
                                arrDel.Add(row);
                            }
                            continue;
                        }

                        DataRow row1 = bgData.BG_FormBGDatas.NewRow();
                        row1["cFBDId"] = row["cFBDId"];
                        // Deduplicates by cFBDId: the new row is created first but never added
                        // when its id was already seen, so only the first deleted row per id is
                        // recalculated.
                        if (hashData.Contains(row1["cFBDId"].ToString()))
                            continue;
                        row1["cCaliberCode1"] = row["cCaliberCode1"];
                        row1["cCaliberCode2"] = row["cCaliberCode2"];
                        row1["cCaliberCode3"] = row["cCaliberCode3"];

                        row1["cCaliberKey1"] = row["cCaliberKey1"];
                        row1["cCaliberKey2"] = row["cCaliberKey2"];
                        row1["cCaliberKey3"] = row["cCaliberKey3"];
                        // bDynamic true, the form code and the version parameter are set on each
                        // row; the remaining columns are copied from the deleted row.
                        row1["bDynamic"] = true;
                        row1["cFormCode"] = formCode;
                        row1["iPeriodType"] = row["iPeriodType"]; ;
                        row1["cItemCode"] = row["cItemCode"];
                        row1["cTargetCode"] = row["cTargetCode"];
                        row1["cVersionCode"] = versionCode;
                        row1["fPeriod10"] = row["fPeriod10"];
                        row1["fPeriod11"] = row["fPeriod11"];
                        row1["fPeriod12"] = row["fPeriod12"];
                        row1["fPeriod1"] = row["fPeriod1"];
                        row1["fPeriod3"] = row["fPeriod3"];
                        row1["fPeriod2"] = row["fPeriod2"];
                        row1["fPeriod4"] = row["fPeriod4"];
                        row1["fPeriod5"] = row["fPeriod5"];
                        row1["fPeriod6"] = row["fPeriod6"];
                        row1["fPeriod7"] = row["fPeriod7"];
                        row1["fPeriod8"] = row["fPeriod8"];
                        row1["fPeriod9"] = row["fPeriod9"];
                        bgData.BG_FormBGDatas.Rows.Add(row1);
                        hashData.Add(row1["cFBDId"].ToString(), "");
                    }
                    if (bgData.BG_FormBGDatas.Rows.Count > 0)
                    {
                        SELSARO.U8.Budget.Rules.Calc.BudgetCalculator cal =
                            new SELSARO.U8.Budget.Rules.Calc.BudgetCalculator(this.GetLoginData(), this.Transaction);
                        try
                        {
                            bgData0 = cal.Calc(bgData);
                            MakingAccess mAccess = new MakingAccess(this.GetLoginData(), this.Transaction);
                            // The calculator output is saved inside the caller's transaction, and
                            // the finally block disposes the calculator even when Calc or the save
                            // throws.
                            mAccess.SaveBudgetData(bgData0);
                        }
                        finally
                        {
                            cal.Dispose();
                        }
                    }
                    foreach (DataRow row in bgData.Tables[0].Rows)
                    {
                        // Clears the version and changes the second character of the target code
                        // to "2", so "A1BCD" becomes "A2BCD". Codes shorter than two characters
                        // make Substring throw.
                        row["cVersionCode"] = "";
                        row["cTargetCode"] = row["cTargetCode"].ToString().Substring(0, 1) + "2" + row["cTargetCode"].ToString().Substring(2);
                    }
                    BudgetData bgDataEx = new BudgetData();
                    LogFile.WriteLog("执行数预置公式");
                    if (bgData.BG_FormBGDatas.Rows.Count > 0)
                    {
                        FetchCalc dataFetchCalc = new FetchCalc(this.GetLoginData(), this.Transaction);
                        try
                        {
                            // Execution-data formulas are computed per organ from the adjusted
                            // rows and saved with SaveExecBudgetData, and FetchCalc is disposed in
                            // finally.
                            bgDataEx = dataFetchCalc.CalcTargetByOrgan(bgData, formCode, organCode);
                            MakingAccess mAccess = new MakingAccess(this.GetLoginData(), this.Transaction);
                            mAccess.SaveExecBudgetData(bgDataEx);
                        }
                        finally
                        {
                            dataFetchCalc.Dispose();
                        }
                    }

                    // True once the delete and both recalculation steps finish without throwing.
                    return true;
                }
                ShareString = access.ShareString;
                return false;
            }
        }
        #endregion

        #region 数据单据指派

        /// <summary>
        /// True means NotIsExecVersion threw. Any exception counts, not only AppException, and no
        /// exception gives false.
        /// </summary>
        public bool isVersionPublished(string versionCode)
        {
            try
            {
                MakingRules rules = new MakingRules(this.GetLoginData(), Transaction);
                rules.NotIsExecVersion(versionCode, BGEnum.FormType.PreBudget);
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 提交预算单据
        /// </summary>
        /// <param name="xml">版本、机构和表样</param>
        /// <returns>提交成功返回true，不成功返回false</returns>
        public bool SubmitBudgetDataList(string xml, string submitter)
        {
            // Submits in its own transaction, then records the submitter in person slot 2 when the
            // form state is Edit. The state is read after the submit and inside the same
            // transaction. Any exception rolls back, copies its message to ShareString and returns
            // false.
            MakingListAccess access = null;
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();
                access = new MakingListAccess(this.GetLoginData(), this.Transaction);
                access.SubmitBudgetDataList(xml, submitter);
                #region 写入预算表编制信息
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                // Version, Form and Organ are direct children of the root here, unlike the save
                // XML, which keeps them under its first child.
                string versionCode = root.SelectSingleNode("Version").InnerText;
                string formCode = root.SelectSingleNode("Form").InnerText;
                string organCode = root.SelectSingleNode("Organ").InnerText;
                MakingRules rules = new MakingRules(this.GetLoginData(), this.Transaction);
                if (rules.GetFormState(versionCode, formCode, organCode, false) == (int)SELSARO.U8.Budget.BO.BGEnum.FormStatusEnum.Edit) //正在编制
                {
                    MakingServiceAccess ma = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                    ma.SetFormListPerson(versionCode, formCode, organCode, 2, submitter);
                }
                #endregion
                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                this.Transaction.RollBack();
                ShareString = ex.Message;
                return false;
            }
            finally
            {
                this.Transaction.Close();
            }
            return true;
        }

        /// <summary>
        /// 取消提交预算单据
        /// </summary>
        /// <param name="xml">版本、机构和表样</param>
        /// <returns>取消提交成功返回true，不成功返回false</returns>
        public bool CancelSubmitBudgetDataList(string xml)
        {
            // Cancels a submission in its own transaction. Person slot 2 is cleared only when the
            // version is not published and every row for the form, version and organ has state 0.
            // Exceptions roll back and return false with the message in ShareString.
            MakingListAccess access = null;
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                //取消提交单据
                access = new MakingListAccess(this.GetLoginData(), this.Transaction);
                access.CancelSubmitBudgetDataList(xml);

                #region 取消预算表编制信息
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                string versionCode = root.SelectSingleNode("Version").InnerText;
                string formCode = root.SelectSingleNode("Form").InnerText;
                string organCode = root.SelectSingleNode("Organ").InnerText;
                // isVersionPublished builds its own MakingRules on this.Transaction, so the
                // version check runs inside the open transaction.
                if (!isVersionPublished(versionCode))
                {
                    MakingRules rules = new MakingRules(this.GetLoginData(), this.Transaction);
                    if (access.isAllSameState(formCode, versionCode, organCode, 0))
                    {
                        MakingServiceAccess ma = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                        ma.SetCancelFormListPerson(versionCode, formCode, organCode, 2);
                    }

                }
                #endregion
                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                this.Transaction.RollBack();
                ShareString = ex.Message;
                return false;
            }
            finally
            {
                this.Transaction.Close();
            }
            return true;
        }

        /// <summary>
        /// 审批预算单据
        /// </summary>
        /// <param name="xml">版本、机构和表样</param>
        /// <returns>审批成功返回true，不成功返回false</returns>
        public bool AuditingBudgetDataList(string xml, string auditing)
        {
            #region 检验
            // Pre-audit checks run before any transaction is opened. When option "4" has value
            // "1", a failed CheckDataRules.Check returns false with ShareString "false" plus the
            // check's message. A pass that still produced a message leaves ShareString "true" plus
            // that message even when the audit then succeeds.
            XmlDocument xmlDoc0 = new XmlDocument();
            xmlDoc0.XmlResolver = null;
            xmlDoc0.LoadXml(xml);
            XmlElement root0 = xmlDoc0.DocumentElement;
            string postVersionCode = root0.SelectSingleNode("Version").InnerText;
            string postFormCode = root0.SelectSingleNode("Form").InnerText;
            string postOrganCode = root0.SelectSingleNode("Organ").InnerText;
            using (OptionDataRules opRules = new OptionDataRules(this.GetLoginData(), Transaction))
            {
                //是否进行审批检验
                if (opRules.GetOptionData("4").Value == "1")
                {
                    //审核检验
                    using (CheckDataRules checkRule = new CheckDataRules(this.GetLoginData(), Transaction))
                    {
                        if (!checkRule.Check(postVersionCode, postOrganCode))
                        {
                            ShareString = "false" + checkRule.ShareString;
                            return false;
                        }
                        if (checkRule.ShareString != null && checkRule.ShareString.Length > 0)
                        {
                            ShareString = "true" + checkRule.ShareString;
                        }
                    }
                }
            }
            #endregion

            // Audits in its own transaction and records the auditor in person slot 3 when the
            // state afterwards is Submit. An exception replaces any "true" check message in
            // ShareString with its own message.
            MakingListAccess access = null;
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                //审批单据
                access = new MakingListAccess(this.GetLoginData(), this.Transaction);
                access.AuditingBudgetDataList(xml, auditing);

                #region 写入预算表审批信息
                MakingRules rules = new MakingRules(this.GetLoginData(), this.Transaction);
                if (rules.GetFormState(postVersionCode, postFormCode, postOrganCode, false) == (int)SELSARO.U8.Budget.BO.BGEnum.FormStatusEnum.Submit) //已提交
                {
                    MakingServiceAccess ma = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                    ma.SetFormListPerson(postVersionCode, postFormCode, postOrganCode, 3, auditing);
                }
                #endregion
                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                this.Transaction.RollBack();
                ShareString = ex.Message;
                return false;
            }
            finally
            {
                this.Transaction.Close();
            }
            return true;
        }

        /// <summary>
        /// 取消审批预算单据
        /// </summary>
        /// <param name="xml">版本、机构和表样</param>
        /// <returns>取消审批成功返回true，不成功返回false</returns>
        public bool CancelAuditingBudgetDataList(string xml)
        {
            // Cancels an audit in its own transaction. Person slot 3 is cleared only when the
            // version is not published and no row has state 2. Exceptions roll back and return
            // false with the message in ShareString.
            MakingListAccess access = null;
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                //取消审批单据
                access = new MakingListAccess(this.GetLoginData(), this.Transaction);
                access.CancelAuditingBudgetDataList(xml);

                #region 取消预算表审批信息
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                string versionCode = root.SelectSingleNode("Version").InnerText;
                string formCode = root.SelectSingleNode("Form").InnerText;
                string organCode = root.SelectSingleNode("Organ").InnerText;
                if (!isVersionPublished(versionCode))
                {
                    MakingRules rules = new MakingRules(this.GetLoginData(), this.Transaction);
                    if (!access.isHaveState(formCode, versionCode, organCode, 2))
                    {
                        MakingServiceAccess ma = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                        ma.SetCancelFormListPerson(versionCode, formCode, organCode, 3);
                    }
                }
                #endregion
                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                this.Transaction.RollBack();
                ShareString = ex.Message;
                return false;
            }
            finally
            {
                this.Transaction.Close();
            }
            return true;
        }

        #endregion

        #region  11.2.7.0版本到11.3 升级

        /// <summary>
        /// 添加版本和机构字段
        /// </summary>
        private void AddVersionOrganToData(DataTable dt, string versionCode,
            string formCode, string organCode)
        {
            // For forms that make data by duty organ, every row gets caliber slot 1 =
            // Organ/organCode, and version and form only where those columns exist. Other forms
            // get version and form on every row, and a table without those columns throws
            // ArgumentException. An empty table is left unchanged.
            FormAccess formDbOperator = new FormAccess(this.GetLoginData(), Transaction);
            Form form = formDbOperator.GetForm(formCode);

            if (form.IsMakingDutyOrganSame)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["cCaliberCode1"] = organCode;
                    dt.Rows[i]["cCaliberKey1"] = "Organ";
                    if (dt.Columns.Contains("cVersionCode"))
                        dt.Rows[i]["cVersionCode"] = versionCode;
                    if (dt.Columns.Contains("cFormCode"))
                        dt.Rows[i]["cFormCode"] = formCode;
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["cVersionCode"] = versionCode;
                    dt.Rows[i]["cFormCode"] = formCode;
                }
            }
        }

        /// <summary>
        /// 更新预置性表样的表头格线数据，保存至T_BG_Style中
        /// </summary>
        public void UpdateTo870ForListForms()
        {
            // For each PreBudget list form, builds a style document of Item elements with
            // increasing Order attributes. Caliber archives come first, each followed by its
            // columns, then one Period item, then each item target, then three Person items when
            // the form is made by rows. The style, DynamicRefRow "-1", IsStyleDirty "false" and a
            // generated header cell are appended, then saved and the form marked not dirty.
            try
            {
                FormAccess formDbo = new FormAccess(this.GetLoginData(), this.Transaction);
                FormCollection allForms, formColl01;
                allForms = formDbo.GetForms(BGEnum.FormType.PreBudget);
                formColl01 = new FormCollection();
                foreach (Form frm in allForms)
                {
                    if (frm.IsListForm)
                        formColl01.Add(frm);
                }

                foreach (Form frm in formColl01)
                {
                    //指标体系格式与样式
                    string strTempPath = frm.GetXml();
                    XmlDocument docFormXML = new XmlDocument();
                    docFormXML.LoadXml(strTempPath);
                    XmlElement rootFormXml = docFormXML.DocumentElement;

                    //指标体系格式与样式信息，将存于StyleXml中
                    XmlDocument docStyleXml = new XmlDocument();
                    docStyleXml.LoadXml("<root></root>");
                    XmlElement rootStyleXml = docStyleXml.DocumentElement;
                    // Order starts at 1 and rises by one per Item. Two archives with one column
                    // each take Orders 1 to 4, Period takes 5 and item targets start at 6.
                    // GetFormStyleHT turns each Order into column Order+1.
                    int order = 1;

                    //栏目属性
                    XmlElement itemElement = null;
                    XmlAttribute orderAttr = null, typeAttrIc = null, keyAttrIc = null, nameAttrIc = null;
                    XmlElement headerNode = null;

                    FormContent formContent = formDbo.GetFormContent(frm.Code);

                    //处理栏目格式与样式信息
                    //口径、栏目格式与样式
                    foreach (ArchiveContent caliberContent in formContent.CaliberContents)
                    {
                        itemElement = docStyleXml.CreateElement("Item");
                        orderAttr = docStyleXml.CreateAttribute("Order");
                        orderAttr.InnerText = order.ToString();
                        itemElement.Attributes.Append(orderAttr);

                        headerNode = docStyleXml.CreateElement("Title");
                        typeAttrIc = docStyleXml.CreateAttribute("Type");
                        typeAttrIc.InnerText = "Caliber";
                        headerNode.Attributes.Append(typeAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("Key");
                        keyAttrIc.InnerText = caliberContent.Archive.Key;
                        headerNode.Attributes.Append(keyAttrIc);
                        nameAttrIc = docStyleXml.CreateAttribute("Name");
                        nameAttrIc.InnerText = caliberContent.Archive.Name;
                        headerNode.Attributes.Append(nameAttrIc);

                        itemElement.AppendChild(headerNode);
                        rootStyleXml.AppendChild(itemElement);
                        order++;

                        foreach (ArchiveColumn caliberColumn in caliberContent.Archive.Columns)
                        {
                            itemElement = docStyleXml.CreateElement("Item");
                            orderAttr = docStyleXml.CreateAttribute("Order");
                            orderAttr.InnerText = order.ToString();
                            itemElement.Attributes.Append(orderAttr);

                            headerNode = docStyleXml.CreateElement("Title");
                            typeAttrIc = docStyleXml.CreateAttribute("Type");
                            typeAttrIc.InnerText = "Column";
                            headerNode.Attributes.Append(typeAttrIc);
                            keyAttrIc = docStyleXml.CreateAttribute("CaliberKey");
                            keyAttrIc.InnerText = caliberContent.Archive.Key;
                            headerNode.Attributes.Append(keyAttrIc);
                            keyAttrIc = docStyleXml.CreateAttribute("Key");
                            keyAttrIc.InnerText = caliberColumn.ColumnCode;
                            headerNode.Attributes.Append(keyAttrIc);
                            nameAttrIc = docStyleXml.CreateAttribute("Name");
                            nameAttrIc.InnerText = caliberColumn.ColumnName;
                            headerNode.Attributes.Append(nameAttrIc);

                            itemElement.AppendChild(headerNode);
                            rootStyleXml.AppendChild(itemElement);
                            order++;
                        }
                    }

                    //周期格式与样式
                    itemElement = docStyleXml.CreateElement("Item");
                    orderAttr = docStyleXml.CreateAttribute("Order");
                    orderAttr.InnerText = order.ToString();
                    itemElement.Attributes.Append(orderAttr);

                    headerNode = docStyleXml.CreateElement("Title");
                    typeAttrIc = docStyleXml.CreateAttribute("Type");
                    typeAttrIc.InnerText = "Period";
                    headerNode.Attributes.Append(typeAttrIc);
                    nameAttrIc = docStyleXml.CreateAttribute("Name");
                    nameAttrIc.InnerText = "周期";
                    headerNode.Attributes.Append(nameAttrIc);

                    itemElement.AppendChild(headerNode);
                    rootStyleXml.AppendChild(itemElement);
                    order++;

                    ItemCollection itemColl = new ItemAccess(this.GetLoginData(), this.Transaction).GetItems();

                    //监测值格式与样式
                    foreach (ItemTarget itemTarget in formContent.ItemTargets)
                    {
                        itemElement = docStyleXml.CreateElement("Item");
                        orderAttr = docStyleXml.CreateAttribute("Order");
                        orderAttr.InnerText = order.ToString();
                        itemElement.Attributes.Append(orderAttr);

                        headerNode = docStyleXml.CreateElement("Title");
                        typeAttrIc = docStyleXml.CreateAttribute("Type");
                        typeAttrIc.InnerText = "ItemTarget";
                        headerNode.Attributes.Append(typeAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("ItemCode");
                        keyAttrIc.InnerText = itemTarget.ItemCode;
                        headerNode.Attributes.Append(keyAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("TargetCode");
                        keyAttrIc.InnerText = itemTarget.TargetCode;
                        headerNode.Attributes.Append(keyAttrIc);
                        nameAttrIc = docStyleXml.CreateAttribute("Name");
                        // The display name is the item's name, a hyphen, then TargetShowName.
                        // itemColl is indexed by ItemCode, so each target's item must be in the
                        // full item collection.
                        nameAttrIc.InnerText = itemColl[itemTarget.ItemCode].ItemName + "-" + itemTarget.TargetShowName;
                        headerNode.Attributes.Append(nameAttrIc);

                        itemElement.AppendChild(headerNode);
                        rootStyleXml.AppendChild(itemElement);
                        order++;
                    }
                    if (formContent.BgForm.IsRowMaking)
                    {
                        //编制信息格式与样式
                        itemElement = docStyleXml.CreateElement("Item");
                        orderAttr = docStyleXml.CreateAttribute("Order");
                        orderAttr.InnerText = order.ToString();
                        itemElement.Attributes.Append(orderAttr);

                        headerNode = docStyleXml.CreateElement("Title");
                        typeAttrIc = docStyleXml.CreateAttribute("Type");
                        typeAttrIc.InnerText = "Person";
                        headerNode.Attributes.Append(typeAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("Key");
                        keyAttrIc.InnerText = "cOrganizer";
                        headerNode.Attributes.Append(keyAttrIc);
                        nameAttrIc = docStyleXml.CreateAttribute("Name");
                        nameAttrIc.InnerText = "编制人";
                        headerNode.Attributes.Append(nameAttrIc);
                        itemElement.AppendChild(headerNode);
                        rootStyleXml.AppendChild(itemElement);
                        order++;

                        itemElement = docStyleXml.CreateElement("Item");
                        orderAttr = docStyleXml.CreateAttribute("Order");
                        orderAttr.InnerText = order.ToString();
                        itemElement.Attributes.Append(orderAttr);

                        headerNode = docStyleXml.CreateElement("Title");
                        typeAttrIc = docStyleXml.CreateAttribute("Type");
                        typeAttrIc.InnerText = "Person";
                        headerNode.Attributes.Append(typeAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("Key");
                        keyAttrIc.InnerText = "cSubmitter";
                        headerNode.Attributes.Append(keyAttrIc);
                        nameAttrIc = docStyleXml.CreateAttribute("Name");
                        nameAttrIc.InnerText = "提交人";
                        headerNode.Attributes.Append(nameAttrIc);

                        itemElement.AppendChild(headerNode);
                        rootStyleXml.AppendChild(itemElement);
                        order++;

                        itemElement = docStyleXml.CreateElement("Item");
                        orderAttr = docStyleXml.CreateAttribute("Order");
                        orderAttr.InnerText = order.ToString();
                        itemElement.Attributes.Append(orderAttr);

                        headerNode = docStyleXml.CreateElement("Title");
                        typeAttrIc = docStyleXml.CreateAttribute("Type");
                        typeAttrIc.InnerText = "Person";
                        headerNode.Attributes.Append(typeAttrIc);
                        keyAttrIc = docStyleXml.CreateAttribute("Key");
                        keyAttrIc.InnerText = "cAuditor";
                        headerNode.Attributes.Append(keyAttrIc);
                        nameAttrIc = docStyleXml.CreateAttribute("Name");
                        nameAttrIc.InnerText = "审批人";
                        headerNode.Attributes.Append(nameAttrIc);

                        itemElement.AppendChild(headerNode);
                        rootStyleXml.AppendChild(itemElement);
                    }

                    //StyleOption字段，表样格式信息
                    XmlNode styleOptionNode = docFormXML.CreateNode(XmlNodeType.Element, "StyleOption", "");
                    // The style XML is stored as the node's text, so it is escaped inside the form
                    // XML. Reading InnerText back, as done below, returns it as markup again.
                    styleOptionNode.InnerText = docStyleXml.InnerXml;
                    rootFormXml.AppendChild(styleOptionNode);

                    //cDynamicRefRow字段
                    XmlNode cDynamicRefRowNode = docFormXML.CreateNode(XmlNodeType.Element, "DynamicRefRow", "");
                    cDynamicRefRowNode.InnerText = "-1";
                    rootFormXml.AppendChild(cDynamicRefRowNode);

                    //cIsWorrbookDirty字段
                    XmlNode cIsWorrbookDirtyNode = docFormXML.CreateNode(XmlNodeType.Element, "IsStyleDirty", "");
                    cIsWorrbookDirtyNode.InnerText = "false";
                    rootFormXml.AppendChild(cIsWorrbookDirtyNode);

                    //cWorkbook字段,表头格CHeadStyle
                    XmlNode cWorkbookNode = docFormXML.CreateNode(XmlNodeType.Element, "StyleFile", "");
                    // GetListFormHeadCell catches its own errors and returns "Err:" plus the
                    // message, and that string is stored as StyleFile without any check.
                    cWorkbookNode.InnerText = GetListFormHeadCell(frm.Code, styleOptionNode.InnerText);
                    rootFormXml.AppendChild(cWorkbookNode);


                    StyleData Data = new StyleData();
                    Data.ReadXml(docFormXML.InnerXml);
                    // StyleData reads the assembled form XML, is saved, and the form is then
                    // marked not dirty. A failure on one form stops the loop, and forms already
                    // processed stay saved.
                    formDbo.SaveStyleData(Data);
                    formDbo.SetStyleDirty(frm.Code, false);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 获取11.2.7.0格式与样式
        /// </summary>
        public string GetListFormHeadCell(string formCode, string styleXml)
        {
            // Gathers the form content, all items, three decimal-place options keyed by
            // DecPlacePriority, and the column map from GetFormStyleHT. MakingListHeadWriterRules
            // then writes the header cell through CellOperation. Any exception is returned as
            // "Err:" plus its message instead of being thrown.
            string headerCellStr = "";
            try
            {
                FormAccess frmAccess = new FormAccess(this.GetLoginData(), Transaction);
                FormContent frm = frmAccess.GetFormContent(formCode);

                ItemAccess itAccess = new ItemAccess(this.GetLoginData(), Transaction);
                ItemCollection items = itAccess.GetItems();

                OptionDataAccess opAccess = new OptionDataAccess(this.GetLoginData(), Transaction);
                Hashtable htOption = new Hashtable();
                // Each option value passes through Convert.ToInt16 before ToString, so "02" is
                // stored as "2". Non-numeric option text throws and ends as an "Err:" result.
                htOption.Add((int)OptionData.DecPlacePriority.Integration, Convert.ToInt16(opAccess.GetOptionData("5").Value).ToString());
                htOption.Add((int)OptionData.DecPlacePriority.CtrlRule, Convert.ToInt16(opAccess.GetOptionData("6").Value).ToString());
                htOption.Add((int)OptionData.DecPlacePriority.Party, Convert.ToInt16(opAccess.GetOptionData("7").Value).ToString());

                Hashtable htColumnWidth = GetFormStyleHT(formCode, styleXml);
                MakingListHeadWriterRules rule = new MakingListHeadWriterRules(frm, items, htOption, htColumnWidth);
                headerCellStr = new CellOperation(rule).Operate();
            }
            catch (Exception exp)
            {
                return "Err:" + exp.Message;
            }
            return headerCellStr;
        }

        /// <summary>
        /// Maps header keys to sheet column numbers. Calibers use their archive key, their columns
        /// use key'column, the period uses "period", item targets use item'target, and persons use
        /// their field name. Duplicate keys make Hashtable.Add throw ArgumentException.
        /// </summary>
        public Hashtable GetFormStyleHT(string formCode, string styleXml)
        {
            Hashtable ht = new Hashtable();
            FormAccess frmAccess = new FormAccess(this.GetLoginData(), Transaction);
            FormContent frm = frmAccess.GetFormContent(formCode);

            int col = 1;
            // Only the exact empty string selects the layout from form content. The counter is
            // raised before each add, so the first caliber lands in column 2. One caliber C with
            // column X and one target I/T gives C 2, C'X 3, period 4, I'T 5.
            if (styleXml == "")
            {
                foreach (ArchiveContent arch in frm.CaliberContents)
                {
                    col++;
                    ht.Add(arch.Archive.Key, col);

                    foreach (ArchiveColumn archColumn in arch.Archive.Columns)
                    {
                        col++;
                        ht.Add(arch.Archive.Key + "'" + archColumn.ColumnCode, col);
                    }
                }
                col++;
                ht.Add("period", col);
                foreach (ItemTarget itemTarget in frm.ItemTargets)
                {
                    col++;
                    ht.Add(itemTarget.ItemCode + "'" + itemTarget.TargetCode, col);
                }

                // Person columns follow the item targets only for forms made by rows, matching the
                // Person items UpdateTo870ForListForms writes.
                if (frm.BgForm.IsRowMaking)
                {
                    col++;
                    ht.Add("cOrganizer", col);
                    col++;
                    ht.Add("cSubmitter", col);
                    col++;
                    ht.Add("cAuditor", col);
                }
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(styleXml);
                XmlElement root = doc.DocumentElement;
                foreach (XmlNode no in root.ChildNodes)
                {
                    // With saved style XML each Item maps to Order + 1. Orders written by
                    // UpdateTo870ForListForms therefore give the same columns as the default
                    // branch. Title types other than the five listed are ignored.
                    int order = Convert.ToInt32(no.Attributes.GetNamedItem("Order").InnerText);
                    XmlNode header = no.SelectSingleNode("Title");
                    string type = header.Attributes.GetNamedItem("Type").InnerText;
                    string Key = "";
                    string ItemCode;
                    string TargetCode;
                    string CaliberKey;
                    switch (type)
                    {
                        case "Caliber":
                            Key = header.Attributes.GetNamedItem("Key").InnerText;
                            ht.Add(Key, order + 1);
                            break;
                        case "Column":
                            CaliberKey = header.Attributes.GetNamedItem("CaliberKey").InnerText;
                            Key = header.Attributes.GetNamedItem("Key").InnerText;
                            ht.Add(CaliberKey + "'" + Key, order + 1);
                            break;
                        case "Period":
                            ht.Add("period", order + 1);
                            break;
                        case "ItemTarget":
                            ItemCode = header.Attributes.GetNamedItem("ItemCode").InnerText;
                            TargetCode = header.Attributes.GetNamedItem("TargetCode").InnerText;
                            ht.Add(ItemCode + "'" + TargetCode, order + 1);
                            break;
                        case "Person":
                            Key = header.Attributes.GetNamedItem("Key").InnerText;
                            ht.Add(Key, order + 1);
                            break;
                    }
                }
            }
            return ht;
        }


        //dsList原始表序列,ds 定义表列定义
        public int regulateBudgetDatasForUpGrade(string organCode, ref BudgetDataListCell ds, string formCode)
        {
            // Groups rows by caliber slots 2 and 3 plus iPeriod; slot 1 is not in the key. Groups
            // are numbered from 1 in order of first appearance in the sorted view. Within a group
            // the first row per item'target stays, and later rows whose target has "1" at index 4
            // are added into it and removed. Returns the number of groups.
            Hashtable ht = new Hashtable();
            ArrayList arr = new ArrayList();
            Hashtable htOrder = new Hashtable();
            int order = 1;
            // The view's sort decides which row of a group comes first, and so which row keeps the
            // sum and what number each group gets.
            DataView dv = new DataView(ds.Tables[0]);
            dv.Sort = "cCaliberKey2,cCaliberCode1,cCaliberKey2,cCaliberCode2,cCaliberKey3,cCaliberCode3,iPeriod";

            for (int i = 0; i < dv.Count; i++)
            {
                DataRow row0 = dv[i].Row;
                string cCaliberKey2 = row0["cCaliberKey2"].ToString();
                string cCaliberKey3 = row0["cCaliberKey3"].ToString();
                string cCaliberCode2 = row0["cCaliberCode2"].ToString();
                string cCaliberCode3 = row0["cCaliberCode3"].ToString();
                string iPeriod = row0["iPeriod"].ToString();
                string strKey = cCaliberKey2 + "<>" + cCaliberCode2 + "<>" + cCaliberKey3 + "<>" + cCaliberCode3 + "<>" + iPeriod;
                string cItemCode = row0["cItemCode"].ToString();
                string cTargetCode = row0["cTargetCode"].ToString();
                // Targets without "1" at index 4 have fPeriod blanked first: "" when index 3 is
                // "7", otherwise 0. Their duplicates are never summed or removed. Codes shorter
                // than five characters make Substring throw.
                if (cTargetCode.Substring(4, 1) != "1")
                {
                    if (cTargetCode.Substring(3, 1) == "7")
                        row0["fPeriod"] = "";
                    else
                        row0["fPeriod"] = 0;
                }
                if (ht.Contains(strKey))
                {
                    Hashtable htTemp = (Hashtable)ht[strKey];
                    if (htTemp.Contains(cItemCode + "'" + cTargetCode))  
                    {
                        if (cTargetCode.Substring(4, 1) == "1")
                        {
                            decimal value = Convert.ToDecimal(row0["fPeriod"]);
                            DataRow row = (DataRow)htTemp[cItemCode + "'" + cTargetCode];
                            // Example: two rows with the same group and item'target and fPeriod 10
                            // and 5 leave one row with 15; the second row is queued for removal.
                            row["fPeriod"] = Convert.ToDecimal(row["fPeriod"]) + value;
                            arr.Add(row0);
                        }
                    }
                    else
                    {
                        htTemp.Add(cItemCode + "'" + cTargetCode, row0);
                    }
                }
                else
                {
                    Hashtable htTemp = new Hashtable();
                    htTemp.Add(cItemCode + "'" + cTargetCode, row0);
                    ht.Add(strKey, htTemp);
                    htOrder.Add(strKey, order);
                    order++;
                }
            }

            //处理DataSet中的数据
            DataSet dsOri = ds.Copy();
            foreach (object oj in arr)
            {
                DataRow row0 = (DataRow)oj;
                ds.Tables[0].Rows.Remove(row0);
            }

            foreach (object o in ds.Tables[0].Rows)
            {
                DataRow row0 = (DataRow)o;
                string cCaliberKey2 = row0["cCaliberKey2"].ToString();
                string cCaliberKey3 = row0["cCaliberKey3"].ToString();
                string cCaliberCode2 = row0["cCaliberCode2"].ToString();
                string cCaliberCode3 = row0["cCaliberCode3"].ToString();
                string iPeriod = row0["iPeriod"].ToString();
                string strKey = cCaliberKey2 + "<>" + cCaliberCode2 + "<>" + cCaliberKey3 + "<>" + cCaliberCode3 + "<>" + iPeriod;
                // Every remaining row went through the grouping loop, so its key is always in
                // htOrder and the cast finds an int.
                int i = (int)htOrder[strKey];
                row0["iOrder"] = i;
            }

            // ds is replaced by the returned dataset; through ref the caller sees the new object,
            // and the group count is returned separately.
            ds = (BudgetDataListCell)regulateDatasForUpGradeEx(ds, dsOri, organCode, true, formCode);

            return ht.Count;
        }

        //dsList原始表序列,ds 定义表列定义
        public int regulateFactDatasForUpGrade(string organCode, ref ExecBudgetDataListCell ds, string formCode)
        {
            // Execution-data version of the regrouping, using the same group key and numbering.
            // Targets without "1" at index 4 are blanked across the columns their period covers.
            // Later duplicates of targets with "1" at index 4 are dropped without summing.
            Hashtable ht = new Hashtable();
            ArrayList arr = new ArrayList();
            Hashtable htOrder = new Hashtable();
            int order = 1;
            DataView dv = new DataView(ds.Tables[0]);
            dv.Sort = "cCaliberKey2,cCaliberCode1,cCaliberKey2,cCaliberCode2,cCaliberKey3,cCaliberCode3,iPeriod";

            for (int i = 0; i < dv.Count; i++)
            {
                DataRow row0 = dv[i].Row;
                string cCaliberKey2 = row0["cCaliberKey2"].ToString();
                string cCaliberKey3 = row0["cCaliberKey3"].ToString();
                string cCaliberCode2 = row0["cCaliberCode2"].ToString();
                string cCaliberCode3 = row0["cCaliberCode3"].ToString();
                string iPeriod = row0["iPeriod"].ToString();
                string iPeriodType = row0["iPeriodType"].ToString();
                string strKey = cCaliberKey2 + "<>" + cCaliberCode2 + "<>" + cCaliberKey3 + "<>" + cCaliberCode3 + "<>" + iPeriod;
                string cItemCode = row0["cItemCode"].ToString();
                string cTargetCode = row0["cTargetCode"].ToString();
                if (cTargetCode.Substring(4, 1) != "1")
                {
                    // Type "1" blanks three columns starting at iPeriod*3-2, so iPeriod 2 covers
                    // fPeriod4 to fPeriod6. Type "2" blanks all twelve, and any other type blanks
                    // only fPeriod plus iPeriod.
                    if (iPeriodType == "1")
                    {
                        int i1 = Convert.ToInt32(iPeriod) * 3 - 2;
                        for (int t = i1; t <= i1 + 2; t++)
                        {
                            if (cTargetCode.Substring(3, 1) == "7")
                                row0["fPeriod" + t.ToString()] = "";
                            else
                                row0["fPeriod" + t.ToString()] = 0;
                        }
                    }
                    else if (iPeriodType == "2")
                    {
                        for (int t = 1; t <= 12; t++)
                        {
                            if (cTargetCode.Substring(3, 1) == "7")
                                row0["fPeriod" + t.ToString()] = "";
                            else
                                row0["fPeriod" + t.ToString()] = 0;
                        }
                    }
                    else
                    {
                        if (cTargetCode.Substring(3, 1) == "7")
                            row0["fPeriod" + iPeriod.ToString()] = "";
                        else
                            row0["fPeriod" + iPeriod.ToString()] = 0;
                    }
                }
                if (ht.Contains(strKey))
                {
                    Hashtable htTemp = (Hashtable)ht[strKey];
                    if (htTemp.Contains(cItemCode + "'" + cTargetCode))
                    {
                        DataRow row = (DataRow)htTemp[cItemCode + "'" + cTargetCode];
                        if (cTargetCode.Substring(4, 1) == "1")
                        {
                            // Unlike the budget variant, the duplicate is removed without adding
                            // its value to the kept row.
                            arr.Add(row0);
                        }
                    }
                    else
                    {
                        htTemp.Add(cItemCode + "'" + cTargetCode, row0);
                    }
                }
                else
                {
                    Hashtable htTemp = new Hashtable();
                    htTemp.Add(cItemCode + "'" + cTargetCode, row0);
                    ht.Add(strKey, htTemp);
                    htOrder.Add(strKey, order);
                    order++;
                }
            }
            DataSet dsOri = ds.Copy();
            // The copy renames cFFDId to cFBDId so the upgrade step finds its id column. The
            // iPeriodType expression makes every copied row read "0".
            dsOri.Tables[0].Columns["cFFDId"].ColumnName = "cFBDId";
            dsOri.Tables[0].Columns["iPeriodType"].Expression = "0";

            foreach (object oj in arr)
            {
                DataRow row0 = (DataRow)oj;
                ds.Tables[0].Rows.Remove(row0);
            }
            foreach (object o in ds.Tables[0].Rows)
            {
                DataRow row0 = (DataRow)o;
                string cCaliberKey2 = row0["cCaliberKey2"].ToString();
                string cCaliberKey3 = row0["cCaliberKey3"].ToString();
                string cCaliberCode2 = row0["cCaliberCode2"].ToString();
                string cCaliberCode3 = row0["cCaliberCode3"].ToString();
                string iPeriod = row0["iPeriod"].ToString();
                string strKey = cCaliberKey2 + "<>" + cCaliberCode2 + "<>" + cCaliberKey3 + "<>" + cCaliberCode3 + "<>" + iPeriod;
                int i = (int)htOrder[strKey];
                row0["iOrder"] = i;
            }
            // A string fPeriod column is added so the list matches the budget layout. The table
            // must not already have one, or Columns.Add throws DuplicateNameException.
            ds.Tables[0].Columns.Add("fPeriod", typeof(System.String));
            ds = (ExecBudgetDataListCell)regulateDatasForUpGradeEx(ds, dsOri, organCode, false, formCode);

            return ht.Count;

        }

        /// <summary>
        /// dsList is the grouped list and ds the ungrouped copy. The copy is cut to BudgetData's
        /// columns, given one row per cFBDId, stripped of rows whose target has "7" at index 3, and
        /// imported into a BudgetData. That data and the list, with caliber slot 1 set to
        /// organCode, go to StaticFormQueryRules for the final cell dataset.
        /// </summary>
        private DataSet regulateDatasForUpGradeEx(DataSet dsList, DataSet ds, string organCode, bool isBudget, string formcode)
        {
            DataSet dsWork = dsList.Copy();
            BudgetData bData = new BudgetData();
            BudgetDataCell bDataText = new BudgetDataCell();
            // Columns are removed from the end backwards, so RemoveAt never shifts an index still
            // to be visited.
            for (int i = ds.Tables[0].Columns.Count - 1; i >= 0; i--)
            {
                if (!bData.Tables[0].Columns.Contains(ds.Tables[0].Columns[i].ColumnName))
                    ds.Tables[0].Columns.RemoveAt(i);
            }
            ArrayList arrData = new ArrayList();
            // The backward walk keeps the last row for each cFBDId and removes earlier ones. Ids
            // [a, b, a] keep rows 1 and 2.
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                if (arrData.Contains(ds.Tables[0].Rows[i]["cFBDId"]))
                    ds.Tables[0].Rows.RemoveAt(i);
                else
                {
                    arrData.Add(ds.Tables[0].Rows[i]["cFBDId"]);
                }
            }
            // The copy must not already carry cVersionCode, since BudgetData keeps that column
            // through the trim and Columns.Add would then throw. The expression gives every row
            // the same value "1000".
            ds.Tables[0].Columns.Add("cVersionCode", typeof(string));
            ds.Tables[0].Columns["cVersionCode"].Expression = "1000";

            foreach (object om in dsWork.Tables[0].Rows)
            {
                DataRow row = (DataRow)om;
                // Only the working list copy gets the organ as caliber code 1; dsList itself is
                // left unchanged.
                row["cCaliberCode1"] = organCode;
            }

            //移出其他保留列的行
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                string bgid = Convert.ToString(ds.Tables[0].Rows[i]["cTargetCode"]);
                // Rows whose target has "7" at index 3 are dropped before import; codes shorter
                // than four characters make Substring throw.
                if (bgid.Substring(3, 1) == "7")
                {
                    ds.Tables[0].Rows.RemoveAt(i);
                }
            }

            foreach (object om in ds.Tables[0].Rows)
            {
                DataRow row = (DataRow)om;
                // ImportRow copies values by column name, so the trimmed copy's columns, including
                // the computed version, land in BudgetData.
                bData.Tables[0].ImportRow(row);
            }

            StaticFormQueryRules ruleStatic = new StaticFormQueryRules(this.GetLoginData(),Transaction);
            ruleStatic.AuthControlType = AuthControlType;
            // Budget data uses GetBudgetDataCell and execution data uses
            // GetBudgetDataCellForSeason. Both get version "1000", an empty BudgetDataText and
            // this object's AuthControlType.
            if (isBudget)
            {
                dsList = ruleStatic.GetBudgetDataCell("1000", dsWork, bData, new BudgetDataText(), formcode);
            }
            else
            {
                dsList = ruleStatic.GetBudgetDataCellForSeason("1000", dsWork, bData, new BudgetDataText(), formcode);
            }
            return dsList;
        }
        #endregion
    }
}
