/*
 * Manages one voucher on the client. It keeps the loaded voucher data set and an optional list
 * data set, and exposes Task-tagged methods to create, edit, save, delete, navigate, look up
 * references, audit, number and print. Each task that calls the server gets a business object from
 * CreateBF or CreateQueryBF and detaches the data set's events and recorder around the call,
 * reattaching them in a finally block. It then writes the header and detail tables to TaskResult
 * as XML through SetDataToResult. Failures become ERROR or PROMPTERROR entries in TaskResult, and
 * the task methods return "OK" whether or not they succeeded. Subclasses supply the table names
 * and the object code and fill the empty virtual hooks, and many shared branches switch on the
 * code GetObjectID returns.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Memento;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Ex.ReportServer;
using SelsaRo.U8.Framework.LoginContext;
using System.Xml;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.CommonArchives;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Framework.SystemInfo;
using log4net;

using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    ///自由价格类业务单据客户端控制器
    /// </summary>
    public abstract class SimpleVoucherControllorBase : EXControlBase
    {
        /// <summary>
        /// Holds the current voucher mode behind the virtual status property. The tasks set it to
        /// Add after Create and CopyVoucher, to Edit after Modify, and to Browse after a Save or
        /// Cancel that completes.
        /// </summary>
        private SelsaRo.U8.EX.Common.VoucherStatus _status;

        /// <summary>
        /// Holds the sort string exactly as the SortRule task last received it, before
        /// ChangeSortRuleToFitDT rewrites it. SetDataToResult sends this raw form back under
        /// SortRule whenever the detail primary view has a sort.
        /// </summary>
        private string VBSortRule;

        /// <summary>
        /// Backing field for errState. It stays null until the getter first creates an empty
        /// exception. Save, GetModuleAuth and the print tasks overwrite it with the exception they
        /// catch.
        /// </summary>
        private SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException _errState;

        #region Protected Field

        /// <summary>
        /// 单据数据集
        /// </summary>
        protected UFDataSet _dataSet;

        /// <summary>
        /// 单据列表数据集
        /// </summary>
        protected UFDataSet _listdata;

        /// <summary>
        /// 打印服务
        /// </summary>
        protected IPrintServer printer;

        /// <summary>
        /// 依赖单据集
        /// </summary>
        private SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper _refer;


        /// <summary>
        ///是否已经定位，审核时使用
        /// </summary>
        protected bool bLocated = false;
        #endregion

        #region Protected Virtual Method

        /// <summary>
        /// 获取头子表名称
        /// </summary>
        /// <returns></returns>
        protected abstract string GetHeaderTableName();

        /// <summary>
        /// 获取明细表名称
        /// </summary>
        /// <returns></returns>
        protected abstract string GetDetailTablename();


        /// <summary>
        /// 单据状态
        /// </summary>
        protected virtual VoucherStatus status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// 单据记录器
        /// </summary>
        protected IRecorder recorder
        {
            // Reads the recorder from the current _dataSet, so it follows whatever instance the
            // last load or ref call left there, and it throws if no data set has been loaded.
            // BindingEvents and UnBindingEvents reach it only after checking _data for null.
            get
            {
                return this._dataSet.recorder;
            }
        }

        /// <summary>
        /// 错误对象
        /// </summary>
        protected SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState
        {
            get
            {
                // Created lazily, so Save can call SetErrState on it even when no earlier error
                // has been stored.
                if (this._errState == null)
                {
                    this._errState = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();
                }

                return this._errState;
            }
            set
            {
                this._errState = value;
            }
        }

        /// <summary>
        /// 依赖单据对象属性或内容变化时
        /// </summary>
        protected SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper Refer
        {
            get
            {
                return this._refer;
            }
            set
            {
                // Each assignment subscribes both handlers to the assigned wrapper, so assigning
                // the same wrapper again adds a second subscription of each handler, and a null
                // value throws at the subscription. The Reference and MultiReference overloads
                // build and wire their own wrappers instead of using this property.
                this._refer = value;
                this._refer.SetExtentedFilter += new SetExtentedFilterEventHandler(this._refer_SetExtentedFilter);
                this._refer.CheckReturnValidate += new CheckReturnValidateEventHandler(this._refer_CheckReturnValidate);
            }
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        private string FilterString
        {
            get
            {
                return this._filterString;
            }
            set
            {
                this._filterString = value;
            }
        }

        #endregion

        #region Event Hanlder

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            try
            {
                // Sources are tried in a fixed order: a list hand-off (LISTDATA) wins over GUID,
                // which wins over a numeric ID. The system option decides what to show only when
                // none of them is present.
                if (result.Contains("LISTDATA"))
                {
                    this.GetDataFromList(result);
                }
                else if (result.Contains("GUID"))
                {
                    // The GUID text is handed to the query object unchanged.
                    string guid = (string)result.GetProperty("GUID");
                    IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                    this._data = bf.GetData(guid);
                }
                else if (result.Contains("ID"))
                {
                    // ID may be any value Convert.ToInt32 accepts, such as a boxed int or a
                    // numeric string. Anything else ends in the generic catch and is reported as
                    // an initialization failure.
                    int id = Convert.ToInt32(result.GetProperty("ID"));
                    IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                    this._data = bf.GetData(id);
                }
                else
                {
                    // Clearing the list removes any navigation context, so later ToFirst, ToNext,
                    // ToPrevious and ToLast calls use the server's own ordering.
                    _listdata = null;
                    string EnterVoucherMode = SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).EnterVoucherMode;
                    // The comparison ignores case, so "TheLast" and "THELAST" both take the
                    // GetDefaultData branch. Every other value asks the query object for
                    // GetData(-1).
                    if (EnterVoucherMode.ToLower() == "thelast")
                    {
                        this._data = this.GetDefaultData();
                    }
                    else
                    {
                        IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                        this._data = bf.GetData(-1);
                    }
                }

                // The _data setter ignores null, so a lookup that returns null leaves the previous
                // data set in place, and that data set is what gets serialized here.
                this.SetDataToResult(this._data);
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                // Initialization never throws to its caller. Business errors and unexpected errors
                // both become an ERROR entry; unexpected ones are first wrapped with the
                // InitializeFail resource key.
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.InitializeFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
        }

        /// <summary>
        /// 数据集绑定事件
        /// </summary>
        protected virtual void BindingEvents()
        {
            // Rebinding registers the data set's handlers and calls recorder.Add on the instance
            // _data points to now. After a ref call this may be a different object from the one
            // that was unbound.
            if (this._data != null)
            {
                this._data.BindEvents();
                this.recorder.Add();
            }
        }

        /// <summary>
        /// 数据集解除绑定
        /// </summary>
        protected virtual void UnBindingEvents()
        {
            // Detaching first lets a business object rewrite the data set without the bound
            // handlers or the recorder reacting. The server-calling tasks pair this with
            // BindingEvents in a finally block, so the bindings return even when the call throws.
            // BeforeAddFillOneLine is the exception: it leaves rebinding to AfterAddFillOneLine on
            // the last line.
            if (this._data != null)
            {
                this._data.UnBindEvents();
                this.recorder.Detach();
            }
        }


        /// <summary>
        /// 客户端数据验证
        /// </summary>
        protected virtual void ClientValidate()
        {
            // One PriceCalculate rule serves all three checks. Each SumCheck that reports false
            // stops the save with a resource-keyed business exception, which Save's catch turns
            // into an error entry.
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(this.headerTable, this.detailTable, LoginProductContext.ProductContext.calledContext);
            DataTable dt = headerTable.InnerTable;
            // Freight is checked only when the header has both columns and the incoterm,
            // upper-cased, is CFR or CIF. So "cif" is checked and "FOB" is not. Row 0 of the
            // header is read directly.
            if (dt.Columns.Contains("ffreightsum") && dt.Columns.Contains("cincotermcode"))
            {
                if (dt.Rows[0]["cincotermcode"].ToString().ToUpper() == "CFR" || dt.Rows[0]["cincotermcode"].ToString().ToUpper() == "CIF")
                {
                    if (!rule.SumCheck("ffreightsum", 0))
                    {
                        throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.FREIGHT");
                    }
                }
            }
            // Insurance applies to CIF only: a CFR voucher goes through the freight check above
            // but skips this one.
            if (dt.Columns.Contains("finsurancesum") && dt.Columns.Contains("cincotermcode") && dt.Rows[0]["cincotermcode"].ToString().ToUpper() == "CIF")
            {
                if (!rule.SumCheck("finsurancesum", 0))
                    throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.INSURANCE");
            }
            // The commission check runs on the detail table whenever it has an fcommoney column,
            // whatever the incoterm.
            dt = detailTable.InnerTable;
            if (dt.Columns.Contains("fcommoney") && !rule.SumCheck("fcommoney", 0))
            {
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.COMMISION");
            }
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="result"></param>
        protected virtual void GetDataFromList(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // The as casts give null for entries of another type. A null DATA value leaves
            // _dataSet unchanged because the _data setter ignores null, whereas _listdata is
            // overwritten even with null.
            _data = result.GetProperty("DATA") as UFDataSet;
            _listdata = result["LISTDATA"] as UFDataSet;
            if (result.Contains("FILTERSTRING"))
            {
                // The stored filter is reused by Refresh when it falls back to GetLast.
                FilterString = result["FILTERSTRING"].ToString();
            }
            if (result.Contains("OPERATIONTYPE"))
            {
                // OperationType set here decides bQueryList. That flag switches list navigation to
                // GetData(id, false) and skips vouchers that raise NoneAuthBizException.
                OperationType = (UFBizOperationTypeEnum)result["OPERATIONTYPE"];
            }
        }

        /// <summary>
        /// 转换DT，为UI端显示做准备
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual string ConvertDataForDisplay(UFDataTable data)
        {
            // Virtual so subclasses can change the XML shape. SetDataToResult,
            // SetDetailDataToResult and GetVtids all serialize through this one point.
            return UFVoucherDisplayConvertor.GetVoucherXML(data);
        }

        /// <summary>
        /// 获取Controller对象标识
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Subclasses override this code. Many branches here test it against fixed codes: Save
            // validation, Modify, Refresh, GetAuditArg, print data and field clearing. It is also
            // the code sent to the bill-number component.
            return "EX50";
        }

        #endregion

        #region Client Task
        /// <summary>
        /// 增加获取模块权限列表任务，扩充这个方法
        /// 查询权限，存入
        /// </summary>
        /// <returns></returns>
        [Task("GetModuleAuth")]
        public virtual string GetModuleAuth()
        {
            try
            {
                // Permission types come from the query object and go back under AUTHTYPE; nothing
                // is cached on the controller.
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                SelsaRo.U8.EX.Common.ModuleAuthType[] typeList = bf.GetModuleAuthList();
                this.taskResult.Add("AUTHTYPE", typeList);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                // The caught exception is stored in errState before it is reported, so errState
                // holds the last failure of this task.
                this.errState = ex;
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 保存任务
        /// </summary>
        /// <returns></returns>
        [Task("Save")]
        public virtual string Save()
        {
            try
            {
                LogInfo.Log("efficiency test-SimpleVoucherControllorBase.Save begin");
                // Save runs in this order: optional client validation, the server save with
                // bindings removed, the SetReturnDataToDataSet hook, re-serialization, then the
                // switch to Browse. Any exception skips the remaining steps and leaves the status
                // as it was.
                IBF bf = this.CreateBF() as IBF;

                //客户端判断合计是否超过100%

                switch (this.GetObjectID())
                {
                    // Client-side sum checks run only for these object codes. Other controllers,
                    // including the base code EX50, go straight to the server save.
                    case "EX22":
                    case "EX23":
                    case "EX24":
                    case "EX25":
                    case "EX30":
                    case "EX26":
                    case "EX27":
                    case "EX28":
                    case "EX29":
                        ClientValidate();
                        break;
                }
                string errStr = string.Empty;
                string accessory = "";
                // An accessory string is forwarded only when the task carries one, and its
                // presence picks the matching Save overload below.
                if (task.Contains("accessory"))
                {
                    accessory = task.GetProperty("accessory").ToString();
                }
                LogInfo.Log("clientsave through bf begin");
                // When the client sends an errString, it is loaded into errState and passed to the
                // server together with the data set. Without it, the overloads that take no error
                // state are used.
                if (task.Contains("errString"))
                {
                    errStr = task.GetProperty("errString").ToString();
                    if (errStr.Length == 0)
                    {
                        errStr = string.Empty;
                    }
                    errState.SetErrState(errStr);
                    try
                    {
                        UnBindingEvents();
                        if (task.Contains("accessory"))
                        {
                            // The data set travels by ref, so after this call _dataSet may be a
                            // new instance, and BindingEvents in the finally block binds that one.
                            bf.Save(ref this._dataSet, errState, accessory);
                        }
                        else
                        {
                            bf.Save(ref this._dataSet, errState);
                        }
                    }
                    finally
                    {
                        BindingEvents();
                    }
                }
                else
                {
                    try
                    {
                        UnBindingEvents();
                        if (task.Contains("accessory"))
                        {
                            bf.Save(ref this._dataSet, accessory);
                        }
                        else
                        {
                            bf.Save(ref this._dataSet);
                        }
                    }
                    finally
                    {
                        BindingEvents();
                    }
                }
                LogInfo.Log("clientsave through bf end");
                // SetReturnDataToDataSet is an empty hook here. It runs after rebinding and before
                // serialization, so values an override copies into the data set are included in
                // the XML.
                SetReturnDataToDataSet();
                this.SetDataToResult(this._data);
                // Browse is set only after a save that got this far. A failed save keeps the
                // previous status.
                this.status = VoucherStatus.Browse;
                LogInfo.Log("efficiency test-SimpleVoucherControllorBase.Save end");

                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                // Business exceptions are tested in a fixed order: price, then stock check, then
                // stock control. The first match is reported as PROMPTERROR with its resource key
                // swapped for a prompt key. Anything unmatched becomes a plain ERROR.
                this.errState = ex;
                bool haveprice = HavePriceException(ex);
                // A price violation becomes a prompt only when the save-time lowest-price control
                // is NoControl. Under any other setting it falls through to the stock tests and,
                // if none of them match, is reported as ERROR.
                if (haveprice && SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).lowestPriceOpt.iControlTypeSave == LowestPriceControlType.NoControl)
                {
                    this.TaskResult.AddError("PROMPTERROR", GetPriceCheckPrompMessage(ex.Message));

                    return "OK";
                }

                // Stock-check and stock-control failures are reported as prompts whatever the
                // options say.
                bool havestockcheck = HaveStockCheckException(ex);
                if (havestockcheck)
                {
                    TaskResult.AddError("PROMPTERROR", GetStockCheckPrompMessage(ex.Message));
                    return "OK";
                }

                bool havestockcontrol = HaveStockControlException(ex);
                if (havestockcontrol)
                {
                    TaskResult.AddError("PROMPTERROR", GetStockControlPrompMessage(ex.Message));
                    return "OK";
                }
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Empty hook called by Save after rebinding. An override can merge server results into the
        /// bound data set here so they appear in the serialized XML.
        /// </summary>
        protected virtual void SetReturnDataToDataSet()
        {
        }

        /// <summary>
        /// Swaps the lowest-price resource key for its prompt key by plain substring replacement.
        /// Every occurrence is replaced, and a message without the key comes back as it was.
        /// </summary>
        protected string GetPriceCheckPrompMessage(string originalMessage)
        {
            return originalMessage.Replace("SelsaRo.U8.EX.PriceManagement.LowerThanLowestPrice", "SelsaRo.U8.EX.PriceManagement.LowestPricePrompt");
        }

        /// <summary>
        /// Same substring swap for the stock detail-check key. Save uses it only after
        /// HaveStockCheckException has matched.
        /// </summary>
        protected string GetStockCheckPrompMessage(string originalMessage)
        {
            return originalMessage.Replace("SelsaRo.U8.EX.CurrentStock.DetailCheck", "SelsaRo.U8.EX.CurrentStock.DetailCheckPromt");
        }

        /// <summary>
        /// Same substring swap for the over-stock key. Save uses it only after
        /// HaveStockControlException has matched.
        /// </summary>
        protected string GetStockControlPrompMessage(string originalMessage)
        {
            return originalMessage.Replace("SelsaRo.U8.EX.CurrentStock.SaleOverStock", "SelsaRo.U8.EX.CurrentStock.SaleOverStockPrompt");
        }

        /// <summary>
        /// Tests the error keys, not the messages. It returns true as soon as one key starts with
        /// "stockcheck". IndexOf(string) is case-sensitive and culture-aware, so "stockcheck_row3"
        /// matches while "StockCheck" and "xstockcheck" do not. An exception with no errors gives
        /// false.
        /// </summary>
        protected bool HaveStockCheckException(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e)
        {
            if (e.Errors.Count > 0)
            {
                foreach (string message in e.Errors.Errors.Keys)
                {
                    if (message.IndexOf("stockcheck") == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan with the prefix "stockcontrol". Save reaches it only when the price and
        /// stock-check tests did not match.
        /// </summary>
        protected bool HaveStockControlException(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e)
        {
            if (e.Errors.Count > 0)
            {
                foreach (string message in e.Errors.Errors.Keys)
                {
                    if (message.IndexOf("stockcontrol") == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan with the prefix "pricecheck". It is the first test in Save's
        /// business-exception handler.
        /// </summary>
        protected bool HavePriceException(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e)
        {
            if (e.Errors.Count > 0)
            {
                foreach (string message in e.Errors.Errors.Keys)
                {
                    if (message.IndexOf("pricecheck") == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 退出任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Exit")]
        public virtual string Exit()
        {
            try
            {
                // Exit only tells the business object to finish. Bindings are cycled around the
                // call, but the data set is not reloaded or serialized.
                IBF bf = this.CreateBF() as IBF;
                UnBindingEvents();
                try
                {
                    bf.Exit();
                }
                finally
                {
                    BindingEvents();
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.UnknownErr", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 在新增后调用，为其他功能赋值
        /// 如新增订单以拷贝上张订单ID
        /// </summary>
        protected virtual void AfterCreate()
        {
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Create")]
        public virtual string Create()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                // Bindings are dropped before the server builds a fresh voucher. The finally block
                // rebinds to the new instance if one came back, or to the old one, because the
                // _data setter ignores null.
                this.UnBindingEvents();
                try
                {
                    LogInfo.Log("efficiency test-bf.Create begin");
                    this._data = bf.Create();
                    LogInfo.Log("efficiency test-bf.Create end");
                }
                finally
                {
                    this.BindingEvents();
                }

                LogInfo.Log("efficiency test-AfterCreate begin");
                // AfterCreate runs with bindings restored, so any values it writes pass through
                // the normal handlers and recorder before the voucher is serialized.
                this.AfterCreate();
                LogInfo.Log("efficiency test-AfterCreate end");
                this.SetDataToResult(this._data);
                // Add is set only after serialization has succeeded; an exception earlier keeps
                // the old status.
                this.status = VoucherStatus.Add;
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.CreateFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 拷贝参照对应单据
        /// </summary>
        /// <returns></returns>
        [Task("CopyVoucher")]
        public virtual string CopyVoucher()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                try
                {
                    this.UnBindingEvents();
                    // The server works on the current voucher through the ref parameter and also
                    // returns a data set. The returned value replaces _dataSet unless it is null.
                    this._data = bf.CopyVoucher(ref this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }

                // Exchange-rate fields are recomputed for the copy while bindings are active, from
                // the copy's own currency and date.
                SetExchItems();

                // DBName is required here. A missing or null value ends in the generic catch and
                // is reported as CreateFail.
                string DBName = task.GetProperty("DBName").ToString();
                string billnumber = GetBillNumber(DBName);
                // The new number goes into row 0 of Tables[0], under the column named by
                // GetVoucherCodeFieldName in lower case. The base version returns an empty name,
                // so this step depends on a subclass override. When the numbering rule disables
                // generation, GetBillNumber returns an empty string, and that is what gets
                // written.
                this._data.Tables[0].Rows[0][GetVoucherCodeFieldName().ToLower()] = billnumber;

                this.SetDataToResult(this._data);
                this.status = VoucherStatus.Add;
                // PreSetCellState is an empty hook. It runs after serialization and after the
                // switch to Add.
                this.PreSetCellState();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.CreateFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 依赖合同设置汇率
        /// </summary>
        /// <param name="decTable"></param>
        /// <param name="strExchName"></param>
        protected virtual void SetExchItemsToReferVoucher(SelsaRo.U8.Framework.DataModel.UFDataTable decTable, string strExchName)
        {
            // The rule reads the header as Tables[0] of the current data, while the results go to
            // row 0 of decTable, which the caller chooses. Convert.ToDateTime throws on a DBNull
            // ddate, so the header needs a date here.
            SelsaRo.U8.EX.Framework.Rule.ForeignCurrency rule = new SelsaRo.U8.EX.Framework.Rule.ForeignCurrency(this._data.Tables[0], LoginProductContext.ProductContext.calledContext, this.GetForeignCurrencyIBF());
            // fexchrate, idec and bcal all come from the same rule instance, built for the same
            // currency and date.
            decTable.Rows[0]["fexchrate"] = rule.GetExchRate(strExchName, Convert.ToDateTime(this._data.Tables[0].Rows[0]["ddate"]));
            decTable.Rows[0]["idec"] = rule.GetIDec();
            decTable.Rows[0]["bcal"] = rule.GetBCal();
        }

        /// <summary>
        /// 拷贝参照对应单据
        /// </summary>
        /// <returns></returns>
        protected virtual void SetExchItems()
        {
            // Only headers with a cexch_name column get exchange data. For those, even an empty
            // currency name is passed on to the rule.
            if ((this.headerTable.InnerTable as DataTable).Columns.Contains("cexch_name"))
            {
                string strExchName = this.headerTable.Rows[0]["cexch_name"].ToString();
                SetExchItemsToReferVoucher(this.headerTable, strExchName);
            }
        }

        /// <summary>
        /// 在修改后调用，为其他功能赋值
        /// </summary>
        protected virtual void AfterModify()
        {
        }

        /// <summary>
        /// 修改任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Modify")]
        public virtual string Modify()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                try
                {
                    this.UnBindingEvents();
                    // The server updates the voucher for editing through the ref data set. Unlike
                    // Create, Modify does not re-serialize, except for EX23 and EX24 below.
                    bf.Modify(ref this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // The post-edit steps run in this order: AfterModify, status Edit,
                // PreSetCellState, then NotifyOtherUFdataSet. All of these hooks are empty here,
                // and all of them run with bindings already restored.
                this.AfterModify();
                this.status = VoucherStatus.Edit;
                this.PreSetCellState();
                NotifyOtherUFdataSet();

                // For EX23 and EX24 the detail DefaultView sort is cleared and the voucher is
                // serialized again. Any error in this step is swallowed and Modify still reports
                // OK.
                if (GetObjectID() == "EX23" || GetObjectID() == "EX24")
                {
                    try
                    {
                        (this.detailTable.InnerTable as DataTable).DefaultView.Sort = "";
                        this.SetDataToResult(this._data);
                    }
                    catch { }
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ModifyFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 修改后通知外挂单据集
        /// </summary>
        protected virtual void NotifyOtherUFdataSet()
        {
        }

        /// <summary>
        /// 废弃任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Cancel")]
        public virtual string Cancel()
        {
            try
            {
                SelsaRo.U8.EX.ServerInterface.BF.IBF bf = this.CreateBF() as SelsaRo.U8.EX.ServerInterface.BF.IBF;
                try
                {
                    this.UnBindingEvents();
                    // Cancel leaves _dataSet as the server writes it back through ref. It produces
                    // no HEADERXML or DETAILXML entries.
                    bf.Cancel(ref this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // Browse is set before NotifyOtherUFdataSet, so an override sees the status
                // already out of edit mode.
                this.status = VoucherStatus.Browse;
                NotifyOtherUFdataSet();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ModifyFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Delete")]
        public virtual string Delete()
        {
            try
            {
                // The id is read before deleting because the ref call below may return a different
                // data set. A header with no rows throws IndexOutOfRangeException here, and the
                // dedicated catch turns that into a default voucher.
                int id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                IBF bf = this.CreateBF() as IBF;
                // Events are unbound here and rebound afterwards, so the data set loaded by
                // GetPreviousData is returned with bindings.
                this.UnBindingEvents();
                try
                {
                    bf.Delete(ref this._dataSet);

                    CreateQueryBF();
                    // Runs before the deleted id is removed from _listdata, so the deleted row
                    // still marks the position from which a neighbouring voucher is chosen.
                    GetPreviousData();
                }
                finally
                {
                    this.BindingEvents();
                }

                // List cleanup and the subclass notification come after the reload, and the
                // neighbour loaded above is what gets serialized.
                DeleteVoucherFromList(id);
                NotifyOtherUFdataSet();

                this.SetDataToResult(this._data);
                return "OK";
            }         
            catch (IndexOutOfRangeException)
            {
                // Catches an index failure anywhere in the try, for example reading row 0 of an
                // empty header. It shows a fresh default voucher instead of reporting an error.
                IQueryBF qbf = CreateQueryBF() as IQueryBF;
                this.UnBindingEvents();
                try
                {
                    this._data = qbf.GetDefault(UFBizOperationTypeEnum.OPERATION);
                }
                finally
                {
                    this.BindingEvents();
                }
                this.SetDataToResult(this._data);
                return "OK";

            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.DeleteFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 删除后删除Vouchlistg,重新给定位对象赋值
        /// </summary>
        /// <param name="id"></param>
        private void DeleteVoucherFromList(int id)
        {
            try
            {
                // Nothing to do when there is no list, no table, or no rows in the first table.
                if (this._listdata == null || this._listdata.Tables.Count <= 0 || this._listdata.Tables[0].Rows.Count <= 0)
                {
                    return;
                }
                // A row whose id text parses to the deleted id is removed from the list table. Any
                // exception in the scan, including an id that int.Parse cannot read, is swallowed,
                // so list cleanup never turns a completed delete into an error.
                foreach (UFDataRow dr in this._listdata.Tables[0].Rows)
                {
                    if (int.Parse(dr["id"].ToString()) == id)
                    {
                        _listdata.Tables[0].Rows.Remove(dr);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 参照任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Reference")]
        public virtual string Reference()
        {
            try
            {

                SelsaRo.U8.EX.Common.LogInfo.Log("Reference...");
                // The login, the target field and the lookup style all come from the task. STYLE
                // goes through Convert.ToInt32 and is passed to the wrapper unchanged.
                U8Login.clsLogin login = this.task["LOGIN"] as U8Login.clsLogin;
                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo f = this.task["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
                int style = Convert.ToInt32(this.task["STYLE"]);
                this.Reference(login, this._data, f, style);
                // Record is reached only when the lookup completed. Every failure path below calls
                // Undo instead.
                this.recorder.Record();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                // Business errors go through SetErrorToTaskResult. The two catches below instead
                // wrap the failure in the ReferenceFail resource and use AddError.
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.Reference.NoMatchingContentException ex)
            {
                // Inside the Reference overload, this exception is rethrown only for the EX28
                // credit-detail row that has no irowno. Every other no-match there becomes a
                // business exception.
                this.Undo();
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 参照任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("MultiReference")]
        public virtual string MultiReference()
        {
            try
            {
                U8Login.clsLogin login = this.task["LOGIN"] as U8Login.clsLogin;
                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo f = this.task["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
                // Unlike Reference, the success path calls no recorder.Record; failures still call
                // Undo.
                this.MultiReference(login, this._data, f);
                // Cell notifications go out only when neither the incoming task nor the result
                // holds DETAILXML. NotifyCellChange then reports the detail cells whose state
                // columns carry a change flag.
                if (!task.Contains("DETAILXML") && !taskResult.Contains("DETAILXML"))
                {
                    NotifyCellChange(this.detailTable);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.Undo();
                this.SetErrorToTaskResult(ex);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.Reference.NoMatchingContentException ex)
            {
                this.Undo();
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                this.Undo();
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ReferenceFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Builds a fresh wrapper over the given data set on each call and attaches the filter and
        /// return-validation handlers. The quoted-price field uses the price lookup, with match
        /// fields and a record count taken from the options; every other field uses the general
        /// lookup. A no-match is converted before it leaves this method.
        /// </summary>
        public virtual string Reference(U8Login.clsLogin login, SelsaRo.U8.Framework.DataModel.UFDataSet _data, FieldInfo f,
            int style)
        {
            SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper refer = new SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper(login, _data);
            refer.SetExtentedFilter += new SetExtentedFilterEventHandler(this._refer_SetExtentedFilter);
            refer.CheckReturnValidate += new CheckReturnValidateEventHandler(this._refer_CheckReturnValidate);

            try
            {
                // Only the exact, case-sensitive name "fquotedprice" selects the price lookup.
                if (f.FieldName == "fquotedprice")
                {
                    BizFields bizFields = GetReferBizFields();
                    int recordCount = GetReferRecordCount();
                    refer.EXPriceReference(ref f, style, bizFields, recordCount);
                }
                else
                {
                    refer.EXReference(ref f, style);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.Reference.NoMatchingContentException)
            {
                // Built up front with no inner exception, so the caller sees only the
                // ReferenceFail resource.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.Common.ReferenceFail");
                string objectID = GetObjectID();
                // For the EX28 CreditDetail section with style 1, the row's irowno decides: empty
                // or DBNull rethrows a bare NoMatchingContentException, and any value throws
                // bizEx. For example, style 1 on a row with DBNull irowno gives
                // NoMatchingContentException, while style 0 on the same row gives bizEx.
                if (objectID.ToUpper() == "EX28" && f.Section == "CreditDetail")
                {
                    if (style == 1)
                    {
                        object irowno = this._data.Tables[f.Section].Rows[f.Row]["irowno"];
                        if (irowno == DBNull.Value || irowno.ToString() == "")
                        {
                            throw new SelsaRo.U8.EX.Framework.Reference.NoMatchingContentException();
                        }
                        else
                        {
                            throw bizEx;
                        }
                    }
                    else
                    {
                        throw bizEx;
                    }
                }
                else
                {
                    throw bizEx;
                }
            }
        }

        /// <summary>
        /// Builds the exact-match fields for the price lookup from the price options: up to two
        /// optional filter codes, then exactly one price-source code. For example, customer filter
        /// on, class filter off and iPriceFrom CustomerPrice give codes 16 and 2.
        /// </summary>
        protected BizFields GetReferBizFields()
        {
            BizFields bizFields = new BizFields();            //精确匹配条件
            CalledContext calledContext = LoginProductContext.ProductContext.calledContext;
            //逻辑代码块
            SystemOption.PriceOpt priceOption = SystemOption.OptionRepManager.Option(calledContext).priceOpt;
            #region  精确匹配条件
            if (priceOption.bFilterCustomer)//是否按客户过滤,则把客户作为条件
            {
                bizFields.Add(new OutBizFieldInfo(16));
            }
            if (priceOption.bFilterIntercom)//是否按客户分类过滤,则把客户分类作为条件
            {
                bizFields.Add(new OutBizFieldInfo(32));
            }
            // Case 0 and default add the same code, so an iPriceFrom value not listed here behaves
            // like value 0.
            switch (priceOption.iPriceFrom)
            {
                case 0://料品价
                    bizFields.Add(new OutBizFieldInfo(1));
                    break;
                case PriceFromEnum.CustomerPrice://客户价
                    bizFields.Add(new OutBizFieldInfo(2));
                    break;
                case PriceFromEnum.CustomerClassPrice://客户分类价
                    bizFields.Add(new OutBizFieldInfo(4));
                    break;
                case PriceFromEnum.AreaControl://地域价
                    bizFields.Add(new OutBizFieldInfo(8));
                    break;
                default://料品价
                    bizFields.Add(new OutBizFieldInfo(1));
                    break;
            }
            #endregion
            return bizFields;
        }

        /// <summary>
        /// Read from the system options on every call, so an option change applies to the next
        /// price lookup. EXPriceReference receives it as recordCount.
        /// </summary>
        protected int GetReferRecordCount()
        {
            //模糊匹配的记录数条件
            CalledContext calledContext = LoginProductContext.ProductContext.calledContext;
            return SystemOption.OptionRepManager.Option(calledContext).priceOpt.iTradeTime;
        }

        /// <summary>
        /// Empty here. It is the BeforeSetMultiReturnData handler that MultiReference subscribes.
        /// </summary>
        protected virtual void BeforeMultiReturnData(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource, UFDataSet vdo, FieldInfo f)
        {
        }

        /// <summary>
        /// 定价引用加行后针对DetailPropertyChanged引起的重算进行处理
        /// 由派生类进行重写
        /// </summary>
        /// 
        protected virtual void DetailPropertyChanged(DetailPropertyChangedArgs arg)
        {
        }

        /// <summary>
        /// Empty hook. MultiReference calls it only when the field was cinvcode, cinvname or
        /// cinvaddcode.
        /// </summary>
        protected virtual void AfterMultiRerutnData()
        {
        }

        /// <summary>
        /// 定价加行时
        /// </summary>
        /// <param name="vdo"></param>
        /// <param name="f"></param>
        /// <param name="addlines"></param>
        public void AddMultiLine(ref UFDataSet vdo, FieldInfo f, int addlines)
        {
            // BatchAddLines is an empty hook. Whatever lines it adds are handed back to the
            // wrapper through the ref parameter, which always ends up pointing at the controller's
            // own data set, whatever was passed in.
            BatchAddLines(addlines);
            vdo = this._dataSet;
        }

        /// <summary>
        /// 客户端提前批量加行
        /// </summary>
        /// <param name="addlines"></param>
        protected virtual void BatchAddLines(int addlines)
        {
        }

        /// <summary>
        /// 定价多行引用加行后的刷新处理
        /// </summary>
        /// <param name="login"></param>
        /// <param name="vdo"></param>
        /// <param name="f"></param>
        /// <param name="current"></param>
        /// <param name="count"></param>
        /// <param name="rowindex"></param>
        public void AfterAddFillOneLine(U8Login.clsLogin login, ref UFDataSet vdo, FieldInfo f, int current, int count, ref int rowindex)
        {
            // A fresh FieldInfo for the filled row carries the section and field of the multi-row
            // lookup plus the value now in that detail view row. The single-row Reference then
            // repeats the lookup for it with style 1.
            FieldInfo quoteInfo = new FieldInfo();
            quoteInfo.Section = f.Section;
            quoteInfo.FieldName = f.FieldName;
            quoteInfo.FieldValue = this.detailView[rowindex][f.FieldName.ToString()];
            quoteInfo.Row = rowindex;

            // Runs against vdo, the data set the wrapper passed in. Exceptions from the lookup
            // propagate out of this handler to the wrapper.
            Reference(login, vdo, quoteInfo, 1);
            //自己提前实现PropertyChanged
            DetailPropertyChanged(new DetailPropertyChangedArgs(quoteInfo.FieldName,
                rowindex,
                quoteInfo.Section, quoteInfo.FieldValue, this._dataSet));
            // Bindings were dropped on the first line, so the DetailPropertyChanged call above
            // does the work the handlers would do, and bindings come back only on the last line.
            // With count 3, current runs 0, 1, 2, and rebinding happens during current 2.
            if (current == count - 1)
            {
                // Inner events are restored before the outer bindings, the reverse of the order
                // BeforeAddFillOneLine uses to remove them.
                this._dataSet.BindInnerEvents();
                this.BindingEvents();
            }
        }

        /// <summary>
        /// 定价多行引用加行前进行控制处理
        /// </summary>
        /// <param name="login"></param>
        /// <param name="vdo"></param>
        /// <param name="f"></param>
        /// <param name="current"></param>
        /// <param name="count"></param>
        /// <param name="rowindex"></param>
        public void BeforeAddFillOneLine(U8Login.clsLogin login, ref UFDataSet vdo, FieldInfo f, int current, int count, ref int rowindex)
        {
            // Bindings are removed once, on the first line of a batch: outer bindings first, then
            // the data set's inner events. They stay off until AfterAddFillOneLine handles the
            // last line.
            if (current == 0)
            {
                UnBindingEvents();
                this._dataSet.UnBindInnerEvents();
            }
        }

        /// <summary>
        /// 多行参照
        /// </summary>
        /// <param name="login"></param>
        /// <param name="_data"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public virtual string MultiReference(U8Login.clsLogin login, SelsaRo.U8.Framework.DataModel.UFDataSet _data, FieldInfo f)
        {
            // This wrapper gets the filter and batch-fill handlers but not CheckReturnValidate, so
            // the department and person clearing in _refer_CheckReturnValidate does not run for
            // multi-row lookups.
            SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper refer = new SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper(login, _data);

            refer.SetExtentedFilter += new SetExtentedFilterEventHandler(this._refer_SetExtentedFilter);

            //对于RowItem保留的部分的字段，调用BeforeSetMultiReturnData事件，可以对这部分数据进行赋值
            refer.BeforeSetMultiReturnData += new BeforeSetMultiReturnDataEventHandler(this.BeforeMultiReturnData);
            refer.AddMultiLine += new AddMultiLineEventHandler(this.AddMultiLine);

            refer.AfterAddFillOneLine += new AfterAddFillOneLineEventHandler(this.AfterAddFillOneLine);
            refer.BeforeAddFillOneLine += new BeforeAddFillOneLineEventHandler(this.BeforeAddFillOneLine);

            // FieldName is read after this call, so the value left in the ref FieldInfo decides
            // whether AfterMultiRerutnData runs.
            refer.ExMultiReturnReference(ref f);

            if (f.FieldName == "cinvcode" || f.FieldName == "cinvname" || f.FieldName == "cinvaddcode")
            {
                AfterMultiRerutnData();
            }
            return "OK";
        }

        protected virtual string GetDraftErr()
        {
            // An empty string means no draft error. SetDraftErrToResult adds DRAFTERR only when an
            // override returns text.
            return string.Empty;
        }

        /// <summary>
        /// 获取卡号对应的voucherids和THE_PRI_DEF串
        /// </summary>
        /// <returns>string</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetVtids")]
        public virtual string GetVtids()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                string cardNum = task.GetProperty("cardnum").ToString();
                // dispmode "0" gives bHornMode true; any other text, including "00", gives false.
                bool bHornMode = task.GetProperty("dispmode").ToString() == "0" ? true : false;
                UFDataSet dataSet = bf.GetVtids(cardNum, bHornMode);
                // Only the first returned table is serialized, through the same converter used for
                // voucher tables.
                string vtidsXML = this.ConvertDataForDisplay(dataSet.Tables[0]);
                this.TaskResult.Add("VTIDS", vtidsXML);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            // Both catches fall through to this return, so errors show up only in TaskResult.
            return "OK";
        }

        /// <summary>
        /// 返回配置属性是否必输
        /// </summary>
        /// <returns>string</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetMustInputConfigFree")]
        public virtual string GetMustInputConfigFree()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                string invCode = task.GetProperty("invcode").ToString();
                // The server's answer for the inventory code goes back unchanged under configfree.
                string configfree = bf.GetMustInputConfigFree(invCode);
                this.TaskResult.Add("configfree", configfree);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 获取一个新默认单据
        /// </summary>
        /// <returns>Json</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetDefault")]
        public virtual string GetDefault()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                // With a list, the voucher to show is the last listed one, loaded with the
                // standard permission check. Without a list, the server is asked for a new default
                // voucher.
                if (this._listdata != null)
                {
                    UFDataTable dt = this._listdata.Tables[0];
                    // Rows.Count - 1 picks the last list row. With an empty list that index is -1,
                    // and the read fails into the generic catch.
                    int id = (int)dt.Rows[(int)dt.Rows.Count - 1]["id"];
                    this._data = bf.GetData(id);
                }
                else
                {
                    this._data = bf.GetDefault(UFBizOperationTypeEnum.OPERATION);
                }

                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            return "OK";
        }

        /// <summary>
        ///会签
        /// </summary>
        /// <returns>string</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Commit")]
        public virtual string Commit()
        {
            try
            {
                // The arguments come from the task's args property. The as cast gives null for any
                // other type, and that null goes on to CommitService.
                CommitArgs arg = this.task.GetProperty("args") as CommitArgs;

                CommitService cs = new CommitService(LoginProductContext.ProductContext);
                // The service updates the arguments by ref. The updated object replaces any
                // earlier args entry, so the client reads back the result of this call.
                cs.Commit(ref arg);

                if (this.taskResult.Contains("args"))
                {
                    this.taskResult.Remove("args");
                }
                this.TaskResult.Add("args", arg);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 取消会签
        /// </summary>
        /// <returns>string</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("UndoCommit")]
        public virtual string UndoCommit()
        {
            try
            {
                // Mirror of Commit using UndoCommitArgs and CommitService.UndoCommit. The updated
                // arguments go back under the same args key.
                UndoCommitArgs arg = this.task.GetProperty("args") as UndoCommitArgs;

                CommitService cs = new CommitService(LoginProductContext.ProductContext);
                cs.UndoCommit(ref arg);
                if (this.taskResult.Contains("args"))
                {
                    this.taskResult.Remove("args");
                }
                this.TaskResult.Add("args", arg);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetDefaultFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 显示首条数据
        /// </summary>
        /// <returns>Json</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ToFirst")]
        public virtual string GetFirst()
        {
            try
            {
                UFDataSet dbDataSet;
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                // With a list, the first voucher is the first row that can be loaded, scanning
                // from the top. Without a list, the server's GetFirst decides.
                if (this._listdata != null)
                {
                    UFDataTable dt = this._listdata.Tables[0];
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        int id = (int)dt.Rows[i]["id"];
                        // Reaching the voucher already shown before any loadable row means it is
                        // already the first reachable one, so GetFirstFail is reported and nothing
                        // changes. For example: list ids 5, 7, 9, current 7, no permission on 5.
                        // Row 5 is skipped, row 7 matches the current id, and the error is
                        // returned.
                        if ((int)this._data.Tables[0].Rows[0]["id"] == id)
                        {
                            SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetFirstFail");
                            this.TaskResult.AddError("ERROR", bizEx.Message);
                            return "OK";
                        }

                        // In query-list or located mode, each row is loaded with GetData(id,
                        // false), and rows that raise NoneAuthBizException or come back null are
                        // passed over.
                        if (bQueryList || bLocated)
                        {
                            try { dbDataSet = bf.GetData(id, false); }
                            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.NoneAuthBizException) { continue; }
                            catch (Exception ex) { throw ex; }
                            if (dbDataSet != null)
                            {
                                this._data = dbDataSet;
                                break;
                            }
                        }
                        else
                        {
                            // In normal mode the first list row is loaded with the standard
                            // permission check, and the scan stops there whatever the result.
                            this._data = bf.GetData(id);
                            break;
                        }
                    }
                }
                else
                {
                    // Passes an empty filter and OPERATION rather than the stored FilterString and
                    // OperationType.
                    this._data = bf.GetFirst("", UFBizOperationTypeEnum.OPERATION);
                }
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetFirstFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 显示下一条数据
        /// </summary>
        /// <returns>Json</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ToNext")]
        public virtual string GetNext()
        {
            try
            {
                // -1 marks a header whose id is DBNull. The list scan then starts at the top, and
                // the server path jumps to GetLast.
                int id = -1;
                if (this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"] != DBNull.Value)
                {
                    id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                }

                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                if (this._listdata != null)
                {
                    UFDataTable dt = this._listdata.Tables[0];
                    // rowid keeps the id of the last row examined. After the loop it is compared
                    // with id to detect that no later voucher was loaded.
                    int rowid = (int)dt.Rows[0]["id"];
                    bool tmp = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        rowid = (int)dt.Rows[i]["id"];
                        // tmp turns true at the current voucher, or at once when id is -1, and
                        // then stays true, so only rows from that point on are tried.
                        if (rowid == id || id == -1)
                        {
                            tmp = true;
                        }
                        if (tmp)
                        {
                            // Each candidate after the current voucher is loaded. In query-list or
                            // located mode a permission failure leaves tmpDs null, and a null
                            // result moves id onto that row, so the test after the loop treats it
                            // as the last row tried.
                            if (rowid != id)
                            {
                                UFDataSet tmpDs = null;
                                if (bQueryList || bLocated)
                                {
                                    try { tmpDs = bf.GetData(rowid, false); }
                                    catch (SelsaRo.U8.EX.Framework.ExceptionProNet.NoneAuthBizException) { }
                                    catch (Exception ex) { throw ex; }
                                }
                                else
                                {
                                    tmpDs = bf.GetData(rowid);
                                }
                                if (tmpDs == null)
                                {
                                    id = rowid;
                                }
                                else
                                {
                                    this._data = tmpDs;
                                    break;
                                }
                            }
                        }
                    }
                    // True when the scan ran off the end: the current voucher was the last row, or
                    // every later row failed to load. For example: ids 3, 5, 8, current 5, row 8
                    // unreadable. id becomes 8, the loop ends with rowid 8, and GetNextFail is
                    // reported. If the current id is not in the list, nothing loads and the
                    // current voucher is sent again.
                    if (rowid == id)
                    {
                        SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetNextFail");
                        this.TaskResult.AddError("ERROR", bizEx.Message);
                        return "OK";
                    }
                }
                else
                {
                    // Without a list, a header with no id jumps to the server's last voucher;
                    // otherwise the server finds the one after id.
                    if (id == -1)
                    {
                        this._data = bf.GetLast("", UFBizOperationTypeEnum.OPERATION);
                    }
                    else
                    {
                        this._data = bf.GetNext(id, "", UFBizOperationTypeEnum.OPERATION);
                    }
                }
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (IndexOutOfRangeException)
            {
                // An index failure, such as reading row 0 of an empty header or list, is reported
                // as GetNextFail without the exception attached.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetNextFail");
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetNextFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 是否有权限控制
        /// </summary>
        private bool bQueryList
        {
            // True only in QueryList mode, as set through GetDataFromList. Together with bLocated,
            // it switches list navigation to GetData(id, false) and skips vouchers that raise
            // NoneAuthBizException.
            get
            {
                //是否有权限控制
                if (OperationType == UFBizOperationTypeEnum.QueryList)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 取前条数据
        /// </summary>
        /// <returns></returns>
        protected void GetPreviousData()
        {
            LogInfo.Log2("SimpleVoucherControllorBase.GetPreviousData begin");
            // Used after a delete to choose the voucher to show next. The header id is read again
            // from the data set the delete handed back; a header with no rows throws
            // IndexOutOfRangeException, which Delete catches.
            int id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
            IQueryBF bf = this.CreateQueryBF() as IQueryBF;
            if (this._listdata != null)
            {
                // The list scan prefers the row before the deleted id, then the row after it, and
                // finally -1 when the id is the only row.
                UFDataTable dt = this._listdata.Tables[0];
                int rowid = (int)dt.Rows[(int)dt.Rows.Count - 1]["id"];
                bool tmp = false;
                // Scanning backwards, tmp turns true at the deleted id, and the next row with a
                // different id ends the loop, leaving rowid on the deleted row's predecessor. For
                // example, with ids 4, 6, 9 and 6 deleted: rows 9 and 6 are visited, then 4 breaks
                // the loop and is loaded.
                for (int i = (int)dt.Rows.Count - 1; i >= 0; i--)
                {
                    rowid = (int)dt.Rows[i]["id"];
                    if (rowid == id)
                    {
                        tmp = true;
                    }
                    if (tmp)
                    {
                        if (rowid != id)
                        {
                            break;
                        }
                    }
                }
                // rowid still equals id only when the deleted id sits in the first list row, so a
                // forward scan looks for its successor instead. For example, with ids 4, 6, 9 and
                // 4 deleted: the backward scan ends on 4, and the forward scan stops at 6.
                if (rowid == id)
                {
                    tmp = false;
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        rowid = (int)dt.Rows[i]["id"];
                        if (rowid == id)
                        {
                            tmp = true;
                        }
                        if (tmp)
                        {
                            if (rowid != id)
                            {
                                break;
                            }
                        }
                    }
                }
                // A single-row list leaves both scans on the deleted id, and -1 goes to GetData.
                if (rowid == id)
                {
                    rowid = -1;
                }
                this._data = bf.GetData(rowid);
            }
            else
            {
                LogInfo.Log2("SimpleVoucherControllorBase.GetPreviousData Before bf.GetPrevious");
                // Without a list, the server's GetPrevious supplies the voucher before the deleted
                // id, with an empty filter.
                this._data = bf.GetPrevious(id, "", UFBizOperationTypeEnum.OPERATION);
            }
            LogInfo.Log2("SimpleVoucherControllorBase.GetPreviousData end");
        }

        /// <summary>
        /// 显示前条数据
        /// 
        /// </summary>
        /// <returns>Json</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ToPrevious")]
        public virtual string GetPrevious()
        {
            try
            {
                // An empty header means there is no current voucher, so the task hands over to
                // GetLast, which writes its own result or error.
                if (this._data.Tables[this.GetHeaderTableName()].Rows.Count == 0)
                {
                    this.GetLast();
                    return "OK";
                }

                int id = -1;
                if (this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"] != DBNull.Value)
                {
                    id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                }

                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                if (this._listdata != null)
                {
                    UFDataTable dt = this._listdata.Tables[0];
                    int rowid = (int)dt.Rows[(int)dt.Rows.Count - 1]["id"];
                    bool tmp = false;
                    // Mirror of GetNext, scanning from the bottom. tmp turns true at the current
                    // voucher, or at once for -1, and the first readable earlier row is loaded.
                    // Unreadable rows move id onto themselves.
                    for (int i = (int)dt.Rows.Count - 1; i >= 0; i--)
                    {
                        rowid = (int)dt.Rows[i]["id"];
                        if (rowid == id || id == -1)
                        {
                            tmp = true;
                        }
                        if (tmp)
                        {
                            if (rowid != id)
                            {
                                UFDataSet tmpDs = null;
                                if (bQueryList || bLocated)
                                {
                                    try { tmpDs = bf.GetData(rowid, false); }
                                    catch (SelsaRo.U8.EX.Framework.ExceptionProNet.NoneAuthBizException) { }
                                    catch (Exception ex) { throw ex; }
                                }
                                else
                                {
                                    tmpDs = bf.GetData(rowid);
                                }

                                if (tmpDs == null)
                                {
                                    id = rowid;
                                }
                                else
                                {
                                    this._data = tmpDs;
                                    break;
                                }
                            }
                        }
                    }
                    // True when the top was reached with no loadable earlier voucher. For example:
                    // ids 3, 5, 8, current 5, row 3 readable. Loading 3 breaks the loop, rowid 3
                    // differs from id 5, and that voucher is shown.
                    if (rowid == id)
                    {
                        SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetPreviousFail");
                        this.TaskResult.AddError("ERROR", bizEx.Message);
                        return "OK";
                    }
                }
                else
                {
                    if (id == -1)
                    {
                        this._data = bf.GetLast("", UFBizOperationTypeEnum.OPERATION);
                    }
                    else
                    {
                        _data = bf.GetPrevious(id, "", UFBizOperationTypeEnum.OPERATION);
                    }
                }
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (IndexOutOfRangeException)
            {
                // Index failures here use the PriceArchive.ToFirst resource key instead of
                // GetPreviousFail.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.ToFirst");
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetPreviousFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 显示尾条数据
        /// </summary>
        /// <returns>Json</returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ToLast")]
        public virtual string GetLast()
        {
            try
            {
                IQueryBF bf = this.CreateQueryBF() as IQueryBF;
                UFDataSet dbDataSet;
                // Mirror of GetFirst from the bottom. Reaching the current voucher before any
                // loadable later row reports GetLastFail. Unreadable rows are skipped only in
                // query-list or located mode.
                if (this._listdata != null)
                {
                    UFDataTable dt = this._listdata.Tables[0];
                    for (int i = (int)dt.Rows.Count - 1; i >= 0; i--)
                    {
                        int id = (int)dt.Rows[i]["id"];
                        if ((int)this._data.Tables[0].Rows[0]["id"] == id)
                        {
                            SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetLastFail");
                            this.TaskResult.AddError("ERROR", bizEx.Message);
                            return "OK";
                        }

                        if (bQueryList || bLocated)
                        {
                            try { dbDataSet = bf.GetData(id, false); }
                            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.NoneAuthBizException) { continue; }
                            catch (Exception ex) { throw ex; }
                            if (dbDataSet != null)
                            {
                                this._data = dbDataSet;
                                break;
                            }
                        }
                        else
                        {
                            this._data = bf.GetData(id);
                            break;
                        }
                    }
                }
                else
                {
                    // Without a list, the server's last voucher is loaded with an empty filter and
                    // OPERATION.
                    this._data = bf.GetLast("", UFBizOperationTypeEnum.OPERATION);
                }
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetLastFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 刷新方法
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {
                int id = -1;
                // An ID in the task takes priority and is unboxed with an int cast, so it must
                // arrive as a boxed int. Otherwise the current header id is used, and -1 stands
                // for no id.
                if (task.Contains("ID"))
                {
                    id = (int)this.task["ID"];
                }
                else if (this._data.Tables[this.GetHeaderTableName()].Rows.Count > 0)
                {
                    // A header whose id is DBNull also falls back to -1.
                    if (this._data == null || this._data.Tables[this.GetHeaderTableName()] == null ||
                        this._data.Tables[this.GetHeaderTableName()].Rows.Count <= 0 ||
                        this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"] == System.DBNull.Value)
                    {
                        id = -1;
                    }
                    else
                    {
                        id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                    }
                }

                // Unlike the navigation tasks, the server calls here run with bindings removed and
                // receive the stored FilterString and OperationType.
                IQueryBF bf = this.GetQueryBF();
                this.UnBindingEvents();
                try
                {
                    if (id != -1)
                    {
                        string objectID = GetObjectID();
                        // For these object codes, id 0 is treated like no id and reloads the last
                        // voucher under the stored filter. For other codes, id 0 is fetched
                        // directly. For example, EX31 with id 0 calls GetLast, while EX50 with id
                        // 0 calls GetData(0, false).
                        if (id == 0)
                        {
                            if (objectID == "EX22" || objectID == "EX23" || objectID == "EX24" || objectID == "EX25" || objectID == "EX30"
                            || objectID == "EX31" || objectID == "EX26" || objectID == "EX27" || objectID == "EX28" || objectID == "EX29")
                            {
                                this._data = bf.GetLast(FilterString, OperationType);
                            }
                            else
                            {
                                this._data = bf.GetData(id, false);
                            }
                        }
                        else
                        {
                            this._data = bf.GetData(id, false);
                        }
                    }
                    else
                    {
                        this._data = bf.GetLast(FilterString, OperationType);
                    }
                }
                finally
                {
                    this.BindingEvents();
                }
                this.SetDataToResult(this._data);
                // Refresh is the only task here that also sends the draft error, after the voucher
                // XML.
                this.SetDraftErrToResult();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.RefreshFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取一个默认新单据，返回客户端数据集
        /// </summary>
        /// <returns></returns>
        private UFDataSet GetDefaultData()
        {
            // Called by Initialize when the entry mode option is "thelast". It asks the query
            // object for a new default voucher in OPERATION mode and returns it; the caller stores
            // it.
            LogInfo.Log("efficiency test-GetQueryBF begin");
            IQueryBF bf = GetQueryBF() as IQueryBF;
            LogInfo.Log("efficiency test-GetQueryBF end");
            LogInfo.Log("efficiency test-bf.GetDefault begin");
            UFDataSet ds = bf.GetDefault(UFBizOperationTypeEnum.OPERATION);
            LogInfo.Log("efficiency test-bf.GetDefault end");
            return ds;
        }

        #endregion

        #region Client View DataSet

        protected UFDataSet _data
        {
            get { return this._dataSet; }
            // A null assignment is ignored, so a server call that returns null keeps the previous
            // voucher. The reloads in this class go through this setter, while the ref calls write
            // _dataSet directly.
            set {
                if (value != null) 
                    this._dataSet = value;
            }
        }

        /// <summary>
        /// 单据内表
        /// </summary>
        protected virtual UFDataTable headerTable
        {
            get
            {
                // Returns null when there is no data set or when looking up the subclass's header
                // table name gives null. The three accessors below follow the same rule with the
                // detail name, or with the table's PrimaryView.
                if (this._data == null || this._data.Tables[this.GetHeaderTableName()] == null)
                {
                    return null;
                }
                return this._data.Tables[this.GetHeaderTableName()];
            }
        }

        /// <summary>
        /// 单据表体表
        /// </summary>
        protected virtual UFDataTable detailTable
        {
            get
            {
                if (this._data == null || this._data.Tables[this.GetDetailTablename()] == null)
                {
                    return null;
                }
                return this._data.Tables[this.GetDetailTablename()];
            }
        }

        /// <summary>
        /// 单据内表试图
        /// </summary>
        protected virtual UFDataView headerView
        {
            get
            {
                if (this._data == null || this._data.Tables[this.GetHeaderTableName()] == null)
                {
                    return null;
                }
                return this._data.Tables[this.GetHeaderTableName()].PrimaryView;
            }
        }

        /// <summary>
        /// 单据表体表试图
        /// </summary>
        protected virtual UFDataView detailView
        {
            get
            {
                if (this._data == null || this._data.Tables[this.GetDetailTablename()] == null)
                {
                    return null;
                }
                return this._data.Tables[this.GetDetailTablename()].PrimaryView;
            }
        }
        #endregion

        #region Convert Function

        /// <summary>
        /// 将数据集转换为xml，返回给客户端
        /// </summary>
        /// <param name="data"></param>
        protected virtual void SetDataToResult(UFDataSet data)
        {
            LogInfo.Log("efficiency test-SimpleVoucherControllorBase.SetDataToResult begin");
            string headerXML = string.Empty;
            string detailXML = string.Empty;
            // A missing data set or table gives an empty XML string instead of leaving the key
            // out, so HEADERXML and DETAILXML are both set once this step completes.
            if (data != null && data.Tables[this.GetHeaderTableName()] != null)
            {
                headerXML = this.ConvertDataForDisplay(data.Tables[this.GetHeaderTableName()]);
            }
            if (data != null && data.Tables[this.GetDetailTablename()] != null)
            {
                detailXML = this.ConvertDataForDisplay(data.Tables[this.GetDetailTablename()]);
            }
            // Remove then Add replaces the earlier value, so each key describes the voucher
            // serialized last.
            if (this.TaskResult.Contains("HEADERXML"))
            {
                this.TaskResult.Remove("HEADERXML");
            }
            this.TaskResult.Add("HEADERXML", headerXML);
            if (this.TaskResult.Contains("DETAILXML"))
            {
                this.TaskResult.Remove("DETAILXML");
            }
            this.TaskResult.Add("DETAILXML", detailXML);

            if (this.TaskResult.Contains("SortRule"))
            {
                this.TaskResult.Remove("SortRule");
            }
            // The client gets back its own raw sort string when the detail primary view has a
            // non-blank sort, and an empty string otherwise. For example, after SortRule received
            // "cinvcode,descending", that same raw text is returned, not the converted form.
            if (data.Tables[this.GetDetailTablename()].PrimaryView.Sort.Trim() != "")
            {
                this.TaskResult.Add("SortRule", VBSortRule);
            }
            else
            {
                this.TaskResult.Add("SortRule", "");
            }
            LogInfo.Log("efficiency test-SimpleVoucherControllorBase.SetDataToResult end");
        }

        /// <summary>
        /// 将明细数据集转换为xml，返回给客户端
        /// </summary>
        /// <param name="data"></param>
        protected virtual void SetDetailDataToResult(UFDataSet data)
        {
            // Detail-only variant: it replaces DETAILXML and leaves HEADERXML and SortRule as they
            // were.
            LogInfo.Log("efficiency test-SimpleVoucherControllorBase.SetDetailDataToResult begin");
            string detailXML = string.Empty;
            if (data != null && data.Tables[this.GetDetailTablename()] != null)
            {
                detailXML = this.ConvertDataForDisplay(data.Tables[this.GetDetailTablename()]);
            }
            if (this.TaskResult.Contains("DETAILXML"))
            {
                this.TaskResult.Remove("DETAILXML");
            }
            this.TaskResult.Add("DETAILXML", detailXML);
            LogInfo.Log("efficiency test-SimpleVoucherControllorBase.SetDetailDataToResult end");
        }

        protected virtual void SetDraftErrToResult()
        {
            // GetDraftErr is called twice, once to test and once to store, so the stored text is
            // the second call's result.
            if (string.Empty != this.GetDraftErr())
            {
                if (this.TaskResult.Contains("DRAFTERR"))
                {
                    this.TaskResult.Remove("DRAFTERR");
                }
                this.TaskResult.Add("DRAFTERR", this.GetDraftErr());
            }
        }

        /// <summary>
        /// Returns the same field that the private FilterString property wraps, giving subclasses
        /// read access to the filter received with list data.
        /// </summary>
        protected virtual string GetFilterString()
        {
            return this._filterString;
        }

        /// <summary>
        /// 获取单据的BF
        /// </summary>
        /// <returns></returns>
        protected IQueryBF GetQueryBF()
        {
            // A CreateQueryBF result that does not implement IQueryBF comes back as null.
            return CreateQueryBF() as IQueryBF;
        }

        /// <summary>
        /// 恢复上次备份的客户端数据集
        /// </summary>
        protected virtual void Undo()
        {
            //解除绑定
            UnBindingEvents();
            try
            {
                // recorder.Undo runs with bindings removed. Rebinding afterwards calls
                // recorder.Add again on whatever data set _data then holds.
                recorder.Undo();
            }
            finally
            {
                BindingEvents();
            }
        }

        #endregion

        #region Notify Changed

        /// <summary>
        /// 通知指定表格有修改的值
        /// </summary>
        /// <param name="table"></param>
        protected void NotifyCellChange(UFDataTable table)
        {
            // Hands over to the state-column scan in NotifyCellChange_New; the logging around it
            // is the only other work.
            LogInfo.Log("NotifyCellChange New Start");
            NotifyCellChange_New(table);
            LogInfo.Log("NotifyCellChange New End");
        }

        /// <summary>
        /// Per-row variant driven by the table's ChangeCellView. Each non-detached row gets its own
        /// ChangedItems and its own OnNotify call, replacing CHANGEDITEMS each time. Header rows
        /// report row index -1, and detail rows are located through GetRowIndex.
        /// </summary>
        protected void NotifyCellChange_Old(UFDataTable table)
        {
            foreach (UFDataRowView drv in table.ChangeCellView)
            {
                if (drv.Row.RowState != UFDataRowState.Detached)
                {
                    int rowindex = -1;

                    if (VoucherSections.SectionType(table.TableName) == VoucherSectionType.Detail)
                    {
                        rowindex = GetRowIndex(table, drv.Row, VoucherSectionType.Detail);
                    }
                    ChangedItems ci = new ChangedItems();
                    foreach (SelsaRo.U8.Framework.DataModel.ChangeCell cell in drv.ChangeCells)
                    {
                        FieldInfo fi = new FieldInfo(table.TableName, cell.ColumnName, rowindex, cell.Value.ToString());
                        AChangedItem aci = new AChangedItem(fi);
                        ci.Add(aci);
                    }
                    if (taskResult.Contains("CHANGEDITEMS"))
                    {
                        taskResult.Remove("CHANGEDITEMS");
                    }
                    taskResult.Add("CHANGEDITEMS", ci);
                    OnNotify(this.taskResult);
                }
            }
        }

        /// <summary>
        /// 使用系统字段CS来判断，解决只改明细行导致的表头ufts值修改
        /// </summary>
        /// <param name="table"></param>
        protected void NotifyCellChange_New(UFDataTable table)
        {
            // Builds one ChangedItems for the whole table and sends it in a single OnNotify call,
            // rather than one per row.
            ChangedItems ci = new ChangedItems();
            DataRow dr;
            DataTable dt = table.InnerTable as DataTable;
            string orgName;
            FieldInfo fi;
            UFDataView UFDView = table.PrimaryView;
            // Rows are addressed by their position in the primary view, and that position i is the
            // row reported to the client.
            for (int index = UFDView.Count, i = 0; i < index; i++)
            {
                dr = (UFDView[i].InnerDataRowView as DataRowView).Row;
                if (dr.RowState != DataRowState.Detached)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        orgName = dc.ColumnName;
                        //状态系统列只监测特定后缀列，不检测子卡片
                        if (orgName.EndsWith(CellStateConst.State_Filed_Postfix)
                            && orgName != "catoconfig_state_"
                            && dr[orgName] != DBNull.Value)
                        {
                            //将cs列的值分解
                            short state = (short)dr[orgName];
                            // The value is unboxed as short, so state columns must hold Int16
                            // values. For example, 17 shifted right by 3 gives 2, so the cell is
                            // reported and its state rewritten to 17 & 7 = 1, while 5 gives 0 and
                            // is ignored. Clearing the high bits means the same change is not
                            // reported a second time.
                            if (state >> 3 != 0)//不是正常状态(删除/新增/修改)
                            {
                                //去掉高位状态值 普通列状态值（1,2,4)) 分割/分配列状态值（8(删除),16（新增），32(修改））
                                dr[orgName] = state & 7;
                                // Removing the postfix gives the data column, whose current value
                                // is what gets sent.
                                orgName = orgName.Substring(0, orgName.Length - CellStateConst.State_Filed_Postfix.Length);
                                fi = new FieldInfo(table.TableName, orgName, i, dr[orgName].ToString());
                                ci.Add(new AChangedItem(fi));
                            }
                        }
                    }
                }
            }
            // The entry is replaced even when no cell qualified, so an empty ChangedItems still
            // goes out through OnNotify.
            if (taskResult.Contains("CHANGEDITEMS"))
            {
                taskResult.Remove("CHANGEDITEMS");
            }
            taskResult.Add("CHANGEDITEMS", ci);
            OnNotify(this.taskResult);

        }

        /// <summary>
        /// 通知数据集中每个表格有修改的值
        /// </summary>
        /// <param name="ufds"></param>
        protected void NotifyCellChange(UFDataSet ufds)
        {
            // Each table triggers its own OnNotify, and afterwards CHANGEDITEMS holds the last
            // table's changes.
            foreach (UFDataTable table in ufds.Tables)
            {
                NotifyCellChange(table);
            }
        }

        /// <summary>
        /// 通知指定表格编辑状态状态有修改的值
        /// </summary>
        /// <param name="table"></param>
        protected void NotifyEditCellChange(UFDataTable table)
        {
            // Walks EditChangeCellView and sends one notification per non-detached row. Only
            // Readonly and CanModify cells are reported, as FieldInfo with true for Readonly and
            // false for CanModify; any other state is left out.
            foreach (UFDataRowView drv in table.EditChangeCellView)
            {
                if (drv.Row.RowState != UFDataRowState.Detached)
                {
                    int rowindex = -1;
                    if (VoucherSections.SectionType(table.TableName) == VoucherSectionType.Detail)
                    {
                        rowindex = GetRowIndex(table, drv.Row, VoucherSectionType.Detail);
                    }
                    ChangedItems ci = new ChangedItems();
                    foreach (SelsaRo.U8.Framework.DataModel.EditChangeCell cell in drv.EditChangeCells)
                    {
                        if (cell.State == CellEditState.Readonly)
                        {
                            FieldInfo fi = new FieldInfo(table.TableName, cell.ColumnName, true, rowindex);
                            AChangedItem aci = new AChangedItem(fi);
                            ci.Add(aci);
                        }
                        else if (cell.State == CellEditState.CanModify)
                        {
                            FieldInfo fi = new FieldInfo(table.TableName, cell.ColumnName, false, rowindex);
                            AChangedItem aci = new AChangedItem(fi);
                            ci.Add(aci);
                        }
                    }

                    if (taskResult.Contains("EDITCHANGEDITEMS"))
                    {
                        taskResult.Remove("EDITCHANGEDITEMS");
                    }
                    taskResult.Add("EDITCHANGEDITEMS", ci);
                    OnNotify(this.taskResult);
                }
            }

        }

        /// <summary>
        /// 通知数据集中每个表格编辑状态有修改的值
        /// </summary>
        /// <param name="ufds"></param>
        protected void NotifyEditCellChange(UFDataSet ufds)
        {
            foreach (UFDataTable table in ufds.Tables)
            {
                NotifyEditCellChange(table);
            }
        }

        /// <summary>
        /// 根据表名，取得数据行的行号
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="r">数据行</param>
        /// <param name="section">单据部位类型</param>
        /// <returns></returns>
        protected int GetRowIndex(UFDataTable dt, UFDataRow r, VoucherSectionType section)
        {
            // Phase, FaceMark and SideMark match on guid whatever section is passed. Otherwise
            // headers use guid and details use guids, and any other section type returns -1 at
            // once.
            string kname = string.Empty;

            if (dt.TableName == "Phase" || dt.TableName == "FaceMark" || dt.TableName == "SideMark")
            {
                kname = "guid";
            }
            else if (section == VoucherSectionType.Header)
            {
                kname = "guid";
            }
            else if (section == VoucherSectionType.Detail)
            {
                kname = "guids";
            }

            if (kname != string.Empty)
            {
                for (int i = 0; i < dt.PrimaryView.Count; i++)
                {
                    // Both sides are cast to object, so == compares references. The first position
                    // whose key is the same object is returned; otherwise the result is -1.
                    if ((object)r[kname] == (object)dt.PrimaryView[i][kname])
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        protected void GetRowKey(string section, UFDataRow r, ref string key, ref object keyValue)
        {
            // Headers need no key and get empty strings. Detail rows use guid for Phase, FaceMark
            // and SideMark, and guids otherwise, taken as text. Any other section type leaves key
            // and keyValue as passed in.
            if (VoucherSections.SectionType(section) == VoucherSectionType.Header)
            {
                key = "";
                keyValue = "";
                return;
            }
            if (VoucherSections.SectionType(section) == VoucherSectionType.Detail)
            {
                if (section == "Phase" || section == "FaceMark" || section == "SideMark")
                {
                    key = "guid";
                    keyValue = r["guid"].ToString();
                    return;
                }
                key = "guids";
                keyValue = r["guids"].ToString();
            }

        }
        #endregion

        #region Set State of Cell

        /// <summary>
        /// 获取单元格编辑状态
        /// </summary>
        /// <returns></returns>
        [Task("GetCellEditState")]
        public string GetCellEditState()
        {
            // These reads sit outside the try, so a failure to read or parse them propagates to
            // the caller instead of becoming an ERROR entry.
            string section = task.GetProperty("section").ToString();
            string columnname = task.GetProperty("columnname").ToString();
            bool bedit = bool.Parse(task.GetProperty("bedit").ToString());
            CellEditState state = CellEditState.UnKnown;
            // The requested flag becomes the state to use when nothing is stored and no custom
            // state applies: true means Readonly, false means CanModify.
            if (bedit)
            {
                state = CellEditState.Readonly;
            }
            else
            {
                state = CellEditState.CanModify;
            }

            int row = -1;
            // row stays -1 when absent. For detail sections that skips resolution and sends back
            // the requested flag.
            if (task.Contains("row"))
            {
                row = int.Parse(task.GetProperty("row").ToString());
            }

            try
            {
                if (taskResult.Contains("bedit"))
                {
                    taskResult.Remove("bedit");
                }
                // For example, a header section with bedit false is resolved through GetEditState,
                // while a detail section without row returns bedit false unchanged.
                if (row != -1 || VoucherSections.SectionType(section) != VoucherSectionType.Detail)
                {
                    GetEditState(section, row, columnname, ref state);
                    if (state == CellEditState.Readonly)
                    {
                        bedit = true;
                    }
                    else
                    {
                        bedit = false;
                    }
                }
                // The answer is true exactly when the resolved state is Readonly.
                taskResult.Add("bedit", bedit);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException bizEx = new UFBizException("", "", " SelsaRo.U8.EX.GetHeadCellEditState", e);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取单元格编辑状态
        /// </summary>
        /// <param name="section"></param>
        /// <param name="row"></param>
        /// <param name="columnname"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        protected virtual void GetCellEditState(string section, int row, string columnname, ref CellEditState state)
        {
        }

        /// <summary>
        /// 判断单元格编辑状态
        /// </summary>
        /// <param name="section"></param>
        /// <param name="row"></param>
        /// <param name="columnname"></param>
        /// <param name="state"></param>
        private void GetEditState(string section, int row, string columnname, ref CellEditState state)
        {
            // Resolution leaves state untouched when there is no data, the section is missing, or
            // row is at or past the end of the view.
            if (this._data == null || !this._data.Tables.Contains(section))
            {
                return;
            }
            if (this._data.Tables[section].PrimaryView.Count <= row)
            {
                return;
            }

            if (!this._data.Tables.Contains(section))
            {
                return;
            }
            // In these four detail sections, a row with any clinecloser text is editable
            // regardless of stored or custom states, and nothing is stored for it.
            if (section == "QuotationDetail" || section == "OrderDetail" || section == "ConsignmentDetail" || section == "UnconsignmentDetail")
            {
                if (this._data.Tables[section].PrimaryView[row]["clinecloser"].ToString() != string.Empty)
                {
                    state = CellEditState.CanModify;
                    return;
                }
            }
            var orgState = CellEditState.UnKnown;
            // For an existing column, a state stored on the row view wins once it is set. The
            // first query with nothing stored asks the custom hook and stores either its answer or
            // the requested state, and later queries return that stored value. For example, a
            // first call asking read-only stores Readonly, and a later call asking editable still
            // gets Readonly.
            if ((this._data.Tables[section].InnerTable as DataTable).Columns.Contains(columnname))
            {
                orgState = this._data.Tables[section].PrimaryView[row].GetCellEditState(columnname);
                if (orgState == CellEditState.UnKnown)//原控制状态是可编辑
                {
                    //自定义控制优先
                    GetCellEditState(section, row, columnname, ref orgState);
                    if (orgState == CellEditState.UnKnown)
                    {
                        this._data.Tables[section].PrimaryView[row].SetCellEditState(columnname, state);
                    }
                    else
                    {
                        state = orgState;
                        this._data.Tables[section].PrimaryView[row].SetCellEditState(columnname, state);
                    }
                }
                else//原控制状态是非可编辑
                {
                    // Stored states go back through the hook only for the cststatus column or
                    // under EX30. orgState already holds the stored state when passed in, so a
                    // hook that leaves it alone keeps the stored value.
                    if (columnname.ToLower() == "cststatus" || this.GetObjectID() == "EX30")
                    {
                        //状态 以订单为准+
                        GetCellEditState(section, row, columnname, ref orgState);
                        state = orgState;
                    }
                    else
                    {
                        state = orgState;
                    }
                }
            }
            else  //自定义控制优先
            {
                // Columns the table lacks are never stored. The hook's answer is used when it
                // gives one; otherwise the requested state stands.
                GetCellEditState(section, row, columnname, ref orgState);
                if (orgState != CellEditState.UnKnown)
                {
                    state = orgState;
                }
                if (state == CellEditState.UnKnown)
                {
                    state = CellEditState.Readonly;
                }
            }
        }

        /// <summary>
        /// 预配置单据状态
        /// </summary>
        protected virtual void PreSetCellState()
        {
        }

        /// <summary>
        /// 获取批准信息
        /// </summary>
        /// <returns></returns>
        private string _getApprovalInformation()
        {
            return string.Empty;
        }
        #endregion

        #region Get BillNumber

        /// <summary>
        /// 获取单据编号规则
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetBillNumberRule")]
        public string GetBillNumberRule()
        {
            try
            {
                // The rule is fetched for the database named by the client and the code from
                // GetObjectID, and returned as text under BillNumberRule.
                string DBName = task.GetProperty("DBName").ToString();
                string code = GetObjectID();
                BillComponent billcomponent = new BillComponent();
                string result = billcomponent.GetBillNumberRule(DBName, code);
                this.TaskResult.Add("BillNumberRule", result);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.BillCode.GetBillFormatFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetBillNumber")]
        public string GetBillNumber()
        {
            try
            {
                // Same steps as the GetBillNumber(string) overload, except that the database comes
                // from the task and the number goes to TaskResult under BillNumber. Errors become
                // ERROR entries here.
                string DBName = task.GetProperty("DBName").ToString();
                string code = GetObjectID();
                BillComponent billcomponent = new BillComponent();
                //获取编码规则
                string rule = billcomponent.GetBillNumberRule(DBName, code);
                //配置种子节点
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(rule);
                XmlNode node = xml.DocumentElement.SelectSingleNode("/单据编号");

                Boolean hand = Convert.ToBoolean(node.Attributes.GetNamedItem("允许手工修改").Value);
                string tableName = billcomponent.GetMainTableName(code);
                string billcode = "";
                if (!hand)
                {
                    XmlNodeList nodelist = xml.DocumentElement.SelectNodes("前缀");
                    foreach (XmlNode subnode in nodelist)
                    {
                        string SourceField = subnode.Attributes.GetNamedItem("源表字段名").Value;
                        try
                        {
                            if ((_data.Tables[tableName].InnerTable as DataTable).Columns.IndexOf(SourceField) != -1)
                            {
                                subnode.Attributes.GetNamedItem("种子").Value = Convert.ToString(_data.Tables[tableName].PrimaryView[0][SourceField]);
                            }
                        }
                        catch
                        {
                            subnode.Attributes.GetNamedItem("种子").Value = "";
                        }
                    }
                    billcode = billcomponent.GetBillNumber(DBName, code, xml.OuterXml, false);
                }
                billcomponent = null;
                xml = null;
                this.TaskResult.Add("BillNumber", billcode);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo_U8_EX_BillCode_GetBillNumberFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Turns the numbering rule XML into a filled-in request. A Boolean attribute on the root
        /// element decides whether a number is generated at all. If one is, each selected child
        /// node is filled from a header column before the component issues the number. Failures are
        /// passed to Raise rather than returned as text.
        /// </summary>
        public string GetBillNumber(string DBName)
        {
            try
            {
                LogInfo.Log("GetBillNumber-1" + DateTime.Now);
                string code = GetObjectID();
                BillComponent billcomponent = new BillComponent();
                //获取编码规则
                string rule = billcomponent.GetBillNumberRule(DBName, code);
                //配置种子节点
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(rule);
                // SelectSingleNode with an absolute path finds the root element by name. A rule
                // without it leaves node null, and the attribute read then throws.
                XmlNode node = xml.DocumentElement.SelectSingleNode("/单据编号");

                // Convert.ToBoolean accepts only "True" or "False" text, in any case and with
                // surrounding spaces. When the value is true, no number is generated and an empty
                // string is returned.
                Boolean hand = Convert.ToBoolean(node.Attributes.GetNamedItem("允许手工修改").Value);
                // The table used to fill the nodes comes from the bill component for this code,
                // independently of GetHeaderTableName.
                string tableName = billcomponent.GetMainTableName(code);
                string billcode = "";
                if (!hand)
                {
                    // SelectNodes with a bare name returns only direct children of the root
                    // element with that name.
                    XmlNodeList nodelist = xml.DocumentElement.SelectNodes("前缀");
                    foreach (XmlNode subnode in nodelist)
                    {
                        string SourceField = subnode.Attributes.GetNamedItem("源表字段名").Value;
                        try
                        {
                            // When the table has the named column, the node's receiving attribute
                            // is set to primary view row 0 as text, with DBNull becoming "". A
                            // missing column leaves the attribute as it was. Any exception, such
                            // as a missing table, blanks it.
                            if ((_data.Tables[tableName].InnerTable as DataTable).Columns.IndexOf(SourceField) != -1)
                            {
                                subnode.Attributes.GetNamedItem("种子").Value = Convert.ToString(_data.Tables[tableName].PrimaryView[0][SourceField]);
                            }
                        }
                        catch
                        {
                            subnode.Attributes.GetNamedItem("种子").Value = "";
                        }
                    }
                    // The modified XML goes back to the component with false as the last argument,
                    // and the returned code is the result.
                    billcode = billcomponent.GetBillNumber(DBName, code, xml.OuterXml, false);
                }
                billcomponent = null;
                xml = null;
                return billcode;
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                ex.Raise();
                return "";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo_U8_EX_BillCode_GetBillNumberFail", ex);
                bizEx.Raise();
                return "";
            }
        }
        #endregion

        #region print function

        /// <summary>
        /// Only the listed object codes get extra print tables; every other code returns without
        /// touching the data set.
        /// </summary>
        protected virtual void AddOtherPrintData(System.Data.DataSet ds)
        {
            switch (GetObjectID())
            {
                case "EX22":
                case "EX23":
                case "EX24":
                case "EX25":
                case "EX26":
                case "EX27":
                case "EX28":
                case "EX29":
                case "EX30":
                case "EX31":
                    break;
                default:
                    return;
            }

            // The detail sort of the print copy is captured first, so the list tables moved in can
            // be ordered the same way.
            string srcSortRule = ds.Tables[GetDetailTablename()].DefaultView.Sort;
            // List print data is fetched for the id in header view row 0, parsed from its text
            // form.
            System.Data.DataSet printData = (CreateQueryBF() as IQueryBF).
                GetListPrintData(int.Parse(headerView[0]["id"].ToString())).InnerDataSet as System.Data.DataSet;
            do
            {
                System.Data.DataTable printDT = printData.Tables[0];

                // A DataTable can belong to only one DataSet. So a table with the same name is
                // dropped from the target, and the table is removed from its source before it is
                // added. The do-while moves Tables[0] on each pass until the source is empty.
                if (ds.Tables.Contains(printDT.TableName))
                {
                    ds.Tables.Remove(printDT.TableName);
                }
                printData.Tables.Remove(printDT);
                ds.Tables.Add(printDT);
                // The sort is applied only to the detail, OrderList and ConsignmentList tables,
                // with names compared in upper case. A sort the table cannot apply is ignored.
                try
                {
                    //设置列表的输出顺序
                    if (printDT.TableName.ToUpper() == GetDetailTablename().ToUpper()
                        || printDT.TableName.ToUpper() == "OrderList".ToUpper()
                        || printDT.TableName.ToUpper() == "ConsignmentList".ToUpper())
                    {
                        printDT.DefaultView.Sort = srcSortRule;
                    }
                }
                catch (System.Exception)
                {
                }
            } while (printData.Tables.Count > 0);
        }

        /// <summary>
        /// 隐藏打印/输出字段
        /// </summary>
        /// <param name="ds"></param>
        private void _hideUnAuthCol(DataSet ds)
        {
            try
            {
                // colauth is a comma-separated list of column names. Each one is set to DBNull in
                // every row of every table that has it, so "fprice,fmoney" clears both columns
                // across the header, detail and merged list tables. Names are used exactly as
                // split, without trimming, and any failure is swallowed.
                if (this.task.Contains("colauth"))
                {
                    string colauth = this.task["colauth"].ToString();
                    if (colauth.Length > 0)
                    {
                        foreach (string col in colauth.Split(','))
                        {
                            foreach (DataTable tb in ds.Tables)
                            {
                                if (tb.Columns.Contains(col.ToString()))
                                {
                                    foreach (DataRow dr in tb.Rows)
                                    {
                                        dr[col.ToString()] = System.DBNull.Value;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 初始化打印接口
        /// </summary>
        /// <param name="login"></param>
        private void InitPrinter(object login)
        {
            // A new print server is created on each initialization and kept in the printer field
            // for reuse.
            printer = new SelsaRo.U8.Ex.ReportServer.IPrintServer();
            // The print data is a copy of the inner DataSet, so the added tables, blanked columns
            // and renames below never touch the bound voucher. The detail sort is carried over
            // from the primary view explicitly.
            DataSet ds = (GetDataSet.InnerDataSet as System.Data.DataSet).Copy();
            ds.Tables[GetDetailTablename()].DefaultView.Sort = GetDataSet.Tables[GetDetailTablename()].PrimaryView.Sort;

            // * 填充为打印准备的数据
            AddOtherPrintData(ds);

            // Columns are hidden after the list tables are merged in, so the extra print tables
            // are masked too.
            _hideUnAuthCol(ds);

            // Each map key that names an existing table renames it to the mapped value, and keys
            // without a table are ignored. The base GetDataSourceName returns null.
            Hashtable ht = GetDataSourceName();
            foreach (string key in ht.Keys)
            {
                if (ds.Tables.Contains(key))
                {
                    ds.Tables[key].TableName = ht[key].ToString();                    
                }
            }

            #region 添加一个easmessage表，因为easprintserver中需要知道eas打印单据的类型
            // Adds a one-row table named easmessagetable with a single text column, info. info
            // holds the task's easinfo text or stays DBNull, and any failure here, such as a table
            // of that name already existing, is ignored.
            try
            {
                DataTable dtEas = ds.Tables.Add("easmessagetable");
                dtEas.Columns.Add("info", typeof(System.String));
                DataRow drEas = dtEas.NewRow();
                if (task.Contains("easinfo"))
                {
                    drEas[0] = task["easinfo"].ToString();
                }
                dtEas.Rows.Add(drEas);
            }
            catch { }
            #endregion

            //打印服务初始化
            printer.Initialize(GetCategoryID(), login, ds);
        }

        /// <summary>
        /// 获取打印数据集
        /// </summary>
        protected virtual UFDataSet GetDataSet
        {
            get
            {
                // Virtual so a subclass can print a different data set; the base prints the loaded
                // voucher.
                return _data;
            }
        }

        /// <summary>
        /// 数据表名映射
        /// </summary>
        /// <returns></returns>
        protected virtual System.Collections.Hashtable GetDataSourceName()
        {
            //Form(Head) = 表头
            //Body       = 表体
            return null;
        }

        /// <summary>
        /// 获取打印模板类型
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCategoryID()
        {
            return null;
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("PageSetup")]
        public string PageSetup()
        {
            try
            {
                // The printer is built on first use from the login object in the task. While
                // bInitialized stays true, later print tasks reuse it and its copied data instead
                // of reading the voucher again.
                if (printer == null || !printer.bInitialized)
                {
                    this.InitPrinter(task["LOGIN"]);
                }
                printer.PageSetup();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                errState = ex;
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.PRINT.SETFAIL", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("PrintPreview")]
        public string PrintPreview()
        {
            try
            {
                // Same on-demand initialization as PageSetup.
                if (printer == null || !printer.bInitialized)
                {
                    this.InitPrinter(task["LOGIN"]);
                }
                printer.PrintPreview();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                errState = ex;
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.PRINT.PREVIEWFAIL", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Print")]
        public string Print()
        {
            try
            {
                // Same on-demand initialization as PageSetup.
                if (printer == null || !printer.bInitialized)
                {
                    this.InitPrinter(task["LOGIN"]);
                }
                printer.Print();
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                errState = ex;
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.PRINT.PRINTFAIL", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 输出
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("OutPut")]
        public string OutPut()
        {
            try
            {
                if (printer == null || !printer.bInitialized)
                {
                    this.InitPrinter(task["LOGIN"]);
                }

                // When present, breturnfile is unboxed as a bool. true calls OutPutEx and keeps
                // its file name; false calls OutPut, which produces no name.
                bool breturnfile = false;
                if (task.Contains("breturnfile"))
                {
                    breturnfile = (bool)task.GetProperty("breturnfile");
                }
                string sExFilename = string.Empty;
                if (breturnfile)
                {
                    sExFilename = printer.OutPutEx();
                }
                else
                {
                    printer.OutPut();
                }

                // FILENAME is cleared every time and set again only for a non-empty name, so a
                // name from an earlier output is not returned.
                if (this.TaskResult.Contains("FILENAME"))
                {
                    this.TaskResult.Remove("FILENAME");
                }
                if (sExFilename != string.Empty)
                {
                    this.TaskResult.Add("FILENAME", sExFilename);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                errState = ex;
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SELSARO.U8.EX.PRINT.OUTPUTFAIL", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }
        #endregion

        #region Refer Extended Function 参照权限过滤、扩展参照
        /// <summary>
        /// Backing field for FilterString. It starts empty, so Refresh's GetLast fallback passes an
        /// empty filter until list data supplies one.
        /// </summary>
        private string _filterString = string.Empty;

        /// <summary>
        /// 参照时设置过滤字段
        /// </summary>
        /// <param name="e"></param>
        protected virtual void _refer_SetExtentedFilter(SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            // The filter depends on the field. The unit-name field gets a fixed group filter and
            // skips permission filtering. Every other field combines the incoming filter with, or
            // replaces it by, the permission condition for its archive.
            string strTmpField = e.fieldInfo.FieldName;
            switch (strTmpField)
            {
                case "csacomunitname":
                    // The unit code is read from the detail row being looked up, and its single
                    // quotes are doubled before it goes into the SQL text. For example, code A'1
                    // becomes N'A''1'.
                    string strCCommUnitCode = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["ccomunitcode"].ToString();
                    e.extentedFilter = "(cgroupcode = (select top 1 cgroupcode from computationunit where ccomunitcode = N'" + strCCommUnitCode.Replace("'", "''") + "'))";
                    return;
            }
            //客户端权限过滤
            if (e.extentedFilter.Length > 0)
            {
                // When a filter already exists, the permission condition is joined to it with
                // "and" inside one pair of parentheses. For example, "(a=1)" and "(cwhcode in S)"
                // give "((a=1) and (cwhcode in S))". A blank condition leaves the filter
                // unchanged. getAuthString is evaluated a second time to build the combination.
                string strAuth = getAuthString(e.archiveName, e);
                if (strAuth.Trim() != "")
                {
                    e.extentedFilter = "(" + e.extentedFilter + " and " + getAuthString(e.archiveName, e) + ")";
                }
            }
            else
            {
                // With no incoming filter, the process-phase archive gets a fixed exclusion and no
                // permission condition. Other archives take the permission condition, which may be
                // empty.
                if (e.archiveName.ToLower() == "ex_process_phase")
                {
                    e.extentedFilter = " (cphasecode <>'BJ')";
                    return;
                }
                e.extentedFilter = getAuthString(e.archiveName, e);
            }
        }

        //参照单据引用不对应的参照明细档案字段，需进行控制
        private void _refer_CheckReturnValidate(SelsaRo.U8.EX.Framework.Reference.ReferFieldInfo referField, ref SelsaRo.U8.EX.Framework.Reference.IReturnData data, int type)
        {
            // Returned customer rows are not removed; instead, the department and salesperson
            // fields the user may not write are cleared. Each pass runs only when its own
            // authorization option is on.
            if (referField.FieldName.ToLower() == "ccusabbname" || referField.FieldName.ToLower() == "ccusname")
            {
                SelsaRo.U8.EX.Common.LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
                Hashtable hashtable = new Hashtable();

                //过滤客户职能部门
                if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bDepartmentControl)
                {
                    // A cache keyed by code, local to this call, means each distinct department is
                    // checked once. A row whose cCusDepart cannot be read is treated as code ""
                    // and checked like any other.
                    for (int i = 0; i < data.GetRowCount(); i++)
                    {
                        string strCusDepart = "";
                        try
                        {
                            strCusDepart = (data.GetItem(i, "cCusDepart")).ToString();
                        }
                        catch
                        {
                            strCusDepart = "";
                        }
                        bool bValue = true;
                        if (hashtable.Contains(strCusDepart))
                        {
                            bValue = (bool)hashtable[strCusDepart];
                        }
                        else if (!DataAuthManager.ApplyDataAuth(loginService, "Department", strCusDepart, "w"))
                        {
                            bValue = false;
                        }
                        if (!bValue)
                        {
                            // The code and its display name are cleared together, so neither
                            // reaches the voucher.
                            data.SetItem(i, "cCusDepart", null);
                            data.SetItem(i, "cCusDepName", null);

                        }
                        if (!hashtable.Contains(strCusDepart))
                            hashtable.Add(strCusDepart, bValue);
                    }
                }

                //过滤客户专管业务员
                if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bPersonControl)
                {
                    // The cache is emptied before the salesperson pass because department and
                    // person codes share the same Hashtable.
                    hashtable.Clear();
                    for (int i = 0; i < data.GetRowCount(); i++)
                    {
                        string strCusPPerson = "";
                        try
                        {
                            strCusPPerson = (data.GetItem(i, "cCusPPerson")).ToString();
                        }
                        catch
                        {
                            strCusPPerson = "";
                        }
                        bool bValue = true;
                        if (hashtable.Contains(strCusPPerson))
                        {
                            bValue = (bool)hashtable[strCusPPerson];
                        }
                        else if (!DataAuthManager.ApplyDataAuth(loginService, "Person", strCusPPerson, "w"))
                        {
                            bValue = false;
                        }
                        if (!bValue)
                        {
                            data.SetItem(i, "cCusPPerson", null);
                            data.SetItem(i, "ccusppersonname", null);

                        }
                        if (!hashtable.Contains(strCusPPerson))
                            hashtable.Add(strCusPPerson, bValue);
                    }
                }
            }
            // For the person fields, the department code cDepCode is checked against department
            // permission. Unlike the customer case, it is read with no try/catch.
            if (referField.FieldName.ToLower() == "cpersoncode" || referField.FieldName.ToLower() == "cpersonname")
            {
                if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bDepartmentControl)
                {
                    LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
                    Hashtable hashtable = new Hashtable();
                    for (int i = 0; i < data.GetRowCount(); i++)
                    {
                        string strDepCode = data.GetItem(i, "cDepCode").ToString();
                        bool bValue = true;
                        if (hashtable.Contains(strDepCode))
                        {
                            bValue = (bool)hashtable[strDepCode];
                        }
                        else if (!DataAuthManager.ApplyDataAuth(loginService, "Department", strDepCode, "w"))
                        {
                            bValue = false;
                        }
                        if (!bValue)
                        {
                            data.SetItem(i, "cDepCode", null);
                            data.SetItem(i, "cdepname", null);

                        }
                        if (!hashtable.Contains(strDepCode))
                            hashtable.Add(strDepCode, bValue);
                    }
                }
            }
        }

        /// <summary>
        /// 获取客户端的权限过滤字段
        /// </summary>
        /// <param name="archivename"></param>
        /// <returns></returns>
        private string getAuthString(string archivename, SetExtentedFilterArg e)
        {
            // Each recognised archive name, compared in lower case, maps to a permission object
            // and the column it filters. A condition is built only when the matching authorization
            // option is on and the service returns non-blank text. For example, customer with
            // permission text S gives "( iid in S)", while an unknown archive or a switched-off
            // option gives "".
            IDataAuthAdapter dataAuth = new U8DataAuthService();
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            string strWhere = string.Empty;

            switch (archivename.ToLower())
            {
                case "customer":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bCustomerControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("Customer", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " iid in " + strWhere;
                        }
                    }
                    break;
                case "inventory":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bInventoryControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("Inventory", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " iid in " + strWhere;
                        }
                    }
                    break;
                case "department":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bDepartmentControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("Department", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " cdepcode in " + strWhere;
                        }
                    }
                    break;
                case "person":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bPersonControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("Person", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " cpersoncode in " + strWhere;
                        }
                    }
                    break;
                case "warehouse":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bWarehouseControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("WareHouse", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " cwhcode in " + strWhere;
                        }
                    }
                    break;
                case "cusinvcontrapose":
                    // The customer-inventory mapping archive filters on inventory permission only
                    // when the reference id is 39. ReferType 0 qualifies the column with the
                    // mapping entity's inventory; any other type uses v_refer_inventory.
                    if (e.ReferenceArg.Id == 39 && SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bInventoryControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("Inventory", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            if (e.ReferType == 0)//客户存货编码
                                strWhere = " [CusInvContraposeEntity_Inventory].[iid] in " + strWhere;
                            else
                                strWhere = " v_refer_inventory.iid in " + strWhere;
                        }
                    }
                    break;
                // The batch and outbound-record archives both filter on coutwhcode using warehouse
                // permission.
                case "ex_batch":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bWarehouseControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("WareHouse", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " coutwhcode in " + strWhere;
                        }
                    }
                    break;
                case "ex_rdrecord":
                    if (SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bWarehouseControl)
                    {
                        strWhere = dataAuth.GetAuthString(loginService, new DataPermission("WareHouse", "w"));
                        if (strWhere.Trim() != string.Empty)
                        {
                            strWhere = " coutwhcode in " + strWhere;
                        }
                    }
                    break;
            }
            // A non-empty condition is wrapped in parentheses so callers can join it with "and";
            // an empty one stays empty so callers can test its length.
            if (strWhere.Length > 0)
                return "(" + strWhere + ")";
            return strWhere;
        }
        /// <summary>
        /// 取存货对象
        /// </summary>
        /// <returns></returns>
        protected virtual ICommonArchiveBF GetInventoryIBF()
        {
            // A new business object is created on each call and given the login context before
            // use, so callers never share an instance.
            SelsaRo.U8.EX.Framework.CommonArchives.BF.InventoryBF bf = new SelsaRo.U8.EX.Framework.CommonArchives.BF.InventoryBF();
            LoginProductContext.SetContext(bf);//解决取不到DataSource的问题
            return bf as ICommonArchiveBF;
        }
        /// <summary>
        /// 取外币对象
        /// </summary>
        /// <returns></returns>
        protected virtual IForeignCurrencyBF GetForeignCurrencyIBF()
        {
            // Same pattern for foreign currency. SetExchItemsToReferVoucher, CurrencyChanged and
            // CalculateStatisticMoney each get a fresh object.
            SelsaRo.U8.EX.Framework.CommonArchives.BF.ForeignCurrencyBF bf = new SelsaRo.U8.EX.Framework.CommonArchives.BF.ForeignCurrencyBF();
            LoginProductContext.SetContext(bf);//解决取不到DataSource的问题
            return bf as IForeignCurrencyBF;
        }
        #endregion

        #region 业务共用方法

        /// <summary>
        /// 价格方案相关字段变化引起的单据变化
        /// </summary>
        protected virtual void SetFareControl(string columnname, object v)
        {
            if (v is System.DBNull)
            {
                v = null;
            }
            // The FareControl rule is built from the header table and the login context only, then
            // told that the fare control changed.
            SelsaRo.U8.EX.Framework.Rule.FareControl rule = new SelsaRo.U8.EX.Framework.Rule.FareControl(headerTable, LoginProductContext.ProductContext.calledContext);
            rule.FareControlChanged();
        }

        /// <summary>
        /// //FOB和CIF时按价目表明细计算FOB单价
        /// </summary>
        /// <param name="columnname"></param>
        protected virtual void SetIncotermRemark(string columnname)
        {
            // The rule gets both tables and the changed column name. Like the other rule wrappers
            // below, it is created fresh for each call, and nothing is kept on the controller.
            SelsaRo.U8.EX.Framework.Rule.Incoterm rule = new SelsaRo.U8.EX.Framework.Rule.Incoterm(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
            rule.SetIncotermRemark(columnname);
        }

        /// <summary>
        /// 设置FOB价格总和
        /// </summary>
        protected virtual void SetFoBMoney()
        {
            // Works on the underlying row of header view row 0.
            SelsaRo.U8.EX.Framework.Rule.CommonRule.SetFoBMoney(headerView[0].Row);
        }

        /// <summary>
        /// 根据存货带出控制属性
        /// </summary>
        protected virtual void SetInventory(int row, string propertyname, object o)
        {
            if (o is System.DBNull)
            {
                o = null;
            }
            // Builds an Inventory rule over both tables with a fresh inventory business object,
            // then runs InvCodeChanged for the row.
            SelsaRo.U8.EX.Framework.Rule.Inventory rule = new SelsaRo.U8.EX.Framework.Rule.Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, this.GetInventoryIBF());
            rule.InvCodeChanged(row);
        }

        protected virtual void ClearQtyWhenInvCodeChanged(int row)
        {
            // For these six object codes, the row's fquantity and fnum are reset to DBNull; other
            // codes keep their values.
            string objectID = GetObjectID();
            if (objectID == "EX23" || objectID == "EX22" || objectID == "EX26" || objectID == "EX27"
                || objectID == "EX25" || objectID == "EX24")
            {
                //出入库单对应的单据请求数量字段和辅请求数量也清空数值
                detailView[row]["fquantity"] = System.DBNull.Value;
                detailView[row]["fnum"] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// 设置订单状态
        /// </summary>
        protected virtual void SetInventoryState(int row, string propertyname, object o)
        {
            if (o is System.DBNull)
            {
                o = null;
            }
            // Same rule setup as SetInventory, running SetStates for the row, with timed log lines
            // around it.
            SelsaRo.U8.EX.Common.LogInfo.Log("SetInventoryBegin" + DateTime.Now);
            SelsaRo.U8.EX.Framework.Rule.Inventory rule = new SelsaRo.U8.EX.Framework.Rule.Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, this.GetInventoryIBF());
            rule.SetStates(row);
            SelsaRo.U8.EX.Common.LogInfo.Log("SetInventoryEnd" + DateTime.Now);
        }

        /// <summary>
        /// 定价计算
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void PriceCalculate(SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs arg)
        {
            LogInfo.Log("new PriceCalculate Begin");
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable,
                LoginProductContext.ProductContext.calledContext);
            LogInfo.Log("new PriceCalculate end");
            // IsCopyRow is copied from the event before calculating. The row, property and new
            // value also come from the event.
            rule.IsCopyRow = arg.IsCopyRow;
            rule.PriceCalculation(arg.Row, arg.PropertyName, arg.NewValue);
        }

        /// <summary>
        /// 计算统计币换汇金额
        /// </summary>
        protected virtual void CalculateStatisticMoney()
        {
            // Runs only when the header has a cstatexch_name column; otherwise nothing changes.
            if ((this.headerTable.InnerTable as DataTable).Columns.Contains("cstatexch_name"))
            {
                SelsaRo.U8.EX.Framework.Rule.StatisticForeignCurrency rule =
                    new SelsaRo.U8.EX.Framework.Rule.StatisticForeignCurrency(headerTable,LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
                rule.SetStatisticMoney();
            }

        }

        /// <summary>
        /// 定价计算
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void PriceCalculate(SelsaRo.U8.EX.Common.Args.HeaderPropertyChangedArgs arg)
        {
            LogInfo.Log("new PriceCalculate Begin");
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable,
                LoginProductContext.ProductContext.calledContext);
            LogInfo.Log("new PriceCalculate end");
            // Header changes are passed as row -1, the same value ComissionCalculate uses to
            // select its header-level calculation.
            rule.PriceCalculation(-1, arg.PropertyName, arg.NewValue);
        }

        /// <summary>
        /// 重新计算合计
        /// </summary>
        /// <param name="fieldName"></param>
        protected virtual void ReCalculateSum(string fieldName)
        {
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable,
                LoginProductContext.ProductContext.calledContext);
            // Recomputes the total for one field through a fresh PriceCalculate rule over both
            // tables.
            rule.ReCalculateSum(fieldName);
        }

        /// <summary>
        /// 明细体积算法
        /// </summary>
        protected virtual void VolumeCalculate(int row, string propertyname, object v)
        {
            // The rule receives only the detail table; the row, property and value pass through
            // unchanged.
            SelsaRo.U8.EX.Framework.Rule.VolumeCalculate rule = new SelsaRo.U8.EX.Framework.Rule.VolumeCalculate(detailTable, LoginProductContext.ProductContext.calledContext);
            rule.VolumeCalculation(row, propertyname, v);
        }

        /// <summary>
        /// 定价计算
        /// </summary>
        protected virtual void PriceCalculate(int r, string propertyname, object value)
        {
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable,
                LoginProductContext.ProductContext.calledContext);
            // Row-indexed overload for callers without an event object; IsCopyRow is not set here.
            rule.PriceCalculation(r, propertyname, value);
        }

        /// <summary>
        /// 计算记帐日期
        /// </summary>
        protected virtual void CheckAccDate()
        {
            // Runs the accounting-date check on the header through OrderCommonRule.
            SelsaRo.U8.EX.Framework.Rule.OrderCommonRule.AccDateCheck(headerTable);
        }

        /// <summary>
        ///计算订货日期
        /// </summary>
        /// <param name="row"></param>
        protected virtual void CheckComplateDate(int row)
        {
            // Runs the date check for one detail row, with the header also passed in.
            SelsaRo.U8.EX.Framework.Rule.OrderCommonRule.ComplateDateCheck(headerTable, detailTable, row);
        }

        /// <summary>
        /// 件数计算
        /// </summary>
        protected virtual void ComUnitConvert(int row, string propertyname, object v)
        {
            if (v is System.DBNull)
            {
                v = null;
            }
            // DBNull is passed to the rule as null, and the detail table is the only table it
            // receives.
            SelsaRo.U8.EX.Framework.Rule.ComUnitConvertion rule = new SelsaRo.U8.EX.Framework.Rule.ComUnitConvertion(detailTable, LoginProductContext.ProductContext.calledContext);
            rule.Calculate(row, propertyname, v);
        }

        /// <summary>
        /// 佣金计算
        /// </summary>
        protected virtual void ComissionCalculate(int row, string propertyname, object v)
        {
            if (v is System.DBNull)
            {
                v = null;
            }
            SelsaRo.U8.EX.Framework.Rule.Commission rule = new SelsaRo.U8.EX.Framework.Rule.Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
            // Row -1 selects the header calculation, and any other row the detail calculation.
            // DBNull arrives as null in both.
            if (row == -1)
            {
                //没有外币币情况下表头的佣金既提成要更改
                rule.ComissionCalculate(propertyname, v);
            }
            else
            {
                rule.CommissionDetailCalculate(row, propertyname, v);
            }
        }

        /// <summary>
        /// 检查行号
        /// </summary>
        protected virtual void CheckRowNo(int row, string columnname)
        {
            // Hands the detail table, the row and the changed column to CommonRule.
            SelsaRo.U8.EX.Framework.Rule.CommonRule.CheckRowNo(detailTable, row, columnname);
        }

        /// <summary>
        ///包装计量单位计算
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="ColumnName"></param>
        /// <param name="ProposedValue"></param>
        protected virtual void CalculatePackParameter(SelsaRo.U8.Framework.DataModel.UFDataRow Row, string ColumnName, object ProposedValue)
        {
            if (ProposedValue is System.DBNull)
            {
                ProposedValue = null;
            }
            // Works on the single row passed in rather than on a table, with DBNull turned into
            // null.
            SelsaRo.U8.EX.Framework.Rule.PackParameter rule = new SelsaRo.U8.EX.Framework.Rule.PackParameter(Row, LoginProductContext.ProductContext.calledContext);
            rule.PackParameterChanged(ColumnName, ProposedValue);
        }

        protected virtual void ItemClassChanged(int Row, string ColumnName, object ProposedValue)
        {
            if (ProposedValue is System.DBNull)
            {
                ProposedValue = null;
            }
            // The rule receives only the detail table and runs for the given row.
            SelsaRo.U8.EX.Framework.Rule.ItemClass rule = new SelsaRo.U8.EX.Framework.Rule.ItemClass(detailTable);
            rule.ItemClassChanged(Row);
        }

        /// <summary>
        /// 币别/外币相关操作
        /// </summary>
        protected virtual void CurrencyChanged(string columnname, object v)
        {
            if (v is System.DBNull)
            {
                v = null;
            }
            // Header-only rule with a fresh foreign-currency object. The column name and the
            // value, with DBNull as null, are passed through.
            SelsaRo.U8.EX.Framework.Rule.ForeignCurrency rule = new SelsaRo.U8.EX.Framework.Rule.ForeignCurrency(headerTable, LoginProductContext.ProductContext.calledContext, this.GetForeignCurrencyIBF());
            rule.CurrencyChanged(columnname, v);
        }

        protected virtual void CheckReferSourceCode(string codename, object v, string columnname)
        {
            SelsaRo.U8.EX.Framework.Rule.CommonRule.CheckReferSourceCode(this.headerTable.TableName, codename, this.detailTable, columnname, v, LoginProductContext.ProductContext.calledContext);
        }

        #region 计算工序实操日期
        protected virtual void CalculateProcessActualDate(string columnname)
        {
            // Only the actual begin and end dates affect the period; any other column returns at
            // once.
            if (columnname != "dactualbegin" && columnname != "dactualend")
                return;

            // The end date is passed before the begin date. When GetDateDiff returns the UFNull
            // integer marker, iactualperiod is cleared; otherwise the difference is stored.
            int duration = SelsaRo.U8.EX.Framework.Rule.CommonRule.GetDateDiff(headerView[0]["dactualend"],
                                                                                headerView[0]["dactualbegin"]);
            if (duration == SelsaRo.U8.EX.Framework.DataModel.UFNull.IntValue)
            {
                headerView[0]["iactualperiod"] = System.DBNull.Value;
                return;
            }
            headerView[0]["iactualperiod"] = duration;
        }
        #endregion

        /// <summary>
        /// 结转价外费用系数用于计算利润方案
        /// </summary>
        protected virtual void CarryOverFlowRange()
        {
            // Copies the header's fgeneraloverflowrange into the detail's foverflowrange through
            // CommonRule, with 0 as the third argument.
            SelsaRo.U8.EX.Framework.Rule.CommonRule.CarryProperty(
                this.headerTable, "fgeneraloverflowrange", 0,
                this.detailTable, "foverflowrange");
        }

        protected virtual void CheckChangPriceAuth(int row, string fieldname, object v)
        {
            // A price-manager business object is created and given the login context. The rule
            // then checks the change against it, passing this controller's object code.
            SelsaRo.U8.EX.Framework.CommonArchives.BF.PriceManagerBF bf = new SelsaRo.U8.EX.Framework.CommonArchives.BF.PriceManagerBF();
            LoginProductContext.SetContext(bf);//解决取不到DataSource的问题
            IPriceMangerBF ipmbf = bf as IPriceMangerBF;
            SelsaRo.U8.EX.Framework.Rule.PriceCalculate rule = new SelsaRo.U8.EX.Framework.Rule.PriceCalculate(headerTable, detailTable,
                LoginProductContext.ProductContext.calledContext, ipmbf);
            rule.ChangePriceCheck(row, fieldname, v, this.GetObjectID());

        }
        protected virtual void InCodeChanged(int row)
        {
            // Same Inventory rule setup as SetInventory, running InCodeChanged for the row.
            SelsaRo.U8.EX.Framework.Rule.Inventory rule = new SelsaRo.U8.EX.Framework.Rule.Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, this.GetInventoryIBF());
            rule.InCodeChanged(row);
        }

        /// <summary>
        /// 保质期计算终
        /// </summary>
        protected virtual void CalculateMassDate(string columnname, int row)
        {
            // Same setup again, running CalculateMassDate with the changed column and the row.
            SelsaRo.U8.EX.Framework.Rule.Inventory rule = new SelsaRo.U8.EX.Framework.Rule.Inventory(headerTable, detailTable, LoginProductContext.ProductContext.calledContext, this.GetInventoryIBF());
            rule.CalculateMassDate(columnname, row);
        }

        protected virtual void ClearInCodeInfo(string columnname, int row)
        {
            // For EX24, EX25 and EX30, a change to coutwhcode, cinvcode, cbatch, dprodate, dvdate
            // or any of cfree1 to cfree10 sets the row's cincode to "" and iinautoid to DBNull.
            // Other columns, and other codes, leave both alone.
            if (GetObjectID() == "EX24" || GetObjectID() == "EX25" || GetObjectID() == "EX30")//进出库单
            {
                switch (columnname)
                {
                    case "coutwhcode":
                    case "cinvcode":
                    case "cbatch":
                    case "dprodate":
                    case "dvdate":
                    case "cfree1":
                    case "cfree2":
                    case "cfree3":
                    case "cfree4":
                    case "cfree5":
                    case "cfree6":
                    case "cfree7":
                    case "cfree8":
                    case "cfree9":
                    case "cfree10":
                        break;
                    default:
                        return;
                }
                
                detailView[row]["cincode"] = string.Empty;
                detailView[row]["iinautoid"] = System.DBNull.Value;
            }
        }
        #endregion

        #region Audit

        /// <summary>
        /// Empty in the base. CopyVoucher lower-cases the override's value to pick the header
        /// column that receives the new bill number.
        /// </summary>
        public virtual string GetVoucherCodeFieldName()
        {
            return "";
        }

        /// <summary>
        /// 审核任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Audit")]
        public virtual string Audit()
        {
            try
            {
                // The business object is cast to IAuditableBF. AuditValidate runs before any
                // server call, so an override can stop the audit by throwing.
                SelsaRo.U8.EX.ServerInterface.BF.IAuditableBF bf = this.CreateBF() as SelsaRo.U8.EX.ServerInterface.BF.IAuditableBF;
                AuditValidate(true);
                // The arguments come from the task when supplied, otherwise from the header; true
                // selects the audit values.
                SelsaRo.U8.EX.Common.Args.AuditArgs arg = this.GetAuditArg(true);
                try
                {
                    UnBindingEvents();
                    bf.AuditVoucher(ref arg, this._dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                // A failed credit or credit-date check leaves the voucher unaudited. Only the
                // returned ufts is copied into the header and the arguments are returned, without
                // writing the audit fields or notifying cells.
                if ((arg.creditArg != null && !arg.creditArg.bSuccess) || (arg.creditDateArg != null && !arg.creditDateArg.bSuccess))
                {
                    this._data.Tables[this.GetHeaderTableName()].Rows[0]["ufts"] = arg.ufts;
                    this.SetAuditReturnArgToResult(arg);
                    return "OK";
                }
                this.SetAuditReturnArgToResult(arg);
                // On success, the audit fields are written into the header and its changed cells
                // are pushed out through NotifyCellChange on Tables[0].
                if (arg.bSuccessed)
                {
                    this.SetAuditInfoToDS(arg, true);
                    this.NotifyCellChange(this._dataSet.Tables[0]);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.AuditFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 取消审核任务
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("UnAudit")]
        public virtual string UnAudit()
        {
            try
            {
                SelsaRo.U8.EX.ServerInterface.BF.IAuditableBF bf = this.CreateBF() as SelsaRo.U8.EX.ServerInterface.BF.IAuditableBF;
                // Same flow as Audit with false and without the credit checks; a successful call
                // clears the audit fields.
                AuditValidate(false);
                SelsaRo.U8.EX.Common.Args.AuditArgs arg = this.GetAuditArg(false);
                try
                {
                    UnBindingEvents();
                    bf.UnAuditVoucher(ref arg, this._dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                this.SetAuditReturnArgToResult(arg);
                if (arg.bSuccessed)
                {
                    this.SetAuditInfoToDS(arg, false);
                    this.NotifyCellChange(this._dataSet.Tables[0]);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                this.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.UnAuditFail", ex);
                this.TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Empty hook shared by Audit and UnAudit; bAudit says which of the two is running.
        /// </summary>
        protected virtual void AuditValidate(bool bAudit)
        {
        }

        protected SelsaRo.U8.EX.Common.Args.AuditArgs GetAuditArg(bool bAudit)
        {
            SelsaRo.U8.EX.Common.Args.AuditArgs arg;
            // AuditArgs from the task are used as they are, even if they describe a different
            // voucher. Only when they are absent are the arguments built from header row 0.
            if (this.task.Contains("AuditArgs"))
            {
                arg = this.task.GetProperty("AuditArgs") as SelsaRo.U8.EX.Common.Args.AuditArgs;
            }
            else
            {
                arg = new SelsaRo.U8.EX.Common.Args.AuditArgs();
                arg.ID = Convert.ToInt32(this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"]);
                arg.ufts = this._data.Tables[this.GetHeaderTableName()].Rows[0]["ufts"].ToString();
                // EX23 also sends the voucher guid and process guid, and EX28 takes its code from
                // ccreditcode instead of ccode.
                if (GetObjectID() == "EX23")
                {
                    arg.Guid = _data.Tables[GetHeaderTableName()].Rows[0]["guid"].ToString();
                    arg.ProcessGuid = _data.Tables[GetHeaderTableName()].Rows[0]["processguid"].ToString();
                }
                if (this.GetObjectID() == "EX28")
                {
                    arg.cCode = this._data.Tables[this.GetHeaderTableName()].Rows[0]["ccreditcode"].ToString();
                }
                else
                {
                    arg.cCode = this._data.Tables[this.GetHeaderTableName()].Rows[0]["ccode"].ToString();
                }
                // VarifyState is 2 for audit and 0 for unaudit, the same values SetAuditInfoToDS
                // writes into iverifystate.
                if (bAudit)
                {
                    arg.VarifyState = 2;
                }
                else
                {
                    arg.VarifyState = 0;
                }
                // The user name and operDate come from the current login, so the arguments
                // describe the signed-in user.
                LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
                arg.UserName = loginService.UserInfo.UserName;
                arg.VerifierDate = loginService.UserInfo.operDate;
            }
            return arg;
        }

        protected void SetAuditInfoToDS(SelsaRo.U8.EX.Common.Args.AuditArgs arg, bool bAudit)
        {
            // ufts always takes the server's value. Auditing fills the verifier, the date, state 2
            // with its display text from the ex_verifystate enumeration, and the system time;
            // unauditing blanks them and sets state 0.
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["ufts"] = arg.ufts;
            if (bAudit)
            {
                this._data.Tables[this.GetHeaderTableName()].Rows[0]["cverifier"] = arg.UserName;
                this._data.Tables[this.GetHeaderTableName()].Rows[0]["dverifierdate"] = arg.VerifierDate;
                this._data.Tables[this.GetHeaderTableName()].Rows[0]["iverifystate"] = 2;
                this._data.Tables[this.GetHeaderTableName()].Rows[0]["cverifystate"] = GetEnumDataValue("ex_verifystate", 2);
                this._data.Tables[this.GetHeaderTableName()].Rows[0]["dverifysystime"] = arg.Verifysystime;
                return;
            }
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["cverifier"] = "";
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["dverifierdate"] = System.DBNull.Value;
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["iverifystate"] = 0;
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["cverifystate"] = GetEnumDataValue("ex_verifystate", 0);
            this._data.Tables[this.GetHeaderTableName()].Rows[0]["dverifysystime"] = System.DBNull.Value;
        }

        protected virtual void SetAuditReturnArgToResult(SelsaRo.U8.EX.Common.Args.AuditArgs arg)
        {
            // Replaces any earlier AuditArgs entry with this call's arguments.
            if (this.taskResult.Contains("AuditArgs"))
            {
                this.taskResult.Remove("AuditArgs");
            }
            this.TaskResult.Add("AuditArgs", arg);
        }

        protected virtual void SetAuditReturnArgToResult(SelsaRo.U8.EX.Common.Args.AuditArgs[] args)
        {
            if (this.taskResult.Contains("AuditArgs"))
            {
                this.taskResult.Remove("AuditArgs");
            }
            // The array overload wraps the arguments in an AuditArgsList under the same key, so
            // AuditArgs may hold a single object or a list.
            SelsaRo.U8.EX.Common.Args.AuditArgsList list = new SelsaRo.U8.EX.Common.Args.AuditArgsList();
            list.AddRange(args);
            this.TaskResult.Add("AuditArgs", list);
        }

        /// <summary>
        /// 获取关联单据号
        /// </summary>
        /// <param name="sorucecodefield"></param>
        /// <returns></returns>
        protected virtual string GetGeneralSourceVoucherCode(string sorucecodefield)
        {
            // Joins the distinct, non-empty values of the given detail column, in view order, with
            // the system separator. For example, values A, B, A and "" with separator "," give
            // "A,B". No detail view gives "".
            string strSeparator = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).cSeparator;
            Hashtable stable = new Hashtable();
            StringBuilder orderCodes = new StringBuilder();
            if (detailView == null)
            {
                return "";
            }
            foreach (SelsaRo.U8.Framework.DataModel.UFDataRowView orderDetailView in detailView)
            {
                string orderCode = orderDetailView[sorucecodefield].ToString();
                if (orderCode != "" && !stable.Contains(orderCode))
                {
                    if (stable.Count > 0)
                        orderCodes.Append(strSeparator);
                    orderCodes.Append(orderCode);
                    stable.Add(orderCode, orderCode);
                }
            }
            return orderCodes.ToString();
        }

        /// <summary>
        /// For example, "cinvcode,ascending;irowno,descending" loses its spaces, turns commas into
        /// spaces, shortens the direction words and turns semicolons into commas, giving "cinvcode
        /// asc,irowno desc" for a DataView sort. Spaces are removed first, so column names
        /// containing spaces would be merged.
        /// </summary>
        protected string ChangeSortRuleToFitDT(string SortRule)
        {
            SortRule = SortRule.Replace(" ", "");//去掉空格
            SortRule = SortRule.Replace(",", " ");//","替换给排序列表
            SortRule = SortRule.Replace(" descending", " desc");
            SortRule = SortRule.Replace(" ascending", " asc");
            SortRule = SortRule.Replace(";", ",");
            return SortRule;
        }

        [Task("SortRule")]
        public virtual string SortRule()
        {
            try
            {
                // The raw string is stored before conversion so SetDataToResult can send it back.
                // A sort the view cannot apply throws and is reported under the RefreshFail key.
                VBSortRule = task["SortRule"].ToString();
                string sortRule = ChangeSortRuleToFitDT(VBSortRule);
                // With no detail table, the rule is stored but neither applied nor sent.
                if (detailTable != null)
                {
                    (detailTable.InnerTable as DataTable).DefaultView.Sort = sortRule;
                    SetDataToResult(this._data);
                }
                return "OK";
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException bizEx = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.RefreshFail", ex);
                TaskResult.AddError("ERROR", bizEx.Message);
                return "OK";
            }
        }
        #endregion
    }
}
