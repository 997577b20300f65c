/*
 * Pulls actual figures for budget items out of stored fetch formulas, and answers drill-down
 * queries that link a budget cell to its source vouchers. Calc and CalcByThread expand each
 * formula structure over periods and mapped control archive codes, and add every evaluated value
 * into one BudgetData row per structure through the mFactDataHt map. Inside one transaction they
 * then save that data, recompute preset formulas over bg_formfactdatas and write a fetch log,
 * rolling back if any step throws. CalcTarget and CalcTargetByOrgan merge stored fact rows into a
 * caller's data and run the base Calculator on it. The ShowFactBillDetail family builds request
 * XML from formulas or control rules, and the GetDataSetFrom methods turn the voucher XML that
 * comes back into DataTables.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Rules.Calc
{
    /// <summary>
    /// 抽取
    /// </summary>
    public class FetchCalc : Calculator
    {
        /// <summary>
        /// Compared with the integer value of a parser-tree node's Type in
        /// DoFactBillDetailConditionCyc. A node of this type that has no children is skipped when
        /// the tree is scanned for fs functions.
        /// </summary>
        private const int LeafNodeType = 4;

        /// <summary>
        /// Filled on first use by GetCtrlAccounts and reused for the rest of the instance's life.
        /// GetArchiveConts reads the AccountID of its first entry to choose which archive mappings
        /// to load.
        /// </summary>
        private SELSARO.U8.Budget.BO.CtrlAccountCollection mCtrlAccounts = null;
        /// <summary>
        /// Created lazily by GetItemRules; HasForeignCurrency uses it to read an item's
        /// ForeignCurrency value.
        /// </summary>
        private ItemRules mItemRules = null;
        /// <summary>
        /// Created lazily by GetTargetRules with the instance's login data and transaction.
        /// </summary>
        private TargetRules mTargetRules = null;
        /// <summary>
        /// Archive mapping masters for the first control account, each with its detail collection
        /// already attached by GetArchiveConts. GetRightArchiveCodes walks these to turn budget
        /// archive codes into control codes.
        /// </summary>
        private SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection mArchiveConts = null;
        /// <summary>
        /// Caliber archives, loaded once by GetArchives and indexed by archive key in
        /// GetRightArchiveCodes.
        /// </summary>
        private SELSARO.U8.Budget.BO.ArchiveCollection mArchives = null;
        /// <summary>
        /// Shared by every ReplaceCaliberKey call, both when fetch expressions are built and in the
        /// break checks of the expansion loops.
        /// </summary>
        private SELSARO.U8.Budget.Access.CustomArchiveAccess mCusArcAccess = null;
        /// <summary>
        /// Maps FactFetchStructure.PKID to the BG_FormBGDatas row created for that structure.
        /// Because of it, repeated Fetch calls for the same structure (other periods or other
        /// control codes) add into one row instead of creating new ones. Entries are only ever
        /// added, so they persist for the life of the instance.
        /// </summary>
        private Hashtable mFactDataHt = new Hashtable();

        /// <summary>
        /// Passes the login and transaction to Calculator. Every cache field starts null and is
        /// filled on first use through its getter.
        /// </summary>
        public FetchCalc(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {

        }

        private bool mIsAutoFetch = false;

        public bool IsAutoFetch
        {
            get { return mIsAutoFetch; }
            set { mIsAutoFetch = value; }
        }

        /// <summary>
        /// Loads the control accounts once, through CtrlAccountAccess on the shared transaction. An
        /// empty result throws AppException with code 9999, so every path that reaches
        /// GetArchiveConts needs at least one control account to be defined.
        /// </summary>
        private SELSARO.U8.Budget.BO.CtrlAccountCollection GetCtrlAccounts()
        {

            if (mCtrlAccounts == null)
            {
                mCtrlAccounts = new SELSARO.U8.Budget.Access.CtrlAccountAccess(GetLoginData(), Transaction).GetCtrlAccounts();
                if (mCtrlAccounts.Count == 0)
                {
                    throw new AppException("没有定义控制账套不允许抽取数据", 9999);
                }
            }
            return mCtrlAccounts;
        }

        /// <summary>
        /// Lazily creates one ItemRules bound to this instance's login and transaction, and returns
        /// the same object on later calls.
        /// </summary>
        private ItemRules GetItemRules()
        {
            if (mItemRules == null)
            {
                mItemRules = new ItemRules(GetLoginData(), Transaction);
            }
            return mItemRules;
        }

        /// <summary>
        /// Lazily creates one TargetRules bound to this instance's login and transaction, and
        /// returns the same object on later calls.
        /// </summary>
        private TargetRules GetTargetRules()
        {
            if (mTargetRules == null)
            {
                mTargetRules = new TargetRules(GetLoginData(), Transaction);
            }
            return mTargetRules;
        }

        /// <summary>
        /// 控制档案对照（含明细）
        /// </summary>
        private SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection GetArchiveConts()
        {
            // Loads the masters for the first control account only, then runs one detail query per
            // master and attaches the result, so the first call costs 1 + N queries for N masters.
            // Later calls return the cached collection unchanged.
            if (mArchiveConts == null)
            {
                mArchiveConts = new CtrlContradistinguish_MasterAccess(GetLoginData(), Transaction).GetCtrlContradistinguish_Masters(GetCtrlAccounts()[0].AccountID);
                foreach (CtrlContradistinguish_Master master in mArchiveConts)
                {
                    master.CtrlContradistinguish_DetailCollection = new CtrlContradistinguish_DetailAccess(GetLoginData(), Transaction).GetCtrlContradistinguish_Details(master.ID);
                }
            }
            return mArchiveConts;
        }

        /// <summary>
        /// 反算
        /// </summary>
        /// <param name="factData"></param>
        /// <returns></returns>
        public BudgetData CalcTarget(BudgetData factData)
        {
            // With no rows there is nothing to match, so the input comes back untouched and no
            // query is built.
            if (factData.BG_FormBGDatas.Rows.Count == 0)
                return factData;
            //反算只会存在填报的指标中
            ArrayList itemTargetList = this.GetConvertTool().GetItemTargetGroupList(factData.BG_FormBGDatas);

            // Builds a quoted, comma-separated IN list with duplicates removed and single quotes
            // doubled. Duplicates are found by searching the list built so far. Example: entries
            // A#001, A#001, B#002 give 'A#001','B#002'. The entries are compared in SQL against
            // cItemCode + '#' + the last three characters of cTargetCode, so they must take that
            // shape to match.
            StringBuilder scriptStr = new StringBuilder();
            foreach (string rowItemTargetStr in itemTargetList)
            {
                string itemTargetStr = (rowItemTargetStr ?? "").Replace("'", "''");
                if (scriptStr.ToString().IndexOf("'" + itemTargetStr + "'" + ",") < 0)//判断是否已经重复，如果重复过滤否则加上
                    scriptStr.Append("'" + itemTargetStr + "'" + ",");
            }
            // Drops the trailing comma left by the loop above.
            scriptStr.Remove(scriptStr.Length - 1, 1);

            // Selects stored fact rows with columns shaped like BG_FormBGDatas. Form and version
            // codes come back empty and bDynamic comes back false. iPeriodType is 3 only when the
            // joined input target group has period type 3, and 0 otherwise. Rows are limited to
            // the item/target groups above and, through the IN list built next, to the caliber
            // combinations of the incoming rows.
            string queryStr = "select cFFDID cFBDId,'' cFormCode,a.cItemCode,a.cTargetCode,case when isnull(b.iPeriodType,0)=3  then 3 else 0 end iPeriodType, cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2, cCaliberKey3,cCaliberCode3,'' cVersionCode,null iRowID,cast(0 as bit) bDynamic, fPeriod1,fPeriod2,fPeriod3,fPeriod4, fPeriod5,fPeriod6,fPeriod7,fPeriod8, fPeriod9,fPeriod10,fPeriod11,fPeriod12  from bg_formfactdatas a left join BG_FormItemTargetGroup b on a.cItemCode=b.cItemCode and right(a.cTargetCode,3)=b.cTargetGroup and b.bInput=1 where a.cItemCode+'#'+right(a.cTargetCode,3) in (" + scriptStr + ") and cCaliberKey1+cCaliberCode1+cCaliberKey2+cCaliberCode2+cCaliberKey3+cCaliberCode3 in (";
            // Each input row adds its six caliber key and code values joined into one literal,
            // matched against the same concatenation in SQL. Example: key1 Organ, code1 01 and the
            // rest empty give 'Organ01'. The match is on the joined string, so different splits
            // that join to the same text also match.
            foreach (DataRow dr in factData.Tables[0].Rows)
            {
                queryStr += "'" + dr["cCaliberKey1"].ToString().Replace("'", "''") + dr["cCaliberCode1"].ToString().Replace("'", "''")
                    + dr["cCaliberKey2"].ToString().Replace("'", "''") + dr["cCaliberCode2"].ToString().Replace("'", "''") + dr["cCaliberKey3"].ToString().Replace("'", "''") + dr["cCaliberCode3"].ToString().Replace("'", "''") + "',";
            }
            // Replaces the trailing comma with the closing parenthesis of the caliber IN list.
            queryStr = queryStr.Remove(queryStr.Length - 1, 1);
            queryStr += ")";
            // Runs the composed query on the shared transaction; the result has the same column
            // layout as the caller's data, which lets the merge below line up.
            BudgetData TargetDS = new MakingServiceAccess(GetLoginData(), Transaction).GetBudgetData(queryStr);
            // Merges the stored fact rows into the caller's BudgetData, so the same object that
            // came in is also what Init receives.
            GetDataConvert().MergerBudgetData(factData, TargetDS);
            // Before calculation, every empty period value becomes 0, and the version code and
            // period type are reset to empty and 0 on all rows, including rows the merge just
            // added.
            foreach (DataRow dr in factData.Tables["BG_FormBGDatas"].Rows)
            {
                for (int j = 1; j <= 12; j++)
                {
                    if (dr["fPeriod" + j.ToString()] == DBNull.Value)
                    {
                        dr["fPeriod" + j.ToString()] = 0;
                    }
                }
                dr["cVersionCode"] = "";
                dr["iPeriodType"] = 0;
            }

            // The merged set goes to the base Calculator through Init, the base CalcTarget runs
            // with argument 0, and GetBudgetData supplies the return value.
            Init(factData);
            base.CalcTarget(0);

            return GetBudgetData();
        }

        /// <summary>
        /// 反算按传入的[组织]档案发生档案插入抽取公式
        /// </summary>
        /// <param name="factData"></param>
        /// <param name="formCode"></param>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public BudgetData CalcTargetByOrgan(BudgetData factData, string formCode, string organCode)
        {
            // Empty input is returned as is, before the form lookup or any query is run.
            if (factData.BG_FormBGDatas.Rows.Count == 0)
                return factData;
            //反算只会存在填报的指标中
            ArrayList itemTargetList = this.GetConvertTool().GetItemTargetGroupList(factData.BG_FormBGDatas);

            // Builds the same de-duplicated, quote-escaped item#group IN list as CalcTarget.
            StringBuilder scriptStr = new StringBuilder();
            foreach (string rowItemTargetStr in itemTargetList)
            {
                string itemTargetStr = (rowItemTargetStr ?? "").Replace("'", "''");
                if (scriptStr.ToString().IndexOf("'" + itemTargetStr + "'" + ",") < 0)//判断是否已经重复，如果重复过滤否则加上
                    scriptStr.Append("'" + itemTargetStr + "'" + ",");
            }
            // Removes the trailing comma of the item#group list.
            scriptStr.Remove(scriptStr.Length - 1, 1);

            // Same fact-row query as CalcTarget; the caliber IN list is filled from the caller's
            // rows just below.
            string queryStr = "select cFFDID cFBDId,'' cFormCode,a.cItemCode,a.cTargetCode,case when isnull(b.iPeriodType,0)=3  then 3 else 0 end iPeriodType, cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2, cCaliberKey3,cCaliberCode3,'' cVersionCode,null iRowID,cast(0 as bit) bDynamic, fPeriod1,fPeriod2,fPeriod3,fPeriod4, fPeriod5,fPeriod6,fPeriod7,fPeriod8, fPeriod9,fPeriod10,fPeriod11,fPeriod12  from bg_formfactdatas a left join BG_FormItemTargetGroup b on a.cItemCode=b.cItemCode and right(a.cTargetCode,3)=b.cTargetGroup and b.bInput=1 where a.cItemCode+'#'+right(a.cTargetCode,3) in (" + scriptStr + ")" + "and cCaliberKey1+cCaliberCode1+cCaliberKey2+cCaliberCode2+cCaliberKey3+cCaliberCode3 in (";
            // One concatenated six-field caliber literal per input row, quotes doubled, as in
            // CalcTarget.
            foreach (DataRow dr in factData.Tables[0].Rows)
            {
                queryStr += "'" + dr["cCaliberKey1"].ToString().Replace("'", "''") + dr["cCaliberCode1"].ToString().Replace("'", "''")
                    + dr["cCaliberKey2"].ToString().Replace("'", "''") + dr["cCaliberCode2"].ToString().Replace("'", "''") + dr["cCaliberKey3"].ToString().Replace("'", "''") + dr["cCaliberCode3"].ToString().Replace("'", "''") + "',";
            }
            // Closes the caliber IN list by swapping the last comma for a parenthesis.
            queryStr = queryStr.Remove(queryStr.Length - 1, 1);
            queryStr += ")";
            // Only forms whose IsMakingDutyOrganSame flag is set get an extra prefix filter on
            // cCaliberCode1. Example: organ code 01 matches 01 and 0101 but not 1001. A null organ
            // code becomes an empty prefix, which matches every row.
            if (new FormAccess(this.GetLoginData(), Transaction).GetForm(formCode).IsMakingDutyOrganSame)
            {
                queryStr += "\n and cCaliberCode1 LIKE '" + (organCode ?? "").Replace("'", "''") + "%'";
            }
            // Loads the filtered fact rows and merges them into the caller's data, as in
            // CalcTarget.
            BudgetData TargetDS = new MakingServiceAccess(GetLoginData(), Transaction).GetBudgetData(queryStr);
            GetDataConvert().MergerBudgetData(factData, TargetDS);
            // Zero-fills empty periods and clears version and period type on every row before
            // calculation.
            foreach (DataRow dr in factData.Tables["BG_FormBGDatas"].Rows)
            {
                for (int j = 1; j <= 12; j++)
                {
                    if (dr["fPeriod" + j.ToString()] == DBNull.Value)
                    {
                        dr["fPeriod" + j.ToString()] = 0;
                    }
                }
                dr["cVersionCode"] = "";
                dr["iPeriodType"] = 0;
            }

            // Runs the base calculation on the merged data and returns the resulting BudgetData.
            Init(factData);
            base.CalcTarget(0);
            return GetBudgetData();
        }

        /// <summary>
        /// 抽取公式数据
        /// </summary>
        /// <param name="beginPeriod"></param>
        /// <param name="endPeriod"></param>
        /// <param name="itemCodeList"></param>
        public void Calc(int beginPeriod, int endPeriod, System.Collections.Hashtable itemCodeList)
        {
            // Two timers run here: tick measures each phase, and allTick measures the whole run
            // for the log entry. Evaluation happens before the transaction is begun. Saving, the
            // preset-formula pass and the log are then done inside one transaction that is rolled
            // back if any of them throws.
            int tick = System.Environment.TickCount;
            int allTick = System.Environment.TickCount;
            long totalRecords = 0;
            #region 抽取
            // Collects every fetched value. BindToBudgetData adds rows to it through mFactDataHt.
            BudgetData factData = new BudgetData();
            LogFile.WriteLog("获取构成开始");
            ItemCollection iCol = new ItemCollection();
            // Only the keys of the hashtable are used; each becomes an Item holding just its code.
            // The values are ignored.
            foreach (System.Collections.DictionaryEntry dictionaryEntry in itemCodeList)
            {
                Item item = new Item();
                item.ItemCode = dictionaryEntry.Key.ToString();
                iCol.Add(item);
            }

            FactFetchStructureCollection fetchStructures = new FactFetchStructureCollection();
            // The access object is disposed as soon as the structures are loaded; the structures
            // are held in fetchStructures for the loop below.
            using (FactFetchAccess da = new FactFetchAccess(GetLoginData(), Transaction))
            {
                da.ReleaseSqlServerMemory();
                fetchStructures = da.GetFactFetchStructures(iCol);
                LogFile.WriteLog("获取构成结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
            }

            //是否按控制主体中的对照取的科目同步控制实际数
            if (new OptionDataAccess(GetLoginData(), Transaction).GetOptionDatas()["iFetchFromCtrlFactDatas"].Value == "1")//取值为'1'时按控制规则拆分到的科目，同步控制实际数
            {
                // Runs only when option iFetchFromCtrlFactDatas equals 1. Its record count starts
                // totalRecords, so the final log count includes the control fact rows.
                totalRecords = new FactFetchAccess(GetLoginData(), Transaction).FetchCtrlFactByBgItems(beginPeriod, endPeriod, iCol);
            }

            FactFetchStructureCollection templateFetchStructures = new FactFetchStructureCollection();
            // Keeps only the structures whose ItemCode is a key in itemCodeList. An empty
            // hashtable leaves nothing to evaluate, although the save, preset and log steps below
            // still run.
            if (itemCodeList.Count > 0)
            {

                foreach (FactFetchStructure fetchStructure in fetchStructures)
                {
                    string Citemcode = fetchStructure.ItemCode;
                    if (itemCodeList.Contains(Citemcode))
                    {
                        templateFetchStructures.Add(fetchStructure);
                    }
                }
            }

            LogFile.WriteLog("公式循环总记录数" + templateFetchStructures.Count);

            // Writes a progress line to the log file every 100 structures.
            int templateCount = 0;
            foreach (FactFetchStructure item in templateFetchStructures)
            {
                templateCount++;
                if (templateCount % 100 == 0)
                {
                    LogFile.WriteLog("已处理" + templateCount.ToString());
                }

                // Year-date structures are evaluated once, with period 1. All others are evaluated
                // once per period from beginPeriod to endPeriod inclusive. Example: 3 to 5 gives
                // periods 3, 4 and 5; a begin after the end gives none.
                if (item.PeriodType == BGEnum.PeriodType.YearDate)
                {
                    ExArchiveFetch(item, 1, factData);
                }
                else
                {
                    for (int i = beginPeriod; i <= endPeriod; i++)
                    {
                        ExArchiveFetch(item, i, factData);
                    }
                }
            }
            LogFile.WriteLog("公式抽取结束！");
            #endregion
            try
            {
                // Opened only after evaluation, so the save, preset calculation and log share one
                // unit of work that commits or rolls back together.
                Transaction.Open();
                Transaction.Begin();

                // Drops the structure collections before saving to lower memory use. They are not
                // read again after this point.
                iCol.Clear();
                iCol = null;
                fetchStructures.Clear();
                fetchStructures = null;
                templateFetchStructures.Clear();
                templateFetchStructures = null;

                MemoryManager.GCCollect();
                MakingAccess accessMaking = new MakingAccess(GetLoginData(), Transaction);
                try
                {
                    // A false return is turned into an AppException carrying the access object's
                    // ShareString. Any failure is logged and rethrown to the outer handler, which
                    // rolls back.
                    if (!accessMaking.SaveExecBudgetData(factData))
                    {
                        throw new AppException(accessMaking.ShareString, 1);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.WriteLog("遇到错误：" + ex.Message);
                    throw;
                }

                // Restarts the phase timer so the next log line measures only the preset-formula
                // pass.
                LogFile.WriteLog("对照计算结束，并且抽取数保存完毕，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                tick = System.Environment.TickCount;

                #region 预置公式处理
                // Reads back stored fact rows for the preset-formula pass, skipping target codes
                // whose third character is '3'. Version is fixed to 0001 and period type to 0.
                string querystr = "select cFFDId cFBDId,cFormCode,cItemCode,   "
                            + "cTargetCode,0 iPeriodType,cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2,   "
                            + "cCaliberKey3,cCaliberCode3,'0001' cVersionCode,null iRowID,0 bDynamic,    "
                            + "fPeriod1,fPeriod2,fPeriod3,    "
                            + "fPeriod4,fPeriod5,fPeriod6,    "
                            + "fPeriod7,fPeriod8,fPeriod9,    "
                            + "fPeriod10,fPeriod11,fPeriod12"
                            + "\nfrom bg_formfactdatas where substring(cTargetCode,3,1) <> '3' AND ";
                // The item condition is built from both the hashtable keys and the rows just
                // fetched, so it must be computed before factData is cleared below.
                querystr += GetFetchItemsCondition(itemCodeList, factData);
                // Adds the number of fetched rows to the count written in the log entry.
                totalRecords += factData.Tables["BG_FormBGDatas"].Rows.Count;
                // Releases the fetched data and the caller's hashtable before the preset query
                // loads more data. The caller's Hashtable object is emptied here.
                factData.Clear();
                factData.Dispose();
                factData = null;
                itemCodeList.Clear();
                itemCodeList = null;
                MemoryManager.GCCollect();
                // Loads the stored fact rows selected by the item condition for the preset-formula
                // pass.
                BudgetData presetFactData = new MakingServiceAccess(GetLoginData(), Transaction).GetBudgetData(querystr);

                //移除固定抽取数
                foreach (BudgetDataAntetype.BG_FormBGDatasRow dr in presetFactData.BG_FormBGDatas)
                {
                    // The target group is the last three characters of the target code. A
                    // FactFetchAccess is created for every row and asks FetchIsbDefFormula about
                    // that group, so this costs one lookup per row. Rows it answers false for are
                    // marked deleted.
                    string strTargetGroup = dr.cTargetCode.Substring(dr.cTargetCode.Length - 3, 3);
                    FactFetchAccess da = new FactFetchAccess(GetLoginData(), Transaction);

                    bool isbDefFormula = da.FetchIsbDefFormula(strTargetGroup);

                    if (!isbDefFormula)
                    {
                        dr.Delete();
                    }
                }
                // Commits the deletions so that the rows marked above are gone before Init sees
                // the data.
                presetFactData.AcceptChanges();
                // Runs the base calculation over the remaining preset rows, reads the result,
                // frees the calculation tree, then saves. A failed save throws with the access
                // object's ShareString.
                Init(presetFactData);
                base.CalcTarget(0);
                presetFactData = GetBudgetData();
                this.FreeCalcTree();
                if (!accessMaking.SaveExecBudgetData(presetFactData))
                {
                    throw new AppException(accessMaking.ShareString, 1);
                }

                // Logs the preset phase duration and restarts the phase timer.
                LogFile.WriteLog("计算预置公式结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                tick = System.Environment.TickCount;
                #endregion

                #region 记录抽取日志
                // Writes one log record: the period range, the checkout period, the current time,
                // a result line with the total record count and the full elapsed time, and a fresh
                // GUID as its id.
                using (FetchLogAccess logAccess = new FetchLogAccess(GetLoginData(), Transaction))
                {
                    FetchLog log = new FetchLog();
                    log.BeginPeriod = beginPeriod;
                    log.EndPeriod = endPeriod;
                    log.CheckOutPeriod = GetLoginData().GetCheckOutPeriod();
                    log.FetchDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    log.Result = "成功抽取" + Convert.ToString(totalRecords) + "条记录，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - allTick) / 1000).ToString("n2") + "秒";
                    log.FLId = System.Guid.NewGuid().ToString();//!返回系统外为唯一标识的字符
                    FetchLogCollection logs = new FetchLogCollection();
                    logs.Add(log);
                    logAccess.Update(logs);
                }
                // The commit covers the saved fetch data, the preset results and the log record
                // together.
                Transaction.Commit();
            }
            catch (Exception e)
            {
                // Any failure after Begin rolls back every write, logs the message and stack
                // trace, and rethrows.
                Transaction.RollBack();
                LogFile.WriteLog(e.Message + e.StackTrace);
                throw e;
            }
            finally
            {
                // Runs on success and failure alike, after Commit or RollBack.
                Transaction.Close();

            }
            #endregion
        }
        /// <summary>
        /// Progress percentage as text. CalcByThread sets it after each step, and
        /// GetShareStringAndFetchPercent reads it.
        /// </summary>
        private string _fetchPercent;
        /// <summary>
        /// 进度
        /// </summary>
        public string FetchPercent
        {
            get { return _fetchPercent; }
            set { _fetchPercent = value; }
        }

        /// <summary>
        /// 获取公式精简版抽取日志
        /// </summary>
        /// <returns></returns>
        public string GetShareStringAndFetchPercent()
        {
            // Joins the last status message and the percentage with '#'. Example: a status line
            // and 50 give the message followed by #50.
            return this.ShareString + "#" + this.FetchPercent;
        }

        /// <summary>
        /// 多线程方式抽取公式数据
        /// </summary>
        /// <param name="objParams">开始期间、结束期间、科目列表</param>
        public void CalcByThread(object objParams)
        {
            // Thread entry point. objParams must be an ArrayList of begin period, end period and a
            // Hashtable of item codes, in that order; any other shape throws on the casts.
            int beginPeriod, endPeriod;
            Hashtable itemCodeList;
            ArrayList parameters = (ArrayList)objParams;
            beginPeriod = Convert.ToInt32(parameters[0]);
            endPeriod = Convert.ToInt32(parameters[1]);
            itemCodeList = (Hashtable)(parameters[2]);
            //用来记历进度
            int alreadyExecTimes = 0;
            // Progress is counted in units. The four fixed units are the structure load, the save,
            // the preset pass and the log record. The formula evaluations and an optional control
            // sync are added to the total later.
            int execTimes = 4;
            //用来计时间
            int allTick = System.Environment.TickCount;
            int tick = System.Environment.TickCount;
            int tick1 = System.Environment.TickCount;
            long totalControlRecords = 0;
            #region 抽取
            // Restarts the phase timer just before the structure load.
            tick = System.Environment.TickCount;
            BudgetData factData = new BudgetData();
            LogFile.WriteLog("获取构成开始");
            // ShareString and FetchPercent are overwritten at each step so that a caller polling
            // GetShareStringAndFetchPercent from another thread sees current progress.
            ShareString = System.DateTime.Now.ToLongTimeString() + "正在获取抽取公式并根据关键字展开，大概需要1-5分钟，请耐心等候\r\n";
            // Percentage is done units times 100 over total units, rounded to two places. Example:
            // 1 of 4 units gives 25.
            FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
            ItemCollection iCol = new ItemCollection();
            foreach (System.Collections.DictionaryEntry dictionaryEntry in itemCodeList)
            {
                Item item = new Item();
                item.ItemCode = dictionaryEntry.Key.ToString();
                iCol.Add(item);
            }

            FactFetchStructureCollection fetchStructures = new FactFetchStructureCollection();
            using (FactFetchAccess da = new FactFetchAccess(GetLoginData(), Transaction))
            {
                // Loads the formula structures for the requested items; the loaded step counts as
                // one fixed progress unit.
                da.ReleaseSqlServerMemory();
                fetchStructures = da.GetFactFetchStructures(iCol);
                LogFile.WriteLog("获取构成结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                alreadyExecTimes++;
                ShareString = System.DateTime.Now.ToLongTimeString() + "获取抽取公式并根据关键字展开结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
            }


            // As in Calc, only the structures whose ItemCode is a key of the hashtable are
            // evaluated.
            FactFetchStructureCollection templateFetchStructures = new FactFetchStructureCollection();
            if (itemCodeList.Count > 0)
            {

                foreach (FactFetchStructure fetchStructure in fetchStructures)
                {
                    string Citemcode = fetchStructure.ItemCode;
                    if (itemCodeList.Contains(Citemcode))
                    {
                        templateFetchStructures.Add(fetchStructure);
                    }
                }
            }

            // Logs how many structures will be evaluated and publishes the count in ShareString
            // before the loop.
            LogFile.WriteLog("公式循环总记录数" + templateFetchStructures.Count);
            ShareString = System.DateTime.Now.ToLongTimeString() + "获得公式循环总记录数" + templateFetchStructures.Count + "条，公式抽取开始" + "\r\n";
            FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
            long templateCount = 0;
            long controlCount = 0;
            long presetCount = 0;
            // Adds one unit per structure per period. Example: 10 structures over periods 1 to 3
            // add 30, making 34 total. Year-date structures are evaluated once but still advance
            // by the full span below, so the total stays consistent.
            execTimes += templateFetchStructures.Count * (endPeriod - beginPeriod + 1);
            // The formula fetch count in the log starts as structures times periods; the fetched
            // row count is added after saving.
            presetCount = templateFetchStructures.Count * (endPeriod - beginPeriod + 1);

            tick = System.Environment.TickCount;
            #region 同步控制实际数
            //是否按控制主体中的对照取的科目同步控制实际数
            if (new OptionDataAccess(GetLoginData(), Transaction).GetOptionDatas()["iFetchFromCtrlFactDatas"].Value == "1")//取值为'1'时按控制规则拆分到的科目，同步控制实际数
            {
                // The control sync adds one unit to the total and then completes it, so the
                // percentage stays in step.
                execTimes++;
                LogFile.WriteLog("同步控制实际数");
                ShareString = System.DateTime.Now.ToLongTimeString() + "正在同步控制实际数，根据数据量大小大概需要1-20分钟，请耐心等候\r\n" + ShareString;
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                // Runs only when option iFetchFromCtrlFactDatas equals 1; the returned count is
                // reported separately as the control fact count in the log.
                totalControlRecords = new FactFetchAccess(GetLoginData(), Transaction).FetchCtrlFactByBgItems(beginPeriod, endPeriod, iCol);
                controlCount = totalControlRecords;
                LogFile.WriteLog("同步控制实际数结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                alreadyExecTimes++;
                ShareString = System.DateTime.Now.ToLongTimeString() + "同步控制实际数结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
            }
            #endregion
            tick = System.Environment.TickCount;
            // Snapshot of the completed units before the loop, used as the baseline for the
            // remaining-time estimate.
            int tick3 = alreadyExecTimes;
            foreach (FactFetchStructure item in templateFetchStructures)
            {
                templateCount++;
                if (templateCount % 100 == 0)
                {
                    LogFile.WriteLog("已处理" + templateCount.ToString());
                }

                if (item.PeriodType == BGEnum.PeriodType.YearDate)
                {
                    ExArchiveFetch(item, 1, factData);
                    alreadyExecTimes += endPeriod - beginPeriod + 1;
                    // Remaining time equals elapsed ms times units left (total minus the three
                    // steps after the loop, minus done), divided by 1000 and by the units done
                    // since the baseline. Example: 2000 ms, total 34, done 6, baseline 1 gives
                    // 2000 × 25 / 1000 / 5 = 10 seconds.
                    ShareString = System.DateTime.Now.ToLongTimeString() + "正在抽取" + templateFetchStructures.Count + "条公式中第" + templateCount.ToString() + "条公式的数据,估计剩余时间" + GetHMSFormSecond(Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) * (execTimes - 3 - alreadyExecTimes) / 1000 / (alreadyExecTimes - tick3)).ToString("n2")) + "\r\n";
                    FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                    // Each evaluation is followed by a 10 ms pause, which adds to the total run
                    // time in proportion to the number of units.
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    for (int i = beginPeriod; i <= endPeriod; i++)
                    {
                        // Evaluates every period in the range, advancing one unit each time, and
                        // publishes the period number and estimate after each evaluation.
                        ExArchiveFetch(item, i, factData);
                        alreadyExecTimes++;
                        ShareString = System.DateTime.Now.ToLongTimeString() + "正在抽取" + templateFetchStructures.Count + "条公式的第" + templateCount.ToString() + "条公式的第" + i + "期间的数据,估计剩余时间" + GetHMSFormSecond(Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) * (execTimes - 3 - alreadyExecTimes) / 1000 / (alreadyExecTimes - tick3)).ToString("n2")) + "\r\n";
                        FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                        System.Threading.Thread.Sleep(10);
                    }
                }

            }

            #endregion
            try
            {
                // As in Calc, the writes start only after all formulas have been evaluated, and
                // all of them share one transaction.
                Transaction.Open();
                Transaction.Begin();

                // Drops the structure collections before saving; they are not used after this
                // point.
                iCol = null;
                fetchStructures = null;
                templateFetchStructures = null;

                MemoryManager.GCCollect();

                #region 如果最大进行多线程，应该更换为另一个线程显示
                ShareString = System.DateTime.Now.ToLongTimeString() + "正在进行对照计算并且保存抽取数据\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                tick = System.Environment.TickCount;
                MakingAccess accessMaking = new MakingAccess(GetLoginData(), Transaction);
                // A false save result becomes an AppException with the access object's
                // ShareString, caught below and rolled back.
                if (!accessMaking.SaveExecBudgetData(factData))
                {
                    throw new AppException(accessMaking.ShareString, 1);
                }

                // Logs the save duration and counts the save as one completed unit.
                LogFile.WriteLog("对照计算结束，并且抽取数保存完毕，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                alreadyExecTimes++;
                ShareString = System.DateTime.Now.ToLongTimeString() + "对照计算结束，并且抽取数保存完毕，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                tick = System.Environment.TickCount;
                #endregion
                #region 预置公式处理
                // Same preset-formula query as in Calc; the item condition is added next.
                string querystr = "select cFFDId cFBDId,cFormCode,cItemCode,   "
                                + "cTargetCode,0 iPeriodType,cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2,   "
                                + "cCaliberKey3,cCaliberCode3,'0001' cVersionCode,null iRowID,0 bDynamic,    "
                                + "fPeriod1,fPeriod2,fPeriod3,    "
                                + "fPeriod4,fPeriod5,fPeriod6,    "
                                + "fPeriod7,fPeriod8,fPeriod9,    "
                                + "fPeriod10,fPeriod11,fPeriod12"
                                + "\nfrom bg_formfactdatas where substring(cTargetCode,3,1) <> '3' AND ";
                // Computed while factData still holds the fetched rows, because the condition
                // reads them.
                querystr += GetFetchItemsCondition(itemCodeList, factData);
                // Adds the fetched row count to the formula fetch figure shown in the log.
                presetCount += factData.Tables["BG_FormBGDatas"].Rows.Count;
                factData.Clear();
                factData = null;
                MemoryManager.GCCollect();
                // Unlike Calc, no rows are removed here through FetchIsbDefFormula before Init, so
                // every selected row takes part in the preset calculation.
                BudgetData presetFactData = new MakingServiceAccess(GetLoginData(), Transaction).GetBudgetData(querystr);
                Init(presetFactData);
                tick = System.Environment.TickCount;
                ShareString = System.DateTime.Now.ToLongTimeString() + "正在计算预置公式\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                // Base calculation over the preset rows, then the tree is freed and the result is
                // saved in the same transaction.
                base.CalcTarget(0);
                presetFactData = GetBudgetData();
                this.FreeCalcTree();
                if (!accessMaking.SaveExecBudgetData(presetFactData))
                {
                    throw new AppException(accessMaking.ShareString, 1);
                }

                // Logs the preset duration and counts the preset pass as one completed unit.
                LogFile.WriteLog("计算预置公式结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒");
                alreadyExecTimes++;
                ShareString = System.DateTime.Now.ToLongTimeString() + "计算预置公式结束，用时" + Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - tick) / 1000).ToString("n2") + "秒\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                tick = System.Environment.TickCount;
                #endregion

                #region 记录抽取日志
                // Publishes the final phase message before the log record is written.
                ShareString = System.DateTime.Now.ToLongTimeString() + "正在保存抽取日志\r\n";
                FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                tick = System.Environment.TickCount;
                // Total elapsed seconds for the whole run, measured from allTick.
                string strTime1 = Convert.ToDecimal(Convert.ToDecimal(System.Environment.TickCount - allTick) / 1000).ToString("n2");
                // The reported total is the control sync count plus the formula fetch count, and
                // each part is also listed on its own.
                string strResult = "成功抽取" + Convert.ToString(controlCount + presetCount) + "条记录，其中控制实际数" + controlCount + "条，公式抽取数" + presetCount + "条，用时" + strTime1 + "秒";
                using (FetchLogAccess logAccess = new FetchLogAccess(GetLoginData(), Transaction))
                {
                    FetchLog log = new FetchLog();
                    log.BeginPeriod = beginPeriod;
                    log.EndPeriod = endPeriod;
                    log.CheckOutPeriod = GetLoginData().GetCheckOutPeriod();
                    log.FetchDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    log.Result = strResult;
                    log.FLId = System.Guid.NewGuid().ToString();//!返回系统外为唯一标识的字符
                    FetchLogCollection logs = new FetchLogCollection();
                    logs.Add(log);
                    // Writes the single log record; the last progress unit is counted after the
                    // write and the final ShareString carries the result line.
                    logAccess.Update(logs);
                    alreadyExecTimes++;
                    ShareString = System.DateTime.Now.ToLongTimeString() + "抽取完成，" + strResult;
                    FetchPercent = (System.Math.Round((double)((alreadyExecTimes) * 100) / execTimes, 2)).ToString();
                }
                // The caller's hashtable is emptied only when every step before succeeded; on
                // failure it is left as it was.
                itemCodeList.Clear();
                itemCodeList = null;
                MemoryManager.GCCollect();
                // Commits the fetch data, preset results and log record together.
                Transaction.Commit();
                #endregion
            }
            catch (Exception e)
            {
                // Any failure rolls back the transaction, logs the message with its stack trace
                // and rethrows.
                Transaction.RollBack();
                LogFile.WriteLog(e.Message + e.StackTrace);
                throw e;
            }
            finally
            {
                // Closes the transaction on both success and failure.
                Transaction.Close();
            }
        }
        /// <summary>
        /// Turns a seconds string into hours, minutes and seconds text, each cut at its first '.'
        /// to keep the whole part. Example: 3725.50 gives hours 1 (3725.50 / 3600 = 1.03…), minutes
        /// 2 (125.50 / 60 = 2.09…) and seconds 5 (5.50).
        /// </summary>
        private string GetHMSFormSecond(string dSecond)
        {
            string dHour = string.Empty;
            string dMinute = string.Empty;
            string dSec = string.Empty;
            dHour = (Convert.ToDecimal(dSecond) / 3600).ToString();
            // Cuts the hour text at its first '.' to keep only the whole part.
            dHour = dHour.Substring(0, dHour.IndexOf('.'));
            if (dHour.IndexOf('.') >= 0) { dHour = dHour.Substring(0, dHour.IndexOf('.')); }
            else
                if (dHour == "") dHour = "0";
            // Minutes come from what is left after whole hours, divided by 60.
            dMinute = (Convert.ToDecimal(dSecond) % 3600 / 60).ToString();
            dMinute = dMinute.Substring(0, dMinute.IndexOf('.'));
            if (dMinute.IndexOf('.') >= 0) { dMinute = dMinute.Substring(0, dMinute.IndexOf('.')); }
            else
                if (dMinute == "") dMinute = "0";
            // Seconds come from what is left after whole hours and whole minutes; the fraction is
            // dropped at the '.'.
            dSec = (Convert.ToDecimal(dSecond) % 3600 % 60).ToString();
            if (dSec.IndexOf('.') >= 0) { dSec = dSec.Substring(0, dSec.IndexOf('.')); }
            else
                if (dSec == "") dSec = "0";
            return dHour + "小时" + dMinute + "分" + dSec + "秒";
        }

        /// <summary>
        /// 抽取单据明细
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="strSourceSys"></param>
        /// <returns></returns>
        public string[] ShowFactBillDetail(ref string xml, ref string strSourceSys)
        {
            //把预算表分为三类：1，针对单据，要根据公式；2全是控制规则;3 针对单据，要根据控制规则;
            //若为类型（2）、(3)，则要将控制规则转换为公式
            bool bFormulaExists = false;
            // Together with bFormulaExists, decides which drill-down paths run: formula only,
            // control only, or both.
            bool bCtrlExist = false;
            // Set when the request's Data node has Type="ctrl". In that case the formula
            // drill-down is skipped and only the control-rule paths run.
            bool bProRuleExist = false;


            //公式:取第1位的0，1；其他的1:总账；2:AR，3:AP；4:NE；控制规则:1
            //编写思路：判断公式和控制规则都存在，先对公式求执行数，再对规则求执行数；都不存在时报错直接返回；
            //只存在公式时，先公式取执行数，只存在规则时，先规则再公式
            int i = 0;
            // Character 0 marks a formula source and any later '1' marks a control source, with
            // the scan stopping at the first such '1'. Example: 1000 is formula only, 0100 is
            // control only, 1010 is both. When no flag is set, the final else branch below runs
            // just as it does for both.
            while (i < strSourceSys.Length)
            {
                if (strSourceSys.Substring(0, 1) == "1" && i == 0) { bFormulaExists = true; }
                else if (strSourceSys.Substring(i, 1) == "1") { bCtrlExist = true; break; }
                i++;
            }
            XmlDocument xmldocFormula = new XmlDocument();
            XmlDocument xmldocFormula2 = new XmlDocument();
            XmlDocument xmldocCtrl = new XmlDocument();
            XmlDocument xmldoc1 = new XmlDocument();
            // Every path reads this parsed copy; the formula and control helpers rewrite its Data
            // and CellConstitute nodes, which is why xml is reassigned from it.
            xmldoc1.LoadXml(xml);
            if (xmldoc1.DocumentElement.SelectSingleNode("Data[@Type = \"ctrl\"]") != null) { bProRuleExist = true; }
            // Formula-only path: a formula drill-down (unless the data is control-typed), then a
            // control drill-down through general-ledger subject mappings (hasGL true).
            if (bFormulaExists && !bCtrlExist)//公式
            {
                if (!bProRuleExist)
                {
                    xmldocFormula = ShowFactBillDetailForFormula(xmldoc1);
                    if (xmldocFormula != null)
                        xml = xmldoc1.OuterXml;
                }
                // The general-ledger mapping result is kept separately as xmldocFormula2 and
                // merged with the formula result later.
                xmldocFormula2 = ShowFactBillDetailForCtrl(xmldoc1, true);
                if (xmldocFormula == null || !xmldocFormula.HasChildNodes)
                    xml = xmldoc1.OuterXml;
            }
            else if (!bFormulaExists && bCtrlExist)//控制
            {
                // Control-only path: the rule-based drill-down without general-ledger mappings,
                // and the rewritten request is handed back through xml.
                xmldocCtrl = ShowFactBillDetailForCtrl(xmldoc1, false);
                xml = xmldoc1.OuterXml;
            }
            else//两者都有
            {
                // Both sources: formula, then general-ledger mappings, then control rules, each
                // working on the same mutated request document.
                if (!bProRuleExist)
                {
                    xmldocFormula = ShowFactBillDetailForFormula(xmldoc1);
                    if (xmldocFormula != null)
                        xml = xmldoc1.OuterXml;
                }
                xmldocFormula2 = ShowFactBillDetailForCtrl(xmldoc1, true);
                if (xmldocFormula == null || !xmldocFormula.HasChildNodes)
                    xml = xmldoc1.OuterXml;
                xmldocCtrl = ShowFactBillDetailForCtrl(xmldoc1, false);
            }
            // Slot 0 holds the merged formula and ledger-mapping request, slot 1 the control-rule
            // request; either may stay empty.
            string[] strReturn = new string[2] { "", "" };
            string strErr = "未查询到符合条件的记录。\n未定义相关执行数公式，或者公式的设置与预算表构成不吻合。\n或者未设置已启动的关于此项目的控制规则。";
            // Formula-only with neither formula result throws before any merging happens.
            if (bFormulaExists && !bCtrlExist && xmldocFormula == null && xmldocFormula2 == null)
                throw new AppException(strErr, 99);
            // Items from the formula result take precedence; ledger-mapping items with the same
            // subject and assist codes are dropped by ShowFactBillDetailMerge.
            strReturn[0] = ShowFactBillDetailMerge(ref xml, xmldocFormula, xmldocFormula2);
            if (xmldocCtrl != null)
                strReturn[1] = xmldocCtrl.OuterXml;

            // Nothing to query on either path raises the same error, code 99.
            if (strReturn[0] == "" && strReturn[1] == "")
                throw new AppException(strErr, 99);
            // When a formula source was flagged but only control rules produced a request, the
            // first character of strSourceSys is set to 0 so the caller sees the change. Example:
            // 1100 becomes 0100.
            if (bFormulaExists && xmldocFormula == null && xmldocFormula2 == null && xmldocCtrl != null)
                strSourceSys = "0" + strSourceSys.Substring(1);

            return strReturn;
        }
        public string ShowFactBillDetailMerge(ref string xml, XmlDocument xmlParamForFormula, XmlDocument xmlParamForCtrl)
        {
            // Returns an empty string when both inputs are null, and either document's XML alone
            // when the other is null or has no children.
            if (xmlParamForFormula == null && xmlParamForCtrl == null)
                return "";
            else if (xmlParamForCtrl == null || !xmlParamForCtrl.HasChildNodes)
                return xmlParamForFormula.OuterXml;
            else if (xmlParamForFormula == null || !xmlParamForFormula.HasChildNodes)
                return xmlParamForCtrl.OuterXml;
            else
            {
                // Keys are the subject (Kemu) and the three assist codes joined by spaces, taken
                // from the items in the formula document's MessageDetail element.
                ArrayList ary = new ArrayList();
                XmlNode xmlNode;
                foreach (XmlNode node in xmlParamForFormula.DocumentElement.ChildNodes[1])
                {
                    xmlNode = node;
                    string strKey = xmlNode.Attributes["Kemu"].InnerText + " " + xmlNode.Attributes["AssCode1"].InnerText + " " + xmlNode.Attributes["AssCode2"].InnerText + " " + xmlNode.Attributes["AssCode3"].InnerText;
                    if (!ary.Contains(strKey))
                        ary.Add(strKey);
                }
                // Walks backwards because matching items are removed during the walk. A control
                // item whose key already appears in the formula list is dropped, so each
                // subject/code combination is requested only once.
                for (int i = xmlParamForCtrl.DocumentElement.ChildNodes[1].ChildNodes.Count - 1; i >= 0; i--)
                {
                    xmlNode = xmlParamForCtrl.DocumentElement.ChildNodes[1].ChildNodes[i];
                    string strKey = xmlNode.Attributes["Kemu"].InnerText + " " + xmlNode.Attributes["AssCode1"].InnerText + " " + xmlNode.Attributes["AssCode2"].InnerText + " " + xmlNode.Attributes["AssCode3"].InnerText;
                    if (ary.Contains(strKey))
                        xmlNode.ParentNode.RemoveChild(xmlNode);
                }
                // The control items that remain are appended after the formula items in one
                // MessageDetail, and the formula document is returned.
                xmlParamForFormula.DocumentElement.ChildNodes[1].InnerXml += xmlParamForCtrl.DocumentElement.ChildNodes[1].InnerXml;
                return xmlParamForFormula.OuterXml;
            }
        }

        /// <summary>
        /// 按执行数公式联查单据
        /// </summary>
        /// <param name="xmlParmDoc">客户端传过来的xml字符串</param>
        /// <returns>单据查询条件，无结果时返回null</returns>
        public XmlDocument ShowFactBillDetailForFormula(XmlDocument xmlParmDoc)
        {
            // Root children are read by position: dates at 0 and 1 and a flag at 2. The Data
            // attributes are also read by position, as item, target and organ code at 0 to 2. Both
            // dates must fall in the login year.
            string beginDate = xmlParmDoc.DocumentElement.ChildNodes[0].InnerText;
            string endDate = xmlParmDoc.DocumentElement.ChildNodes[1].InnerText;
            int iIncludeErrVoucher = Convert.ToInt32(xmlParmDoc.DocumentElement.ChildNodes[2].InnerText);
            int includeErrVoucher = Convert.ToInt32(xmlParmDoc.DocumentElement.SelectSingleNode("IncludeErrVoucher").InnerText);
            XmlNode dataNode = xmlParmDoc.DocumentElement.SelectSingleNode("Data");
            string strItemCode = dataNode.Attributes[0].InnerText;
            string strTargetCode = dataNode.Attributes[1].InnerText;
            string strOrganCode = dataNode.Attributes[2].InnerText;
            string cVersionCode = dataNode.Attributes["cVersionCode"].InnerText;
            int periodType = Convert.ToInt32(dataNode.Attributes["iPeriodType"].InnerText);
            int period = Convert.ToInt32(dataNode.Attributes["iPeriod"].InnerText);
            string organFilter = "";
            bool addOrgan = false;
            // Both the begin and end dates must fall in the login YearID year, otherwise
            // AppException 99 is thrown before anything is rewritten.
            if (Convert.ToDateTime(beginDate).Year.ToString() != GetLoginData().YearID || Convert.ToDateTime(endDate).Year.ToString() != GetLoginData().YearID)
                throw new AppException("查询日期为非本年数据！", 99);
            // The third character of the target code becomes '2'. Example: AB1XYZ becomes AB2XYZ.
            // Only the last three characters are compared later.
            strTargetCode = strTargetCode.Substring(0, 2) + "2" + strTargetCode.Substring(3);
            // When the clicked cell has an empty first caliber key, it is filled with Organ and
            // the organ code, and that code also filters the structures loaded below. A missing
            // attribute leaves both the flag and the filter unset.
            if (dataNode.Attributes["cCaliberKey1"] != null)
            {
                if (dataNode.Attributes["cCaliberKey1"].InnerText == "")
                {
                    addOrgan = true;
                    dataNode.Attributes["cCaliberKey1"].InnerText = "Organ";
                    dataNode.Attributes["cCaliberCode1"].InnerText = strOrganCode;
                    organFilter = strOrganCode;
                }
                else
                {
                    organFilter = "";
                }
            }
            // Runs before CellConstitute is rewritten, so the budget and actual values are
            // computed from the cell exactly as the client sent it.
            GetBGAndExecuteValue(ref xmlParmDoc);

            dataNode = xmlParmDoc.DocumentElement.SelectSingleNode("CellConstitute");
            XmlDocument cellDoc = new XmlDocument();
            cellDoc.LoadXml(dataNode.InnerText);
            // Adds an Organ archive at position 0 of the cell's ItemGroup when the organ was
            // filled in above and the cell has no Organ archive yet.
            if (cellDoc.DocumentElement.SelectSingleNode("Archive[@Key=\"Organ\"]") == null && addOrgan)
            {
                XmlNode archiveNode = XmlFunction.XmlAppendChild(cellDoc, cellDoc.SelectSingleNode("ItemGroup"), "Archive", "", 0);
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Key", "Organ");
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Order", "0");
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Code", strOrganCode);
            }
            // Archive keys are joined with apostrophes in document order, and the codes go into
            // slots by position. Example: Organ then Dept gives Organ'Dept'.
            XmlNodeList archives = cellDoc.DocumentElement.SelectNodes("Archive");
            string archiveKeys = "";
            string[] archiveCodes = new string[] { "", "", "" };
            for (int i = 0; i < archives.Count; i++)
            {
                archiveKeys = archiveKeys + archives[i].Attributes["Key"].InnerText + "'";
                archiveCodes[i] = archives[i].Attributes["Code"].InnerText;
            }
            XmlNode targetNode = cellDoc.SelectSingleNode("//Target");
            string targetCode = targetNode.Attributes["Code"].InnerText;
            // A second character of '0' becomes '1', then the third becomes '2'. Example: A0BCD
            // becomes A1BCD and then A12CD. The result is written back and the cell XML replaces
            // the CellConstitute text.
            if (targetCode.Substring(1, 1) == "0")
                targetCode = targetCode.Substring(0, 1) + "1" + targetCode.Substring(2);
            targetCode = targetCode.Substring(0, 2) + "2" + targetCode.Substring(3);
            targetNode.Attributes["Code"].InnerText = targetCode;
            dataNode.InnerText = cellDoc.OuterXml;

            ItemCollection items = new ItemCollection();
            Item item = new Item();
            item.ItemCode = strItemCode;
            items.Add(item);
            // Loads every formula structure for the clicked item, narrowed by the organ filter
            // when one was set above.
            FactFetchStructureCollection allStructures = new FactFetchAccess(GetLoginData(), Transaction).GetFactFetchStructures(items, organFilter);
            FactFetchStructureCollection structures = new FactFetchStructureCollection();
            // A structure is kept when its item code starts with the clicked item, its last three
            // target characters match, its key sequence contains the cell's key sequence, and each
            // of its codes starts with the cell's code. An empty cell code matches any structure
            // code.
            foreach (FactFetchStructure structure in allStructures)
            {
                if (structure.ItemCode.IndexOf(strItemCode) == 0 && StringFunction.Right(strTargetCode, 3) == StringFunction.Right(structure.TargetCode, 3))
                {
                    string structureKeys = structure.CaliberKey1 + "'" + structure.CaliberKey2 + "'" + structure.CaliberKey3 + "'";
                    if (structureKeys.Contains(archiveKeys)
                        && structure.CaliberCode1.IndexOf(archiveCodes[0]) == 0
                        && structure.CaliberCode2.IndexOf(archiveCodes[1]) == 0
                        && structure.CaliberCode3.IndexOf(archiveCodes[2]) == 0)
                        structures.Add(structure);
                }
            }

            // Result document whose MessageDetail is filled with one Item per fs function found in
            // the expanded formulas.
            XmlDocument resultDoc = GetFactBillDetailHead(beginDate, endDate, includeErrVoucher);
            XmlNode resultRoot = resultDoc.DocumentElement;
            ArrayList formulaLists = new ArrayList();
            foreach (FactFetchStructure structure in structures)
            {
                // Each budget code is mapped to its control codes. An empty list gets one empty
                // entry so that the nested loops still run once.
                ArrayList codes1 = new ArrayList();
                ArrayList codes2 = new ArrayList();
                ArrayList codes3 = new ArrayList();
                if (structure.CaliberKey1 != "")
                    codes1 = GetRightArchiveCodes(structure.CaliberKey1, structure.CaliberCode1);
                if (structure.CaliberKey2 != "")
                    codes2 = GetRightArchiveCodes(structure.CaliberKey2, structure.CaliberCode2);
                if (structure.CaliberKey3 != "")
                    codes3 = GetRightArchiveCodes(structure.CaliberKey3, structure.CaliberCode3);
                if (codes1.Count == 0) codes1.Add("");
                if (codes2.Count == 0) codes2.Add("");
                if (codes3.Count == 0) codes3.Add("");

                // Each code combination is set on the structure and turned into request items. The
                // first combination that adds no new item stops all loops for this structure. A
                // loop level ends after one pass when the expression does not mention that level's
                // caliber key, since other codes would produce the same expression.
                bool stop = false;
                foreach (string code1 in codes1)
                {
                    foreach (string code2 in codes2)
                    {
                        foreach (string code3 in codes3)
                        {
                            structure.CtrlCaliberCode1 = code1;
                            structure.CtrlCaliberCode2 = code2;
                            structure.CtrlCaliberCode3 = code3;
                            if (!DoFactBillDetailCondition(structure, ref resultDoc, formulaLists))
                                stop = true;
                            if (stop)
                                break;
                            if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(structure.Expr), structure.CaliberKey3, 0) < 0)
                                break;
                        }
                        if (stop)
                            break;
                        if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(structure.Expr), structure.CaliberKey2, 0) < 0)
                            break;
                    }
                    if (stop)
                        break;
                    if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(structure.Expr), structure.CaliberKey1, 0) < 0)
                        break;
                }
            }
            // Null means no fs function produced an Item, which ShowFactBillDetail treats as no
            // formula result.
            if (!resultRoot.ChildNodes[1].HasChildNodes)
                return null;
            return resultDoc;
        }

        /// <summary>
        /// 在获取表的执行数前，先通过公式获取预算数，再执行公式(只针对单据）
        /// </summary>
        /// <param name="xmlParmDoc">客户端传过来的xml字符串</param>
        private void GetBGAndExecuteValue(ref XmlDocument xmlParmDoc)
        {
            // Reads the query dates from the first two root children; the begin and end months
            // drive every period range below.
            string beginDate = xmlParmDoc.DocumentElement.ChildNodes[0].InnerText;//日期
            string endDate = xmlParmDoc.DocumentElement.ChildNodes[1].InnerText;
            int iIncludeErrVoucher = Convert.ToInt32(xmlParmDoc.DocumentElement.ChildNodes[2].InnerText);
            int includeErrVoucher = Convert.ToInt32(xmlParmDoc.DocumentElement.SelectSingleNode("IncludeErrVoucher").InnerText);//是否包含已作废单据 0代表不包含，1代表包含
            #region 取BGValue和ExecValue。取总账取总账，应收取应收单据，应付取应付单据，费用申请取费用申请单据.
            // Data attributes are read by position: item, target and organ code at 0 to 2, plus
            // version and period type by name.
            XmlNode clickDataNode = xmlParmDoc.DocumentElement.SelectSingleNode("Data");
            string strItemCode = clickDataNode.Attributes[0].InnerText;
            string strTargetCode = clickDataNode.Attributes[1].InnerText;
            string strOrganCode = clickDataNode.Attributes[2].InnerText;
            string cVersionCode = clickDataNode.Attributes["cVersionCode"].InnerText;
            int periodType = Convert.ToInt32(clickDataNode.Attributes["iPeriodType"].InnerText);
            using (MakingServiceRules rulesQuery = new MakingServiceRules(GetLoginData(), Transaction))
            {
                // The first query content uses period type 0 with the begin and end months and the
                // clicked cell's version.
                CustomQueryFormContent contentBG = new CustomQueryFormContent();
                contentBG.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType("0");
                contentBG.PeriodStart = System.Convert.ToDateTime(beginDate).Month;
                contentBG.PeriodEnd = System.Convert.ToDateTime(endDate).Month;
                contentBG.VersionCode = cVersionCode;
                BudgetDataText dtAll = new BudgetDataText();
                BudgetDataText dtHeader = new BudgetDataText();

                // The clicked Data node is loaded as one row into dtAll and copied into dtHeader
                // with its first column set to Guid.Empty and period type 0.
                DataTypeConvert.ConvertXmlToDataTable(dtAll.Tables[0], "<root>" + xmlParmDoc.DocumentElement.SelectSingleNode("Data").OuterXml + "</root>", "");
                BudgetDataAntetype.BG_FormBGDatasRow dr = dtHeader.BG_FormBGDatas.NewBG_FormBGDatasRow();
                object[] d = dtAll.BG_FormBGDatas.Rows[0].ItemArray;
                d.SetValue(Guid.Empty, 0);
                dr.ItemArray = d;
                dr["iPeriodType"] = 0;
                dtHeader.BG_FormBGDatas.Rows.Add(dr);

                // The second character of the target code is set to '1' for the dtAll row and to
                // '2' for the header row. Example: A0XYZ gives A1XYZ and A2XYZ. The sums below
                // sort rows by that character.
                dtAll.BG_FormBGDatas[0].cTargetCode = (strTargetCode).Substring(0, 1) + "1" + (strTargetCode).Substring(2);
                dtHeader.BG_FormBGDatas[0].cTargetCode = (strTargetCode).Substring(0, 1) + "2" + (strTargetCode).Substring(2);
                //是否始末月相等且跨年了，只有末月不足月才会出现跨年
                if (SystemFunction.GetStartPeriodSecond(periodType, System.Convert.ToDateTime(beginDate).Month, System.Convert.ToDateTime(endDate).Month) == 0 || SystemFunction.GetEndPeriod(periodType, System.Convert.ToDateTime(beginDate).Month, System.Convert.ToDateTime(endDate).Month) == 0)
                    dtAll.BG_FormBGDatas.Rows.RemoveAt(0);
                // Converts the header row with period type 0. If either computed period was 0, the
                // dtAll row has just been removed and contributes no cells to the merge.
                BudgetDataCell dsCell = rulesQuery.ConvertQueryDataToCell(dtHeader, contentBG);

                //当月度的时候要先变换为起始值和结束值。
                contentBG.PeriodType = SELSARO.U8.Budget.BO.BGEnum.ToPeriodType((periodType).ToString());
                // The content is switched to the cell's own period type, with start and end
                // converted from the begin and end months by SystemFunction.
                contentBG.PeriodStart = SystemFunction.GetStartPeriodSecond(periodType, System.Convert.ToDateTime(beginDate).Month, System.Convert.ToDateTime(endDate).Month);
                contentBG.PeriodEnd = SystemFunction.GetEndPeriod(periodType, System.Convert.ToDateTime(beginDate).Month, System.Convert.ToDateTime(endDate).Month);
                // Converts the remaining dtAll row with the cell's own period type and merges the
                // header cells into the same set.
                BudgetDataCell dsCell1 = rulesQuery.ConvertQueryDataToCell(dtAll, contentBG);
                dsCell1.Merge(dsCell);

                //填报和执行数等于 其他则为控制和执行数相等
                using (MakingServiceAccess da = new MakingServiceAccess(GetLoginData(), Transaction))
                {
                    // Fills values for the merged cells over the begin and end months.
                    dsCell1 = da.FillBudgetData(contentBG, dsCell1, System.Convert.ToDateTime(beginDate).Month, System.Convert.ToDateTime(endDate).Month);
                }


                double FormBG = 0; double ExeBg = 0;
                // Rows whose target code has '1' as second character add to the budget total, and
                // all other rows add to the actual total. The totals are written into the fValue1
                // and fValue2 children, found by their index.
                for (int i = 0; i < dsCell1.Tables[0].Rows.Count; i++)
                {
                    if (dsCell1.Tables[0].Rows[i]["cTargetCode"].ToString().Substring(1, 1) == "1")
                    {
                        FormBG = FormBG + DataTypeConvert.ConvertToDouble(dsCell1.Tables[0].Rows[i]["fPeriod"]);
                    }
                    else
                    {
                        ExeBg = ExeBg + DataTypeConvert.ConvertToDouble(dsCell1.Tables[0].Rows[i]["fPeriod"]);
                    }
                }
                int n = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasChildNode(xmlParmDoc.DocumentElement, "fValue1");
                xmlParmDoc.DocumentElement.ChildNodes[n].InnerText = FormBG.ToString();
                n = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasChildNode(xmlParmDoc.DocumentElement, "fValue2");
                xmlParmDoc.DocumentElement.ChildNodes[n].InnerText = ExeBg.ToString();

            }
            #endregion
        }

        /// <summary>
        /// 按控制规则联查单据
        /// </summary>
        /// <param name="xmldoc1">客户端传过来的xml</param>
        /// <param name="hasGL">是否按总账科目对照联查</param>
        /// <returns>单据查询条件，无结果时返回null</returns>
        public XmlDocument ShowFactBillDetailForCtrl(XmlDocument xmldoc1, bool hasGL)
        {
            // Both query dates must fall in the login YearID year; otherwise AppException 99 is
            // thrown before anything else runs.
            string beginDate = xmldoc1.DocumentElement.ChildNodes[0].InnerText;
            string endDate = xmldoc1.DocumentElement.ChildNodes[1].InnerText;
            if (Convert.ToDateTime(beginDate).Year.ToString() != GetLoginData().YearID || Convert.ToDateTime(endDate).Year.ToString() != GetLoginData().YearID)
                throw new AppException("查询日期为非本年数据！", 99);
            int includeErrVoucher = Convert.ToInt32(xmldoc1.DocumentElement.SelectSingleNode("IncludeErrVoucher").InnerText);
            XmlNode dataNode = xmldoc1.DocumentElement.SelectSingleNode("Data");
            string itemCode = dataNode.Attributes["cItemCode"].InnerText;
            string targetCode = "";
            string targetGroup = "";
            string caliberKey = "";
            string caliberCode = "";
            string[] caliberKeys = new string[] { "", "", "" };
            string[] caliberCodes = new string[] { "", "", "" };
            bool isCtrlData = false;
            // A Data node with Type="ctrl" comes from a control report cell and takes the
            // rule-building branches below.
            if (xmldoc1.DocumentElement.SelectSingleNode("Data[@Type = \"ctrl\"]") != null)
                isCtrlData = true;
            ArrayList ruleXmls = new ArrayList();
            XmlDocument cellDoc;
            if (isCtrlData)
            {
                dataNode = xmldoc1.DocumentElement.SelectSingleNode("CellConstitute");
                cellDoc = new XmlDocument();
                cellDoc.LoadXml(dataNode.InnerText);
                // Control cells come in two shapes. One has cCaliberKey elements and is rebuilt
                // into an ItemGroup. The other already has Archive and Target nodes, and the first
                // Archive and the Target are read from it.
                if (cellDoc.DocumentElement.SelectSingleNode("cCaliberKey") != null)
                {
                    caliberKey = cellDoc.DocumentElement.SelectSingleNode("cCaliberKey").InnerText;
                    caliberCode = cellDoc.DocumentElement.SelectSingleNode("cCaliberCode").InnerText;
                    caliberKeys[0] = caliberKey;
                    caliberCodes[0] = caliberCode;
                    // Pads the group to three characters. Example: 7 becomes 007.
                    targetGroup = cellDoc.DocumentElement.SelectSingleNode("cTargetGroup").InnerText.PadLeft(3, '0');
                    using (TargetRules targetRules = new TargetRules(GetLoginData(), Transaction))
                    {
                        TargetGroup group = targetRules.GetTargetGroup(targetGroup);
                        // The target code is built as 112, the group's TargetType, 1 and the
                        // group. Example: type 2 and group 007 give 11221007. When no such target
                        // exists, the group's first target is used instead.
                        targetCode = "112" + group.TargetType.ToString() + "1" + targetGroup;
                        if (targetRules.GetTarget(targetCode) == null)
                            targetCode = group.Targets[0].Code;
                    }
                    // Rewrites CellConstitute as an ItemGroup with up to three archives, a monthly
                    // period node, the item and the target, so later steps read one shape. Empty
                    // keys produce no Archive element.
                    string groupXml = "<ItemGroup Name=\"项目\">";
                    if (caliberKey != "")
                        groupXml += "<Archive Key=\"" + caliberKey + "\" Order=\"0\" Code=\"" + caliberCode + "\" />";
                    for (int index = 2; index <= 3; index++)
                    {
                        caliberKeys[index - 1] = cellDoc.DocumentElement.SelectSingleNode("cCaliberKey" + index.ToString()).InnerText;
                        caliberCodes[index - 1] = cellDoc.DocumentElement.SelectSingleNode("cCaliberCode" + index.ToString()).InnerText;
                        if (caliberKeys[index - 1] != "")
                            groupXml += "<Archive Key=\"" + caliberKeys[index - 1] + "\" Order=\"" + (index - 1).ToString() + "\" Code=\"" + caliberCodes[index - 1] + "\" />";
                    }
                    groupXml += "<Period Type=\"0\" Value=\"1\" /><Item Code=\"" + itemCode + "\" /><Target Code=\"" + targetCode + "\" /></ItemGroup>";
                    dataNode.InnerText = groupXml;
                }
                else
                {
                    // Only the first Archive is used as the key and code; the target group is the
                    // last three characters of the Target code.
                    XmlNode archiveNode = cellDoc.DocumentElement.SelectSingleNode("Archive");
                    caliberKey = archiveNode.Attributes["Key"].InnerText;
                    caliberCode = archiveNode.Attributes["Code"].InnerText;
                    targetCode = cellDoc.DocumentElement.SelectSingleNode("Target").Attributes["Code"].InnerText;
                    targetGroup = StringFunction.Right(targetCode, 3);
                }
            }
            else
            {
                // Budget-table cells take the target from the Data attribute;
                // ConvertXmlHeadToSearch then rewrites the Data and CellConstitute nodes in the
                // same way as the formula path.
                targetCode = dataNode.Attributes["cTargetCode"].InnerText;
                targetGroup = StringFunction.Right(targetCode, 3);
                ConvertXmlHeadToSearch(xmldoc1);
            }

            // For every control account, each subject mapping master for this item and group
            // becomes its own draw XML, filtered by the cell's archives. A null draw document
            // throws AppException 99.
            if (hasGL)
            {
                using (CtrlAccountRules accountRules = new CtrlAccountRules(GetLoginData(), Transaction))
                {
                    SELSARO.U8.Budget.BO.CtrlAccountCollection accounts = accountRules.GetCtrlAccounts();
                    using (CtrlFactDatasRules factRules = new CtrlFactDatasRules(GetLoginData(), Transaction))
                    {
                        dataNode = xmldoc1.DocumentElement.SelectSingleNode("CellConstitute");
                        cellDoc = new XmlDocument();
                        cellDoc.LoadXml(dataNode.InnerText);
                        XmlNodeList archives = cellDoc.DocumentElement.SelectNodes("Archive");
                        foreach (CtrlAccount account in accounts)
                        {
                            // This lookup is given a null transaction, unlike the other queries in
                            // this method, which use the instance's Transaction.
                            SubjectContradistinguish_MasterCollection masters = new SubjectContradistinguish_MasterAccess(GetLoginData(), (TransactionWrapper)null).GetSubjectContradistinguish_Master(account.AccountID, itemCode, targetGroup);
                            if (masters.Count > 0)
                            {
                                foreach (SubjectContradistinguish_Master master in masters)
                                {
                                    SubjectContradistinguish_MasterCollection singleMasters = new SubjectContradistinguish_MasterCollection();
                                    singleMasters.Add(master);
                                    XmlDocument drawDoc = factRules.InitDrawXmlRealization(singleMasters, account.AccountID);
                                    if (drawDoc == null)
                                        throw new AppException("档案对照不完整，无法完成控制规则联查！", 99);
                                    FilterCaliberForInitDrawXml(account.ConnString, archives, drawDoc, master);
                                    ruleXmls.Add(drawDoc.InnerXml);
                                }
                            }
                        }
                    }
                }
            }
            else if (isCtrlData)
            {
                // Control-report cells get one rule row built straight from the cell's keys and
                // codes, with direction 借 and period type 0.
                XmlDocument ruleDoc = new XmlDocument();
                ruleDoc.LoadXml("<DataTable><DataRow/></DataTable>");
                XmlNode rowNode = ruleDoc.DocumentElement.ChildNodes[0];
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "Code", itemCode);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "TargetGroup", targetGroup);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "Direction", "借");
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "PeriodType", "0");
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey1", caliberKey);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey2", caliberKeys[1]);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey3", caliberKeys[2]);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode1", caliberCode);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode2", caliberCodes[1]);
                XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode3", caliberCodes[2]);
                ruleXmls.Add(ruleDoc.OuterXml);
            }
            else
            {
                // Budget-table cells produce a rule row only when a control rule exists for the
                // item and group and its StartCtrl flag is set.
                using (ControlRuleAddRules ruleRules = new ControlRuleAddRules(GetLoginData(), Transaction))
                {
                    if (Convert.ToBoolean(ruleRules.Contains(itemCode, targetGroup)))
                    {
                        CtrlRulePara rulePara = ruleRules.GetCtrlRulePara(itemCode, targetGroup);
                        if (rulePara.StartCtrl)
                        {
                            XmlDocument ruleDoc = new XmlDocument();
                            ruleDoc.LoadXml("<DataTable><DataRow/></DataTable>");
                            XmlNode rowNode = ruleDoc.DocumentElement.ChildNodes[0];
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "Code", itemCode);
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "TargetGroup", targetGroup);
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "Direction", "借");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "PeriodType", "0");
                            Hashtable archiveCodes = new Hashtable();
                            caliberKeys[0] = rulePara.CaliberKey1;
                            caliberKeys[1] = rulePara.CaliberKey2;
                            caliberKeys[2] = rulePara.CaliberKey3;
                            dataNode = xmldoc1.DocumentElement.SelectSingleNode("CellConstitute");
                            cellDoc = new XmlDocument();
                            cellDoc.LoadXml(dataNode.InnerText);
                            XmlNodeList archives = cellDoc.DocumentElement.SelectNodes("Archive");
                            // Maps the cell's archive keys to their codes. A key that appears
                            // twice in the cell makes Hashtable.Add throw.
                            for (int index = 0; index < archives.Count; index++)
                            {
                                archiveCodes.Add(archives[index].Attributes["Key"].InnerText, archives[index].Attributes["Code"].InnerText);
                            }
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey1", "");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey2", "");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberKey3", "");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode1", "");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode2", "");
                            XmlFunction.XmlAppendChild(ruleDoc, rowNode, "CaliberCode3", "");
                            // Each rule key that the cell also has fills the matching
                            // CaliberKey/CaliberCode pair. Rule keys the cell lacks stay empty.
                            for (int index = 1; index <= 3; index++)
                            {
                                if (archiveCodes.Contains(caliberKeys[index - 1]))
                                {
                                    int childIndex = XmlFunction.XmlHasChildNode(rowNode, "CaliberKey" + index.ToString());
                                    rowNode.ChildNodes[childIndex].InnerText = caliberKeys[index - 1];
                                    childIndex = XmlFunction.XmlHasChildNode(rowNode, "CaliberCode" + index.ToString());
                                    rowNode.ChildNodes[childIndex].InnerText = archiveCodes[caliberKeys[index - 1]].ToString();
                                }
                            }
                            ruleXmls.Add(ruleDoc.OuterXml);
                        }
                    }
                }
            }

            // For control cells the values are fetched only when fValue1 is empty or 0, through
            // the control report. Budget cells always recompute them through GetBGAndExecuteValue.
            if (isCtrlData)
            {
                XmlNodeList bgValueNodes = xmldoc1.GetElementsByTagName("fValue1");
                if (bgValueNodes.Count > 0)
                {
                    if (bgValueNodes.Item(0).InnerText == "" || bgValueNodes.Item(0).InnerText == "0")
                        SetCtrlRulesFactData(xmldoc1, beginDate, endDate);
                }
            }
            else
            {
                GetBGAndExecuteValue(ref xmldoc1);
            }

            // The value fields in the request are updated even when no rule was found and null is
            // returned.
            if (ruleXmls.Count == 0)
                return null;
            // Converts every collected rule row into a CtrlRule Item and places them under the
            // MessageDetail element of a new request header.
            string detailXml = ConvertSubjectContradistinguishToFactBillDetail(ruleXmls);
            XmlDocument resultDoc = GetFactBillDetailHead(beginDate, endDate, includeErrVoucher);
            resultDoc.DocumentElement.ChildNodes[1].InnerXml = detailXml;
            return resultDoc;
        }

        private SELSARO.U8.Budget.BO.ArchiveCollection GetArchives()
        {
            if (mArchives == null)
            {
                // Loaded once through CaliberArchiveAccessFactory with the instance's login and
                // transaction, then kept for the instance's life.
                mArchives = new CaliberArchiveAccessFactory(GetLoginData(), Transaction).GetArchives();
            }
            return mArchives;
        }

        /// <summary>
        /// 按档案对照取得控制档案编码
        /// </summary>
        private ArrayList GetRightArchiveCodes(string key, string code)
        {
            // Gathers the distinct control codes from every mapping master whose budget key equals
            // key. A key with no mapping gives an empty list, and callers then put one empty code
            // in it.
            ArrayList codes = new ArrayList();
            // The key's last-level budget items are passed to each master's detail lookup together
            // with the archive for that key.
            CaliberItemCollection lastItems = new CtrlContradistinguishRules(GetLoginData(), Transaction).GetBudgetLastItems(key);
            if (GetArchiveConts().ContainBudgetKey(key))
            {
                foreach (CtrlContradistinguish_Master master in GetArchiveConts())
                {
                    if (master.BudgetArchiveKey == key)
                    {
                        ArrayList rightCodes = master.CtrlContradistinguish_DetailCollection.GetRightArchiveCodes(lastItems, GetArchives()[key], code);
                        foreach (string rightCode in rightCodes)
                        {
                            if (codes.IndexOf(rightCode) < 0)
                                codes.Add(rightCode);
                        }
                    }
                }
            }
            return codes;
        }

        private void ExArchiveFetch(FactFetchStructure obj, int period, BudgetData factData)
        {
            // Expressions that contain any of these four function names are evaluated once,
            // without archive expansion. They use whatever CtrlCaliberCode values the structure
            // object already holds.
            string expr = obj.Expr.ToString();
            if (StringFunction.InStrA(expr, "YSKZSJS", 0) >= 0
                || StringFunction.InStrA(expr, "GETBG", 0) >= 0
                || StringFunction.InStrA(expr, "YSJSV", 0) >= 0
                || StringFunction.InStrA(expr, "YSHL", 0) >= 0)
            {
                Fetch(obj, period, factData);
                return;
            }

            // Values set on the structure stay on that object after the call. Example: codes1 a, b
            // and codes2 x, y with only key1 in the expression give two evaluations, (a, x) and
            // (b, x).
            ArrayList codes1 = new ArrayList();
            ArrayList codes2 = new ArrayList();
            ArrayList codes3 = new ArrayList();
            if (obj.CaliberKey1 != "")
                codes1 = GetRightArchiveCodes(obj.CaliberKey1, obj.CaliberCode1);
            if (obj.CaliberKey2 != "")
                codes2 = GetRightArchiveCodes(obj.CaliberKey2, obj.CaliberCode2);
            if (obj.CaliberKey3 != "")
                codes3 = GetRightArchiveCodes(obj.CaliberKey3, obj.CaliberCode3);
            if (codes1.Count == 0) codes1.Add("");
            if (codes2.Count == 0) codes2.Add("");
            if (codes3.Count == 0) codes3.Add("");

            // A level's loop ends after one pass when the expression, after ReplaceCaliberKey,
            // does not contain that level's caliber key, because other codes at that level would
            // produce the same expression.
            foreach (string code1 in codes1)
            {
                foreach (string code2 in codes2)
                {
                    foreach (string code3 in codes3)
                    {
                        obj.CtrlCaliberCode1 = code1;
                        obj.CtrlCaliberCode2 = code2;
                        obj.CtrlCaliberCode3 = code3;
                        Fetch(obj, period, factData);
                        if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(obj.Expr), obj.CaliberKey3, 0) < 0)
                            break;
                    }
                    if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(obj.Expr), obj.CaliberKey2, 0) < 0)
                        break;
                }
                if (StringFunction.InStrA(GetCusArcAccess().ReplaceCaliberKey(obj.Expr), obj.CaliberKey1, 0) < 0)
                    break;
            }
        }

        private void Fetch(FactFetchStructure obj, int period, BudgetData factData)
        {
            // Uses the login's shared expression engine: parse, then read the decimal at once,
            // since the next Parse replaces the state.
            string expr = ReplaceExprKey(obj, period);
            GetLoginData().GetExpr().Parse(expr);
            decimal value = GetLoginData().GetExpr().ToDecimal();
            BindToBudgetData(obj, period, value, factData);
        }

        private void BindToBudgetData(FactFetchStructure obj, int period, decimal fvalue, BudgetData factData)
        {
            // Rows are keyed by structure PKID and carry the budget codes, not the control codes,
            // so every control-code expansion of a structure adds into one row. Example: 100 and
            // 50 for period 3 give fPeriod3 = 150.
            BudgetDataAntetype.BG_FormBGDatasRow row;
            if (mFactDataHt.Contains(obj.PKID))
            {
                row = (BudgetDataAntetype.BG_FormBGDatasRow)mFactDataHt[obj.PKID];
            }
            else
            {
                // New rows get a fresh cFBDId, empty form and version codes, period type 0, row ID
                // 0 and bDynamic false.
                row = factData.BG_FormBGDatas.NewBG_FormBGDatasRow();
                row.cItemCode = obj.ItemCode;
                row.cTargetCode = obj.TargetCode;
                row.cCaliberKey1 = obj.CaliberKey1;
                row.cCaliberCode1 = obj.CaliberCode1;
                row.cCaliberKey2 = obj.CaliberKey2;
                row.cCaliberCode2 = obj.CaliberCode2;
                row.cCaliberKey3 = obj.CaliberKey3;
                row.cCaliberCode3 = obj.CaliberCode3;
                row.iPeriodType = 0;
                row.cFormCode = "";
                row.iRowID = 0;
                row.bDynamic = false;
                row.cFBDId = Guid.NewGuid();
                row.cVersionCode = "";
                factData.BG_FormBGDatas.Rows.Add(row);
                mFactDataHt.Add(obj.PKID, row);
                // All twelve periods start empty, so periods that are never fetched stay DBNull
                // rather than 0.
                for (int i = 1; i <= 12; i++)
                {
                    row["fPeriod" + i.ToString()] = DBNull.Value;
                }
            }
            // The period number picks the column, for example 3 gives fPeriod3. An empty cell
            // becomes 0 before the value is added.
            string column = "fPeriod" + period.ToString();
            if (row[column] == DBNull.Value)
            {
                row[column] = 0;
            }
            row[column] = DataTypeConvert.ConvertToDecimal(row[column]) + fvalue;
        }

        private SELSARO.U8.Budget.Access.CustomArchiveAccess GetCusArcAccess()
        {
            // Created on first use with the instance's login and transaction and reused by every
            // ReplaceCaliberKey call in this class.
            if (mCusArcAccess == null)
            {
                mCusArcAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            }
            return mCusArcAccess;
        }

        private string ReplaceExprKey(FactFetchStructure obj, int period)
        {
            // A control code that was never set defaults to the budget code, so unmapped
            // structures evaluate with their own codes.
            if (obj.CtrlCaliberCode1 == null)
                obj.CtrlCaliberCode1 = obj.CaliberCode1;
            if (obj.CtrlCaliberCode2 == null)
                obj.CtrlCaliberCode2 = obj.CaliberCode2;
            if (obj.CtrlCaliberCode3 == null)
                obj.CtrlCaliberCode3 = obj.CaliberCode3;
            string expr = GetCusArcAccess().ReplaceCaliberKey(obj.Expr);
            // Substitutes the period type, period, the three caliber keys and the three control
            // codes into the expression; the other arguments are passed as empty strings.
            return GetExprParse().ReplaceFunctionExprKey(expr, "", Convert.ToInt16(obj.PeriodType), period, obj.CaliberKey1, obj.CtrlCaliberCode1, obj.CaliberKey2, obj.CtrlCaliberCode2, obj.CaliberKey3, obj.CtrlCaliberCode3, "", "");
        }

        private string ReplaceExprKeyForShowFactBillDetail(FactFetchStructure obj, int period)
        {
            // As in ReplaceExprKey, a control code that was never set defaults to the structure's
            // budget code.
            if (obj.CtrlCaliberCode1 == null)
                obj.CtrlCaliberCode1 = obj.CaliberCode1;
            if (obj.CtrlCaliberCode2 == null)
                obj.CtrlCaliberCode2 = obj.CaliberCode2;
            if (obj.CtrlCaliberCode3 == null)
                obj.CtrlCaliberCode3 = obj.CaliberCode3;
            string expr = GetCusArcAccess().ReplaceCaliberKey(obj.Expr);
            string replaced = "";
            // Returns an empty string when the expression mentions a caliber key, the budget code
            // is set and its control code is empty. A change made by removing the key shows that
            // it is mentioned. The caller treats the empty result as nothing to add.
            if (obj.CaliberKey1 != "")
            {
                replaced = StringFunction.ReplaceA(expr, obj.CaliberKey1, "", false);
                if (expr != replaced && obj.CaliberCode1 != "" && obj.CtrlCaliberCode1 == "")
                    return "";
            }
            if (obj.CaliberKey2 != "")
            {
                replaced = StringFunction.ReplaceA(expr, obj.CaliberKey2, "", false);
                if (expr != replaced && obj.CaliberCode2 != "" && obj.CtrlCaliberCode2 == "")
                    return "";
            }
            if (obj.CaliberKey3 != "")
            {
                replaced = StringFunction.ReplaceA(expr, obj.CaliberKey3, "", false);
                if (expr != replaced && obj.CaliberCode3 != "" && obj.CtrlCaliberCode3 == "")
                    return "";
            }

            // The last 16 comma-separated parts are custom slots. A part from index 5 onward named
            // cDefineN is copied into slot Length − 17 + N. Example: 22 parts with cDefine3 at
            // index 5 fill index 8. N outside 1 to 16, fewer than 22 parts or a non-numeric suffix
            // throws.
            string[] parts = expr.Split(',');
            string errMsg = "自定义项关键字或公式设置错误，请检查执行数公式。";
            for (int index = 5; index < parts.Length; index++)
            {
                if (parts[index].IndexOf("cDefine") == 0 && parts[index] != "cDefine")
                {
                    int defineNo = 1;
                    if (int.TryParse(parts[index].Replace("cDefine", ""), out defineNo))
                    {
                        if (defineNo < 1 || defineNo > 16 || parts.Length < 22)
                            throw new AppException(errMsg, 99);
                        parts[parts.Length - 17 + defineNo] = parts[index];
                        expr = string.Join(",", parts);
                    }
                    else
                    {
                        throw new AppException(errMsg, 99);
                    }
                }
            }
            return GetExprParse().ReplaceFunctionExprKey(expr, "", Convert.ToInt16(obj.PeriodType), period, obj.CaliberKey1, obj.CtrlCaliberCode1, obj.CaliberKey2, obj.CtrlCaliberCode2, obj.CaliberKey3, obj.CtrlCaliberCode3, "", "");
        }

        /// <summary>
        /// 预置公式取数的科目条件
        /// </summary>
        private string GetFetchItemsCondition(Hashtable ht, BudgetData ds)
        {
            // The union of the fetched rows' item codes and the hashtable keys, without
            // duplicates. The hashtable keys must be strings for the loop below.
            ArrayList itemCodes = new ArrayList();
            foreach (BudgetDataAntetype.BG_FormBGDatasRow row in ds.BG_FormBGDatas)
            {
                if (!itemCodes.Contains(row.cItemCode))
                    itemCodes.Add(row.cItemCode);
            }
            foreach (DictionaryEntry entry in ht)
            {
                if (!itemCodes.Contains(entry.Key))
                    itemCodes.Add(entry.Key);
            }
            try
            {
                // Counts the distinct items stored in bg_formfactdatas and closes the transaction
                // in finally, even when it was already open before this call.
                Transaction.Open();
                SqlCommand command = Transaction.NewCommand();
                command.CommandText = "select count(distinct citemcode) from BG_formfactdatas";
                int totalCount = Convert.ToInt32(command.ExecuteScalar());
                // A list is returned only when it is non-empty and either covers fewer items than
                // are stored or no rows were fetched. Example: A and B give cItemCode in
                // ('A','B',''); the trailing '' absorbs the last comma. Otherwise, or beyond 4000
                // characters, the result is 1 = 1.
                if (itemCodes.Count > 0 && (totalCount > itemCodes.Count || ds.BG_FormBGDatas.Rows.Count == 0))
                {
                    StringBuilder condition = new StringBuilder(itemCodes.Count);
                    condition.Append("cItemCode in (");
                    foreach (string itemCode in itemCodes)
                    {
                        condition.Append("'" + itemCode.Replace("'", "''") + "',");
                    }
                    condition.Append("'')");
                    if (condition.ToString().Length > 4000)
                        return "1 = 1";
                    return condition.ToString();
                }
                return "1 = 1";
            }
            finally
            {
                Transaction.Close();
            }
        }

        private bool DoFactBillDetailCondition(FactFetchStructure fetchObj, ref XmlDocument xmldoc, ArrayList formulaLists)
        {
            // Always expands with period 1. Returns false when the expression is empty or when the
            // tree walk added no new Item.
            string expr = ReplaceExprKeyForShowFactBillDetail(fetchObj, 1);
            if (expr == "")
                return false;
            GetLoginData().GetExpr().Parse(expr);
            SelsaRo.U8.Framework.NEP.Common.Data.ParserTree tree = GetLoginData().GetExpr().GetParserTree();
            int count = formulaLists.Count;
            // Success is measured by growth of formulaLists, so a formula whose fs items are all
            // duplicates counts as adding nothing and stops the caller's loops.
            DoFactBillDetailConditionCyc(fetchObj, ref xmldoc, formulaLists, tree.Nodes);
            return formulaLists.Count != count;
        }

        private void DoFactBillDetailConditionCyc(FactFetchStructure fetchObj, ref XmlDocument xmldoc, ArrayList formulaLists, SelsaRo.U8.Framework.NEP.Common.Data.ParserTreeNodes pTreeNodes)
        {
            // Walks the tree depth first, children before their parent, and turns every node whose
            // lower-case name contains fs into an Item.
            for (int i = 0; i < pTreeNodes.Count; i++)
            {
                SelsaRo.U8.Framework.NEP.Common.Data.ParserTreeNode node = pTreeNodes[i];
                if ((int)node.Type == LeafNodeType && node.Nodes.Count == 0)
                    continue;
                if (node.Nodes.Count > 0)
                    DoFactBillDetailConditionCyc(fetchObj, ref xmldoc, formulaLists, node.Nodes);
                string functionName = node.Name;
                if (functionName.ToLower().IndexOf("fs") == -1)
                    continue;

                XmlNode itemNode = XmlFunction.XmlAppendChild(xmldoc, xmldoc.DocumentElement.ChildNodes[1], "Item", "");
                XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Type", functionName);
                // Arguments are read from the end: the last is the subject (Kemu) and the third
                // from the last is the direction. 借 gives Dir 0, anything else gives 1.
                XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Kemu", node.Nodes[node.Nodes.Count - 1].Name);
                XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "ItemCode", fetchObj.ItemCode);
                XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "TargetGroup", StringFunction.Right(fetchObj.TargetCode, 3));
                if (node.Nodes[node.Nodes.Count - 3].Name == "借")
                    XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Dir", "0");
                else
                    XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Dir", "1");

                int position = 0;
                int customCount = 0;
                // From the sixth-last argument backwards, each argument becomes AssCode1, AssCode2
                // and so on until y or n sets Charge. The arguments before that become Custom1
                // upward, in reverse order. Example: 25 arguments, AssCodes at 19 to 17, y at 16
                // and customs from 15 down to 0.
                for (int j = node.Nodes.Count - 6; j >= 0; j--)
                {
                    if (node.Nodes[j].Name == "y")
                    {
                        XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Charge", "1");
                        position = j;
                        break;
                    }
                    if (node.Nodes[j].Name == "n")
                    {
                        XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Charge", "0");
                        position = j;
                        break;
                    }
                    position++;
                    XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "AssCode" + position, node.Nodes[j].Name);
                }
                // Makes sure AssCode3 exists when fewer than three assist codes were read.
                if (itemNode.Attributes.GetNamedItem("AssCode3") == null)
                    XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "AssCode3", "");
                for (int j = position - 1; j >= 0; j--)
                {
                    customCount++;
                    XmlFunction.XmlAppendAttribute(xmldoc, itemNode, "Custom" + customCount, node.Nodes[j].Name);
                }
                // An exact FS function must give at least 16 customs and exactly 25 attributes:
                // Type, Kemu, ItemCode, TargetGroup, Dir, Charge, three AssCodes and 16 Customs.
                if (itemNode.Attributes["Type"].Value.ToUpper() == "FS")
                {
                    if (customCount < 16)
                        throw new AppException("执行数公式的自定义项定义不完整。", 0);
                    if (itemNode.Attributes.Count != 25)
                        throw new AppException("执行数公式的定义不正确。", 0);
                }
                // Items are compared by their full XML; a duplicate is removed again so that each
                // condition is sent once.
                if (formulaLists.Contains(itemNode.OuterXml))
                    xmldoc.DocumentElement.ChildNodes[1].RemoveChild(itemNode);
                else
                    formulaLists.Add(itemNode.OuterXml);
            }
        }

        /// <summary>
        /// 单据查询的消息头
        /// </summary>
        public XmlDocument GetFactBillDetailHead(string strSDate, string strEDate, int iIncludeErrVoucher)
        {
            // The tab inside MessageHeader is whitespace that XmlDocument drops on load by
            // default, so the header's children are found by position starting at AppServer.
            string headXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root><MessageHeader>\t<AppServer/><DataSource/><Year/><UserID/><PWD/><LoginDate/><StartDate/><EndDate/><IncludeErrVoucher/></MessageHeader><MessageDetail></MessageDetail></root>";
            XmlDocument headDoc = new XmlDocument();
            headDoc.LoadXml(headXml);
            XmlNode headNode = headDoc.DocumentElement;
            headNode.ChildNodes[0].ChildNodes[0].InnerText = GetLoginData().Server;
            using (CtrlAccountRules accountRules = new CtrlAccountRules(GetLoginData(), Transaction))
            {
                SELSARO.U8.Budget.BO.CtrlAccountCollection accounts = accountRules.GetCtrlAccounts();
                // The data source comes from the first control account when one exists, otherwise
                // from the login.
                if (accounts.Count == 0)
                    headNode.ChildNodes[0].ChildNodes[1].InnerText = GetLoginData().DataSource;
                else
                    headNode.ChildNodes[0].ChildNodes[1].InnerText = accounts[0].DataSource;
            }
            headNode.ChildNodes[0].ChildNodes[2].InnerText = GetLoginData().YearID;
            headNode.ChildNodes[0].ChildNodes[3].InnerText = GetLoginData().UserID;
            // The header also carries the login's user ID, password and operation date.
            headNode.ChildNodes[0].ChildNodes[4].InnerText = GetLoginData().Password;
            headNode.ChildNodes[0].ChildNodes[5].InnerText = GetLoginData().OpDate;
            headNode.ChildNodes[0].ChildNodes[6].InnerText = strSDate;
            headNode.ChildNodes[0].ChildNodes[7].InnerText = strEDate;
            // Any non-zero flag becomes 1 and zero becomes 0.
            if (iIncludeErrVoucher != 0)
                headNode.ChildNodes[0].ChildNodes[8].InnerText = "1";
            else
                headNode.ChildNodes[0].ChildNodes[8].InnerText = "0";
            return headDoc;
        }

        private string ConvertSubjectContradistinguishToFactBillDetail(ArrayList objArrayList)
        {
            // Each rule document is a DataTable of DataRow nodes, and every row becomes one
            // CtrlRule Item under MessageDetail.
            XmlDocument detailDoc = new XmlDocument();
            detailDoc.LoadXml("<MessageDetail/>");
            foreach (string ruleXml in objArrayList)
            {
                XmlDocument ruleDoc = new XmlDocument();
                ruleDoc.LoadXml(ruleXml);
                foreach (XmlNode rowNode in ruleDoc.DocumentElement.ChildNodes)
                {
                    XmlNode itemNode = XmlFunction.XmlAppendChild(detailDoc, detailDoc.DocumentElement, "Item", "");
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Type", "CtrlRule");
                    // Reads the row's children by position: the subject from the first child
                    // (ItemCode from its attribute, or empty), the target group from the second
                    // child's Group attribute or its text. The rows built in
                    // ShowFactBillDetailForCtrl put Code and TargetGroup first.
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Kemu", rowNode.ChildNodes[0].InnerText);
                    if (rowNode.ChildNodes[0].Attributes["ItemCode"] == null)
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "ItemCode", "");
                    else
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "ItemCode", rowNode.ChildNodes[0].Attributes["ItemCode"].InnerText);
                    if (rowNode.ChildNodes[1].Attributes["Group"] == null)
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "TargetGroup", rowNode.ChildNodes[1].InnerText);
                    else
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "TargetGroup", rowNode.ChildNodes[1].Attributes["Group"].InnerText);
                    if (rowNode.SelectSingleNode("Direction").InnerText == "借")
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Dir", "0");
                    else
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Dir", "1");
                    // Charge is always 1, and the three AssCodes are copied from the CaliberCode
                    // elements.
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Charge", "1");
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "AssCode1", rowNode.SelectSingleNode("CaliberCode1").InnerText);
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "AssCode2", rowNode.SelectSingleNode("CaliberCode2").InnerText);
                    XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "AssCode3", rowNode.SelectSingleNode("CaliberCode3").InnerText);
                    // All sixteen Custom attributes are created empty so the Item has the same
                    // attribute layout as a formula Item.
                    for (int index = 1; index <= 16; index++)
                    {
                        XmlFunction.XmlAppendAttribute(detailDoc, itemNode, "Custom" + index, "");
                    }
                    string[] caliberKeys = new string[] { "", "", "" };
                    caliberKeys[0] = rowNode.SelectSingleNode("CaliberKey1").InnerText;
                    caliberKeys[1] = rowNode.SelectSingleNode("CaliberKey2").InnerText;
                    caliberKeys[2] = rowNode.SelectSingleNode("CaliberKey3").InnerText;
                    // A caliber key named cDefineN, with N from 1 to 16, copies that slot's
                    // AssCode into CustomN. Example: CaliberKey2 cDefine5 sets Custom5 to
                    // AssCode2. Other keys leave the customs empty.
                    for (int index = 0; index < caliberKeys.Length; index++)
                    {
                        if (caliberKeys[index].IndexOf("cDefine") == 0 && caliberKeys[index] != "cDefine")
                        {
                            int defineNo = 1;
                            if (int.TryParse(caliberKeys[index].Replace("cDefine", ""), out defineNo) && defineNo >= 1 && defineNo <= 16)
                            {
                                itemNode.Attributes["Custom" + defineNo.ToString()].InnerText = itemNode.Attributes["AssCode" + (index + 1).ToString()].InnerText;
                            }
                        }
                    }
                }
            }
            return detailDoc.DocumentElement.InnerXml;
        }

        private void ConvertXmlHeadToSearch(XmlDocument xmldoc1)
        {
            // Same rewrite as the formula path, without the organ filter. An empty first caliber
            // key is filled with Organ, which also adds an Organ archive to the cell, and the
            // target code's second and third characters are adjusted.
            bool addOrgan = false;
            XmlNode dataNode = xmldoc1.DocumentElement.SelectSingleNode("Data");
            string organCode = dataNode.Attributes[2].InnerText;
            if (dataNode.Attributes["cCaliberKey1"] != null && dataNode.Attributes["cCaliberKey1"].InnerText == "")
            {
                addOrgan = true;
                dataNode.Attributes["cCaliberKey1"].InnerText = "Organ";
                dataNode.Attributes["cCaliberCode1"].InnerText = organCode;
            }
            dataNode = xmldoc1.DocumentElement.SelectSingleNode("CellConstitute");
            XmlDocument cellDoc = new XmlDocument();
            cellDoc.LoadXml(dataNode.InnerText);
            if (cellDoc.DocumentElement.SelectSingleNode("Archive[@Key=\"Organ\"]") == null && addOrgan)
            {
                XmlNode archiveNode = XmlFunction.XmlAppendChild(cellDoc, cellDoc.SelectSingleNode("ItemGroup"), "Archive", "", 0);
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Key", "Organ");
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Order", "0");
                XmlFunction.XmlAppendAttribute(cellDoc, archiveNode, "Code", organCode);
            }
            XmlNode targetNode = cellDoc.SelectSingleNode("//Target");
            string targetCode = targetNode.Attributes["Code"].InnerText;
            // A second character of '0' becomes '1', then the third character becomes '2'.
            // Example: A0BCD becomes A12CD.
            if (targetCode.Substring(1, 1) == "0")
                targetCode = targetCode.Substring(0, 1) + "1" + targetCode.Substring(2);
            targetCode = targetCode.Substring(0, 2) + "2" + targetCode.Substring(3);
            targetNode.Attributes["Code"].InnerText = targetCode;
            dataNode.InnerText = cellDoc.OuterXml;
        }

        /// <summary>
        /// 总账单据结果转换为表
        /// </summary>
        public DataTable GetDataSetFromGLBillXml(string xml)
        {
            // The first root child is the status: its first child must read true, otherwise its
            // last child's text is thrown as the error. Items are the children of the second root
            // child.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode root = doc.DocumentElement;
            if (root.ChildNodes[0].FirstChild.InnerText.ToLower() != "true")
            {
                throw new AppException(root.ChildNodes[0].LastChild.InnerText, 0);
            }

            XmlNodeList items = root.ChildNodes[1].ChildNodes;
            DataTable table = GetDataStructure("GL");
            DataColumnCollection columns = table.Columns;
            Hashtable vouchers = new Hashtable();
            Hashtable rowKeys = new Hashtable();
            for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
            {
                XmlNode itemNode = items[itemIndex];
                // Dir 0 reads the md amount and any other value reads mc. Items whose subject has
                // a foreign currency read the _f variant. An empty ItemCode falls back to Kemu.
                string dir = itemNode.Attributes["Dir"].Value;
                string[] assCodes = new string[] { "", "", "" };
                assCodes[0] = itemNode.Attributes["AssCode1"].Value;
                assCodes[1] = itemNode.Attributes["AssCode2"].Value;
                assCodes[2] = itemNode.Attributes["AssCode3"].Value;
                string currencySuffix = "";
                string itemCode = itemNode.Attributes["ItemCode"].Value;
                if (itemCode == "")
                    itemCode = itemNode.Attributes["Kemu"].Value;
                if (HasForeignCurrency(itemCode, itemNode.Attributes["TargetGroup"].Value))
                    currencySuffix = "_f";

                for (int voucherIndex = 0; voucherIndex < itemNode.ChildNodes.Count; voucherIndex++)
                {
                    XmlNode voucher = itemNode.ChildNodes[voucherIndex];
                    // A voucher already seen under any item is skipped only when the current item
                    // is a CtrlRule item, so formula items still list their own copy.
                    if (vouchers.Contains(voucher.OuterXml))
                    {
                        if (itemNode.Attributes["Type"].InnerText == "CtrlRule")
                            continue;
                    }
                    else
                    {
                        vouchers.Add(voucher.OuterXml, voucher);
                    }

                    string valueAttr = (dir == "0" ? "md" : "mc") + currencySuffix;
                    // Vouchers with a zero amount in the chosen attribute produce no row.
                    if (Convert.ToDecimal(voucher.Attributes[valueAttr].InnerText) == 0)
                        continue;

                    DataRow row = table.NewRow();
                    for (int col = 0; col < columns.Count; col++)
                    {
                        string columnName = columns[col].ColumnName;
                        if (columnName == "mvalue")
                        {
                            row[col] = voucher.Attributes[valueAttr].InnerText;
                        }
                        else if (columnName == "dept_id")
                        {
                            // Fills dept_id and the dept_name column right after it. For each
                            // assist code, the matching attribute and the one after it supply the
                            // code and the name, joined with '<'. The voucher's own department is
                            // put first when not already used, and col++ then skips dept_name.
                            string usedAttrs = "";
                            int codeIndex = XmlFunction.XmlHasAttribute(voucher, "code");
                            for (int k = 0; k < assCodes.Length; k++)
                            {
                                if (assCodes[k] == "")
                                    continue;
                                int attrIndex = XmlFunction.XmlHasAttribute(voucher, "_id", assCodes[k], codeIndex, usedAttrs);
                                if (attrIndex == -1)
                                    continue;
                                if (row[col] == null || row[col] == DBNull.Value)
                                    row[col] = "";
                                if (row[col].ToString() != "")
                                {
                                    row[col] = row[col] + "<";
                                    row[col + 1] = row[col + 1] + "<";
                                }
                                row[col] = row[col] + voucher.Attributes[attrIndex].Value;
                                row[col + 1] = row[col + 1] + voucher.Attributes[attrIndex + 1].Value;
                                usedAttrs = usedAttrs + voucher.Attributes[attrIndex].Name + "'";
                            }
                            if (!usedAttrs.Contains("dept_id") && voucher.Attributes["dept_id"].Value != "")
                            {
                                if (Convert.ToString(row[col]) == "")
                                {
                                    row[col] = voucher.Attributes["dept_id"].Value + row[col];
                                    row[col + 1] = voucher.Attributes["dept_name"].Value + row[col + 1];
                                }
                                else
                                {
                                    row[col] = voucher.Attributes["dept_id"].Value + "<" + row[col];
                                    row[col + 1] = voucher.Attributes["dept_name"].Value + "<" + row[col + 1];
                                }
                            }
                            col++;
                        }
                        else if (columnName == "voucher_typename")
                        {
                            // The type name column is filled from voucher_type, SysID keeps its
                            // default of GL, and every other column reads the attribute with the
                            // same name.
                            row[col] = voucher.Attributes["voucher_type"].InnerText;
                        }
                        else if (columnName != "SysID")
                        {
                            row[col] = voucher.Attributes[columnName].InnerText;
                        }
                    }

                    // A row equal to one produced by an earlier item is dropped; repeats under the
                    // same item are kept.
                    string rowKey = DataTypeConvert.GetRowKey(row, null);
                    if (rowKeys.ContainsKey(rowKey))
                    {
                        if (Convert.ToInt32(rowKeys[rowKey]) != itemIndex)
                            continue;
                    }
                    else
                    {
                        rowKeys.Add(rowKey, itemIndex);
                    }
                    table.Rows.Add(row);
                }
            }
            // Only the default view is sorted, by department, date, type and voucher ID; the row
            // order of the table stays as added.
            table.DefaultView.Sort = "dept_id,date,voucher_type,voucher_id";
            return table;
        }

        public DataTable GetDataSetFromNEBillXml(string xml)
        {
            // Maps the common column names to the expense-claim attribute names; the parsing
            // itself is in GenerateSearchTable.
            Hashtable columnMap = new Hashtable();
            columnMap.Add("voucher_id", "VouchID");
            columnMap.Add("voucher_type", "VouchType");
            columnMap.Add("voucher_typename", "strtypename");
            columnMap.Add("dept_id", "strdepartid");
            columnMap.Add("dept_name", "strdepartname");
            columnMap.Add("date", "dtloandate");
            columnMap.Add("bill", "strpersonid");
            columnMap.Add("digest", "strused");
            columnMap.Add("mvalue", "dblmoney");
            return GenerateSearchTable("NE", xml, columnMap);
        }

        public DataTable GetDataSetFromSTBillXml(string xml)
        {
            // Maps columns to attribute names; voucher_type and voucher_typename both read
            // cvouchtype.
            Hashtable columnMap = new Hashtable();
            columnMap.Add("voucher_id", "ccode");
            columnMap.Add("voucher_type", "cvouchtype");
            columnMap.Add("voucher_typename", "cvouchtype");
            columnMap.Add("dept_id", "cdepcode");
            columnMap.Add("dept_name", "cdepname");
            columnMap.Add("date", "ddate");
            columnMap.Add("bill", "cmaker");
            columnMap.Add("digest", "cmemo");
            columnMap.Add("mvalue", "iprice");
            return GenerateSearchTable("ST", xml, columnMap);
        }

        public DataTable GetDataSetFromAPBillXml(string xml)
        {
            // Maps columns to attribute names for the AP system; only this system adds the _f
            // suffix to the amount for foreign-currency items.
            Hashtable columnMap = new Hashtable();
            columnMap.Add("voucher_id", "cVouchID");
            columnMap.Add("voucher_type", "cVouchType");
            columnMap.Add("voucher_typename", "cTypeName");
            columnMap.Add("dept_id", "cDepCode");
            columnMap.Add("dept_name", "cDepName");
            columnMap.Add("date", "dVouchDate");
            columnMap.Add("bill", "cOperator");
            columnMap.Add("digest", "cDigest");
            columnMap.Add("mvalue", "iApplyAmt");
            return GenerateSearchTable("AP", xml, columnMap);
        }

        /// <summary>
        /// 将多张单据明细表合并到第一张表
        /// </summary>
        public void FactBillDetailGroupByAndSum(DataSet ds)
        {
            // Merges rows only: every later table is merged into the first, last table first, and
            // then removed. Nothing is grouped or summed here.
            if (ds.Tables.Count < 2)
                return;
            DataTable firstTable = ds.Tables[0];
            for (int i = ds.Tables.Count - 1; i > 0; i--)
            {
                firstTable.Merge(ds.Tables[i]);
                ds.Tables.RemoveAt(i);
            }
        }

        private DataTable GetDataStructure(string tableName)
        {
            // SysID defaults to the table name, so rows carry their source system without the
            // column being set. The amount column is typed double.
            DataTable table = new DataTable(tableName);
            DataColumnCollection columns = table.Columns;
            columns.Add("SysID", typeof(string));
            columns[0].DefaultValue = table.TableName;
            columns.Add("voucher_id", typeof(string));
            columns.Add("voucher_type", typeof(string));
            columns.Add("voucher_typename", typeof(string));
            columns.Add("dept_id", typeof(string));
            columns.Add("dept_name", typeof(string));
            columns.Add("date", typeof(string));
            columns.Add("mvalue", typeof(double));
            columns.Add("bill", typeof(string));
            columns.Add("digest", typeof(string));
            return table;
        }

        private DataTable GenerateSearchTable(string sysID, string xml, Hashtable DuiZhaoHT)
        {
            // An empty string gives an empty table with the standard columns. Parse errors are
            // wrapped in AppException 99 with the system ID in the message.
            if (xml == "")
                return GetDataStructure(sysID);

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                throw new AppException(sysID + "生成的结果错误。" + ex.Message, 99);
            }
            XmlNode root = doc.DocumentElement;
            if (root.ChildNodes[0].FirstChild.InnerText.ToLower() != "true")
            {
                throw new AppException(sysID + "  " + root.ChildNodes[0].LastChild.InnerText, 0);
            }

            XmlNodeList items = root.ChildNodes[1].ChildNodes;
            DataTable table = GetDataStructure(sysID);
            DataColumnCollection columns = table.Columns;
            Hashtable vouchers = new Hashtable();
            Hashtable rowKeys = new Hashtable();
            for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
            {
                XmlNode itemNode = items[itemIndex];
                string currencySuffix = "";
                // The foreign-currency check uses the item's Kemu; only the AP mapping uses the
                // resulting suffix.
                if (HasForeignCurrency(itemNode.Attributes["Kemu"].Value, itemNode.Attributes["TargetGroup"].Value))
                    currencySuffix = "_f";
                for (int voucherIndex = 0; voucherIndex < itemNode.ChildNodes.Count; voucherIndex++)
                {
                    XmlNode voucher = itemNode.ChildNodes[voucherIndex];
                    // As in the GL version, a repeated voucher is skipped only under CtrlRule
                    // items.
                    if (vouchers.Contains(voucher.OuterXml))
                    {
                        if (itemNode.Attributes["Type"].InnerText == "CtrlRule")
                            continue;
                    }
                    else
                    {
                        vouchers.Add(voucher.OuterXml, voucher);
                    }

                    DataRow row = table.NewRow();
                    for (int col = 0; col < columns.Count; col++)
                    {
                        // Columns without a mapping, such as SysID, keep their default. Empty text
                        // in the double amount column becomes 0.
                        if (!DuiZhaoHT.Contains(columns[col].ColumnName))
                            continue;
                        string attrName = DuiZhaoHT[columns[col].ColumnName].ToString();
                        if (sysID == "AP" && columns[col].ColumnName == "mvalue")
                            attrName += currencySuffix;
                        if (columns[col].DataType == typeof(double) && voucher.Attributes[attrName].Value == "")
                            row[col] = 0;
                        else
                            row[col] = voucher.Attributes[attrName].Value;
                    }

                    // Rows equal to one from an earlier item are dropped; repeats under the same
                    // item are kept.
                    string rowKey = DataTypeConvert.GetRowKey(row, null);
                    if (rowKeys.ContainsKey(rowKey))
                    {
                        if (Convert.ToInt32(rowKeys[rowKey]) != itemIndex)
                            continue;
                    }
                    else
                    {
                        rowKeys.Add(rowKey, itemIndex);
                    }
                    table.Rows.Add(row);
                }
            }
            table.DefaultView.Sort = "dept_id,date,voucher_type,voucher_id";
            return table;
        }

        /// <summary>
        /// 按预算表的档案过滤控制规则取数条件
        /// </summary>
        private string FilterCaliberForInitDrawXml(string ConnString, XmlNodeList caliberList, XmlDocument initDrawDoc, SubjectContradistinguish_Master objSubjectContradistinguish_Master)
        {
            // Walks backwards because rows are removed during the walk. The doc is changed in
            // place; the returned string is its XML.
            for (int i = initDrawDoc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlNode rowNode = initDrawDoc.DocumentElement.ChildNodes[i];
                string itemCode = rowNode.ChildNodes[0].Attributes["ItemCode"].InnerText;
                string targetGroup = rowNode.SelectSingleNode("TargetGroup").Attributes["Group"].InnerText;
                string[] caliberKeys = new string[] { "", "", "" };
                string[] caliberCodes = new string[] { "", "", "" };
                CtrlRulesCaliberGroup_DetailCollection groupDetails = new CtrlCaliberGroupAddRules(GetLoginData(), Transaction).GetCaliberGroupDetails(itemCode, targetGroup);
                SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter.U8ArchiveAccess archiveAccess = new SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter.U8ArchiveAccess(ConnString);

                // For each cell archive, a row whose code does not start with the cell code is
                // removed. The exception is a row with an empty key, which is kept when the
                // master's codes contain the cell codes; empty master codes match anything.
                for (int r = 0; r < caliberList.Count; r++)
                {
                    int codeIndex = XmlFunction.XmlHasChildNode(rowNode, "CaliberCode" + (r + 1).ToString());
                    string code = caliberList[r].Attributes["Code"].InnerText;
                    caliberCodes[r] = code;
                    caliberKeys[r] = rowNode.SelectSingleNode("CaliberKey" + (r + 1).ToString()).InnerText;
                    if (rowNode.ChildNodes[codeIndex].Attributes["Code"].Value.IndexOf(code) != 0 && code != "")
                    {
                        if (caliberKeys[r] == "" && caliberCodes[r] != "")
                        {
                            bool matched = (objSubjectContradistinguish_Master.CaliberCode1 == "" || objSubjectContradistinguish_Master.CaliberCode1.IndexOf(caliberCodes[0]) != -1)
                                && (objSubjectContradistinguish_Master.CaliberCode2 == "" || objSubjectContradistinguish_Master.CaliberCode2.IndexOf(caliberCodes[1]) != -1)
                                && (objSubjectContradistinguish_Master.CaliberCode3 == "" || objSubjectContradistinguish_Master.CaliberCode3.IndexOf(caliberCodes[2]) != -1);
                            if (!matched)
                            {
                                initDrawDoc.DocumentElement.RemoveChild(rowNode);
                                break;
                            }
                        }
                        else
                        {
                            initDrawDoc.DocumentElement.RemoveChild(rowNode);
                            break;
                        }
                    }
                    // For a big-sort archive key, the text before the first '@' is stripped from
                    // the code. Example: X@Y becomes Y.
                    if (caliberKeys[r] != "" && archiveAccess.IsItemBigSortArchive(caliberKeys[r]))
                    {
                        int atIndex = rowNode.ChildNodes[codeIndex].InnerText.IndexOf("@");
                        if (atIndex != -1)
                            rowNode.ChildNodes[codeIndex].InnerText = rowNode.ChildNodes[codeIndex].InnerText.Substring(atIndex + 1);
                    }
                }

                // A row removed in the loop above has no parent and is skipped.
                if (rowNode.ParentNode == null)
                    continue;

                bool found = false;
                bool hasCode = false;
                // When any group detail has a Code, the row must match one of those details on
                // each code, where an empty cell code matches anything, or it is removed.
                foreach (CtrlRulesCaliberGroup_Detail detail in groupDetails)
                {
                    if (detail.Code != null)
                        hasCode = true;
                    if ((detail.CaliberCode1 == caliberCodes[0] || caliberCodes[0] == "")
                        && (detail.CaliberCode2 == caliberCodes[1] || caliberCodes[1] == "")
                        && (detail.CaliberCode3 == caliberCodes[2] || caliberCodes[2] == "")
                        && detail.Code != null)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found && hasCode)
                {
                    initDrawDoc.DocumentElement.RemoveChild(rowNode);
                    continue;
                }

                // Reads the subject's assist archives to see whether Department, Customer or
                // Vendor are present.
                SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter.U8Archive[] assistants = archiveAccess.GetCodeAssistant(rowNode.ChildNodes[0].InnerText);
                bool hasDepartment = false;
                bool hasCustomer = false;
                bool hasVendor = false;
                foreach (SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter.U8Archive archive in assistants)
                {
                    if (archive.KeyWord == "Department") hasDepartment = true;
                    if (archive.KeyWord == "Customer") hasCustomer = true;
                    if (archive.KeyWord == "Vendor") hasVendor = true;
                }
                XmlNode key1Node = rowNode.SelectSingleNode("CaliberKey1");
                // Department first with Customer or Vendor second: the keys and the codes (text
                // and first two attributes) are swapped. Department first with an empty third key
                // on a subject that has both kinds: Department moves to the second slot, the old
                // second to the third, and the first slot becomes empty.
                if (key1Node.InnerText == "Department")
                {
                    XmlNode key2Node = rowNode.SelectSingleNode("CaliberKey2");
                    if (key2Node.InnerText == "Customer" || key2Node.InnerText == "Vendor")
                    {
                        key1Node.InnerText = key2Node.InnerText;
                        key2Node.InnerText = "Department";
                        XmlNode code1Node = rowNode.SelectSingleNode("CaliberCode1");
                        XmlNode code2Node = rowNode.SelectSingleNode("CaliberCode2");
                        string temp = code1Node.InnerText;
                        code1Node.InnerText = code2Node.InnerText;
                        code2Node.InnerText = temp;
                        for (int a = 0; a < 2; a++)
                        {
                            temp = code1Node.Attributes[a].InnerText;
                            code1Node.Attributes[a].InnerText = code2Node.Attributes[a].InnerText;
                            code2Node.Attributes[a].InnerText = temp;
                        }
                    }
                    else if (hasDepartment && (hasCustomer || hasVendor) && rowNode.SelectSingleNode("CaliberKey3").InnerText == "")
                    {
                        XmlFunction.ExchangeXmlNodeContent(key2Node, rowNode.SelectSingleNode("CaliberKey3"));
                        XmlFunction.ExchangeXmlNodeContent(rowNode.SelectSingleNode("CaliberCode2"), rowNode.SelectSingleNode("CaliberCode3"));
                        XmlFunction.ExchangeXmlNodeContent(key1Node, rowNode.SelectSingleNode("CaliberKey2"));
                        XmlFunction.ExchangeXmlNodeContent(rowNode.SelectSingleNode("CaliberCode1"), rowNode.SelectSingleNode("CaliberCode2"));
                    }
                }
            }
            return initDrawDoc.InnerXml;
        }

        private bool HasForeignCurrency(string cItemcode, string cTargetGroup)
        {
            // Items whose ForeignCurrency is not empty read foreign-currency amounts. The target
            // group argument does not affect the result.
            string foreignCurrency = GetItemRules().GetItem(cItemcode).ForeignCurrency;
            return foreignCurrency != "";
        }

        /// <summary>
        /// 按控制规则取预算数和执行数
        /// </summary>
        private void SetCtrlRulesFactData(XmlDocument xmldoc1, string strSDate, string strEDate)
        {
            // The query condition starts with six empty name elements; item, group and up to three
            // key/code pairs are appended.
            string conditionXml = "<QueryCondition><cCaliberKeyName></cCaliberKeyName><cCaliberName></cCaliberName><cCaliberKeyName2></cCaliberKeyName2><cCaliberName2></cCaliberName2><cCaliberKeyName3></cCaliberKeyName3><cCaliberName3></cCaliberName3></QueryCondition>";
            XmlDocument conditionDoc = new XmlDocument();
            conditionDoc.LoadXml(conditionXml);
            XmlDocument cellDoc = new XmlDocument();
            cellDoc.LoadXml(xmldoc1.DocumentElement.SelectSingleNode("CellConstitute").InnerText);
            string itemCode = cellDoc.DocumentElement.SelectSingleNode("Item").Attributes["Code"].InnerText;
            string targetCode = cellDoc.DocumentElement.SelectSingleNode("Target").Attributes["Code"].InnerText;
            XmlNodeList archives = cellDoc.DocumentElement.SelectNodes("Archive");
            string[] caliberKeys = new string[] { "", "", "" };
            string[] caliberCodes = new string[] { "", "", "" };
            for (int i = 0; i < archives.Count; i++)
            {
                caliberKeys[i] = archives[i].Attributes["Key"].InnerText;
                caliberCodes[i] = archives[i].Attributes["Code"].InnerText;
            }
            XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cItemCode", itemCode);
            XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cTargetGroup", StringFunction.Right(targetCode, 3));
            XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cCaliberKey", caliberKeys[0]);
            XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cCaliberCode", caliberCodes[0]);
            for (int i = 2; i <= caliberKeys.Length; i++)
            {
                XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cCaliberKey" + i.ToString(), caliberKeys[i - 1]);
                XmlFunction.XmlAppendChild(conditionDoc, conditionDoc.DocumentElement, "cCaliberCode" + i.ToString(), caliberCodes[i - 1]);
            }

            using (CtrlFactDatasAccess factAccess = new CtrlFactDatasAccess(GetLoginData(), Transaction))
            {
                string reportXml = factAccess.GetCtrlReportData(conditionDoc.OuterXml);
                cellDoc.LoadXml(reportXml);
                double budgetValue = 0;
                double factValue = 0;
                if (cellDoc.DocumentElement.HasChildNodes)
                {
                    // The item code is placed inside the XPath literal used to find the report's
                    // items node.
                    XmlNode itemsNode = cellDoc.DocumentElement.SelectSingleNode("items[ItemCode = '" + itemCode + "']");
                    XmlNodeList rows = itemsNode.SelectNodes("Row");
                    int periodCount = Convert.ToInt32(itemsNode.SelectSingleNode("PeriodCount").InnerText);
                    int startPeriod;
                    int endPeriod;
                    // A PeriodCount of 4 means quarters. Months map with (m + 2) / 3, so month 5
                    // gives quarter 2, which is read from report node Period4 (q × 3 − 2). Other
                    // counts use the months directly.
                    if (periodCount == 4)
                    {
                        startPeriod = (Convert.ToDateTime(strSDate).Month + 2) / 3;
                        endPeriod = (Convert.ToDateTime(strEDate).Month + 2) / 3;
                    }
                    else
                    {
                        startPeriod = Convert.ToDateTime(strSDate).Month;
                        endPeriod = Convert.ToDateTime(strEDate).Month;
                    }
                    for (int period = 1; period <= periodCount; period++)
                    {
                        if (period < startPeriod || period > endPeriod)
                            continue;
                        foreach (XmlNode row in rows)
                        {
                            int reportPeriod = period;
                            if (periodCount == 4)
                                reportPeriod = period * 3 - 2;
                            XmlNode reportNode = row.SelectSingleNode(".//Period" + reportPeriod.ToString() + "/CtrlReportTargetGroup/TargetCode1/CtrlReport");
                            // Each row adds its first child value to the budget total and its
                            // second to the actual total.
                            budgetValue += Convert.ToDouble(reportNode.ChildNodes[0].InnerText);
                            factValue += Convert.ToDouble(reportNode.ChildNodes[1].InnerText);
                        }
                    }
                }
                // fValue1 and fValue2 are written even when the report has no data, and then both
                // are 0.
                int n = XmlFunction.XmlHasChildNode(xmldoc1.DocumentElement, "fValue1");
                xmldoc1.DocumentElement.ChildNodes[n].InnerText = budgetValue.ToString();
                n = XmlFunction.XmlHasChildNode(xmldoc1.DocumentElement, "fValue2");
                xmldoc1.DocumentElement.ChildNodes[n].InnerText = factValue.ToString();
            }
        }

        /// <summary>
        /// 生成余额公式参数串
        /// </summary>
        public string GetYEExprString(ArrayList exprList, ArrayList caliberKeyList)
        {
            // Department followed by Customer or Vendor swaps entries 5 and 6, which hold the
            // caliber codes read below as exprList[5 + k]. The list then needs at least two keys.
            if (caliberKeyList[0].ToString() == "Department")
            {
                if (caliberKeyList[1].ToString() == "Customer" || caliberKeyList[1].ToString() == "Vendor")
                {
                    string temp = exprList[5].ToString();
                    exprList[5] = exprList[6];
                    exprList[6] = temp;
                }
            }
            // Runs after the swap. Each key cDefineN copies exprList[5 + k] into index Count − 17
            // + N. Example: 22 entries with key 1 cDefine2 copies index 6 into index 7. A
            // non-numeric suffix throws.
            for (int k = 0; k < caliberKeyList.Count; k++)
            {
                string key = caliberKeyList[k].ToString();
                if (key.IndexOf("cDefine") == 0 && key != "cDefine")
                {
                    int defineNo = 1;
                    if (int.TryParse(key.Replace("cDefine", ""), out defineNo))
                    {
                        exprList[exprList.Count - 17 + defineNo] = exprList[5 + k];
                    }
                    else
                    {
                        throw new AppException("自定义项编码不符合系统预置的规则。", 99);
                    }
                }
            }
            // Every entry must be a string, or the array conversion throws.
            return string.Join(",", (string[])exprList.ToArray(typeof(string)));
        }
    }
}
