/*
 * Builds and saves inner bookkeeping rows that record how each detail row of a voucher adds to or
 * takes from quantity, number and money subjects, and checks the resulting totals.
 * procedureInnerData sorts detail rows by row state and, through GetRules and ExecuteRules,
 * appends rows to three lazily built tables (Add, Delete, Modify) held in InnerDs. SaveInnerData
 * then either stamps the voucher id, sets row states and passes the tables to InnerBizPersist, or,
 * for a newly added header, makes one summary SaveInsert call. After saving it runs the
 * source-reference and overflow checks, which raise UFBizException carrying 1-based detail row
 * numbers. The instance keeps state between calls (the new-voucher flag, the row-state hashtable,
 * the operation and the inner tables), so procedureInnerData must run before SaveInnerData(header,
 * detail) on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.LoginContext;
using System.Collections;
using System.Data;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// One instance is bound to one login and one object id. The stored _objectid, not the objectid
    /// argument of the public methods, drives GetRules, the overflow check, the reference query and
    /// CanUnAudit, so the two should agree.
    /// </summary>
    public class InnerBizBO
    {
        /// <summary>
        /// Set by procedureInnerData when the header row is in Added state. SaveInnerData(header,
        /// detail) reads it to choose the single summary insert over the three row-level tables,
        /// and both save paths reset it to false afterwards.
        /// </summary>
        private bool bnewvoucher = false;
        //用以记录 表头初始行状态下的 表体各行ID及该行再操作前的行状态
        private Hashtable _drstateHt = new Hashtable();

        /// <summary>
        /// Only stores the login and object id; no database access happens here, because the
        /// persistence object is created on first use.
        /// </summary>
        public InnerBizBO(LoginService login, string objectId)
        {
            _login = login;
            _objectid = objectId;
        }

        /// <summary>
        /// Backing field for persist; it stays null until the getter first runs.
        /// </summary>
        private InnerBizPersist _persist;
        /// <summary>
        /// Every database call in this class goes through this property, so the first call that
        /// needs the database creates the InnerBizPersist from _login.
        /// </summary>
        private InnerBizPersist persist
        {
            get 
            { 
                if (_persist == null)
                {
                    _persist = new InnerBizPersist(_login);
                }
                return this._persist; 
            }
            set 
            {
                // The setter assigns only when the reference differs; assigning null makes the
                // next get build a fresh InnerBizPersist.
                if (this._persist != value)
                {
                    this._persist = value; 
                }
            }
        }

        #region 调整入口数据的内部数据
        //调整入口数据的内部数据
        public Hashtable DrStateHt
        {
            // Returns the live Hashtable rather than a copy. procedureInnerData and
            // SaveInnerData(header, detail) clear it, so a caller holding the reference sees those
            // changes.
            get { return _drstateHt; }
        }

        //procedureInnerData内部多方法调用。
        //所以可以放到类成员进行hold：订单ID；内部数据Add,Delete,Modify,RelationAdd,RelationDelete
        private string _objectid;
        /// <summary>
        /// Kept so the lazily created InnerBizPersist can be built from the same login.
        /// </summary>
        private LoginService _login;
        /// <summary>
        /// Set by the public save and delete entry points. SaveInnerData(header, detail) passes it
        /// to the two post-save checks, so calling that overload directly on a fresh instance uses
        /// the enum's default value.
        /// </summary>
        private Operation _operation;
        /// <summary>
        /// Null until one of the Inner*Dt getters builds it. It is set back to null after each
        /// row-level save, so the next voucher starts with empty tables.
        /// </summary>
        private UFDataSet InnerDs;
        /// <summary>
        /// Each of the three getters builds the whole set through GetInnerData on first use, so
        /// reading any one of them creates all three tables.
        /// </summary>
        private UFDataTable InnerAddDt
        {
            get
            {
                if (InnerDs == null)
                {
                    InnerDs = GetInnerData();
                }
                // Looked up by name; the name must match the "Add" table that GetInnerData
                // creates.
                return InnerDs.Tables["Add"];
            }
        }
        private UFDataTable InnerDeleteDt
        {
            get
            {
                if (InnerDs == null)
                {
                    InnerDs = GetInnerData();
                }
                // Same lazy build as InnerAddDt, returning the "Delete" table of the shared set.
                return InnerDs.Tables["Delete"];
            }
        }
        private UFDataTable InnerModifyDt
        {
            get
            {
                if (InnerDs == null)
                {
                    InnerDs = GetInnerData();
                }
                // Same lazy build as InnerAddDt, returning the "Modify" table of the shared set.
                return InnerDs.Tables["Modify"];
            }
        }
        /// <summary>
        /// Holds the Add and Delete relation tables from GetRelationDs. Either getter builds them
        /// on first access, and both save paths reset the field to null along with InnerDs.
        /// </summary>
        private UFDataSet RelationDs;
        private UFDataTable RelationAddDt
        {
            get
            {
                if (RelationDs == null)
                {
                    RelationDs = GetRelationDs();
                }
                return RelationDs.Tables["Add"];
            }
        }
        private UFDataTable RelationDeleteDt
        {
            get
            {
                if (RelationDs == null)
                {
                    RelationDs = GetRelationDs();
                }
                return RelationDs.Tables["Delete"];
            }
        }
        #endregion
        /// <summary>
        /// Visits each current row, handling each distinct ufts_source value once. For rows with a
        /// non-empty objectid_source, a newly added row must still find its source voucher through
        /// GetSourceVoucherID. For sources other than EX22, if the table has both cordercode and
        /// irowno columns, the inner resource for the row's order code must be obtained. Either
        /// failure throws UFBizException and stops the loop.
        /// </summary>
        public void LockSourceVoucher(UFDataTable table)
        {
            //找出下回入口中不重复的相关来源单据，将其状态设置为在使用（用计数器，用完-1），绑定数据时检查该状态，如果在使用则提示不允许
            //使用该单据下游单据
            Hashtable ht = new Hashtable();

            foreach (UFDataRowView row in table.PrimaryView)
            {
                // A null or empty ufts_source means the row carries no source timestamp, and it is
                // skipped entirely.
                if (row["ufts_source"] != null && row["ufts_source"].ToString() != string.Empty)
                {
                    // ht de-duplicates by ufts_source. A later row with the same value is skipped
                    // even if its objectid_source or cordercode differs, and only the first row of
                    // each group is checked.
                    if (!ht.Contains(row["ufts_source"].ToString()))
                    {
                        ht.Add(row["ufts_source"].ToString(), row["objectid_source"].ToString());//同一个来源单据有下回数据
                        if (row["objectid_source"].ToString() != "")
                        {
                            #region 判断当前单据的版本是否是最新的版本，将数据与数据库数据比较
                            // Only rows newly added in this edit are checked against the database.
                            // Modified and unchanged rows skip the lookup but still reach the
                            // resource step below.
                            if (row.Row.RowState == UFDataRowState.Added)
                            {
                                // 存储过程，若找不到返回的是NULL
                                DataTable dt = persist.GetSourceVoucherID(row.Row);
                                // A null result and an empty table are treated alike: the source
                                // voucher is considered changed or gone, and the same concurrency
                                // resource key is thrown.
                                if (dt == null)
                                {
                                    throw new UFBizException("", "", "SELSARO.U8.EX.InnerBiz.ConCurrencyForRefer");
                                }
                                else if (dt.Rows.Count == 0)
                                {
                                    throw new UFBizException("", "", "SELSARO.U8.EX.InnerBiz.ConCurrencyForRefer");
                                }
                            }
                            #endregion
                            // The comparison is case-insensitive, so "ex22" is excluded just like
                            // "EX22".
                            if (row["objectid_source"].ToString().ToUpper() != "EX22")
                            {
                                //检查是否有irowno字段
                                if (table.InnerTable.Columns.Contains("cordercode") && table.InnerTable.Columns.Contains("irowno"))
                                {
                                    // The resource is requested by cordercode. A false return
                                    // throws at once, and this method does not undo requests
                                    // already made for earlier rows.
                                    if (persist.ApplyInnerResource(row["cordercode"].ToString()) == false)
                                    {
                                        throw new UFBizException("", "", "SelsaRo.U8.EX.Interface.OrderResourceApplyFail");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the inner Add, Delete and Modify tables for one save. When the header row is
        /// Added, it only sets bnewvoucher and fills nothing, because the new-voucher path in
        /// SaveInnerData writes a summary instead. Otherwise each current detail row that is not
        /// Modified, or is Modified with a changed quantity, number or money, gets its rules from
        /// GetRules and its rows from ExecuteRules. Each deleted row is handled the same way, and
        /// each processed guid is recorded in _drstateHt with its state.
        /// </summary>
        public void procedureInnerData(string objectid, Operation coperation, UFDataTable header, UFDataTable detail)
        {
            LogInfo.Log("efficiency test-InnerBizBO.procedureInnerData begin");
            // Cleared first so states left from an earlier voucher on this instance cannot leak
            // into getUnchangedRowGuids.
            this._drstateHt.Clear();
            bnewvoucher = false;
            _operation = coperation;
            // Only the first row of the header's primary view decides; PrimaryView[0] throws if
            // the header has no rows.
            if (header.PrimaryView[0].Row.RowState == UFDataRowState.Added) //新增入口表头
            {
                bnewvoucher = true;
            }
            else
            {
                foreach (UFDataRowView row in detail.PrimaryView)
                {
                    // Unchanged and Added rows always pass. A Modified row passes only when
                    // innerDataChanged finds a numeric difference. Example: under OrderSave,
                    // fquantity 10 to 10 with fmoney 100 to 120 is a change, but editing only a
                    // text column is not, so that row gets no rules and no _drstateHt entry.
                    if (row.Row.RowState != UFDataRowState.Modified || innerDataChanged(coperation, detail, row))
                    {
                        ArrayList rules = GetRules(header, coperation, row.Row.RowState, 0, 0);
                        ExecuteRules(detail, rules, objectid, row);
                        // Records the state the row had before saving; the Unchanged entries are
                        // what getUnchangedRowGuids later collects. Hashtable.Add throws if two
                        // rows share the same guids value.
                        this._drstateHt.Add(row["guids"].ToString(), row.Row.RowState);
                    }
                }
                foreach (UFDataRowView row in detail.DeletedView)
                {
                    ArrayList rules;
                    // For EX23, EX24 and EX28, the row's iversion and addversion are parsed so
                    // that GetRules can tell a row added in the current change (equal versions)
                    // from an older one. int.Parse throws if either value is DBNull or empty.
                    if (objectid == "EX23" || objectid == "EX24" || objectid == "EX28") //订单 销货 信用证
                    {
                        rules = GetRules(header, coperation, row.Row.RowState, int.Parse(row["iversion"].ToString()), int.Parse(row["addversion"].ToString()));
                    }
                    else
                    {
                        rules = GetRules(header, coperation, row.Row.RowState, 0, 0);
                    }

                    ExecuteRules(detail, rules, objectid, row);
                    // Deleted rows are stored as Deleted directly, so they are never counted as
                    // unchanged by the reference check.
                    this._drstateHt.Add(row["guids"].ToString(), UFDataRowState.Deleted);
                }
            }
            LogInfo.Log("efficiency test-InnerBizBO.procedureInnerData end");
        }

        //保存内部分析表数据        
        public void DeleteInnerData(string objectid, Operation coperation, UFDataTable header, UFDataTable detail)
        {
            LogInfo.Log("efficiency test-InnerBizBO.DeleteInnerData begin");
            _operation = coperation;
            // Marking every row deleted first means procedureInnerData sees them only through
            // DeletedView, unless the header row is Added, in which case it processes no rows and
            // the summary path runs instead.
            foreach (UFDataRow dr in detail.Rows)
            {
                dr.Delete();
            }
            // Runs the same two steps as the four-argument SaveInnerData; the header must still
            // carry its id, because the save overload parses it.
            this.procedureInnerData(objectid, coperation, header, detail);
            this.SaveInnerData(header, detail);
            LogInfo.Log("efficiency test-InnerBizBO.DeleteInnerData end");
        }
        /// <summary>
        /// 保存内部数据
        /// </summary>
        /// <param name="objectid"></param>
        /// <param name="coperation"></param>
        /// <param name="header"></param>
        /// <param name="detail"></param>
        public void SaveInnerData(string objectid, Operation coperation, UFDataTable header, UFDataTable detail)
        {
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerData begin");
            _operation = coperation;
            // The order is required: procedureInnerData fills the tables and sets bnewvoucher, and
            // only then can the two-argument overload decide between the summary and row-level
            // paths and run the checks.
            procedureInnerData(objectid, coperation, header, detail);
            SaveInnerData(header, detail);
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerData end");
        }
        /// <summary>
        /// Overwrites voucherid on every row with the header id. Rows from ExecuteRules already
        /// hold the detail row's id, which is replaced here.
        /// </summary>
        private void setId(UFDataTable table, int id)
        {
            foreach (UFDataRow dr in table.Rows)
            {
                dr["voucherid"] = id;
            }
        }

        //在保存入口表头数据表体数据之前调用
        public void SaveInnerData(int id, UFDataTable header, UFDataTable detail)
        {
            // For a new voucher, one persist.SaveInsert call records the whole voucher by type and
            // subject number instead of row-level inner data. The type comes from the header's
            // cvouchtype and the source object id from the first detail row. With no detail rows
            // both stay empty and nothing is saved.
            string opertion = string.Empty;
            string objSource = string.Empty;
            string currType = string.Empty;
            int tCompensate = 0;
            // The detail count guards only the detail access; the header's PrimaryView[0] is read
            // only when detail rows exist.
            if (detail.PrimaryView.Count > 0)
            {
                currType = header.PrimaryView[0]["cvouchtype"].ToString();
                // Only the first detail row's objectid_source is passed, so a voucher with mixed
                // sources is summarised under that one value.
                objSource = detail.PrimaryView[0]["objectid_source"].ToString();
            }
            // Any cvouchtype not listed, such as EX22, leaves tCompensate at 0, so the insert
            // below is skipped.
            switch (currType)//cvouchtype
            {
                case "EX23":
                    opertion = "保存订单"; tCompensate = 1; break;
                case "EX24":
                    opertion = "保存销货"; tCompensate = 2; break;
                case "EX25":
                    opertion = "保存退货"; tCompensate = 5; break;
                case "EX26":
                    opertion = "保存发票";
                    // Same rule that GetRules applies for invoices. Example: icompensate "1" gives
                    // subject 28; "0", an empty value or a missing column gives 4.
                    if (header.InnerTable.Columns.Contains("icompensate") && header.PrimaryView[0]["icompensate"].ToString() == "1")
                        tCompensate = 28;
                    else
                        tCompensate = 4;
                    break;
                case "EX27":
                    opertion = "保存退票"; tCompensate = 6; break;
                case "EX30":
                    opertion = "保存备货"; tCompensate = 3; break;
                case "EX29":
                    opertion = "保存费用"; tCompensate = 24; break;
                case "EX28":
                    opertion = "保存信用证"; tCompensate = 23; break;
            }
            // Both a recognised type and a non-zero subject are needed before anything is written.
            if (currType != string.Empty && tCompensate != 0)
            {
                persist.SaveInsert(currType, id, tCompensate, opertion, objSource);
            }
            // Reset here as well as in the caller, so calling this overload directly also leaves
            // the flag cleared.
            this.bnewvoucher = false;
        }
        /// <summary>
        /// 保存内部数据
        /// </summary>
        /// <param name="detail"></param>
        public void SaveInnerData(UFDataTable header, UFDataTable detail)
        {
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerData begin");
            // int.Parse throws if the header id is empty or DBNull, so the header must have its id
            // before this runs.
            int id = int.Parse(header.PrimaryView[0]["id"].ToString());
            // New vouchers take the summary path; edited vouchers write the three row-level tables
            // that procedureInnerData filled.
            if (bnewvoucher)
            {
                this.SaveInnerData(id, header, detail);
                bnewvoucher = false;
            }
            else
            {
                // The header id is stamped on all three tables, Delete rows included, before their
                // row states are forced.
                setId(InnerAddDt, id);
                setId(InnerModifyDt, id);
                setId(InnerDeleteDt, id);

                // The Modify table ends with every row Modified and the Delete table with every
                // row Deleted, so each table reaches SaveInsert with the state that matches its
                // role; Add rows keep the Added state they got from Rows.Add.
                MakeModifyState(InnerModifyDt);
                MakeDeleteState(InnerDeleteDt);

                // Written in the order Add, Modify, Delete here, while SaveInnerDataForBatch uses
                // Add, Delete, Modify.
                persist.SaveInsert(InnerAddDt);
                persist.SaveInsert(InnerModifyDt);
                persist.SaveInsert(InnerDeleteDt);

                // Dropping both sets means the next procedureInnerData on this instance starts
                // from fresh, empty tables.
                InnerDs = null;
                RelationDs = null;
            }

            // Both checks run after the data is written, on both paths, and either can throw
            // UFBizException. They receive _operation as set by the last public entry point.
            ControlReferSourceUnAudit(header, detail, _operation);
            ControlOverflowrange(header, detail, _operation);
            // Cleared only after the checks, because ControlReferSourceUnAudit reads the recorded
            // states through getUnchangedRowGuids.
            this._drstateHt.Clear();
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerData end");
        }

        /// <summary>
        /// Flushes whatever the inner tables hold, without stamping a voucher id and without
        /// running the post-save checks, so each row keeps the voucherid ExecuteRules copied from
        /// its detail row. If nothing was accumulated, the first getter builds empty tables and the
        /// three inserts receive empty tables. bnewvoucher and _drstateHt are left untouched.
        /// </summary>
        public void SaveInnerDataForBatch()
        {
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerDataForBatch begin");

            MakeModifyState(InnerModifyDt);
            LogInfo.Log("efficiency test-InnerBizBO.MakeModifyState begin");
            MakeDeleteState(InnerDeleteDt);
            LogInfo.Log("efficiency test-InnerBizBO.MakeDeleteState begin");

            persist.SaveInsert(InnerAddDt);
            LogInfo.Log("efficiency test-InnerBizBO.SaveInsert begin");
            persist.SaveInsert(InnerDeleteDt);
            LogInfo.Log("efficiency test-InnerBizBO.SaveInsert begin");
            persist.SaveInsert(InnerModifyDt);
            LogInfo.Log("efficiency test-InnerBizBO.SaveInsert begin");

            // Resetting the sets lets further batches on the same instance start from empty
            // tables.
            InnerDs = null;
            RelationDs = null;
            LogInfo.Log("efficiency test-InnerBizBO.SaveInnerDataForBatch end");
        }

        //获取单据的执行状态
        //调用方为 前行入口
        public Hashtable GetExecuteStatus(string objectid, string guid)
        {
            // The try/finally only brackets the logging; any exception from QueryExecuteStatus
            // propagates after the end line is logged.
            try
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetExecuteStatus begin");
                return persist.QueryExecuteStatus(objectid, guid);
            }
            finally
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetExecuteStatus end");
            }
        }

        //获取订单执行状态
        public UFDataTable GetExecutions(string objectid, int id)
        {
            try
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetExecutions begin");
                // A null DataTable from persistence is returned as null rather than an empty
                // UFDataTable, so callers must check for null.
                DataTable dt = persist.GetExecutions(objectid, id);
                if (dt == null)
                {
                    return null;
                }
                return new UFDataTable(dt);
            }
            finally
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetExecutions end");
            }
        }

        //变更 变更版本号 执行状态反写
        public UFDataTable GetChangeNewRowExecutions(string objectid, int id)
        {
            try
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetChangeNewRowExecutions begin");
                // Same null pass-through as GetExecutions, using the change-row query instead.
                DataTable dt = persist.GetChangeNewRowExecutions(objectid, id);
                if (dt == null)
                {
                    return null;
                }
                return new UFDataTable(dt);
            }
            finally
            {
                LogInfo.Log("efficiency test-InnerBizBO.GetChangeNewRowExecutions end");
            }
        }

        /// <summary>
        /// Direct pass-through to persistence by voucher id; bline is forwarded unchanged.
        /// </summary>
        public bool ApplyResource(int id, bool bline)
        {
            return persist.ApplyInnerResource(id, bline);
        }

        /// <summary>
        /// Overload keyed by an order guid string instead of the numeric id.
        /// </summary>
        public bool ApplyResource(string orderGuid, bool bline)
        {
            return persist.ApplyInnerResource(orderGuid, bline);
        }

        /// <summary>
        /// 删除单据校验
        /// </summary>
        /// <param name="objectid"></param>
        /// <param name="idlist"></param>
        public void CanDelete(string objectid, string idlist)
        {
            // Each row that persist.CanDelete returns adds its first column to a comma list. Only
            // when objectid is ex24 (in any case) does a non-empty list raise an exception, with
            // the list as the n1 parameter. Example: rows A01 and A02 give "A01,A02". A null table
            // skips the loop, and nothing is thrown.
            DataTable dt = persist.CanDelete(objectid, idlist);
            StringBuilder builder = new StringBuilder();
            if (dt != null)
            {
                foreach(DataRow row in dt.Rows)
                {
                    builder.Append(row[0].ToString());
                    builder.Append(",");
                }
                string strErrorCodes = builder.ToString();
                if (strErrorCodes.Length > 0)
                {
                    // Removes the comma that trails the last appended code.
                    strErrorCodes = strErrorCodes.Substring(0, strErrorCodes.Length - 1);
                    if (objectid.ToLower() == "ex24")
                    {
                        throw new UFBizException("", "", "SELSARO.U8.EX.INNERBIZ.ORDERUNSALECANNOTGRATERTHANSALE", new string[] { "n1", strErrorCodes }, "", "");
                    }
                }
            }
        }

        /// <summary>
        /// Compares the gathered inner totals of the saved voucher with each other, allowing the
        /// row's overflow percentage, and throws one sorted UFBizException that lists every failing
        /// detail row. Delete operations, and object ids other than EX23 to EX27 and EX30, return
        /// at once. The operation then chooses a list of OverFlowCheckItem rules, each naming an
        /// object id and the columns to compare.
        /// </summary>
        public void ControlOverflowrange(UFDataTable header, UFDataTable detail, Operation operation)
        {
            LogInfo.Log("efficiency test-InnerBizBO.ControlOverflowrange begin");
            #region 当前处理的单据为
            try
            {

                // These delete operations all return before the rule list is built or any query is
                // made.
                if (operation == Operation.ConsignmentChangeDelete)
                    return;
                if (operation == Operation.ConsignmentDelete)
                    return;
                if (operation == Operation.CreditChangeDelete)
                    return;
                if (operation == Operation.CreditDelete)
                    return;
                if (operation == Operation.FareDelete)
                    return;
                if (operation == Operation.InvoiceDelete)
                    return;
                if (operation == Operation.OrderChangeDelete)
                    return;
                if (operation == Operation.OrderDelete)
                    return;
                if (operation == Operation.StockupDelete)
                    return;
                if (operation == Operation.UnConsignmentDelete)
                    return;
                if (operation == Operation.UnInvoiceDelete)
                    return;


                // The gate uses the _objectid given to the constructor, so EX22, EX28 and EX29
                // instances never run this check.
                if (_objectid != "EX23" && _objectid != "EX24" && _objectid != "EX25"
                    && _objectid != "EX26" && _objectid != "EX27" && _objectid != "EX30")
                {
                    return;
                }
                #endregion
                // Rules collected for the chosen operation; an empty list ends the check before
                // any database call.
                List<OverFlowCheckItem> listRule = new List<OverFlowCheckItem>();

                string objectid_order = "EX23";
                string objectid_consignment = "EX24";
                string objectid_back = "EX25";

                // Column names of the gathered table that GetInnerGather returns; the loop below
                // reads them through each rule's Equtionleft, EqutionRight, ReduceItem and
                // IGroupType, plus the matching Num columns.
                string fqty = "fqty";
                string fnum = "fnum";
                string fsaleqty = "fsaleqty";
                string fsalenum = "fsalenum";
                string fstockupqty = "fstockupqty";
                string fstockupnum = "fstockupnum";
                string fpuqty = "fpuqty";
                string fpunum = "fpunum";
                string fimqty = "fimqty";

                string funsaleqty = "funsaleqty";
                string funsalenum = "funsalenum";
                string foutqty = "foutqty";
                string foutnum = "foutnum";
                string funoutqty = "funoutqty";
                string funoutnum = "funoutnum";
                string finvoiceqty = "finvoiceqty";
                string finvoicenum = "finvoicenum";
                string funinvoiceqty = "funinvoiceqty";
                string funinvoicenum = "funinvoicenum";

                string igrouptype = "igrouptype";


                switch (operation)
                {
                    case Operation.OrderSave:
                        #region 订单 保存
                        bool bshowcheck = false;
                        // The order check runs only when some detail row already has a non-zero
                        // fpuqty or fimqty; otherwise the method returns without querying.
                        foreach (UFDataRowView row in detail.PrimaryView)
                        {
                            if ((row["fpuqty"] != System.DBNull.Value && decimal.Parse(row["fpuqty"].ToString()) != 0) || (row["fimqty"] != System.DBNull.Value && decimal.Parse(row["fimqty"].ToString()) != 0))
                            {
                                bshowcheck = true;
                                break;
                            }
                        }
                        if (bshowcheck == false)
                        {
                            return;
                        }
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fpuqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterPu",
                            igrouptype, fnum, fpunum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fimqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterIm"));
                        #endregion
                        break;
                    case Operation.OrderChange:
                    case Operation.OrderChangeSave:
                        #region 变更订单 保存
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fsaleqty, funsaleqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterSale",
                            igrouptype, fnum, fsalenum, funsalenum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fstockupqty, funsaleqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterStock",
                            igrouptype, fnum, fstockupnum, funsalenum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, foutqty, funoutqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterOut",
                            igrouptype, fnum, foutnum, funoutnum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, finvoiceqty, funinvoiceqty, true, "SelsaRo.U8.EX.InnerBiz.OrderQtyGraterInvoice",
                            igrouptype, fnum, finvoicenum, funinvoicenum));
                        #endregion
                        break;
                    case Operation.ConsignmentSave:
                        #region 销货 保存
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fsaleqty, funsaleqty, true, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterSale",
                            igrouptype, fnum, fsalenum, funsalenum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fsaleqty, funsaleqty, false, "SelsaRo.U8.EX.InnerBiz.ConsignmentSaleGTUnSale",
                            igrouptype, fsalenum, funsalenum));
                        #endregion
                        break;
                    case Operation.ConsignmentChange:
                    case Operation.ConsignmentChangeSave:
                        #region 变更销货 保存
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fsaleqty, funsaleqty, true, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterSale",
                            igrouptype, fnum, fsalenum, funsalenum));
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, foutqty, true, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterOut",
                            igrouptype, fnum, foutnum));
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, finvoiceqty, true, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterInvoice",
                            igrouptype, fnum, finvoicenum));
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, funsaleqty, false, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterUnSale",
                            igrouptype, fnum, funsalenum));
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, fstockupqty, true, "SelsaRo.U8.EX.InnerBiz.ConsignmentQtyGraterStockup",
                            igrouptype, fnum, fstockupnum));
                        #endregion
                        break;
                    case Operation.StockupSave:
                        #region 备货 保存
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, fstockupqty, true, "SelsaRo.U8.EX.InnerBiz.StockupConQtyGraterStockup",
                            igrouptype, fnum, fstockupnum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, fstockupqty, funsaleqty, true, "SelsaRo.U8.EX.InnerBiz.StockupQtyGraterStockup",
                            igrouptype, fnum, fstockupnum, funsalenum));
                        #endregion
                        break;
                    case Operation.InvoiceSave:
                        #region 新增发票
                        listRule.Add(new OverFlowCheckItem(objectid_consignment, fqty, finvoiceqty, true, "SelsaRo.U8.EX.InnerBiz.InvoiceConsignGraterInvoice",
                            igrouptype, fnum, finvoicenum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fqty, finvoiceqty, funinvoiceqty, true, "SelsaRo.U8.EX.InnerBiz.InvoiceOrderGraterInvoice",
                            igrouptype, fnum, finvoicenum, funinvoicenum));
                        #endregion
                        break;
                    case Operation.UnConsignmentSave:
                        #region 退货 保存
                        listRule.Add(new OverFlowCheckItem(objectid_back, fqty, funoutqty, true, "SelsaRo.U8.EX.InnerBiz.UnConsignmentQtyGraterUnOut",
                            igrouptype, fnum, funoutnum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, fsaleqty, funsaleqty, false, "SelsaRo.U8.EX.InnerBiz.UnConsignmentSaleGTUnSale",
                            igrouptype, fsalenum, funsalenum));
                        #endregion
                        break;
                    case Operation.UnInvoiceSave:
                        #region 退票 保存
                        listRule.Add(new OverFlowCheckItem(objectid_back, fqty, funinvoiceqty, true, "SelsaRo.U8.EX.InnerBiz.UninvoiceGraterInvoice",
                            igrouptype, fnum, funinvoicenum));
                        listRule.Add(new OverFlowCheckItem(objectid_order, finvoiceqty, funinvoiceqty, false, "SelsaRo.U8.EX.InnerBiz.InvoiceGraterUnInvoice",
                            igrouptype, finvoicenum, funinvoicenum));
                        #endregion
                        break;
                }
                // Operations without a case here, such as CreditSave or FareSave, leave the list
                // empty and return before the database query.
                if (listRule.Count <= 0)
                {
                    return;
                }


                //查出内部数据
                DataTable dt = persist.GetInnerGather(_objectid, int.Parse(header.PrimaryView[0]["id"].ToString()));
                // No gathered rows for this voucher means there is nothing to compare.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    return;
                }

                // manager collects failures keyed by detail row number. CurrIndexHt caches
                // guid-to-row-number lookups across rules, and bCheck is reset for every matching
                // rule.
                UFExceptionSortMgr manager = new UFExceptionSortMgr();
                Hashtable CurrIndexHt = new Hashtable();
                bool bCheck = true;

                // Every gathered row is tested against every rule whose ObjectID matches its
                // objectid (ignoring case), so one row can add several exceptions.
                foreach (DataRow row in dt.Rows)
                {
                    foreach (OverFlowCheckItem check in listRule)
                    {
                        #region 检查
                        if (row["objectid"].ToString().ToLower() == check.ObjectID.ToLower())
                        {
                            bCheck = true;
                            // Four branches cover the overflow allowance on or off and a reduce
                            // column present or absent; a missing reduce passes 0, and no
                            // allowance passes 0 as the percentage. The num comparison runs only
                            // if the quantity comparison passed and igrouptype is 2, so a row is
                            // reported at most once per rule.
                            if (check.bOverFlow)
                            {
                                if (check.ReduceItem != null && check.ReduceItem.ToString() != String.Empty)
                                {
                                    // Example: fqty 100, fsaleqty 120, funsaleqty 15, foverflow 10
                                    // gives left 100 and right 120 - 15 = 105; 100 * 1.10 = 110 is
                                    // not below 105, so the row passes. With foverflow 0 it would
                                    // fail.
                                    bCheck = CompareDecimal(row[check.EqutionLeft], row[check.EqutionRight], row[check.ReduceItem], row["foverflow"]);
                                    if (check.IGroupType != null)
                                    {
                                        if (bCheck && row[check.IGroupType] != System.DBNull.Value && Convert.ToInt32(row[check.IGroupType].ToString()) == 2)
                                        {
                                            bCheck = CompareDecimal(row[check.EqutionLeftNum], row[check.EqutionRightNum], row[check.ReduceItemNum], row["foverflow"]);
                                        }
                                    }
                                }
                                else
                                {
                                    bCheck = CompareDecimal(row[check.EqutionLeft], row[check.EqutionRight], 0, row["foverflow"]);
                                    if (check.IGroupType != null)
                                    {
                                        if (bCheck && row[check.IGroupType] != System.DBNull.Value && Convert.ToInt32(row[check.IGroupType].ToString()) == 2)
                                        {
                                            bCheck = CompareDecimal(row[check.EqutionLeftNum], row[check.EqutionRightNum], 0, row["foverflow"]);
                                        }
                                    }
                                }
                            }
                            else if (check.ReduceItem != null && check.ReduceItem.ToString() != String.Empty)
                            {
                                // Without the allowance, f is the integer 0, which is neither
                                // DBNull nor empty, so the multiplier is 1 and the test is plain
                                // left >= right - reduce.
                                bCheck = CompareDecimal(row[check.EqutionLeft], row[check.EqutionRight], row[check.ReduceItem], 0);
                                if (check.IGroupType != null)
                                {
                                    if (bCheck)
                                    {
                                        if (row[check.IGroupType] != System.DBNull.Value && Convert.ToInt32(row[check.IGroupType].ToString()) == 2)
                                        {
                                            bCheck = CompareDecimal(row[check.EqutionLeftNum], row[check.EqutionRightNum], row[check.ReduceItemNum], 0);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Neither reduce nor allowance: the row passes when the absolute
                                // left is at least the absolute right.
                                bCheck = CompareDecimal(row[check.EqutionLeft], row[check.EqutionRight], 0, 0);
                                if (check.IGroupType != null)
                                {
                                    if (bCheck)
                                    {
                                        if (row[check.IGroupType] != System.DBNull.Value && Convert.ToInt32(row[check.IGroupType].ToString()) == 2)
                                        {
                                            bCheck = CompareDecimal(row[check.EqutionLeftNum], row[check.EqutionRightNum], 0, 0);
                                        }
                                    }
                                }
                            }
                            if (bCheck == false)
                            {
                                // currentguid ties the gathered row back to a detail row. If no
                                // detail row matches, the reported row number is 0. The exception
                                // names the header table and the fqty column.
                                int currIndex = GetCurrentRowIndex(CurrIndexHt, detail, row["currentguid"].ToString());
                                manager.AddException(currIndex,
                                    new UFException(check.ResID, new string[] { "n1", currIndex.ToString() }, header.TableName, fqty, currIndex, true));
                            }
                        }
                        #endregion
                    }
                }
                //有超额 异常按行次排序
                UFBizException erows = manager.Sort();
                // Thrown only when at least one failure was collected; the finally block logs the
                // end line in every case, including the early returns.
                if (erows.InnerUFBizExceptions.Count > 0 || erows.Errors.Count > 0)
                {
                    throw erows;
                }
            }
            finally
            {
                LogInfo.Log("efficiency test-InnerBizBO.ControlOverflowrange end");
            }
        }

        /// <summary>
        /// Builds a quoted IN list from every current row's guid_source and throws a bare
        /// ApplicationException if persistence counts any of them already present for the source
        /// and target pair. Example: g1 and g2 give ('g1','g2'); a row with an empty guid_source
        /// adds '', and no rows give ().
        /// </summary>
        public void ControlOneSourceRefer(string objectidSource, string objectidTarget, UFDataTable detail)
        {
            string guids = string.Empty;
            foreach (UFDataRowView row in detail.PrimaryView)
            {
                guids += QuoteSqlString(row["guid_source"].ToString()) + ",";
            }
            guids = "(" + guids.TrimEnd(',') + ")";
            int count = persist.GetCountOfSourceInInnerlist(objectidSource, objectidTarget, guids);
            if (count > 0)
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// For the listed save operations, asks persistence which referenced source rows fail for
        /// this voucher and throws one UFBizException naming each affected 1-based detail row.
        /// Credit saves go to the multi-source variant; the other operations query with the first
        /// referencing row's objectid_source only.
        /// </summary>
        public void ControlReferSourceUnAudit(UFDataTable header, UFDataTable detail, Operation operation)
        {
            LogInfo.Log("efficiency test-InnerBizBO.ControlReferSourceUnAudit begin");
            #region 费用的来源是收票和退票的时候，检查代票
            // Fare saves whose header csourcetype is EX26 or EX27 (in any case) skip the check
            // entirely. This return comes before the try, so no end line is logged.
            if (operation == Operation.FareSave)
            {
                if (header.Rows[0]["csourcetype"].ToString().ToUpper() == "EX26" || header.Rows[0]["csourcetype"].ToString().ToUpper() == "EX27")
                {
                    return;
                }
            }
            #endregion


            try
            {
                #region 如非必要，不要执行控制代码
                // Any operation not listed, including all change and delete operations, returns
                // here without a query.
                if (operation == Operation.ConsignmentSave ||
                    operation == Operation.CreditSave ||
                    operation == Operation.FareSave ||
                    operation == Operation.InvoiceSave ||
                    operation == Operation.OrderSave ||
                    operation == Operation.StockupSave ||
                    operation == Operation.UnConsignmentSave ||
                    operation == Operation.UnInvoiceSave)
                {
                }
                else
                {
                    return;
                }
                #endregion

                // For these three operations the query is skipped when no detail row has a
                // guid_source; the other listed operations go on to the query regardless.
                if ((operation == Operation.FareSave ||
                    operation == Operation.OrderSave ||
                    operation == Operation.UnConsignmentSave))
                {
                    bool btemp = false;
                    foreach (UFDataRowView row in detail.PrimaryView)
                    {
                        // DBNull prints as an empty string, so a null guid_source also counts as
                        // not referenced.
                        if (row["guid_source"].ToString() != string.Empty)
                        {
                            btemp = true;
                            break;
                        }
                    }
                    if (!btemp)
                    {
                        return;
                    }
                }

                if (operation == Operation.CreditSave)
                {
                    //信用证需要进入下面的函数循环查询
                    ControlReferSourceUnAudit_ForMuitiSource(header, detail, operation);
                    return;
                }
                // int.Parse throws if the header has no id yet.
                int id = int.Parse(header.PrimaryView[0]["id"].ToString());
                //取所有被引用行
                UFDataRow[] Rows = detail.Select("isnull(objectid_source,'')<>''", "", UFDataViewRowState.CurrentRows);
                // Only the first referencing row's source type is sent, together with the
                // unchanged guids of all rows whatever their source; getUnchangedRowGuids returns
                // an empty string when none were recorded.
                if (Rows != null && Rows.Length > 0)
                {
                    //此处用“Source+被引用行”来判断
                    string objectidSource = Rows[0]["objectid_source"].ToString();
                    DataTable dt1 = persist.QueryReferSourceInfo(this._objectid, objectidSource, id, getUnchangedRowGuids(detail, string.Empty));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        // Each returned row adds one exception whose n1 is the 1-based detail row
                        // for its guids, or 0 when that guid is not in the primary view.
                        UFBizException erows = new UFBizException();
                        Hashtable CurrIndexHt = new Hashtable();
                        foreach (DataRow row3 in dt1.Rows)
                        {
                            erows.AddException(
                                "",
                                "SelsaRo.U8.EX.InnerBiz.ControlReferSourceUnAudit",
                                new string[] { "n1", GetCurrentRowIndex(CurrIndexHt, detail, row3["guids"].ToString()).ToString() },
                                header.TableName, "id");
                        }
                        if (erows.InnerUFBizExceptions.Count > 0 || erows.Errors.Count > 0)
                        {
                            throw erows;
                        }
                    }
                }
            }
            finally
            {
                LogInfo.Log("efficiency test-InnerBizBO.ControlReferSourceUnAudit end");
            }
        }

        /// <summary>
        /// Same check as ControlReferSourceUnAudit, but with one query per distinct
        /// objectid_source, each given only the unchanged guids of rows with that source. All
        /// failures are collected before a single throw. Example: rows sourced EX23, EX24, EX23
        /// produce two queries. It logs nothing of its own.
        /// </summary>
        public void ControlReferSourceUnAudit_ForMuitiSource(UFDataTable header, UFDataTable detail, Operation operation)
        {
            Hashtable htSourceType = new Hashtable();
            int id = int.Parse(header.PrimaryView[0]["id"].ToString());

            //构造用于存放存在异常的列表
            UFBizException erows = new UFBizException();
            Hashtable CurrIndexHt = new Hashtable();
            //检查系列单据当前传入的表体行
            //取所有被引用行
            UFDataRow[] Rows = detail.Select("isnull(objectid_source,'')<>''", "", UFDataViewRowState.CurrentRows);
            if (Rows == null || Rows.Length <= 0)
            {
                return;
            }
            foreach (UFDataRow row in Rows)
            {
                string objectidSource = row["objectid_source"].ToString();
                // htSourceType ensures each source type is queried once; the Hashtable key match
                // is case-sensitive, so "ex23" and "EX23" are queried separately.
                if (objectidSource != string.Empty && !htSourceType.Contains(objectidSource))
                {
                    DataTable dt1 = persist.QueryReferSourceInfo(this._objectid, objectidSource, id, getUnchangedRowGuids(detail, objectidSource));
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        foreach (DataRow row3 in dt1.Rows)
                        {
                            erows.AddException(
                                "",
                                "SelsaRo.U8.EX.InnerBiz.ControlReferSourceUnAudit",
                                new string[] { "n1", GetCurrentRowIndex(CurrIndexHt, detail, row3["guids"].ToString()).ToString() },
                                header.TableName, "id");
                        }
                    }
                    // Recorded after the query, so a source type that produced errors is still not
                    // queried again.
                    htSourceType.Add(objectidSource, objectidSource);
                }
            }
            // The errors from every source type are collected into this single exception, so the
            // caller sees all failing rows at once.
            if (erows.InnerUFBizExceptions.Count > 0 || erows.Errors.Count > 0)
            {
                throw erows;
            }
        }

        /// <summary>
        /// 获取存在于ht中的行(也就是执行情况需要更新的行)上来源行的guid，为构造 IN的SQL获得值。检查这些行是否能允许删除或修改
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        private string getUnchangedRowGuids(UFDataTable detail, string objectid)
        {
            // Returns a comma-joined list of quoted guids for rows whose pre-save state in
            // _drstateHt was Unchanged, optionally limited to one objectid_source, or an empty
            // string when none match. Example: unchanged rows a and b give 'a','b'. When the
            // header was new, procedureInnerData records nothing, so the result is always empty.
            StringBuilder sb = new StringBuilder("");

            if (objectid == string.Empty)
            {
                foreach (UFDataRowView row in detail.PrimaryView)
                {
                    if (_drstateHt.Contains(row["guids"].ToString())
                        && (UFDataRowState)_drstateHt[row["guids"].ToString()] == UFDataRowState.Unchanged)
                    {
                        sb.Append(QuoteSqlString(row["guids"].ToString()) + ",");
                    }
                }
            }
            else
            {
                foreach (UFDataRowView row in detail.PrimaryView)
                {
                    // Exact, case-sensitive match on objectid_source.
                    if (row["objectid_source"].ToString() == objectid)
                    {
                        if (_drstateHt.Contains(row["guids"].ToString())
                        && (UFDataRowState)_drstateHt[row["guids"].ToString()] == UFDataRowState.Unchanged)
                        {
                            sb.Append(QuoteSqlString(row["guids"].ToString()) + ",");
                        }
                    }
                }

            }
            {
                string ret = sb.ToString();
                // Removes the comma after the last guid; an empty builder is returned as an empty
                // string.
                if (ret != string.Empty)
                {
                    ret = ret.Substring(0, ret.Length - 1);
                }
                return ret;
            }
        }

        //将值包成SQL字符串常量（单引号加倍）
        private static string QuoteSqlString(string value)
        {
            // Null becomes ''. Each single quote is doubled inside the enclosing quotes, so ab'c
            // becomes 'ab''c'.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        //获取表体行的行次（从1开始），找不到返回0
        private int GetCurrentRowIndex(Hashtable IndexHt, UFDataTable detail, string guids)
        {
            // A cached guid returns at once. Otherwise the primary view is scanned with a
            // case-insensitive guids comparison and the 1-based position is cached under the guid
            // as passed. A miss returns 0 and is not cached, so the scan repeats for that guid.
            if (IndexHt.Contains(guids))
            {
                return int.Parse(IndexHt[guids].ToString());
            }
            for (int i = 0; i < detail.PrimaryView.Count; i++)
            {
                if (detail.PrimaryView[i]["guids"].ToString().ToLower() == guids.ToLower())
                {
                    int rowIndex = i + 1;
                    IndexHt.Add(guids, rowIndex);
                    return rowIndex;
                }
            }
            return 0;
        }

        //比较数量：左值（含超额比例）不小于右值减去扣减项
        private bool CompareDecimal(object d1, object d2, object reduce, object f)
        {
            // Absolute values are compared, so a negative quantity counts by its size. DBNull
            // prints as empty and so reads as 0. The reduce value is subtracted from right, and f
            // is a percentage that scales left by 1 + f/100. Example: left 50, right 60, reduce 5,
            // f 20 gives right 55 and 50 * 1.2 = 60, so the result is true; with f DBNull, 50 < 55
            // gives false.
            decimal left = 0;
            if (d1 != System.DBNull.Value || d1.ToString() != "")
            {
                left = Math.Abs(decimal.Parse(d1.ToString()));
            }
            decimal right = 0;
            if (d2 != System.DBNull.Value || d2.ToString() != "")
            {
                right = Math.Abs(decimal.Parse(d2.ToString()));
            }
            // Callers pass the integer 0 when no reduce column applies; it parses to 0 and leaves
            // right unchanged.
            if (reduce != System.DBNull.Value || reduce.ToString() != "")
            {
                right -= Math.Abs(decimal.Parse(reduce.ToString()));
            }
            // A DBNull or empty f means no allowance, so the test is plain left >= right.
            if (f == System.DBNull.Value || f.ToString() == "")
            {
                if (left < right)
                {
                    return false;
                }
            }
            else if (left * (decimal.Parse(f.ToString()) / 100 + 1) < right)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Un-audit is refused when the voucher has any execution rows, and for EX23 to EX27 also
        /// when GetOtherExecutions returns rows. Only EX23 passes its header ccode; the others pass
        /// an empty code. The header id must parse as an integer.
        /// </summary>
        public bool CanUnAudit(UFDataTable header, UFDataTable detail)
        {
            DataTable dt = persist.GetExecutions(_objectid, int.Parse(header.PrimaryView[0]["id"].ToString()));
            if (dt != null && dt.Rows.Count > 0)
            {
                return false;
            }
            if (_objectid == "EX23" || _objectid == "EX24" || _objectid == "EX25" || _objectid == "EX26" || _objectid == "EX27")
            {
                string ccode = string.Empty;
                if (_objectid == "EX23")
                {
                    ccode = header.PrimaryView[0]["ccode"].ToString();
                }
                dt = persist.GetOtherExecutions(_objectid, int.Parse(header.PrimaryView[0]["id"].ToString()), ccode);
                if (dt != null && dt.Rows.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        //判断修改行的数量、金额是否与原值不同
        private bool innerDataChanged(Operation coperation, UFDataTable dt, UFDataRowView r)
        {
            // Looks up the row's original version by guids in OriginalView; if none exists, the
            // row counts as changed. The operation chooses which fields are compared: quantity,
            // number and both money fields for most saves, the fst fields for stockup, and money
            // only for fare. Any other operation counts as changed. Example: StockupSave with
            // fstquantity 5 to 5 and fstnum 2 to 3 is a change.
            decimal newQty = 0;
            decimal newNum = 0;
            decimal newMoney = 0;
            decimal newNatMoney = 0;
            decimal oldQty = 0;
            decimal oldNum = 0;
            decimal oldMoney = 0;
            decimal oldNatMoney = 0;
            string qtyField = string.Empty;
            string numField = string.Empty;
            string moneyField = string.Empty;
            string natMoneyField = string.Empty;
            UFDataView orgView = dt.OriginalView;
            orgView.RowFilter = "guids = '" + r["guids"].ToString() + "'";
            // No original row, as for a row added in this edit, makes the caller process the row.
            if (orgView.Count <= 0)
            {
                return true;
            }
            switch (coperation)
            {
                case Operation.OrderSave:
                case Operation.ConsignmentSave:
                case Operation.InvoiceSave:
                case Operation.UnConsignmentSave:
                case Operation.UnInvoiceSave:
                case Operation.CreditSave:
                    qtyField = "fquantity";
                    numField = "fnum";
                    moneyField = "fmoney";
                    natMoneyField = "fnatmoney";
                    break;
                case Operation.StockupSave:
                    qtyField = "fstquantity";
                    numField = "fstnum";
                    break;
                case Operation.FareSave:
                    moneyField = "fmoney";
                    natMoneyField = "fnatmoney";
                    break;
                default:
                    return true;
            }
            // Fields the switch left empty read as 0 on both sides through getfieldvalue, so they
            // never register a change.
            newQty = getfieldvalue(r, qtyField);
            newNum = getfieldvalue(r, numField);
            newMoney = getfieldvalue(r, moneyField);
            newNatMoney = getfieldvalue(r, natMoneyField);
            oldQty = getfieldvalue(orgView[0], qtyField);
            oldNum = getfieldvalue(orgView[0], numField);
            oldMoney = getfieldvalue(orgView[0], moneyField);
            oldNatMoney = getfieldvalue(orgView[0], natMoneyField);
            if (newQty != oldQty || newNum != oldNum || newMoney != oldMoney || newNatMoney != oldNatMoney)
            {
                return true;
            }
            return false;
        }

        private decimal getfieldvalue(UFDataRowView r, string fieldname)
        {
            // An empty field name returns 0 without touching the row; this is how innerDataChanged
            // skips fields that an operation does not compare.
            if (fieldname == string.Empty)
            {
                return 0;
            }
            // DBNull and empty text both read as 0; any other value must parse as a decimal or
            // decimal.Parse throws.
            if (r[fieldname] == System.DBNull.Value || r[fieldname].ToString() == string.Empty)
            {
                return 0;
            }
            else
            {
                return decimal.Parse(r[fieldname].ToString());
            }
        }



        /// <summary>
        /// 根据行，获取原来的值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="row"></param>
        /// <param name="fqty"></param>
        /// <param name="fnum"></param>
        /// <param name="fmoney"></param>
        /// <param name="fnatmoney"></param>
        private void GetOriginalValue(UFDataTable dt, UFDataRowView row, ref decimal fqty, ref decimal fnum, ref decimal fmoney, ref decimal fnatmoney)
        {
            // Reads the original fquantity, fnum, ftaxmoney and fnattaxmoney of the row with the
            // same guids, each DBNull read as 0. When no original exists, the ref values keep what
            // the caller passed, which is zero in ExecuteRules.
            UFDataView orgView = dt.OriginalView;
            orgView.RowFilter = "guids = '" + row["guids"].ToString() + "'";
            if (orgView.Count > 0)
            {
                fqty = orgView[0]["fquantity"] == System.DBNull.Value ? 0 : decimal.Parse(orgView[0]["fquantity"].ToString());
                fnum = orgView[0]["fnum"] == System.DBNull.Value ? 0 : decimal.Parse(orgView[0]["fnum"].ToString());
                fmoney = orgView[0]["ftaxmoney"] == System.DBNull.Value ? 0 : decimal.Parse(orgView[0]["ftaxmoney"].ToString());
                fnatmoney = orgView[0]["fnattaxmoney"] == System.DBNull.Value ? 0 : decimal.Parse(orgView[0]["fnattaxmoney"].ToString());
            }
            // Clears the filter so later users of OriginalView see all rows again.
            orgView.RowFilter = "";
        }


        /// <summary>
        /// For each rule, appends one row to the Add, Delete or Modify table chosen by cmdType,
        /// holding the detail row's guid, id, source links and signed amounts. Amounts start from
        /// the row's current quantity, number, ftaxmoney and fnattaxmoney. bRush negates them,
        /// after first optionally loading the subject's stored values; iDetractSubject subtracts
        /// what the source subject holds; and bRise turns them into a difference from the original
        /// row.
        /// </summary>
        private void ExecuteRules(UFDataTable detail, ArrayList rules, string objectid, UFDataRowView rv)
        {


            // GetRules returns a new list, possibly empty, in which case nothing is added.
            if (rules == null)
            {
                return;
            }
            foreach (InnerDataItem item in rules)
            {
                UFDataTable dt = null;
                // A cmdType other than these three leaves dt null, and NewRow then throws.
                if (item.cmdType == CmdType.Add)
                {
                    dt = InnerAddDt;
                }
                else if (item.cmdType == CmdType.Delete)
                {
                    dt = InnerDeleteDt;
                }
                else if (item.cmdType == CmdType.Modify)
                {
                    dt = InnerModifyDt;
                }
                UFDataRow dr = dt.NewRow();
                dr["objectid"] = objectid;
                // The objectid column uses the objectid argument, while the persistence lookups
                // and the barcode diff filter below use _objectid.
                dr["guid"] = rv["guids"];
                dr["coperation"] = item.cOperation;
                dr["isubject"] = item.iSubject;
                dr["voucherid"] = rv["id"];
                // foverflow is copied only for these object ids, with DBNull read as 0; for EX28
                // and EX29 it stays DBNull.
                if (objectid == "EX22" || objectid == "EX23" || objectid == "EX24" || objectid == "EX25"
                    || objectid == "EX26" || objectid == "EX27" || objectid == "EX30")
                {
                    dr["foverflow"] = rv["foverflowrange"] == DBNull.Value ? 0 : rv["foverflowrange"];
                }

                decimal NewQty = 0;
                decimal NewNum = 0;
                // EX29 rows contribute no quantity or number, only money; EX30 reads the fst
                // quantity and number columns instead of the plain ones.
                if (objectid != "EX29")
                {
                    if (objectid == "EX30")
                    {
                        NewQty = rv["fstquantity"] == DBNull.Value ? 0 : decimal.Parse(rv["fstquantity"].ToString());
                        NewNum = rv["fstnum"] == DBNull.Value ? 0 : decimal.Parse(rv["fstnum"].ToString());
                    }
                    else
                    {
                        NewQty = rv["fquantity"] == DBNull.Value ? 0 : decimal.Parse(rv["fquantity"].ToString());
                        NewNum = rv["fnum"] == DBNull.Value ? 0 : decimal.Parse(rv["fnum"].ToString());
                    }
                }
                // The money columns are optional; when detail lacks ftaxmoney or fnattaxmoney, or
                // the value is DBNull, the amount is 0.
                decimal NewMoney = HasField(detail, "ftaxmoney") && rv["ftaxmoney"] != DBNull.Value ? decimal.Parse(rv["ftaxmoney"].ToString()) : 0;//TaxSum
                decimal NewNatMoney = HasField(detail, "fnattaxmoney") && rv["fnattaxmoney"] != DBNull.Value ? decimal.Parse(rv["fnattaxmoney"].ToString()) : 0; //UNTsum                
                // A rush rule writes the reverse of the amounts. When iDetractSubject is set,
                // QuerySubject first overwrites the four ref values with what persistence returns
                // for this guid and subject. Example: quantity 8 and money 80 become -8 and -80.
                if (item.bRush)
                {
                    if (item.iDetractSubject != 0)
                    {
                        persist.QuerySubject(_objectid, rv["guids"].ToString(), item.iSubject,
                            ref NewQty, ref NewNum, ref NewMoney, ref NewNatMoney);
                    }
                    NewQty *= -1;
                    NewNum *= -1;
                    NewMoney *= -1;
                    NewNatMoney *= -1;
                    // When both the negated quantity and the money are zero, break ends the loop,
                    // so no row is added for this rule and any later rules in the list are not
                    // processed either.
                    if ((NewQty == 0 && NewMoney == 0))
                    {
                        break;
                    }
                }
                // Subtracts the amounts that QuerySubjectFromSource returns for the detract
                // subject; for a rush rule this happens after the negation. Example: new quantity
                // 10 and source quantity 4 leave 6.
                if (item.iDetractSubject != 0)
                {
                    //取出来源并反冲
                    decimal SourceQty = 0;
                    decimal SourceMoney = 0;
                    decimal SourceNum = 0;
                    decimal SourceNatMoney = 0;
                    persist.QuerySubjectFromSource(_objectid, rv["guids"].ToString(),
                        item.iDetractSubject, ref SourceQty, ref SourceNum, ref SourceMoney, ref SourceNatMoney);
                    NewQty -= SourceQty;
                    NewNum -= SourceNum;
                    NewMoney -= SourceMoney;
                    NewNatMoney -= SourceNatMoney;
                }
                // A rise rule records only the change against the original row. Example: original
                // fquantity 10 edited to 14 gives 4, and with no original row the full value is
                // kept.
                if (item.bRise)
                {
                    decimal OriginalQty = 0;
                    decimal OriginalMoney = 0;
                    decimal OriginalNum = 0;
                    decimal OriginalNatMoney = 0;
                    GetOriginalValue(detail, rv, ref OriginalQty, ref OriginalNum, ref OriginalMoney, ref OriginalNatMoney);
                    // When detail has cbsysbarcode and the quantities sharing this row's barcode
                    // sum to more than the largest of them, only quantity is adjusted, using Add
                    // rows already produced; number and money keep their values. Otherwise all
                    // four amounts subtract the originals. Example: barcode rows of 3 and 5 sum to
                    // 8, which exceeds 5, so the diff path is used.
                    if (HasField(detail, "cbsysbarcode"))
                    {
                        UFDataView diffView = new UFDataView(InnerAddDt);
                        // Matches Add rows already produced with the same _objectid, guid,
                        // coperation and isubject; the filter is built as text, with isubject as
                        // an unquoted number.
                        diffView.RowFilter = "objectid = '" + _objectid + "' and guid = '" + (string)rv["guids"] + "' and coperation = '" + item.cOperation + "' and isubject = " + item.iSubject + "";
                        UFDataView cBsysbarcodeView = new UFDataView(detail);
                        // Both aggregates run on the detail's inner DataTable over rows with this
                        // row's barcode; a null sum from no matching quantities takes the else
                        // branch.
                        object obj = cBsysbarcodeView.DataTable.InnerTable.Compute("SUM(fquantity)", "cbsysbarcode='" + (string)rv["cbsysbarcode"] + "'");
                        object qty = cBsysbarcodeView.DataTable.InnerTable.Compute("MAX(fquantity)", "cbsysbarcode='" + (string)rv["cbsysbarcode"] + "'");
                        if (obj != DBNull.Value && Convert.ToDecimal(obj) > Convert.ToDecimal(qty))
                        {
                            if (diffView.Count > 0)
                            {
                                for (int i = 0; i < diffView.Count; i++)
                                {
                                    // Each matching row's fqty is subtracted by its absolute
                                    // value, so earlier negative rows reduce the quantity just
                                    // like positive ones.
                                    decimal countQty = getfieldvalue(diffView[i], "fqty");
                                    if (countQty < 0)
                                    {
                                        countQty = -countQty;
                                    }
                                    NewQty -= countQty;
                                }
                            }
                        }
                        else
                        {
                            NewQty -= OriginalQty;
                            NewNum -= OriginalNum;
                            NewMoney -= OriginalMoney;
                            NewNatMoney -= OriginalNatMoney;
                        }
                    }
                    else
                    {
                        NewQty -= OriginalQty;
                        NewNum -= OriginalNum;
                        NewMoney -= OriginalMoney;
                        NewNatMoney -= OriginalNatMoney;
                    }
                    // brise is set only for rise rules; other rows leave it DBNull.
                    dr["brise"] = item.bRise;
                }
                // Stored as computed, so rush, detract and rise rules can all write negative
                // amounts.
                dr["fqty"] = NewQty;
                dr["fnum"] = NewNum;
                dr["fmoney"] = NewMoney;
                dr["fnatmoney"] = NewNatMoney;
                dr["objectid_source"] = rv["objectid_source"];
                dr["guid_source"] = rv["guid_source"];
                //关于boolean赋值 一方面数据适配器根据db2000 或 sqlserver 转 1 或 true；
                //                另一方便由于sql db2000 差异，代码里可以直接用 true 或  1
                if (item.iSubject <= 12 || item.iSubject == 23 || item.iSubject == 24)
                    dr["bflag"] = true;
                else
                    dr["bflag"] = false;
                // The row enters its table in Added state; SaveInnerData later forces the Modify
                // and Delete tables to their states before writing.
                dt.Rows.Add(dr);
            }
        }
        /// <summary>
        /// Appends one relation row linking the detail row's guids to its source_objectid and
        /// source_guid values.
        /// </summary>
        private void AddRelationRow(string objectid, UFDataTable dt, UFDataRowView r)
        {
            UFDataRow dr = dt.NewRow();
            dr["objectid"] = objectid;
            dr["guid"] = r["guids"];
            dr["source_objectid"] = r["source_objectid"];
            dr["source_guid"] = r["source_guid"];
            dt.Rows.Add(dr);
        }
        /// <summary>
        /// Builds Add, Delete and Modify with the same fifteen columns, so ExecuteRules can fill
        /// any of them in the same way and each SaveInsert call receives the same shape. The column
        /// types make DBNull the default for anything ExecuteRules does not set.
        /// </summary>
        private UFDataSet GetInnerData()
        {
            DataSet ds = new DataSet();
            DataTable add = new DataTable("Add");
            ds.Tables.Add(add);
            DataColumnCollection cols = add.Columns;
            cols.AddRange(
                new DataColumn[]{
                    new DataColumn("objectid",System.Type.GetType("System.String")),
                    new DataColumn("guid",System.Type.GetType("System.String")),
                    new DataColumn("coperation",System.Type.GetType("System.String")),
                    new DataColumn("isubject",System.Type.GetType("System.Int32")),
                    new DataColumn("foverflow",System.Type.GetType("System.Decimal")),
                    new DataColumn("fqty",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnum",System.Type.GetType("System.Decimal")),
                    new DataColumn("fmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnatmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("objectid_source",System.Type.GetType("System.String")),
                    new DataColumn("guid_source",System.Type.GetType("System.String")),
                    new DataColumn("bflag",System.Type.GetType("System.Boolean")),
                                      new DataColumn("brise",System.Type.GetType("System.Boolean")),
                                      new DataColumn("iunittype",System.Type.GetType("System.Int32")),
                                      new DataColumn("voucherid",System.Type.GetType("System.Int32"))      //科目插入表中知道单据里对应的id
                });
            DataTable delete = new DataTable("Delete");
            ds.Tables.Add(delete);
            DataColumnCollection cols1 = delete.Columns;
            cols1.AddRange(
                new DataColumn[]{
                    new DataColumn("objectid",System.Type.GetType("System.String")),
                    new DataColumn("guid",System.Type.GetType("System.String")),
                    new DataColumn("coperation",System.Type.GetType("System.String")),
                    new DataColumn("isubject",System.Type.GetType("System.Int32")),
                    new DataColumn("foverflow",System.Type.GetType("System.Decimal")),
                    new DataColumn("fqty",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnum",System.Type.GetType("System.Decimal")),
                    new DataColumn("fmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnatmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("objectid_source",System.Type.GetType("System.String")),
                    new DataColumn("guid_source",System.Type.GetType("System.String")),
                    new DataColumn("bflag",System.Type.GetType("System.Boolean")),
                                      new DataColumn("brise",System.Type.GetType("System.Boolean")),
                    new DataColumn("iunittype",System.Type.GetType("System.Int32")),
                    new DataColumn("voucherid",System.Type.GetType("System.Int32"))      //科目插入表中知道单据里对应的id
                });
            DataTable modify = new DataTable("Modify");
            ds.Tables.Add(modify);
            DataColumnCollection cols2 = modify.Columns;
            cols2.AddRange(
                new DataColumn[]{
                    new DataColumn("objectid",System.Type.GetType("System.String")),
                    new DataColumn("guid",System.Type.GetType("System.String")),
                    new DataColumn("coperation",System.Type.GetType("System.String")),
                    new DataColumn("isubject",System.Type.GetType("System.Int32")),
                    new DataColumn("foverflow",System.Type.GetType("System.Decimal")),
                    new DataColumn("fqty",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnum",System.Type.GetType("System.Decimal")),
                    new DataColumn("fmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("fnatmoney",System.Type.GetType("System.Decimal")),
                    new DataColumn("objectid_source",System.Type.GetType("System.String")),
                    new DataColumn("guid_source",System.Type.GetType("System.String")),
                    new DataColumn("bflag",System.Type.GetType("System.Boolean")),
                                      new DataColumn("brise",System.Type.GetType("System.Boolean")),
                                      new DataColumn("iunittype",System.Type.GetType("System.Int32")),
                                      new DataColumn("voucherid",System.Type.GetType("System.Int32"))
                });
            return new UFDataSet(ds);
        }
        /// <summary>
        /// Builds the Add and Delete relation tables, each with four string columns: the voucher's
        /// objectid and guid and their source pair.
        /// </summary>
        private UFDataSet GetRelationDs()
        {
            DataSet ds = new DataSet();
            DataTable add = new DataTable("Add");
            ds.Tables.Add(add);
            DataColumnCollection cols = add.Columns;
            cols.AddRange(
                new DataColumn[]{
                    new DataColumn("objectid",System.Type.GetType("System.String")),
                    new DataColumn("guid",System.Type.GetType("System.String")),
                    new DataColumn("objectid_source",System.Type.GetType("System.String")),
                    new DataColumn("guid_source",System.Type.GetType("System.String")),
                });
            DataTable delete = new DataTable("Delete");
            ds.Tables.Add(delete);
            DataColumnCollection cols1 = delete.Columns;
            cols1.AddRange(
                new DataColumn[]{
                    new DataColumn("objectid",System.Type.GetType("System.String")),
                    new DataColumn("guid",System.Type.GetType("System.String")),
                    new DataColumn("objectid_source",System.Type.GetType("System.String")),
                    new DataColumn("guid_source",System.Type.GetType("System.String")),
                });
            return new UFDataSet(ds);
        }
        /// <summary>
        /// Accepting changes first makes every row Unchanged, so each following Delete marks an
        /// existing row as Deleted rather than a pending addition. The table then reaches
        /// SaveInsert with its rows marked Deleted.
        /// </summary>
        private void MakeDeleteState(UFDataTable dt)
        {
            dt.AcceptChanges();
            foreach (UFDataRowView row in dt.PrimaryView)
            {
                row.Row.Delete();
            }
        }
        /// <summary>
        /// After AcceptChanges, assigning the first column to itself marks each row Modified
        /// without changing any stored value.
        /// </summary>
        private void MakeModifyState(UFDataTable dt)
        {
            dt.AcceptChanges();
            foreach (UFDataRow row in dt.Rows)
            {
                row[0] = row[0];
            }
        }
        //根据销货单表头上 imuststockup[必须出库] 来判断 0 否， 1 是
        private bool _consignmentMustStockup(UFDataTable header)
        {
            // DBNull means not required; otherwise the value must parse as an integer, and only 1
            // counts as required.
            if (header.PrimaryView[0]["imuststockup"] == System.DBNull.Value) return false;
            if (int.Parse(header.PrimaryView[0]["imuststockup"].ToString()) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the operation and the row's state to at most one InnerDataItem giving the operation
        /// text, subject number and command. States other than Added, Modified and Deleted,
        /// quotation operations and operations not listed yield an empty list. The delete
        /// operations ignore the state and always give a Delete.
        /// </summary>
        private ArrayList GetRules(UFDataTable header, Operation operation, UFDataRowState state, int iversion, int addversion)
        {
            // The invoice subject is 4 by default and 28 when _objectid is EX26 and the header's
            // icompensate is "1"; only the invoice cases read it.
            int tCompensate = 4;
            //发票 
            if (_objectid == "EX26" && header.InnerTable.Columns.Contains("icompensate") && header.PrimaryView[0]["icompensate"].ToString() == "1")
                tCompensate = 28;
            ArrayList returnRules = new ArrayList();
            switch (operation)
            {
                case Operation.OrderSave://产品订单:EX23
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存订单", 1, CmdType.Add));                                                
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存订单", 1, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存订单", 1, CmdType.Delete));
                    }
                    break;
                case Operation.OrderDelete://产品订单:EX23
                    returnRules.Add(new InnerDataItem("保存订单", 1, CmdType.Delete));
                    break;
                // A change (as opposed to a change-save) writes every state into Add: a modified
                // row through the overload with the flag after the command, and a deleted row
                // through the overload with the flag before it.
                case Operation.OrderChange://产品订单:EX23--变更订单
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Add, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        returnRules.Add(new InnerDataItem("变更订单", 1, true, CmdType.Add));
                    }
                    break;
                case Operation.OrderChangeSave://产品订单:EX23--变更订单
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        // A change-save turns an edit into a flagged Modify row instead of the
                        // flagged Add used by the plain change operation.
                        returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Modify, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        // Example: iversion 3 and addversion 3 give a plain Delete; 3 and 2 give
                        // the flagged Add, so the row is reversed rather than removed.
                        if (iversion == addversion)
                        {//变更后新增的删除
                            returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Delete));
                        }
                        else
                        {
                            returnRules.Add(new InnerDataItem("变更订单", 1, true, CmdType.Add));
                        }
                    }
                    break;
                case Operation.OrderChangeDelete://产品订单:EX23--变更订单删除
                    returnRules.Add(new InnerDataItem("变更订单", 1, CmdType.Delete));
                    break;
                case Operation.ConsignmentSave://产品销货:EX24
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存销货", 2, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存销货", 2, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存销货", 2, CmdType.Delete));	//删除EXA
                    }
                    break;
                case Operation.ConsignmentDelete://产品销货:EX24
                    returnRules.Add(new InnerDataItem("保存销货", 2, CmdType.Delete));
                    break;
                case Operation.ConsignmentChange://产品销货:EX24--变更销货
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Add, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        returnRules.Add(new InnerDataItem("变更销货", 2, true, CmdType.Add));
                    }
                    break;
                case Operation.ConsignmentChangeSave://产品销货:EX24--变更销货
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Modify, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        if (iversion == addversion)
                        {//变更后新增的删除
                            returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Delete));
                        }
                        else
                        {
                            returnRules.Add(new InnerDataItem("变更销货", 2, true, CmdType.Add));
                        }
                    }
                    break;
                case Operation.ConsignmentChangeDelete://产品销货:EX24--变更销货删除
                    returnRules.Add(new InnerDataItem("变更销货", 2, CmdType.Delete));
                    break;
                case Operation.StockupDelete://产品备货:EX30
                    returnRules.Add(new InnerDataItem("保存备货", 3, CmdType.Delete));
                    break;
                case Operation.StockupSave://备机备货:EX30
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存备货", 3, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存备货", 3, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存备货", 3, CmdType.Delete));
                    }
                    break;
                case Operation.InvoiceDelete://产品发票：EX26
                    returnRules.Add(new InnerDataItem("保存发票", tCompensate, CmdType.Delete));
                    break;
                case Operation.InvoiceSave://产品发票：EX26
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存发票", tCompensate, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存发票", tCompensate, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存发票", tCompensate, CmdType.Delete));
                    }
                    break;
                case Operation.UnConsignmentSave://退货:EX25
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存退货", 5, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存退货", 5, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存退货", 5, CmdType.Delete));
                    }
                    break;
                case Operation.UnConsignmentDelete://退货:EX25
                    returnRules.Add(new InnerDataItem("保存退货", 5, CmdType.Delete));
                    break;
                case Operation.UnInvoiceSave://产品退票：EX27
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存退票", 6, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存退票", 6, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存退票", 6, CmdType.Delete));
                    }
                    break;
                case Operation.UnInvoiceDelete://产品退票：EX27
                    returnRules.Add(new InnerDataItem("保存退票", 6, CmdType.Delete));
                    break;
                case Operation.CreditSave://信用证:EX28
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存信用证", 23, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存信用证", 23, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存信用证", 23, CmdType.Delete));
                    }
                    break;
                case Operation.CreditDelete://信用证：EX28
                    returnRules.Add(new InnerDataItem("保存信用证", 23, CmdType.Delete));
                    break;
                case Operation.CreditChange://信用证:EX28--变更信用证
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Add, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        returnRules.Add(new InnerDataItem("变更信用证", 23, true, CmdType.Add));
                    }
                    break;
                case Operation.CreditChangeSave://信用证:EX28--变更信用证
                    if (state == UFDataRowState.Added)//变更订单下面的reAdd
                    {
                        returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)//变更订单下面的Edit
                    {
                        returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Modify, true));
                    }
                    else if (state == UFDataRowState.Deleted)//变更订单下面的reDel
                    {
                        if (iversion == addversion)
                        {//变更后新增的删除
                            returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Delete));
                        }
                        else
                        {
                            returnRules.Add(new InnerDataItem("变更信用证", 23, true, CmdType.Add));
                        }
                    }
                    break;
                case Operation.CreditChangeDelete://信用证:EX28--变更信用证
                    returnRules.Add(new InnerDataItem("变更信用证", 23, CmdType.Delete));
                    break;
                case Operation.FareSave://费用：EX29
                    if (state == UFDataRowState.Added)
                    {
                        returnRules.Add(new InnerDataItem("保存费用", 24, CmdType.Add));
                    }
                    else if (state == UFDataRowState.Modified)
                    {
                        returnRules.Add(new InnerDataItem("保存费用", 24, CmdType.Modify));
                    }
                    else if (state == UFDataRowState.Deleted)
                    {
                        returnRules.Add(new InnerDataItem("保存费用", 24, CmdType.Delete));
                    }
                    break;
                case Operation.FareDelete://费用：EX29
                    returnRules.Add(new InnerDataItem("保存费用", 24, CmdType.Delete));
                    break;
                // The quotation operations add no rules, so ExecuteRules adds nothing for them.
                case Operation.QuotationAudit://报价单：EX22
                    break;
                case Operation.QuotationUnAudit://报价单：EX22
                    break;
                case Operation.QuotationClose://报价单：EX22
                    break;
                case Operation.QuotationOpen://报价单：EX22
                    break;
            }
            return returnRules;
        }


        /// <summary>
        /// Tests the wrapped table's column collection, whose Contains matches column names without
        /// regard to case.
        /// </summary>
        public static bool HasField(UFDataTable t, string FieldStr)
        {
            if (t.InnerTable.Columns.Contains(FieldStr))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
