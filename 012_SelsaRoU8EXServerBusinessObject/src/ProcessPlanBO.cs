/*
 * Manages one process plan voucher: a Plan dataset with a header and detail rows, read and written
 * through a ProcessPlanPersist that is created on first use. Create starts a fresh voucher, and
 * AfterRefer or CreateDefaultPlan fill its detail rows from the process definition. When an order
 * row is supplied, CalculateDate chains planned begin and end dates from phase to phase. Detail
 * rows are grouped by iexecutetime (a round number), and removing or copying a row acts on its
 * whole round. Save runs the required-field checks before persisting, and CopyVoucher turns flat
 * object arrays into quoted SQL lists for the persistence layer.
 */
using System;
using System.Collections;
using System.IO;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.Framework.DataModel;

using SelsaRo.U8.EX.Server.Persist;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Every member works on the single dataset held in _data, so data, Create or AfterRefer must
    /// have set it before header or detail is touched.
    /// </summary>
    public class ProcessPlanBO : VoucherBOBase, IVoucherBO, IVoucherReferBO, IBO, ICloseableBO
    {
        /// <summary>
        /// Backing field for the persist property; stays null until first accessed.
        /// </summary>
        private ProcessPlanPersist _persist;

        public ProcessPlanBO(LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// Builds the persistence object from this.login on first access and reuses that instance
        /// afterwards.
        /// </summary>
        private ProcessPlanPersist persist
        {
            get
            {
                if (_persist == null)
                {
                    _persist = new ProcessPlanPersist(this.login);
                }
                return _persist;
            }
        }
        /// <summary>
        /// 数据集
        /// </summary>
        private Plan _data;

        /// <summary>
        /// 表头
        /// </summary>
        private PlanHeader header { get { return _data.planHeader; } }

        /// <summary>
        /// 表体
        /// </summary>
        private PlanDetail detail { get { return _data.planDetail; } }

        /// <summary>
        /// Fixed object id; CopyVoucher passes it to UpdateVoucherUfts, and CreateDefaultPlan uses
        /// the same value as the destination id for AfterRefer.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX52";

        }

        /// <summary>
        /// Caches for the required-field lists; each is filled once by its Get...NotNullFields
        /// method the first time the matching property is read.
        /// </summary>
        private ArrayList _headerNotNullFields;
        private ArrayList _detailNotNullFields;
        /// <summary>
        /// Reading this property runs GetHeaderNotNullFields only while the cache is null.
        /// </summary>
        protected ArrayList HeaderNotNullFields
        {
            get
            {
                if (_headerNotNullFields == null)
                    GetHeaderNotNullFields();
                return _headerNotNullFields;
            }
        }
        /// <summary>
        /// Same lazy fill as HeaderNotNullFields, for the detail list.
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                if (_detailNotNullFields == null)
                    GetDetailNotNullFields();
                return _detailNotNullFields;
            }
        }


        /// <summary>
        /// 增行方法
        /// </summary>
        /// <returns></returns>
        public int AddDetail()
        {
            // The appended row gets the header guid, order code and process guid, plus a new guids
            // value. iorder and iexecutetime are left unset, so RemoveDetail treats such a row as
            // new and removes it alone.
            int iRow = -1;
            PlanDetailItem item = detail.NewPlanDetailItem();
            item.guid = this.header.guid;

            // guids identifies the row itself; RemoveDetailFromDS uses it to ask whether the row
            // was executed, and Modify uses it to find rows to lock.
            item.guids = System.Guid.NewGuid().ToString();
            item.cordercode = header.ccode;
            item.processguid = header.processguid;

            detail.AddPlanDetailItem(item);

            // The result is the last index: with three rows already present, the new row's index
            // is 3.
            iRow = detail.Count - 1;
            return iRow;
        }

        /// <summary>
        /// 删行验证
        /// </summary>
        /// <param name="row"></param>
        public void RemoveDetail(int row)
        {
            //新增行直接删除
            if ((detail[row]["iorder"] == DBNull.Value) || (detail[row]["iexecutetime"] == DBNull.Value))
            {
                // Even a new row passes through RemoveDetailFromDS, so the executed check still
                // applies to it.
                RemoveDetailFromDS(row);
                return;
            }
            int i;
            // t is the round of the chosen row. Every row in that round with a non-null iorder is
            // removed, not only the chosen one.
            Int64 t = Convert.ToInt64(detail[row]["iexecutetime"]);    // 删除同组行
            // Iterates from the last row down, so deleting a row never shifts the index of a row
            // not yet visited. Example: rows 0..2 with rounds 1, 2, 2 and removing row 1 deletes
            // row 2 first, then row 1. If one deletion throws, rows already removed stay removed.
            for (i = Convert.ToInt32(detail.Rows.Count - 1); i > -1; i--)
            {
                // An empty iexecutetime is taken as 0, so rows with an empty iexecutetime compare as
                // round 0.
                if ((detail[i]["iexecutetime"] == DBNull.Value ? 0 : Convert.ToInt64(detail[i]["iexecutetime"])) == t && detail[i]["iorder"] != DBNull.Value)    // 删除行
                {
                    // Rows with a null iorder (extension rows) are never removed by this loop,
                    // even if their round matches.
                    RemoveDetailFromDS(i);
                }
            }
        }

        public void RemoveDetailFromDS(int row)
        {
            // Asks persistence whether the row, identified by its guids value, has been executed.
            // If it has, a business exception is thrown and the row is kept.
            if (persist.QueryPlanDetailExecuted(detail[row]["guids"].ToString()))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.PlanDetailExecuted");
            }
            detail.DeletePlanDetailItem(row);
        }

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override int CopyLine(int row)
        {
            // Indexes at or past the row count are rejected with a business exception before any
            // row is read.
            if (row >= detail.Count)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");

            //expand
            if (detail[row]["iorder"] == DBNull.Value)//扩展行
            {
                // An extension row (null iorder) is copied alone; the source values come from the
                // dataset's second table at the same index.
                detail.AddPlanDetailItem(GetNewCopyDetail(_data.Tables[1].Rows[row]));
            }
            else
            {
                string rowfilter = "";
                // For a normal row, the whole round is copied. isnull(iorder,-1) > 0 turns a null
                // iorder into -1, so extension rows in the round are left out. The selection is
                // made before any copy is added, so the new rows are not picked up again.
                rowfilter = "iexecutetime =" + detail[row]["iexecutetime"].ToString() + " and isnull(iorder,-1) > 0";
                UFDataRow[] rows = detail.Select(rowfilter);

                // Each copy receives its round from GetExecuteTime, per phase code. Example: round
                // 1 holds phases A and B, and A already appears in round 2. The copies then get A
                // round 3 and B round 2.
                foreach (UFDataRow drnow in rows)
                {
                    detail.AddPlanDetailItem(GetNewCopyDetail(drnow));
                }
            }

            // Returns the index of the last appended row, which is the last copy when a whole
            // round was copied.
            return detail.Count - 1;
        }



        /// <summary>
        /// A null source yields null. The new row copies the phase, order and process identity, and
        /// takes department and person from the source's cprocess* columns. Nullable numbers and
        /// dates are copied only when not DBNull; otherwise the new item keeps its default.
        /// </summary>
        private PlanDetailItem GetNewCopyDetail(UFDataRow row)
        {
            if (row == null)
                return null;

            PlanDetailItem item = detail.NewPlanDetailItem();

            item.guid = this.header.guid;

            // The copy needs its own guids, or the executed check and Modify would mistake it for
            // the source row.
            item.guids = System.Guid.NewGuid().ToString();
            item.cphasecode = row["cphasecode"].ToString();
            item.cphasename = row["cphasename"].ToString();
            item.cphaseremark = row["cphaseremark"].ToString();
            item.phaseguid = row["phaseguid"].ToString();
            
            item.cordercode = row["cordercode"].ToString();
            item.processguid = row["processguid"].ToString();

            //计划明细带出工序中的执行部门、执行人、计划数量、计划开始偏移量、可拆分天数
            item.cdepcode = row["cprocessdepcode"].ToString();
            item.cdepname = row["cprocessdepname"].ToString();
            item.cpersoncode = row["cprocesspersoncode"].ToString();
            item.cpersonname = row["cprocesspersonname"].ToString();
            // The numeric and date values are converted through their string form, so a value that
            // doesn't parse throws here.
            if (row["iplanperiod"] != DBNull.Value)
                item.iplanperiod = int.Parse(row["iplanperiod"].ToString());
            item.cplandatefield = row["cplandatefield"].ToString();
            if (row["iplandateshift"] != DBNull.Value)
                item.iplandateshift = int.Parse(row["iplandateshift"].ToString());
            if (row["iplansplit"] != DBNull.Value)
                item.iplansplit = int.Parse(row["iplansplit"].ToString());
            //计划开始、结束时间
            if (row["dplanbegin"] != DBNull.Value)
                item.dplanbegin = DateTime.Parse(row["dplanbegin"].ToString());
            if (row["dplanend"] != DBNull.Value)
                item.dplanend = DateTime.Parse(row["dplanend"].ToString());

            if (row["iorder"] != DBNull.Value)
                item.iorder = int.Parse(row["iorder"].ToString());
            // The round is computed while the new item is not yet in detail, so it does not count
            // itself. Actual dates are not carried over.
            item.iexecutetime = this.GetExecuteTime(item.cphasecode);

            return item;
        }

        /// <summary>
        /// Finds the highest non-empty iexecutetime among rows with the given phase code and adds
        /// one. Example: rounds 1 and 3 give 4; no matching row gives 1.
        /// </summary>
        private int GetExecuteTime(string phasecode)
        {
            int maxexecutetime = 0;
            foreach (UFDataRowView drv in detail)
            {
                if (drv["cphasecode"].ToString() == phasecode)
                {
                    // Both DBNull and empty-string values are skipped before parsing, so only
                    // filled rounds count toward the maximum.
                    if ((drv["iexecutetime"] != DBNull.Value) && (drv["iexecutetime"].ToString() != string.Empty) && (int.Parse(drv["iexecutetime"].ToString()) > maxexecutetime))
                        maxexecutetime = int.Parse(drv["iexecutetime"].ToString());
                }
            }
            return maxexecutetime + 1;
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public override UFDataSet data
        {
            // Returns the current Plan as the base dataset type.
            get
            {
                return this._data;
            }
            set
            {
                // The as cast stores null when the value is not a Plan, and header and detail then
                // fail on their next use.
                this._data = value as Plan;
            }
        }

        /// <summary>
        /// 新增状态
        /// </summary>
        /// <returns></returns>
        public UFDataSet Create()
        {
            // Replaces whatever dataset was held with the one GetData returns for -2. The header
            // values below are then stamped onto it.
            this._data = this.persist.GetData(-2) as Plan;

            // The new voucher gets a fresh guid; AddDetail, copies and phase rows take this value
            // as their guid.
            this.header.guid = System.Guid.NewGuid().ToString();
            // The voucher date comes from the login's operation date string; a string
            // DateTime.Parse cannot read throws here.
            this.header.ddate = DateTime.Parse(login.UserInfo.operDate);
            this.header.cmaker = this.UserName;
            this.header.id = -1;

            return this.data;
        }

        public void Modify()
        {
            // The hashtable's values are the guids of executed detail rows. A null or empty result
            // leaves every cell editable.
            Hashtable executedDetails = persist.QueryPlanDetailExecutedStat(header.guid);
            if ((executedDetails != null) && executedDetails.Count > 0)
            {
                // Once any row is executed, the plan's code and process fields are locked, because
                // executed rows refer to them.
                header.PrimaryView[0].SetCellEditState("ccode", CellEditState.Readonly);
                header.PrimaryView[0].SetCellEditState("cprocesscode", CellEditState.Readonly);
                header.PrimaryView[0].SetCellEditState("cprocessname", CellEditState.Readonly);
                int rowindex;
                foreach (object temp in executedDetails.Values)
                {
                    // Each executed row is located by its guids value, and its phase and round
                    // cells are locked so the executed record keeps matching its row.
                    rowindex = base.GetRowIndexByGuid(detail, "guids", temp.ToString());
                    detail[rowindex].SetCellEditState("cphasecode", CellEditState.Readonly);
                    detail[rowindex].SetCellEditState("cphasename", CellEditState.Readonly);
                    detail[rowindex].SetCellEditState("iexecutetime", CellEditState.Readonly);
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void Save(string accessory)
        {
            // The accessory text is not used; both parameterless entry points funnel into
            // Save(UFBizException).
            this.Save(UFBizException.NullUFBizException);
        }
        public override void Save()
        {
            // Same delegation as the overload above.
            this.Save(UFBizException.NullUFBizException);
        }
        public override void Save(UFBizException errState)
        {
            // Checks run first, so nothing is persisted while a required field is empty.
            SaveCheck();
            // bcontrol is set to true on every save, whatever its earlier value.
            this.header.bcontrol = true;
            UFDataSet newdata = this._data;
            // Persist takes the reference by ref. A dataset it assigns back lands in newdata only
            // and does not replace _data.
            this.persist.Persist(ref newdata);
        }

        private void SaveCheck()
        {
            // Collects any exception from NullCheck as an inner exception of a new one, and throws
            // only when something was collected.
            UFBizException err = new UFBizException();
            try
            {
                NullCheck();
            }
            catch (UFBizException ex)
            {
                err.AddInnerUFBizException(ex);
            }

            if (err.InnerUFBizExceptions.Count > 0)
                throw err;
        }

        protected void NullCheck()
        {
            // Header and body are checked in separate try blocks, so errors from both are gathered
            // into one exception instead of stopping at the first.
            UFBizException errState = new UFBizException();

            CommonBO comBo = new CommonBO();
            //HEADER
            try
            {
                // CommonBO.NullCheck receives the header and the field names from the lazily built
                // list.
                comBo.NullCheck(header, HeaderNotNullFields);
            }
            catch (UFBizException ex)
            {
                errState.AddInnerUFBizException(ex);
            }
            //BODY
            try
            {
                comBo.NullCheck(detail, DetailNotNullFields);
            }
            catch (UFBizException ex)
            {
                errState.AddInnerUFBizException(ex);
            }
            // Throws when there are direct errors or any inner exception; otherwise returns
            // quietly.
            if (errState.Errors.Count > 0 || errState.InnerUFBizExceptions.Count > 0)
                throw errState;

        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            try
            {
                // Deletion is refused only when bcontrol is set and persistence reports the plan
                // executed. A plan with bcontrol false is deleted without the execution query.
                if ((this.header.bcontrol) && (persist.QueryPlanExecuted(this.header.guid)))
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Process.CanNotDeleteForPlanExecuted");

                // Deletes by the header id together with its ufts value.
                this.persist.Delete(header.id, this.header.ufts);
            }
            catch (UFBizException err)
            {
                // Business exceptions pass through unchanged, so their message keys reach the
                // caller.
                throw err;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped under the generic unknown-error key, keeping the
                // original as inner exception.
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.UnknownErr", ex);
            }
        }

        public void Delete(string orderguid)
        {
            try
            {
                // Deletes by order guid. Every exception, including business ones, is wrapped
                // under the unknown-error key.
                this.persist.Delete(orderguid);
            }
            catch (Exception ex)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.UnknownErr", ex);
            }
        }
        /// <summary>
        /// 获取计划单指定信息
        /// </summary>
        /// <param name="cordercode"></param>
        /// <param name="processguid"></param>
        /// <param name="iexecutetime"></param>
        /// <param name="objectid"></param>
        /// <returns></returns>
        public Plan GetProcessPlanDetail(string cordercode,
            string processguid, int iexecutetime, string objectid)
        {
            // Passes the lookup straight to persistence; the as cast yields null when the result
            // is not a Plan.
            return this.persist.GetProcessPlanDetail(cordercode,
                processguid, iexecutetime, objectid) as Plan;
        }




        //必输项
        protected void GetHeaderNotNullFields()
        {
            //记录null字段
            _headerNotNullFields = new ArrayList();

            // These three header fields are also the ones Modify locks once rows are executed.
            _headerNotNullFields.Add("ccode");
            _headerNotNullFields.Add("cprocessname");
            _headerNotNullFields.Add("cprocesscode");
        }

        protected void GetDetailNotNullFields()
        {
            //记录null字段
            _detailNotNullFields = new ArrayList();

            // Every detail row needs a phase, a round and a planned period before Save will
            // persist.
            _detailNotNullFields.Add("cphasename");
            _detailNotNullFields.Add("cphasecode");
            _detailNotNullFields.Add("iexecutetime");
            _detailNotNullFields.Add("iplanperiod");
        }

        public override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceid)
        {
            // sourceid is not used; the call is the same as the two-argument overload.
            AfterRefer(SourceObjectID, DestObjectID);
        }

        public void AfterRefer(string SourceObjectID, string DestObjectID)
        {
            // Looks for an existing plan by the header's order guid and process guid. If one
            // exists, it is adopted whole; otherwise phases are built from the process definition.
            UFDataSet ds = persist.GetData(header.orderguid, header.processguid);
            if (ds.Tables[0].PrimaryView.Count <= 0)
            {
                OrderPersist persistOrder = new OrderPersist(login);
                // The order is looked up by ccode in a filter string, with quotes doubled by
                // EscapeSql: a code O'1 becomes ccode='O''1'.
                UFDataSet dsOrder = persistOrder.GetHeaderListData("ccode='" + EscapeSql(header.ccode) + "'");
                if (dsOrder.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching order row is used. With it, InitProcessPhase
                    // computes dates; with no match, phases get no dates.
                    UFDataRow orderrow = dsOrder.Tables[0].Rows[0];
                    InitProcessPhase(orderrow);
                }
                else
                {
                    InitProcessPhase();
                }
            }
            else
            {
                // Adopting the stored plan replaces the whole dataset, including any header values
                // the caller set before this call.
                this.data = ds;
            }
        }

        public void AfterRefer(string SourceObjectID, string DestObjectID, UFDataRow dt)
        {
            // Same lookup as the other overload, but the supplied row drives date calculation and
            // no order query is made.
            UFDataSet ds = persist.GetData(header.orderguid, header.processguid);
            if (ds.Tables[0].PrimaryView.Count <= 0)
            {
                InitProcessPhase(dt);
            }
            else
            {
                this.data = ds;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: ab'c
            // becomes ab''c. null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载默认的工序阶段
        /// </summary>
        private void InitProcessPhase()
        {
            //推单规则
            //1.计划明细表显示当前工序明细，计划开始、结束时间也将自动推算。 
            //2.在根据“计划明细”表执行推单日志，将计划明细表的计划开始、结束时间根据相互关系调整。
            int i;
            // Existing detail rows are deleted from the last index down so each index stays valid.
            for (i = detail.Count - 1; i >= 0; i--)
            {
                detail.DeletePlanDetailItem(i);
            }

            // This local persist hides the class's persist property within this method.
            ProcessDefinePersist persist = new ProcessDefinePersist(login);
            // The process definition is read by the header's process guid. If the cast yields
            // null, the next line throws.
            Process process = persist.GetData(header.processguid) as Process;
            this.header.cprocessremark = process.processHeader.cprocessremark;

            PlanDetailItem item;
            // One plan row per process phase, each in round 1 and without planned dates.
            foreach (ProcessDetailItem row in process.processDetail)
            {
                item = detail.NewPlanDetailItem();
                item.guid = header.guid;
                item.guids = System.Guid.NewGuid().ToString();
                item.cphasecode = row.cphasecode;
                item.cphasename = row.cphasename;
                item.cphaseremark = row.cphaseremark;
                item.phaseguid = row.phaseguid;

                item.iorder = row.iorder;
                item.iexecutetime = 1;
                item.cordercode = header.ccode;
                item.processguid = header.processguid;
                detail.AddPlanDetailItem(item);
            }
        }

        /// <summary>
        /// Builds one plan row per process phase and, when an order row is given, chains planned
        /// dates through CalculateDate. Consecutive phases sharing an iorder run in parallel from
        /// the same earlier end, and the next iorder starts after the latest end in that group.
        /// </summary>
        private void InitProcessPhase(UFDataRow dt)
        {
            //推单规则
            //1.计划明细表显示当前工序明细，计划开始、结束时间也将自动推算。 
            //2.在根据“计划明细”表执行推单日志，将计划明细表的计划开始、结束时间根据相互关系调整。
            int i;
            // Clears existing detail rows from the last index down, as in the parameterless
            // overload.
            for (i = detail.Count - 1; i >= 0; i--)
            {
                detail.DeletePlanDetailItem(i);
            }

            ProcessDefinePersist persist = new ProcessDefinePersist(login);
            Process process = persist.GetData(header.processguid) as Process;
            this.header.cprocessremark = process.processHeader.cprocessremark;

            // preiorder holds the previous phase's iorder, to detect when a new group starts.
            // predate is the end carried into the current group, and nextdate is the latest end
            // seen so far.
            int preiorder = -1;
            DateTime predate = UFNull.DateValue;
            DateTime nextdate = UFNull.DateValue;
            DateTime dateByiorder = UFNull.DateValue;

            // Planned days of the previous phase, starting at 1. CalculateDate adds one day after
            // the carried end only when this value is non-zero.
            int ipreplandefdays = 1;

            PlanDetailItem item;
            foreach (ProcessDetailItem pitem in process.processDetail)
            {
                item = detail.NewPlanDetailItem();
                item.guid = header.guid;
                item.guids = System.Guid.NewGuid().ToString();
                item.cphasecode = pitem.cphasecode;
                item.cphasename = pitem.cphasename;
                item.cphaseremark = pitem.cphaseremark;
                item.phaseguid = pitem.phaseguid;

                item.iorder = pitem.iorder;
                item.iexecutetime = 1;
                item.cordercode = header.ccode;
                item.processguid = header.processguid;

                // Department, person, period and date rule come from the phase's default-plan
                // fields in the definition.
                item.cdepcode = pitem.cplandefdepcode;
                item.cdepname = pitem.cplandefdepname;
                item.cpersoncode = pitem.cplandefpersoncode;
                item.cpersonname = pitem.cplandefpersonname;
                item.iplanperiod = pitem.iplandefdays;
                item.cplandatefield = pitem.cplandatefield;
                item.iplandateshift = pitem.iplandateshift;
                item.iplansplit = pitem.iplansplit;
                if (dt != null)
                {
                    // An extension phase (unset or negative iorder) is dated from dateByiorder.
                    // CalculateDate never moves that date for it, since only positive iorder
                    // updates the carried end.
                    if (pitem.iorder == UFNull.IntValue || pitem.iorder < 0)//扩展工序
                    {
                        //以工序执行流程码为唯一标准,而不是是否同工序编码
                        CalculateDate(pitem, ref item, ref dt, ref dateByiorder, ipreplandefdays);
                    }
                    else //正常工序
                    {
                        // A new iorder starts a group. predate keeps the previous group's end, and
                        // nextdate, passed by ref, becomes this row's end.
                        if (preiorder != pitem.iorder)//加载下一个工序
                        {
                            //一个工序取上一个日期,nextdate为下一个工序的起始时间
                            predate = nextdate;
                            CalculateDate(pitem, ref item, ref dt, ref nextdate, ipreplandefdays);
                        }
                        else
                        {
                            //如果当前工序与上一个工序相同 则计划取相同的时间
                            dateByiorder = predate;

                            // Parallel phase: it starts from the previous group's end. Example:
                            // the group before ended on day 10 and two phases share iorder 2 with
                            // periods 3 and 5, split 0 and non-zero prior days. Both begin on day
                            // 11 and end on days 13 and 15.
                            CalculateDate(pitem, ref item, ref dt, ref dateByiorder, ipreplandefdays);
                            // The group end moves to the later date, so in that example nextdate
                            // becomes day 15 and the next iorder starts on day 16.
                            if (nextdate == UFNull.DateValue || nextdate < dateByiorder)
                                nextdate = dateByiorder;
                        }
                    }
                }

                // Recorded after dating, so the next row sees this phase's days.
                ipreplandefdays = pitem.iplandefdays;

                detail.AddPlanDetailItem(item);
                // Updated after the row is added, so the next iteration compares against this
                // phase.
                preiorder = pitem.iorder;
            }
        }

        /// <summary>
        /// 计划工序自动计算方法
        /// </summary>
        /// <param name="process">工序明细记录</param>
        /// <param name="plan">计划明细记录</param>
        private void CalculateDate(ProcessDetailItem process, ref PlanDetailItem plan, ref UFDataRow dt, ref DateTime dpredate, int ipreplandefdays)
        {
            // Has two modes. If the phase names a date field and the order row has a value there,
            // begin is that date plus the shift. Otherwise begin follows dpredate plus iplansplit,
            // and one more day when the previous phase's days are non-zero. End is begin plus
            // period minus one, or begin when the period is 0.
            DateTime ddate;
            int iplandateshift = process.iplandateshift;
            int iplandefdays = process.iplandefdays;
            // Unset shift and planned-days markers are treated as 0.
            if (iplandateshift == UFNull.IntValue)//计划开始偏移量
                iplandateshift = 0;
            if (iplandefdays == UFNull.IntValue)//计划数量
                iplandefdays = 0;

            if (process.cplandatefield.Trim() != "" && dt[process.cplandatefield.Trim()].ToString() != "")
            {
                ddate = Convert.ToDateTime(dt[process.cplandatefield.Trim()]);
                if (ddate != UFNull.DateValue && ddate.ToString() != "")
                {
                    // Example: field date day 5, shift 2, planned days 3 give begin day 7 and end
                    // day 9.
                    ddate = ddate.AddDays(iplandateshift);
                    plan.dplanbegin = ddate;
                    plan.iplanperiod = iplandefdays;
                    plan.dplanend = plan.dplanbegin;
                    if (plan.iplanperiod != UFNull.IntValue && plan.iplanperiod != 0)
                    {
                        plan.dplanend = plan.dplanbegin.AddDays(plan.iplanperiod - 1);
                    }
                    if (process.iorder != UFNull.IntValue && process.iorder > 0)
                    {
                        // Only phases with a positive iorder move the carried date, so extension
                        // phases never shift later phases.
                        dpredate = plan.dplanend;
                    }
                }
            }
            else
            {
                // If no earlier end exists, no date can be chained and the plan row keeps its
                // dates unset.
                if (dpredate != UFNull.DateValue)
                {
                    // An unset split is written back as 0 into the process definition item itself,
                    // not into a copy.
                    if (process.iplansplit == UFNull.IntValue)//可拆分
                        process.iplansplit = 0;
                    // Example: carried end day 9, split 0 and previous days 3 give begin day 10.
                    // With previous days 0 it would be day 9.
                    ddate = dpredate.AddDays(process.iplansplit);
                    if (ipreplandefdays == 0)
                        plan.dplanbegin = ddate;
                    else
                        plan.dplanbegin = ddate.AddDays(1);
                    plan.iplanperiod = iplandefdays;
                    plan.dplanend = plan.dplanbegin;
                    if (plan.iplanperiod != UFNull.IntValue && plan.iplanperiod != 0)
                    {
                        plan.dplanend = plan.dplanbegin.AddDays(plan.iplanperiod - 1);
                    }
                    if (process.iorder != UFNull.IntValue && process.iorder > 0)
                    {
                        dpredate = plan.dplanend;
                    }
                }
            }

        }

        public void CreateDefaultPlan(string ordercode, string orderguid, string processguid, UFDataRow rv)
        {
            try
            {
                // Starts from a fresh voucher, so any earlier data held by this object is
                // replaced.
                this.Create();

                this.header.processguid = processguid;
                this.header.orderguid = orderguid;
                this.header.ccode = ordercode;
                this.header.bcontrol = true;

                // Fills detail rows from the stored plan or, if none exists, from the process
                // definition, with dates chained from rv.
                this.AfterRefer("EX23", "EX52", rv);

                foreach (PlanDetailItem item in detail)
                {
                    item.cordercode = ordercode;
                    item.processguid = processguid;
                    // A phase coded DD (in any letter case) also takes actual begin, end and
                    // period from rv. Each conversion that fails leaves its field unset and the
                    // others still run.
                    if (item.cphasecode.ToUpper() == "DD")
                    {
                        try
                        {
                            item.dactualbegin = Convert.ToDateTime(rv["dactualbegin"]);
                        }
                        catch { }
                        try
                        {
                            item.dactualend = Convert.ToDateTime(rv["dactualend"]);
                        }
                        catch { }
                        try
                        {
                            item.iactualperiod = Convert.ToInt32(rv["iactualperiod"]);
                        }
                        catch { }
                    }
                }

                // Persistence runs only while the header row is in Added state. It first deletes
                // any plan stored for the order guid, then writes this one.
                if (header.PrimaryView[0].Row.RowState == UFDataRowState.Added)
                {
                    this.persist.Delete(orderguid);
                    UFDataSet newdata = this.data;
                    this.persist.Persist(ref newdata);
                }
            }
            catch (Exception ex)
            {
                // Any failure here is passed on to the caller as a default plan error.
                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.Plan.CreateDefaultErr", ex);
            }
        }

        /// <summary>
        /// Same flow as the overload above, but without an order row, so phases get no planned or
        /// actual dates.
        /// </summary>
        public void CreateDefaultPlan(string ordercode, string orderguid, string processguid)
        {
            try
            {
                this.Create();

                this.header.processguid = processguid;
                this.header.orderguid = orderguid;
                this.header.ccode = ordercode;
                this.header.bcontrol = true;

                this.AfterRefer("EX23", "EX52");

                foreach (PlanDetailItem item in detail)
                {
                    item.cordercode = ordercode;
                    item.processguid = processguid;
                }

                if (header.PrimaryView[0].Row.RowState == UFDataRowState.Added)
                {
                    this.persist.Delete(orderguid);
                    UFDataSet newdata = this.data;
                    this.persist.Persist(ref newdata);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including from Create or persistence, is reported under the
                // default-plan error key with the cause kept inner.
                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.Plan.CreateDefaultErr", ex);
            }
        }

        public void PlanControl(UFDataTable headerDt, UFDataTable detailDt, string objectid)
        {
            // No check is made for the EX22 and EX23 object ids, or when the voucher names no
            // process code.
            if (objectid == "EX22" || objectid == "EX23")
                return;
            string proccode = headerDt.Rows[0]["cprocesscode"].ToString();
            if (proccode == string.Empty)
                return;
            string vouchertype = headerDt.Rows[0]["cvouchtype"].ToString();
            string vouchguid = headerDt.Rows[0]["guid"].ToString();
            string ordercode = string.Empty;
            int irowno = 1;
            int iexetime = 1;
            Hashtable posInfo = new Hashtable();
            // First pass: for each order code, the first modified or unchanged row that has both a
            // row number and a round is recorded. Those order codes are then exempt from the
            // check.
            foreach (UFDataRowView rv in detailDt.PrimaryView)
            {
                if (rv.Row.RowState == UFDataRowState.Modified || rv.Row.RowState == UFDataRowState.Unchanged)
                {
                    ordercode = rv["cordercode"].ToString();
                    if (ordercode != string.Empty && !posInfo.Contains(ordercode) && rv["irowno"] != DBNull.Value && rv["iexecutetime"] != DBNull.Value)
                    {
                        // int.Parse throws if the stored row number or round is not numeric.
                        irowno = int.Parse(rv["irowno"].ToString());
                        iexetime = int.Parse(rv["iexecutetime"].ToString());
                        posInfo.Add(ordercode, new PlanControlItem(ordercode, irowno, iexetime));
                    }
                }
            }

            // Second pass: added rows whose order code was not recorded are checked against the
            // previous phase. Added rows are not recorded, so several added rows with one order
            // code are each checked.
            foreach (UFDataRowView rv in detailDt.PrimaryView)
            {
                if (rv.Row.RowState == UFDataRowState.Added)
                {
                    ordercode = rv["cordercode"].ToString();
                    if (ordercode != string.Empty && !posInfo.Contains(ordercode)
                        && rv["irowno"] != DBNull.Value && rv["iexecutetime"] != DBNull.Value)
                    {
                        irowno = int.Parse(rv["irowno"].ToString());
                        iexetime = int.Parse(rv["iexecutetime"].ToString());
                        string result = persist.PlanControlCheckWithPrePhase(proccode,
                             ordercode, irowno, vouchguid, vouchertype, iexetime);
                        // An empty result lets the row pass. "0" raises one message, and any other
                        // result is passed as parameter n1 of the previous-phase message.
                        if (result != string.Empty)
                        {
                            if (result == "0")
                                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.CanSaveForPlan");
                            else
                                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.CanSaveForPlanWithPrePhase", new string[] { "n1", result }, "", "");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scans a flat name/value array and returns the element after the first match. Example:
        /// {"OrderCode","A1","OrderGuid","G"} with "OrderGuid" returns "G". The last element is
        /// never matched as a name, and a missing name throws a plain Exception.
        /// </summary>
        private string GetStringsValue(object[] strs, string strName)
        {
            for (int i = 0; i < strs.Length - 1; i++)
            {
                if (strs[i].ToString() == strName)
                {
                    return strs[i + 1].ToString();
                }
            }
            throw new Exception("No this strName in strs. GetStringsValue");
        }

        /// <summary>
        /// 复制生产计划
        /// </summary>
        /// <param name="SourceObjectID">计划代码</param>
        /// <param name="DestObjectID">生产订单代码</param>
        /// <param name="SourceDataInfo">计划信息 结构为object[] SourceDataInfo={fieldname1,value1,fieldname2,value2,...fieldnamen,valuen}</param>
        /// <param name="DestDataInfo">生产订单信息 结构为object[] DestDataInfo={ordercode1,orderguid1,type1,...ordercoden,orderguidn,typen}</param>
        /// <param name="ErrInfo">错误信息</param>
        /// <returns></returns>
        public UFDataSet CopyVoucher(string SourceObjectID, string DestObjectID, object[] SourceDataInfo, object[] DestDataInfo, ref UFBizException ErrInfo)
        {
            //控制计划
            string SrcOrderCode = GetStringsValue(SourceDataInfo, "OrderCode");
            // A missing name throws out of CopyVoucher before anything is copied.
            string SrcOrderGuid = GetStringsValue(SourceDataInfo, "OrderGuid");
            //源计划单
            GetStringsValue(SourceDataInfo, "PlanGuid");
            int SrcId = Convert.ToInt32(GetStringsValue(SourceDataInfo, "PlanId"));
            string SrcUts = GetStringsValue(SourceDataInfo, "PlanUfts");
            string SrcPGuid = GetStringsValue(SourceDataInfo, "ProcessGuid");
            //获取可复制单据
            string[] strOrderGuid;
            // Builds two quoted lists from the triplets, taking elements 0, 3, 6 and 2, 5, 8.
            // Persistence returns the guids of the orders that can be copied; none sets
            // OrderChanged and returns null.
            strOrderGuid = persist.UpdateCanCopyOrders(GetStringForCopy(DestDataInfo, true, 0, 3), GetStringForCopy(DestDataInfo, true, 2, 3));
            if (strOrderGuid.Length == 0)
            {
                ErrInfo.AddException("", "SelsaRo.U8.EX.Process.PlanCopy.OrderChanged");
                return null;
            }
            //判断源计划是否可复制
            VoucherPersistService VPersist = new VoucherPersistService(login);

            // The source plan is checked by id, this object's id and its ufts value passed by ref.
            // A result below 1 sets SourcePlanChanged and returns null.
            int iCanCopy = VPersist.UpdateVoucherUfts(SrcId, GetObjectID(), ref SrcUts);

            if (iCanCopy < 1)
            {
                ErrInfo.AddException("", "SelsaRo.U8.EX.Process.PlanCopy.SourcePlanChanged");
                return null;
            }
            UFDataSet ds;
            // Every guid returned above goes into the quoted list for the copy, together with the
            // source order, process guid, user name and operation date.
            ds = persist.CopyVoucher(GetStringForCopy(strOrderGuid, true, 0, 1), SrcOrderGuid, SrcOrderCode, SrcPGuid, login.UserInfo.UserName, login.UserInfo.operDate);//复制单据
            string iSuccess = "", iFail = "";
            // ErrInfo must not be null, because both outcomes are reported through it. All copied
            // orders give AllSuccess; otherwise separate messages list the copied and the uncopied
            // ones.
            GetCopyOrdersInfo(DestDataInfo, strOrderGuid, ref iSuccess, ref iFail);
            if (iFail == "")
            {
                ErrInfo.AddException("", "SelsaRo.U8.EX.Process.PlanCopy.AllSuccess");
            }
            else
            {
                ErrInfo.AddException("", "SelsaRo.U8.EX.Process.PlanCopy.InfoSuccess", new string[] { "n1", iSuccess }, "", "");
                ErrInfo.AddException("", "SelsaRo.U8.EX.Process.PlanCopy.FailSuccess", new string[] { "n1", iFail }, "", "");
            }
            return ds;
        }

        public void GetCopyOrdersInfo(object[] DestDataInfo, string[] CanCopyOrders, ref string FinishOrders, ref string NotFinishOrders)
        {
            FinishOrders = "";
            NotFinishOrders = "";
            int i;
            string strOrderGuid = "";
            // The copyable guids are joined into one quoted list and searched as a string.
            strOrderGuid = GetStringForCopy(CanCopyOrders, true, 0, 1);
            // Walks the first element of each triplet. Example: {"A",x,t,"B",y,t} with list ('A')
            // gives finished "A" and not finished "B".
            for (i = 0; i < DestDataInfo.Length; i = i + 3)
            {
                // IndexOf matches substrings, so a value contained inside another listed value
                // also counts as found.
                if (strOrderGuid.IndexOf(DestDataInfo[i].ToString()) < 0)
                {
                    if (NotFinishOrders.Length < 1)
                    {
                        NotFinishOrders = NotFinishOrders + DestDataInfo[i].ToString();
                    }
                    else
                    {
                        NotFinishOrders = NotFinishOrders + "," + DestDataInfo[i].ToString();
                    }

                }
                else
                {
                    if (FinishOrders.Length < 1)
                    {
                        FinishOrders = FinishOrders + DestDataInfo[i].ToString();
                    }
                    else
                    {
                        FinishOrders = FinishOrders + "," + DestDataInfo[i].ToString();
                    }
                }
            }


        }
        /// <summary>
        /// Takes every SplitNum-th element starting at BeginNum and joins them with commas, quoted
        /// and wrapped in parentheses when bSql is set. Example: {"a","b","c","d","e","f"} with
        /// (true, 0, 3) gives ('a','d'), and with (true, 2, 3) gives ('c','f').
        /// </summary>
        public string GetStringForCopy(Object[] DestDataInfo, bool bSql, int BeginNum, int SplitNum)
        {
            int i = 0;
            string strGuid = "";
            i = BeginNum;
            for (; i < DestDataInfo.Length; i = i + SplitNum)
            {
                if (bSql)
                {
                    // An element counts as first while its index is below SplitNum, so BeginNum
                    // must be smaller than SplitNum for the list to start correctly.
                    if (i < SplitNum)
                    {
                        // Quoted values pass through EscapeSql; the unquoted branch below joins
                        // raw values.
                        strGuid = "('" + EscapeSql(DestDataInfo[i].ToString()) + "'";
                    }
                    else
                    {
                        strGuid = strGuid + ",'" + EscapeSql(DestDataInfo[i].ToString()) + "'";
                    }
                }
                else
                {
                    if (i < SplitNum)
                    {
                        strGuid = DestDataInfo[i].ToString();
                    }
                    else
                    {
                        strGuid = strGuid + "," + DestDataInfo[i].ToString();
                    }
                }
            }
            if (bSql)
            {
                // With no elements the result stays empty, and no closing parenthesis is added.
                if (strGuid.Length > 1)
                {
                    strGuid = strGuid + ")";
                }
            }
            return strGuid;

        }

        /// <summary>
        /// 关闭生产计划
        /// </summary>
        /// <param name="arg"></param>
        public void Close(CloseArgs arg)
        {
            // Closing is done entirely by persistence with the given arguments.
            persist.Close(arg);
        }

        /// <summary>
        /// 打开生产计划
        /// </summary>
        /// <param name="arg"></param>
        public void Open(CloseArgs arg)
        {
            // Reopening mirrors Close and is done entirely by persistence.
            persist.Open(arg);
        }

        #region ICloseableBO 成员


        public void BatchClose(CloseArgs[] args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void BatchOpen(CloseArgs[] args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void BatchMultiOpen(CloseArgs[] args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void BatchMultiClose(CloseArgs[] args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
