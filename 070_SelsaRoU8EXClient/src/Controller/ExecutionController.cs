/*
 * Drives a voucher-execution screen whose header and detail tables come from ExecutionBF, loaded
 * either by quotation code or by order, process, execution count and object id. Initialize and the
 * Refresh task both load that data through getPhaseInfo. Initialize also keeps the current voucher
 * guid in vouchguid and writes its lookup keys back into TaskResult. Edits to the actual begin and
 * end dates are checked and turned into an actual period, and cell edit rules lock most detail
 * fields once ivouchstate is "1". The audit, unaudit, void, generate, print, preview, output and
 * open tasks each build a VoucherContext from the detail row whose guids value matches the task's
 * GUID, pass it with the login to IVoucherServer, and translate the context's Result into STATE
 * and MESSAGE entries. Every task returns "OK" and reports failures as ERROR entries in TaskResult
 * instead of throwing.
 */
using System;
using System.Collections.Generic;

using SelsaRo.U8.EX.Common.ChangedItems;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common.Args;

using SelsaRo.U8.EX.Framework.DataModel;
using U8Login;
using SelsaRo.U8.Ex.ReportServer;
using SelsaRo.U8.Ex.QueryDefinition;

using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Binds the base voucher controller to the ExecutionHeader and ExecutionDetail tables and adds
    /// the execution-specific tasks marked with TaskAttribute.
    /// </summary>
    public class ExecutionController : CommonVoucherControllerBase
    {
        /// <summary>
        /// Holds the most recent ExecutionBF created by the BF property; it is replaced on every
        /// read of BF.
        /// </summary>
        protected ExecutionBF bf;
        /// <summary>
        /// Cache for ReferenceFields, filled on first read.
        /// </summary>
        protected FieldInfoList _referenceFields;
        /// <summary>
        /// Voucher guid read from the initialize result and copied into every VoucherContext as
        /// CurrentID; it stays empty until Initialize gets as far as reading it, and Refresh never
        /// changes it.
        /// </summary>
        private string vouchguid = string.Empty;
        #region 必须要实现的方法
        public ExecutionController() { }
        /// <summary>
        /// Each call returns a fresh ExecutionBF with the login context already set; CreateQueryBF
        /// below does exactly the same, so both paths use the same facade type.
        /// </summary>
        public override object CreateBF()
        {
            ExecutionBF bf = new ExecutionBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override object CreateQueryBF()
        {
            ExecutionBF bf = new ExecutionBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        /// <summary>
        /// Creates a new ExecutionBF on every read, so no facade state carries over between
        /// getPhaseInfo calls; the instance is also stored in bf.
        /// </summary>
        protected IPlanExecutionBF BF
        {
            get
            {
                bf = new ExecutionBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }
        public override string GetObjectID()
        {
            return "EX53";
        }
        #endregion

        #region 实现虚方法
        /// <summary>
        /// 返回表头的表名
        /// </summary>
        protected override string GetHeaderTableName()
        {
            return "ExecutionHeader";
        }

        /// <summary>
        /// 返回表体的表名
        /// </summary>
        protected override string GetDetailTablename()
        {
            return "ExecutionDetail";
        }

        /// <summary>
        /// 返回需要显示带出信息的字段。
        /// </summary>
        protected override SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList ReferenceFields
        {
            // Built once; later reads return the same list, so the department and person name
            // columns stay the reference fields unless a caller adds to the returned list.
            get
            {
                if (_referenceFields == null)
                {
                    _referenceFields = new FieldInfoList();
                    _referenceFields.Add(new FieldInfo("ExecutionDetail", "cexecutedepname"));
                    _referenceFields.Add(new FieldInfo("ExecutionDetail", "cexecutepersonname"));
                }
                return _referenceFields;
            }
        }

        #region 字段修改事件
        /// <summary>
        /// 表体字段修改事件
        /// </summary>
        /// <param name="arg"></param>
        protected override void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
            // Changing either actual date re-runs CheckPlanDate on that row, and those two changes
            // never reach the base handler; a UFBizException from the check is not caught here and
            // leaves this handler.
            switch (arg.PropertyName)
            {
                case "dactualend":
                case "dactualbegin":
                    // The underlying data row is passed, so the computed iactualperiod is written
                    // straight into it.
                    CheckPlanDate(detailView[arg.Row].Row);
                    break;
                default:
                    base.DetailPropertyChanged(arg);
                    break;
            }
        }
        #endregion

        #region 日期验证
        /// <summary>
        /// Acts only when both actual dates are set; each value is parsed from its string form, so
        /// one that DateTime.Parse cannot read throws FormatException.
        /// </summary>
        private void CheckPlanDate(UFDataRow r)
        {
            if(r["dactualbegin"] != System.DBNull.Value&&r["dactualend"] != System.DBNull.Value)
            {
                DateTime _dactualend=System.DateTime.Parse(r["dactualend"].ToString());
                DateTime _dactualbegin=System.DateTime.Parse(r["dactualbegin"].ToString());
                TimeSpan _olts=_dactualend-_dactualbegin;
                // TimeSpan.Days counts whole days and drops the remainder toward zero, so an end
                // earlier than the begin by less than a day gives 0 and passes the check.
                if(_olts.Days<0)
                {
                    // The error carries only a resource key; because it is thrown before the
                    // assignment below, the row keeps its previous iactualperiod.
                    throw new UFBizException(""
                        , ""
                        , "SelsaRo.U8.EX.ActualDateErr");
                }
                // The period counts both ends: a begin on the 1st and an end on the 3rd give Days
                // = 2 and iactualperiod = 3, and equal dates give 1.
                r["iactualperiod"] = _olts.Days + 1;
            }
        }
        #endregion

        /// <summary>
        /// Reads the five lookup keys and the voucher guid from the incoming result, loads the
        /// header and detail data, then puts the keys back into TaskResult.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            try
            {
                string _ordercode = getResultItemAsString(result, "ordercode");
                // A null or non-integer iexecutetime value throws here and ends up in the general
                // catch as the InitializeFail message.
                int _iexecutetime = Convert.ToInt32(getResultItem(result, "iexecutetime").ToString());
                string _processguid = getResultItemAsString(result, "processguid");
                string _objectguid = getResultItemAsString(result, "objectid");
                string _quotationcode = getResultItemAsString(result, "quotationcode");
                vouchguid = getResultItemAsString(result, "vouchguid");
                
                // Runs before any key is stored, so a failed load leaves TaskResult without the
                // keys and only the ERROR entry is added.
                getPhaseInfo(_ordercode, _iexecutetime, _processguid, _objectguid, _quotationcode);

                // Each key is removed before it is added so it is written afresh rather than added
                // beside an older entry; the same pair repeats for the other four keys.
                if (TaskResult.Contains("ordercode"))
                {
                    TaskResult.Remove("ordercode");
                }
                TaskResult.Add("ordercode", _ordercode);

                if (TaskResult.Contains("iexecutetime"))
                {
                    TaskResult.Remove("iexecutetime");
                }
                TaskResult.Add("iexecutetime", _iexecutetime);

                if (TaskResult.Contains("processguid"))
                {
                    TaskResult.Remove("processguid");
                }
                TaskResult.Add("processguid", _processguid);

                if (TaskResult.Contains("objectid"))
                {
                    TaskResult.Remove("objectid");
                }
                TaskResult.Add("objectid", _objectguid);

                if (TaskResult.Contains("quotationcode"))
                {
                    TaskResult.Remove("quotationcode");
                }
                TaskResult.Add("quotationcode", _quotationcode);
            }
            catch (UFBizException _null)
            {
                // Business errors keep their own message; anything else is wrapped below with the
                // InitializeFail resource key.
                TaskResult.AddError("ERROR", _null.Message);
            }
            catch (Exception ex)
            {
                UFBizException _bex = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.InitializeFail"
                    , ex);
                TaskResult.AddError("ERROR", _bex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Sets editability only for the ExecutionDetail section; other sections fall to the base
        /// rules.
        /// </summary>
        protected override void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
            if (section == "ExecutionDetail")
            {
                // Rows past the loaded view, such as a new blank row, are read-only.
                if (row >=detailView.Count)
                {
                    state = CellEditState.Readonly;
                    return;
                }
                switch (columnname)
                {
                    // Maker and voucher state columns are always read-only on loaded rows.
                    case "cmaker":
                    case "cvouchstate":
                        state = CellEditState.Readonly;
                        break;
                    case "cvouchcode":
                    case "dactualbegin":
                    case "dactualend":
                    case "dvouchdate":
                    case "cexecutedepcode":
                    case "cexecutedepname":
                    case "cexecutepersoncode":
                    case "cexecutepersonname":
                        // Once ivouchstate is "1" these fields lock; any other value makes them
                        // editable.
                        if (detailView[row]["ivouchstate"].ToString() == "1")
                        {
                            state = CellEditState.Readonly;
                        }
                        else
                        {
                            state = CellEditState.CanModify;
                        }
                        break;
                    default:
                        // Columns not listed keep whatever state the caller passed in.
                        break;
                }
            }
            else
            {
                base.GetCellEditState(section, row, columnname, ref state);
            }
        }

        #region 相关业务任务定义
        [TaskAttribute("GetVouchState")]
        public String GetVouchState()
        {
            try
            {


                // The row index comes from the task's row property; an index at or beyond the
                // loaded rows reports unaudit, and a row with a non-empty cverifier reports audit.
                int _rowindex = Convert.ToInt32(task.GetProperty("row"));
                if (_rowindex>=detailView.Count)
                {
                    TaskResult.Add("voucherstate","unaudit");
                }
                else if (detailView[_rowindex]["cverifier"].ToString() != string.Empty)
                {
                    TaskResult.Add("voucherstate", "audit");
                }
                else
                {
                    TaskResult.Add("voucherstate", "unaudit"); 
                }

                return "OK";
            }
            catch (UFBizException _null)
            {
                // Unlike Refresh, Audit and UnAudit, this catch also stores the exception in
                // errState before recording it.
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {
                // Each key missing from the task falls back to a default: empty strings, and 1 for
                // iexecutetime.
                string _ordercode = string.Empty;
                if (task.Contains("ordercode"))
                {
                    _ordercode = ((NamedValue)task)["ordercode"].ToString();
                }

                int _iexecutetime = 1;
                if (task.Contains("iexecutetime"))
                {
                    // A direct unboxing cast: the task value must be a boxed int, otherwise
                    // InvalidCastException lands in the general catch as InitializeFail.
                    _iexecutetime = (int)((NamedValue)task)["iexecutetime"];
                }

                string _processguid = string.Empty;
                if (task.Contains("processguid"))
                {
                    _processguid = ((NamedValue)task)["processguid"].ToString();
                }

                string _objectguid = string.Empty;
                if (task.Contains("objectid"))
                {
                    _objectguid = ((NamedValue)task)["objectid"].ToString();
                }

                string _quotationcode = string.Empty;
                if (task.Contains("quotationcode"))
                {
                    _quotationcode = ((NamedValue)task)["quotationcode"].ToString();
                }

                // Unlike Initialize, the keys are not copied into TaskResult and vouchguid is left
                // as it was.
                getPhaseInfo(_ordercode, _iexecutetime, _processguid, _objectguid, _quotationcode);

                return "OK";
            }
            catch (UFBizException _null)
            {
                TaskResult.AddError("ERROR", _null.Message);
            }
            catch (System.Exception _exp)
            {

                UFBizException _resException = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.InitializeFail"
                    , _exp);
                TaskResult.AddError("ERROR", _resException.Message);
            }
            return "OK";
        }
        /// <summary>
        /// 从处理方案获取表头、表头
        /// </summary>
        private void getPhaseInfo(string ordercode, int iexecutetime, string processguid, string objectid, string quotationcode)
        {
            // A non-empty quotation code wins and the order code, execution count and object id
            // are ignored; otherwise the plan is queried by those values. The test is against
            // string.Empty, so a null quotation code also takes the quotation path.
            if (quotationcode != string.Empty)
            {
                _data = this.BF.GetExecuteionByQuotation(quotationcode, processguid);
            }
            else
            {
                _data = this.BF.QueryPlanExecution(ordercode, processguid, iexecutetime, objectid); 
            }

            // The loaded _data is handed to the base class through SetDataToResult.
            SetDataToResult(_data);
        }
        [TaskAttribute("Audit")]
        public string Audit()
        {
            try
            {

                // Audit, UnAudit, Delete, ProduceVoucher, PrintVoucher, PreviewVoucher,
                // OutPutVoucher and OpenVoucher share this shape and differ only in the
                // IVoucherServer method, the error resource key and whether errState is set.
                IVoucher _svr = new IVoucherServer();

                // A LOGIN value of another type becomes null through the as cast instead of
                // throwing.
                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                // If no live detail row has this GUID, the context is null and is passed on
                // unchanged to the server call and to SetResultStateToResult.
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.AuditVoucher(_login, _context);

                // Copies the outcome the server left in the context into STATE and MESSAGE.
                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                TaskResult.AddError("ERROR", _null.Message);
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Execution.AuditFail"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
            }
            return "OK";
        }
        [TaskAttribute("UnAudit")]
        public string UnAudit()
        {
            try
            {
                
                // Same flow as Audit, calling UnAuditVoucher; general failures use the UnAuditFail
                // key.
                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.UnAuditVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                TaskResult.AddError("ERROR", _null.Message);
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Execution.UnAuditFail"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
            }
            return "OK";
        }
        /// <summary>
        /// 作废
        /// </summary>
        [TaskAttribute("Delete")]
        public override string Delete()
        {
            try
            {


                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                // Voids through DeleteVoucher; general failures are reported with the SaveFail
                // resource key.
                _svr.DeleteVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.SaveFail"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 生成发包分析单和发包招标单
        /// </summary>
        [TaskAttribute("ProduceVoucher")]
        public string ProduceVoucher()
        {
            try
            {
                
                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                // The outcome, including Cancel or NoRecord, comes back in the context's Result
                // rather than as a return value.
                _svr.GenerateVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        [TaskAttribute("PrintVoucher")]
        public string PrintVoucher()
        {
            try
            {
                
                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.PrintVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        [TaskAttribute("PreviewVoucher")]
        public string PreviewVoucher()
        {
            try
            {
               
                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.PrintPreviewVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 输出
        /// </summary>
        [TaskAttribute("OutPutVoucher")]
        public string OutPutVoucher()
        {
            try
            {
                
                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.OutputVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 联查
        /// </summary>
        [TaskAttribute("OpenVoucher")]
        public string OpenVoucher()
        {
            try
            {

                IVoucher _svr = new IVoucherServer();

                U8Login.clsLogin _login = ((NamedValue)task)["LOGIN"] as U8Login.clsLogin;
                string _guid = ((NamedValue)task)["GUID"].ToString();
                //根据当前单据行获取上下文对象
                int _row = 0;
                IVoucherContext _context = GetVoucherContext(_guid, ref _row);

                _svr.OpenVoucher(_login, _context);

                SetResultStateToResult(_context);
                return "OK";
            }
            catch (UFBizException _null)
            {
                errState = _null;
                TaskResult.AddError("ERROR", _null.Message);
                return "OK";
            }
            catch (System.Exception _exp)
            {
                UFBizException _resExp = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes"
                    , ""
                    , "SelsaRo.U8.EX.Common.UnknownErr"
                    , _exp);
                TaskResult.AddError("ERROR", _resExp.Message);
                return "OK";
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Finds the detail row whose guids value matches guid, ignoring case, and builds a
        /// VoucherContext from it plus the header. Deleted and detached rows are skipped and not
        /// counted, so row ends as the 1-based position among live rows: for rows live, deleted,
        /// live-and-matching it is 2. With no match the method returns null and row equals the
        /// number of live rows.
        /// </summary>
        private VoucherContext GetVoucherContext(string guid, ref int row)
        {
           
            ExecutionHeader _head = headerTable as ExecutionHeader;
            row = 0;
            foreach (ExecutionDetailItem _item in detailTable as ExecutionDetail)
            {
                if (_item.Row.RowState == UFDataRowState.Deleted || _item.Row.RowState == UFDataRowState.Detached)
                {
                    continue;
                }

                row++;
                if (_item.guids.ToLower().ToString() == guid.ToLower())
                {
                    VoucherContext _context = new VoucherContext();
                    // Empty dates, marked by UFNull.DateValue, become DateTime.MinValue; the same
                    // mapping is used for the end, plan and voucher dates.
                    _context.ActualBeginDate = (_item.dactualbegin == UFNull.DateValue ? DateTime.MinValue : _item.dactualbegin);
                    _context.ActualDays = _item.iactualperiod;
                    _context.ActualEndDate = (_item.dactualend == UFNull.DateValue ? DateTime.MinValue : _item.dactualend);
                    _context.CurrentVoucher = _head.cvouchtype.ToLower();
                    _context.ExecuteNum = _item.iexecutetime;

                    // An empty department code on the row falls back to the header's processing
                    // department code and name; the person below follows the same rule.
                    if (_item.cexecutedepcode != string.Empty)
                    {
                        _context.ExecuteDepCode = _item.cexecutedepcode;
                        _context.ExecuteDepName = _item.cexecutedepname;
                    }
                    else
                    {
                        _context.ExecuteDepCode = _head.cprocessdepcode;
                        _context.ExecuteDepName = _head.cprocessdepname;
                    }

                    if (_item.cexecutepersoncode != string.Empty)
                    {
                        _context.ExecutePersonCode = _item.cexecutepersoncode;
                        _context.ExecutePersonName = _item.cexecutepersonname;
                    }
                    else
                    {
                        _context.ExecutePersonCode = _head.cprocesspersoncode;
                        _context.ExecutePersonName = _head.cprocesspersonname;
                    }

                    _context.OrderCode = _item.cordercode;
                    // Plan dates and plan period come from the header, not the row.
                    _context.PlanBeginDate = (_head.dplanbegin == UFNull.DateValue ? DateTime.MinValue : _head.dplanbegin);
                    _context.PlanDays = _head.iplanperiod;
                    _context.PlanEndDate = (_head.dplanend == UFNull.DateValue ? DateTime.MinValue : _head.dplanend);
                    _context.ProcessCode = _head.cprocesscode;
                    _context.ProcessDesp = _head.cprocessremark;
                    _context.ProcessName = _head.cprocessname;
                    _context.VoucherCode = _item.cvouchcode;
                    _context.VoucherDate = (_item.dvouchdate == UFNull.DateValue ? DateTime.MinValue : _item.dvouchdate);
                    // CurrentID is the guid kept by Initialize, the same for every row.
                    _context.CurrentID = vouchguid;
                    // VoucherGuid is left unset when the row has no guid; a non-empty value that
                    // is not a valid GUID makes new Guid throw FormatException, which the calling
                    // task reports as an error.
                    if (_item.vouchguid != string.Empty)
                    {
                        _context.VoucherGuid = new Guid(_item.vouchguid);
                    }
                    _context.VoucherType = _item.cvouchtype;
                    _context.QuotationCode = _item.cquotationcode;
                    return _context;
                }

            }
            return null;
        }

        /// <summary>
        /// Maps the context's Result to a STATE string; MESSAGE is added only for NoRecord and
        /// Error, and a Result outside these four cases adds nothing.
        /// </summary>
        private void SetResultStateToResult(IVoucherContext context)
        {
            if (TaskResult.Contains("STATE"))
            {
                task.Remove("STATE");
            }
            // An earlier MESSAGE is removed so a stale message cannot remain after a Success or
            // Cancel.
            if (TaskResult.Contains("MESSAGE"))
            {
                TaskResult.Remove("MESSAGE");
            }
            switch (context.Result)
            {
                case VoucherGenerateResult.Cancel:
                    TaskResult.Add("STATE", "CANCEL");
                    break;
                case VoucherGenerateResult.Success:
                    TaskResult.Add("STATE", "SUCCESS");
                    break;
                case VoucherGenerateResult.NoRecord:
                    TaskResult.Add("STATE", "NORECORD");
                    TaskResult.Add("MESSAGE", context.Message);
                    break;
                case VoucherGenerateResult.Error:
                    TaskResult.Add("STATE", "ERROR");
                    TaskResult.Add("MESSAGE", context.Message);
                    break;
            }
        }

        #endregion
    }
}
