/*
 * Runs the client side of a process plan voucher that has one PlanHeader table and one PlanDetail
 * table. Task methods read their inputs from the current task and report through TaskResult. They
 * return the OK value even when they fail, and put the error message in the result instead. Each
 * business call creates a new BF object with the login context applied. Column-change handlers on
 * both tables copy header values into every detail row, and turn edits of detail plan dates into a
 * plan period and new dates for later operations. The handlers are unbound while bulk changes run,
 * so those changes do not fire them again, and are rebound afterwards. The list query and order
 * filter are kept in fields between tasks.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Client.Utils;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 工序计划单据控制器（表头——表体父子两表形式）
    /// </summary>
    public class ProcessPlanController : CommonVoucherControllerBase
    {
        /// <summary>
        /// 参照字段列表
        /// </summary>
        protected FieldInfoList _referenceFields;
        /// <summary>
        /// 明细表字段改变激发事件
        /// </summary>
        private UFDataColumnChangeEventHandler detailColumnChanged;

        /// <summary>
        /// 表头字段改变激发事件
        /// </summary>
        private UFDataColumnChangeEventHandler headerColumnChanged;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessPlanController() :
            base()
        {
            // The handler delegates are built once and kept in fields, so BindingEvents and
            // UnBindingEvents add and remove the same instances.
            detailColumnChanged = new UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            headerColumnChanged = new UFDataColumnChangeEventHandler(OnHeaderColumnChanged);
        }

        /// <summary>
        /// These start empty and keep the last values received by GetArcHeads, so later list
        /// reloads, including the one in Initialize, reuse the same query and order.
        /// </summary>
        private string QueryString = "";
        private string OrderFilterString = "";

        /// <summary>
        /// 创建单据的BF
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            // Each call returns a new BF with the login product context applied; no BF instance is
            // shared between calls.
            ProcessPlanBF bf = new ProcessPlanBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 创建查询BF
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            ProcessPlanQueryBF bf = new ProcessPlanQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 创建复制BF
        /// </summary>
        /// <returns></returns>
        public object CreateCopyBF()
        {
            // This builds the same kind of BF as CreateBF, but it is not the framework override;
            // CopyVoucher, CloseLine and OpenLine cast its result to the interface they need.
            ProcessPlanBF bf = new ProcessPlanBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 生成单据后需要进行的设置
        /// </summary>
        protected override void AfterModify()
        {
            NotifyEditCellChange(_data);
        }

        /// <summary>
        /// 得到UAP中工序计划档案的ID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            return "EX52";
        }

        /// <summary>
        /// These names are the keys into _data.Tables. GetCellEditState matches the detail section
        /// by comparing it in lower case with "plandetail".
        /// </summary>
        protected override string GetHeaderTableName()
        {
            return "PlanHeader";
        }

        protected override string GetDetailTablename()
        {
            return "PlanDetail";
        }

        /// <summary>
        ///  初始化控制器
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            try
            {
                // The header list is loaded with the stored query strings and added to the result
                // as a display record set. A business error keeps its own message, and any other
                // error is reported with the common initialize-failure text.
                GetHeadList();
                result.Add(Consts.TaskResult_ArcHeads, UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_listdata, Consts.TableName_PlanHeader));
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(CommonTaskResultParam.ERROR, e.Message);
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Common_InitializeFail, e);
                TaskResult.AddError(CommonTaskResultParam.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Sets the edit state of one cell and also writes it onto the row view, so later reads of
        /// that cell see the same state. There are three cases, checked in order: fixed read-only
        /// columns, closed detail rows, and cells with no state yet.
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // 设置不可编辑的字段
            if (columnname == Consts.Cols_cprocessremark ||
                columnname == Consts.Cols_cclosestate ||
                columnname == Consts.Cols_cmaker ||
                columnname == Consts.Cols_cprocesscode ||
                columnname == Consts.Cols_cprocessname ||
                columnname == Consts.Cols_iplanperiod ||
                columnname == Consts.Cols_dactualbegin ||
                columnname == Consts.Cols_dactualend ||
                columnname == Consts.Cols_iactualperiod ||
                columnname == Consts.Cols_cphasecode ||
                columnname == Consts.Cols_cphasename ||
                columnname == Consts.Cols_cphaseremark ||
                columnname == Consts.Cols_iorder ||
                columnname == Consts.Cols_iexecutetime ||
                columnname == Consts.Cols_clineclosed ||
                columnname == Consts.Cols_blineclosed)
            {
                // These columns are read-only in every section and every row. This check runs
                // first, so it wins even when a state was set on the cell earlier.
                state = CellEditState.Readonly;
                _data.Tables[section].PrimaryView[row].SetCellEditState(columnname, state);
                return;
            }

            // In detail rows whose blineclosed is "true" (in any case) or "1", every column
            // becomes read-only. This is the form AfterRefer stores, where a closed row holds 1.
            if (section.ToLower() == "plandetail")
            {
                if (_data.Tables[section].PrimaryView[row]["blineclosed"].ToString().ToLower() == "true" ||
                    _data.Tables[section].PrimaryView[row]["blineclosed"].ToString() == "1")
                {
                    state = CellEditState.Readonly;
                    _data.Tables[section].PrimaryView[row].SetCellEditState(columnname, state);
                    return;
                }

            }


            // 如果没有主动设置，则默认可编辑
            CellEditState tempstate = _data.Tables[section].PrimaryView[row].GetCellEditState(columnname);
            // Only a cell with no state yet becomes editable. A state set earlier, such as
            // CanModify or Readonly, is left as it is.
            if (tempstate == CellEditState.UnKnown)
            {
                state = CellEditState.CanModify;
                _data.Tables[section].PrimaryView[row].SetCellEditState(columnname, state);
            }
        }

        /// <summary>
        /// 得到单据列表信息
        /// </summary>
        private void GetHeadList()
        {
            try
            {
                //清空列表数据中存储的值
                _listdata = null;

                IQueryBF bf = CreateQueryBF() as IQueryBF;
                _listdata = bf.GetHeaderListData(QueryString, OrderFilterString, -228, UFBizOperationTypeEnum.Select);
            }
            catch (Exception ex)
            {
                // Every failure, including a business exception, is wrapped in a new business
                // exception with the process query failure text. Callers then handle it in their
                // business exception branch, and _listdata stays null because it was cleared
                // before the query.
                throw new UFBizException("", "", UFErrorStringsRef.Strings.Process_QueryProcessFail, ex);
            }
        }

        /// <summary>
        /// 初始化数据处理
        /// </summary>
        /// <returns></returns>
        [Task(Consts.Task_GetArcHeads)]
        public string GetArcHeads()
        {
            try
            {
                // Each parameter is optional, and a missing one keeps the value stored in the
                // field. For example, sending only QueryString keeps the order filter from the
                // previous call.
                if (task.Contains("QueryString"))
                {
                    QueryString = task["QueryString"].ToString();
                }

                if (task.Contains("OrderFilterString"))
                {
                    OrderFilterString = task["OrderFilterString"].ToString();
                }

                GetHeadList();
                TaskResult.Add(Consts.TaskResult_ArcHeads, UFVoucherListDisplayConvertor.GetVoucherListRecordSet(_listdata, Consts.TableName_PlanHeader));

                return Consts.ReturnValue_OK;
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(CommonTaskResultParam.ERROR, e.Message);
                // Errors do not change the return value. The caller must check TaskResult for an
                // error entry to tell whether the list loaded.
                return Consts.ReturnValue_OK;
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Common_InitializeFail, e);
                TaskResult.AddError(CommonTaskResultParam.ERROR, ex.Message);
                return Consts.ReturnValue_OK;
            }
        }

        /// <summary>
        /// 重写 ReferenceFields
        /// </summary>
        protected override FieldInfoList ReferenceFields
        {
            get
            {
                // The list is built on the first read and cached, so every later read returns the
                // same instance. It names the header process and code fields and the detail
                // department, person and phase fields.
                if (_referenceFields == null)
                {
                    _referenceFields = new FieldInfoList();
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanHeader, Consts.Cols_cprocesscode));//如果是表头引用这个工序代码
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanHeader, Consts.Cols_cprocessname));//如果是表头引用这个工序名称
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanHeader, Consts.Cols_ccode));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cprocessdepcode));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cprocessdepname));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cprocesspersoncode));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cprocesspersonname));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cphasecode));
                    _referenceFields.Add(new FieldInfo(Consts.TableName_PlanDetail, Consts.Cols_cphasename));
                }
                return _referenceFields;
            }
        }

        protected override void BindingEvents()
        {
            // Removing the handlers first means a repeated call cannot subscribe a table twice,
            // which would run each recalculation twice.
            UnBindingEvents();

            if (detailTable != null)
            {
                detailTable.ColumnChanged += detailColumnChanged;
            }
            if (headerTable != null)
            {
                headerTable.ColumnChanged += headerColumnChanged;
            }
            // The base binding runs after this class has added its own handlers.
            base.BindingEvents();
        }

        protected override void UnBindingEvents()
        {
            if (detailTable != null)
            {
                detailTable.ColumnChanged -= detailColumnChanged;
            }
            if (headerTable != null)
            {
                headerTable.ColumnChanged -= headerColumnChanged;
            }
            base.UnBindingEvents();
        }

        /// <summary>
        /// Only changes to ccode and processguid in the header are handled, and each one is copied
        /// into every detail row. For example, setting ccode to "A01" writes "A01" into cordercode
        /// of all detail rows.
        /// </summary>
        protected virtual void OnHeaderColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            switch (e.ColumnName)
            {
                case Consts.Cols_ccode:
                    SetDetailInfo(e.ColumnName, Consts.Cols_cordercode, e.ProposedValue);
                    break;
                case Consts.Cols_processguid:
                    SetDetailInfo(e.ColumnName, Consts.Cols_processguid, e.ProposedValue);
                    break;
            }
        }

        /// <summary>
        /// 增加生成下游单据时主子表关系字段的映射
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        /// <returns></returns>
        protected override Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            // Each key is paired with a column name for building downstream vouchers: orderguid
            // with guid, and the other four with the same name. Hashtable.Add throws on a
            // duplicate key, so every key must be added only once.
            Hashtable ht = new Hashtable();
            ht.Add(Consts.Cols_ccode, Consts.Cols_ccode);
            ht.Add(Consts.Cols_orderguid, Consts.Cols_guid);
            ht.Add(Consts.Cols_processguid, Consts.Cols_processguid);
            ht.Add(Consts.Cols_cprocesscode, Consts.Cols_cprocesscode);
            ht.Add(Consts.Cols_cprocessname, Consts.Cols_cprocessname);

            return ht;
        }

        /// <summary>
        /// Only a non-null begin or end plan date is handled. Clearing a date to DBNull changes
        /// nothing else in the row.
        /// </summary>
        protected virtual void OnDetailColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            switch (e.ColumnName)
            {
                case Consts.Cols_dplanbegin:
                    if (e.ProposedValue is DBNull) break;
                    //计算计划日期
                    if (e.Row[Consts.Cols_dplanend] == DBNull.Value)
                    {
                        if (e.Row[Consts.Cols_iplanperiod] != DBNull.Value)
                        {
                            // The end date is filled only when the row has no end date and does
                            // have a period. For example, a begin date of the 1st with a period of
                            // 3 gives an end date of the 3rd, because the begin day counts as one
                            // day. Later operations are then moved.
                            e.Row[Consts.Cols_dplanend] = Convert.ToDateTime(e.Row[Consts.Cols_dplanbegin]).AddDays(Convert.ToInt32(e.Row[Consts.Cols_iplanperiod]) - 1);
                            CalculateFollowingProcessDate(e.Row);
                        }
                    }
                    else
                    {
                        // When both dates are already present, changing the begin date only checks
                        // the order of the dates and recomputes the period. Later operations are
                        // not moved in this case.
                        CheckPlanDate(e.Row);
                    }

                    break;
                case Consts.Cols_dplanend:
                    if (e.ProposedValue is DBNull) break;
                    // Changing the end date first checks it against the begin date. The check
                    // throws if the end is earlier, and then later operations are not moved.
                    CheckPlanDate(e.Row);
                    CalculateFollowingProcessDate(e.Row);
                    break;
            }
        }

        /// <summary>
        /// Runs only when both dates are set. It counts whole days between them and adds one. For
        /// example, a begin date of the 1st and an end date of the 5th give 4 days, so the period
        /// is 5. An end date of the 1st and a begin date of the 2nd give -1 days and throw
        /// PlanDateErr.
        /// </summary>
        private void CheckPlanDate(UFDataRow r)
        {
            if (r[Consts.Cols_dplanbegin] != DBNull.Value && r["dplanend"] != DBNull.Value)
            {
                DateTime dEnd = DateTime.Parse(r[Consts.Cols_dplanend].ToString());
                DateTime dBegin = DateTime.Parse(r[Consts.Cols_dplanbegin].ToString());
                TimeSpan vTime = dEnd - dBegin;
                //计划结束日期不能比计划开始日期早
                if (vTime.Days < 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.PlanDateErr");
                else
                    r[Consts.Cols_iplanperiod] = vTime.Days+1;
            }
        }

        /// <summary>
        /// Writes the string form of the value into the given column of every row in the detail
        /// view. The header column name is passed in but not read.
        /// </summary>
        private void SetDetailInfo(string headercolumn, string detailcolumn, object v)
        {
            foreach (UFDataRowView rv in detailView)
            {
                rv[detailcolumn] = v.ToString();
            }
        }

        /// <summary>
        /// Moves the dates of the operations that follow the edited row. It looks only at rows with
        /// the same iexecutetime and an iorder at least as large, sorted by ascending iorder.
        /// </summary>
        private void CalculateFollowingProcessDate(UFDataRow r)
        {
            try
            {
                // Handlers stay unbound while the dates of other rows are written, so those writes
                // do not start this recalculation again. The finally block rebinds them, even
                // after the early returns.
                UnBindingEvents();
                // Nothing is moved when iorder is missing or negative, or when iexecutetime is
                // missing or below 1.
                if (r[Consts.Cols_iorder] == DBNull.Value || Convert.ToInt32(r[Consts.Cols_iorder]) < 0 ||
                    r[Consts.Cols_iexecutetime] == DBNull.Value || Convert.ToInt32(r[Consts.Cols_iexecutetime]) < 1)
                {
                    return;
                }

                int iorder = -1;
                int iftimes = -1;
                iorder = Convert.ToInt32(r[Consts.Cols_iorder]);
                iftimes = Convert.ToInt32(r[Consts.Cols_iexecutetime]);
                
                // For example, with iexecutetime 2 and iorder 3 the filter is "iexecutetime = 2
                // and iorder >= 3", with the Consts column names in place of these names.
                string rowfilter = Consts.Cols_iexecutetime + " = " + iftimes + " and " + Consts.Cols_iorder + " >= " + iorder;
                string sortfilter = Consts.Cols_iorder + " asc";
                UFDataRow[] orderedrows = detailTable.Select(rowfilter, sortfilter);
                // Passing iorder + 1 makes the search find the rows at the edited row's own order,
                // that is, the edited row and any parallel rows with the same order, and takes
                // their latest end date.
                DateTime dPlanEnd = GetPreOrderMostEndDateRow(orderedrows, iorder + 1);
                // If a parallel row at the same order ends later than the edited row, the
                // following operations already wait for that row, so nothing is moved.
                if (dPlanEnd > Convert.ToDateTime(r[Consts.Cols_dplanend]))
                {
                    return;
                }
                // The loop starts at index 1 because the first sorted row has the lowest order.
                // Rows at the edited row's own order are skipped by the iorder check, and rows
                // with no iplansplit keep their dates.
                for (int n = 1; n < orderedrows.Length; n++)
                {
                    UFDataRow rt = orderedrows[n];
                    if (Convert.ToInt32(rt[Consts.Cols_iorder]) > iorder
                        && rt[Consts.Cols_iplansplit] != DBNull.Value)
                    {
                        dPlanEnd = GetPreOrderMostEndDateRow(orderedrows, Convert.ToInt32(rt[Consts.Cols_iorder]));
                        // Rows are handled in ascending order, so each group uses the dates
                        // already moved for the groups before it. For example, if the previous
                        // group ends on the 10th, a split of 1 and a period of 3 give a begin date
                        // of the 12th and an end date of the 14th.
                        rt[Consts.Cols_dplanbegin] = dPlanEnd.AddDays(Convert.ToInt32(rt[Consts.Cols_iplansplit]) + 1);
                        rt[Consts.Cols_dplanend] = Convert.ToDateTime(rt[Consts.Cols_dplanbegin]).AddDays(Convert.ToInt32(rt[Consts.Cols_iplanperiod]) - 1);
                    }
                }

                // The changed data set is put into the task result, so the client shows the moved
                // dates.
                SetDataToResult(_data);

            }
            finally
            {
                BindingEvents();
            }
        }

        /// <summary>
        /// Finds the highest iorder that is lower than the given limit, and returns the latest
        /// dplanend among the rows with that order. For example, rows with orders 2, 3 and 3 ending
        /// on the 10th, 12th and 14th, and a limit of 4, give the 14th.
        /// </summary>
        private DateTime GetPreOrderMostEndDateRow(UFDataRow[] rows, int iorder)
        {
            int max = -1;
            int v = -2;
            DateTime dateend = UFNull.DateValue;
            foreach (UFDataRow rt in rows)
            {
                v = Convert.ToInt32(rt["iorder"]);
                // A larger order resets the date to that row's end date. An equal order keeps
                // whichever end date is later.
                if (v < iorder && v >= max)
                {
                    if (v > max)
                    {
                        max = v;
                        dateend = Convert.ToDateTime(rt["dplanend"]);
                    }
                    else
                    {
                        if (dateend < Convert.ToDateTime(rt["dplanend"]))
                            dateend = Convert.ToDateTime(rt["dplanend"]);
                    }
                }
            }
            // If no row has an order below the limit, the result is UFNull.DateValue.
            return dateend;
        }

        /// <summary>
        /// 移除表体或者查询节点下的子表
        /// </summary>
        /// <returns></returns>
        [Task(Consts.Task_RemoveDetail)]
        public override string RemoveDetail()
        {
            try
            {
                // The ROW task parameter is unboxed directly as an int, so it must be present and
                // hold an int.
                int row = (int)task["ROW"];
                
                ICommonVoucherBF bf = GetCommonVoucherBF();

                // The handlers are off while the server removes the row, so column changes made
                // during the removal do not reschedule dates. The finally block rebinds them even
                // if the removal throws.
                UnBindingEvents();
                try
                {
                    bf.RemoveDetail(ref _dataSet, row);
                }
                finally
                {
                    BindingEvents();
                }
                AfterRemoveDetail();

                //服务端的返回结果
                SetDataToResult(_data);
                // The recorder records the state only after a removal that succeeds.
                recorder.Record();
                return Consts.ReturnValue_OK;
            }
            catch (UFBizException ex)
            {
                // On failure, Undo is called before the error is reported. WriteFatalLog is called
                // only for errors that are not business exceptions.
                Undo();

                SetErrorToTaskResult(ex);
                return Consts.ReturnValue_OK;
            }
            catch (Exception ex)
            {
                Undo();
                WriteFatalLog(ex);
                SetErrorToTaskResult(new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Quotation_RemoveDetailFail, ex));
                return Consts.ReturnValue_OK;
            }
        }
        /// <summary>
        /// After the base refer step, each detail row's closed flag is normalized to 0 or 1, and
        /// clineclosed is set to the ex_boolean enum value for that flag.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);

            for (int i = 0; i < _data.Tables[this.GetDetailTablename()].Rows.Count; i++)
            {
                // A null, empty, "0" or "false" (in any case) flag counts as open. Any other
                // value, such as "1" or "True", counts as closed.
                if (_data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"] == UFNull.DBNullValue
                    || _data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"].ToString() == ""
                    || _data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"].ToString() == "0"
                    || (_data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"].ToString().ToLower() == "false"))
                {
                    _data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"] = 0;//关闭状态
                    _data.Tables[this.GetDetailTablename()].Rows[i]["clineclosed"] = GetEnumDataValue("ex_boolean", 0);//关闭状态
                }
                else
                {
                    _data.Tables[this.GetDetailTablename()].Rows[i]["blineclosed"] = 1;//关闭状态
                    _data.Tables[this.GetDetailTablename()].Rows[i]["clineclosed"] = GetEnumDataValue("ex_boolean", 1);//关闭状态
                }
            }
        }

        [Task(Consts.Task_CopyVoucher)]
        public override string CopyVoucher()
        {
            try
            {
                ICopyableBF bf = CreateCopyBF() as ICopyableBF;
                // Handlers are unbound before _data is replaced, so loading the copied voucher
                // does not fire the date and header handlers. The finally block rebinds them.
                UnBindingEvents();
                try
                {
                    string SourceObjectID = (string)task.GetProperty("SourceObjectID");
                    string DestObjectID = (string)task.GetProperty("DestObjectID");
                    object[] sourceInfo = (object[])task.GetProperty(CommonTaskParam.SOURCEDATAINFO);
                    object[] destInfo = (object[])task.GetProperty(CommonTaskParam.DESTDATAINFO);
                    UFBizException ex = new UFBizException();
                    // Copy errors come back through the exception passed by reference rather than
                    // being thrown. When it holds any error, a flag and the message are added to
                    // TaskResult while the copied data is still kept.
                    _data = bf.CopyVoucher(SourceObjectID, DestObjectID, sourceInfo, destInfo, ref ex);
                    if (ex.Errors.Count > 0)
                    {
                        this.TaskResult.Add("bCopySuccess", "1");

                        this.TaskResult.Add(CommonTaskResultParam.ERROR, ex.Message);
                    }
                }
                finally
                {
                    BindingEvents();
                }

                return Consts.ReturnValue_OK;
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError(CommonTaskResultParam.ERROR, ex.Message);
                return Consts.ReturnValue_OK;
            }
            catch (Exception ex)
            {
                UFBizException fex = new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Common_CreateFail, ex);
                TaskResult.AddError(CommonTaskResultParam.ERROR, fex.Message);
                return Consts.ReturnValue_OK;
            }
        }

        /// <summary>
        /// 工序计划的关闭
        /// </summary>
        /// <returns></returns>
        [Task(Consts.Task_CloseLine)]
        public string CloseLine()
        {
            try
            {
                string guids = (string)task.GetProperty("guids");
                // The guids parameter goes to the close call as cCode, together with ufts from the
                // first header row. A voucher must be loaded, because with no header row the
                // Rows[0] access throws and is reported with the create-failure text.
                ICloseableBF bf = CreateCopyBF() as ICloseableBF;

                SelsaRo.U8.EX.Common.Args.CloseArgs args = new SelsaRo.U8.EX.Common.Args.CloseArgs();
                args.cCode = guids;
                args.ufts = _data.Tables[this.GetHeaderTableName()].Rows[0]["ufts"].ToString();
                bf.Close(ref args);
                return Consts.ReturnValue_OK;
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError(CommonTaskResultParam.ERROR, ex.Message);
                return Consts.ReturnValue_OK;
            }
            catch (Exception ex)
            {
                UFBizException fex = new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Common_CreateFail, ex);
                TaskResult.AddError(CommonTaskResultParam.ERROR, fex.Message);
                return Consts.ReturnValue_OK;
            }
        }

        /// <summary>
        /// 工序计划的打开
        /// </summary>
        /// <returns></returns>
        [Task(Consts.Task_OpenLine)]
        public string OpenLine()
        {
            try
            {
                string guids = (string)task.GetProperty("guids");
                // This mirrors CloseLine with the same arguments, but calls Open on the same BF
                // type.
                ICloseableBF bf = CreateCopyBF() as ICloseableBF;

                SelsaRo.U8.EX.Common.Args.CloseArgs args = new SelsaRo.U8.EX.Common.Args.CloseArgs();
                args.cCode = guids;
                args.ufts = _data.Tables[this.GetHeaderTableName()].Rows[0]["ufts"].ToString();
                bf.Open(ref args);
                return Consts.ReturnValue_OK;
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError(CommonTaskResultParam.ERROR, ex.Message);
                return Consts.ReturnValue_OK;
            }
            catch (Exception ex)
            {
                UFBizException fex = new UFBizException(Consts.CommonErrNameRes, "", UFErrorStringsRef.Strings.Common_CreateFail, ex);
                TaskResult.AddError(CommonTaskResultParam.ERROR, fex.Message);
                return Consts.ReturnValue_OK;
            }
        }

        /// <summary>
        /// 创建工序计划过滤字符串公共类
        /// </summary>
        public override object CreateFS()
        {
            // The filter helper gets a LoginService built from the current product context, and a
            // new helper is created on each call.
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            ProcessPlanFilterString sbf = new ProcessPlanFilterString(loginService);
            return sbf;
        }

        /// <summary>
        /// 得到工序计划的过滤条件字符串
        /// </summary>
        /// <returns></returns>
        [Task(Consts.Task_GetFilterString)]
        public virtual string GetFilterStringForPlan()
        {
            try
            {
                string filter = string.Empty;

                FilterStringBase fs = this.CreateFS() as FilterStringBase;

                string filterstring = task["filterstring"].ToString();
                // A filter string of exactly one space is treated as empty, and any other value is
                // passed through unchanged.
                if (filterstring == " ")
                {
                    filterstring = string.Empty;
                }

                string type = task["type"].ToString();

                // The operationtype parameter must be numeric text that fits an Int16. It is
                // stored on the controller and on the filter helper before either filter method
                // runs.
                this.OperationType = (UFBizOperationTypeEnum)Convert.ToInt16(task["operationtype"].ToString());

                fs.OperationType = this.OperationType;

                // Only the exact type "header" builds the header filter. Any other value,
                // including "Header", builds the general filter.
                if (type == "header")
                {
                    filter = fs.MakeHeaderFilterString(this.OperationType, filterstring);
                }
                else
                {
                    filter = fs.MakeFilterString(this.OperationType, filterstring);
                }

                // The built filter goes to the result under FILTERSTRING. Business, application
                // and other exceptions each go to their own handler, and the method still returns
                // OK.
                this.TaskResult.Add("FILTERSTRING", filter);
                return Consts.ReturnValue_OK;
            }
            catch (UFBizException ue)
            {
                this.SetErrorToTaskResult(ue);
                return Consts.ReturnValue_OK;
            }
            catch (ApplicationException e)
            {
                this.HandleAppException(e, UFErrorStringsRef.Strings.Common_GetDataFail);
                return Consts.ReturnValue_OK;
            }
            catch (Exception e)
            {
                this.HandleException(e, UFErrorStringsRef.Strings.Common_GetDataFail);
                return Consts.ReturnValue_OK;
            }
        }

        /// <summary>
        /// This adds no behavior and only passes the arguments to the base implementation.
        /// </summary>
        protected override void DetailPropertyChanged(SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs arg)
        {

            base.DetailPropertyChanged(arg);
        }
    }
}
