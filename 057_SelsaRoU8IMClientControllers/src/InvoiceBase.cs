/*
 * An abstract controller that keeps one voucher's header and detail dataset in data and answers UI
 * task calls, marked with TaskAttribute. It hands the data work to a business facade from
 * VoucherService.CreateBF, then writes the refreshed tables, Vtid, position flags and errors back
 * into the TaskResult. Initialize chooses the starting dataset, checks view authority when asked,
 * and corrects the template id. Assigning data re-attaches column-change handlers, so header and
 * detail edits drive exchange-rate, price, quantity and gathering recalculation. Navigation shares
 * FilterString and the bFirst/bLast flags, and most tasks report failures through AddError and
 * still return "OK".
 */
using System;
using System.Data;
using System.Collections;
using System.IO;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Client.Rule.Interfaces;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Client.Enum;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 本类为票类UIController，实现票类共用的UI处理职责
    /// </summary>
    public abstract class InvoiceBase : IMControllerBase
    {
        #region Properties
        /// <summary>
        /// Per-row cache of edit-state lists, keyed by FieldInfo.Row.
        /// GetFieldEditInfoList(FieldInfo) creates an empty list for a row on first use and returns
        /// the same list afterwards. SetRowEditState replays a cached list.
        /// </summary>
        protected Hashtable cellEditCache = new Hashtable();
        /// <summary>
        /// Inventory rule asked for edit states. NotifyCellStateChange calls its GetEditStates, and
        /// the detail branch of SetFieldEditInfoList calls GetFreeItemEditState and
        /// GetComEditState.
        /// </summary>
        protected InventoryRule invRule = new InventoryRule();
        /// <summary>
        /// Backing store for the data property. Assign through data rather than here so that
        /// InitEvents runs on the new tables.
        /// </summary>
        protected IMDataSet _data;
        /// <summary>
        /// Filter passed to the next, previous, first and last navigation calls. Initialize resets
        /// it to empty or to the FILTERSTRING task value. Filter stores the filter it ran, even
        /// when that filter matched nothing.
        /// </summary>
        private string FilterString;
        /// <summary>
        /// Detail quantities keyed by row guid. SetUnVoucherMemo builds it, and CheckUnVoucher
        /// reads it before saving. Null means there is no snapshot, and the constructor starts it
        /// as null.
        /// </summary>
        protected Hashtable UnVoucherMemo;
        /// <summary>
        /// Initialize sets this from GetVoucherCodeState after the dataset is loaded.
        /// </summary>
        protected bool CodeCanModify;
        /// <summary>
        /// Position flags sent to the UI by AddVoucherPositionToResult. Each navigation task sets
        /// them: GetFirst sets bFirst true and bLast false, and a failed GetNext sets bLast true.
        /// </summary>
        protected bool bFirst;
        protected bool bLast;

        protected abstract Hashtable GetReferFillBackFields();
        protected abstract bool IsEditControlField(FieldInfo field);
        /// <summary>
        /// Decides whether an edited field goes through the reference lookup. HeaderPropertyChanged
        /// and DetailPropertyChanged call Reference for such fields before the trigger check.
        /// </summary>
        protected abstract bool IsReferField(FieldInfo field);
        /// <summary>
        /// HeaderPropertyChanged sends fields for which this returns true through SetEnumData,
        /// which turns the shown enum text into an id. When no id is found, an error is raised and
        /// the remaining steps are skipped.
        /// </summary>
        protected abstract bool IsEnumField(FieldInfo field);
        /// <summary>
        /// When true, the property-changed tasks route the value through SetInvoiceValue and push
        /// the changed cells to the UI. When false, the value is written straight into the table.
        /// </summary>
        protected abstract bool IsTrigerEvent(FieldInfo field);
        /// <summary>
        /// Must return an empty dataset that is an IMDataSet and has both the header and the detail
        /// tables named by GetDSHeaderName and GetDSDetailName as IMDataTable. It is used when the
        /// view is unauthorized, when loading fails in Initialize, for the default blank page, and
        /// after Delete finds no record. Assigning it to data makes InitEvents subscribe to both
        /// tables.
        /// </summary>
        protected abstract DataSet GetStrongNameDS();
        /// <summary>
        /// Subclass setter for trigger fields. Header callers pass bHeader true with row 0, and
        /// detail callers pass false with FieldInfo.Row. OnHeaderColumnChanged also uses it to
        /// write the looked-up exchange rate into fexchrate.
        /// </summary>
        protected abstract void SetInvoiceValue(string name, object value, bool bHeader, int row);
        /// <summary>
        /// Hooks around the detail branch of SetFieldEditInfoList. Before runs ahead of the
        /// inventory free-item states, and After runs once they are added. Both receive the same
        /// 1-based row and the list being built, and exceptions from either are swallowed there.
        /// </summary>
        protected abstract void SetInvoiceFieldEditInfoList_Before(string section, int row, FieldInfoList list);
        protected abstract void SetInvoiceFieldEditInfoList_After(string section, int row, FieldInfoList list);
        protected string m_InvoiceObjectId;

        /// <summary>
        /// The facade is obtained from VoucherService.CreateBF with InvoiceObjectId on every access
        /// rather than stored. Every load, save, navigation, detail and audit task goes through it.
        /// </summary>
        protected virtual IInvoiceBF BF
        {
            get
            {                
                return VoucherService.CreateBF(InvoiceObjectId);
            }
        }

        /// <summary>
        /// This id selects the facade, the enum tables and the code component, and it chooses the
        /// "IM90", "IM91" and "IM93" branches below. The base getter throws, so every concrete
        /// controller must override it before any task runs.
        /// </summary>
        protected virtual string InvoiceObjectId
        {
            get
            {
                throw new Exception("请重写InvoiceBase的InvoiceObjectId方法");
            }
        }

        /// <summary>
        /// The current voucher dataset shared by every task. The setter stores the value and then
        /// calls InitEvents, so each task that replaces the dataset moves the column-change
        /// handlers onto the new tables. Assigning null, or a set missing either named table, makes
        /// InitEvents throw.
        /// </summary>
        protected virtual IMDataSet data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                InitEvents();
            }
        }

        #endregion
        /// <summary>
        /// Starts with no quantity snapshot, so CheckUnVoucher does nothing until SetUnVoucherMemo
        /// has run.
        /// </summary>
        public InvoiceBase()
        {
            ClearUnVoucherMemo();            
        }

        /// <summary>
        /// override this is more simple
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            // There are two levels of handling. The inner try catches business exceptions from
            // authority and loading and falls back to the empty typed dataset, so the form can
            // still open. Any other exception skips to the outer catch without assigning data. The
            // outer catch also covers template, code-rule and result building, and only records
            // the error.
            try
            {
                DataSet ds;
                // Stays empty if loading fails before the template id is read, which makes the
                // template correction below skip.
                string vtid = "";
                bool bAuthorized = true;

                try
                {
                    // Reset on every Initialize so navigation starts unfiltered unless the caller
                    // supplies FILTERSTRING. The value itself is read from base.TaskResult.
                    FilterString = "";
                    if (result.Contains("FILTERSTRING"))
                    {
                        FilterString = base.TaskResult.GetProperty("FILTERSTRING").ToString();
                    }
                    
                    // The authority check runs only when checkauth is exactly "1". It asks the
                    // facade whether the login may view record ID, always under "IM90". A refusal,
                    // or any exception such as an unconvertible ID, sets bAuthorized false and
                    // records an error.
                    if (result.Contains("checkauth"))
                    {
                        string bcheck = result.GetProperty("checkauth").ToString();
                        if (bcheck=="1")
                        {
                            try
                            {
                                VoucherServiceBF bf = new VoucherServiceBF();
                                // The facade receives the login context before CheckAuth is asked
                                // anything.
                                LoginProductContext.SetContext(bf);
                                int iii = Convert.ToInt32(result.GetProperty("ID"));
                                bool bbccheck = bf.CheckAuth(iii, "IM90", UFBizOperationTypeEnum.View);
                                if (!bbccheck)
                                {
                                    bAuthorized = false;
                                    // The exception is built only to turn the resource key into
                                    // message text; it is not thrown.
                                    UFBizException voucherAuthEx = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                                    base.TaskResult.AddError(TransferedErrName, voucherAuthEx.Message);
                                }
                            }
                            catch (Exception exx)
                            {
                                bAuthorized = false;
                                base.TaskResult.AddError(TransferedErrName, exx.Message);
                            }
                        }
                    }

                    // The dataset source is chosen in order. An unauthorized view gets the empty
                    // typed set, a given ID loads that record, and otherwise the system option
                    // EnterVoucherMode equal to "thelast" (ignoring case) loads the last
                    // unfiltered record. Failing all of these, the empty set is used.
                    if (!bAuthorized)
                    {
                        ds = GetStrongNameDS();
                    }
                    else if (result.Contains("ID"))
                    {
                        int id = Convert.ToInt32(result.GetProperty("ID"));
                        ds = BF.GetData(id);
                    }
                    else
                    {
                        //最后页
                        SelsaRo.U8.IM.Framework.SystemInfo.SysInfo iSysInfo = OptionRepManager.Option(LoginProductContext.Login.Context);
                        if (iSysInfo.EnterVoucherMode.ToLower() == "thelast")
                        {
                            ds = (BF.GetLast("", new OperationType.Browse()));
                        }
                        else
                        {
                            //默认页即空也
                            ds = GetStrongNameDS();
                        }
                    }

                    // Reads the template id from the loaded header table and publishes it as Vtid.
                    // A failure here is caught as a business error only if it is a UFBizException.
                    vtid = VoucherService.GetCurrentVTID(ds.Tables[GetDSHeaderName()], "");

                    VoucherService.AddToResult(result, "Vtid", vtid);
                }
                catch (UFBizException ex)
                {
                    // A business exception from authority or loading falls back to the empty typed
                    // set. vtid keeps whatever it held when the exception hit, which is empty if
                    // the load failed.
                    ds = GetStrongNameDS();
                }

                // Goes through the setter so the handlers attach. This must come before the
                // code-rule lookups below, which read data.Tables[0].
                data = ds as IMDataSet;                

                // All templates for this voucher type. Its SHOWTEMP entry is a Hashtable of
                // template ids that also has a def_id entry.
                Hashtable vtidMap = VoucherService.GetVoucherAllVtid(InvoiceObjectId);

                Hashtable temphs = (Hashtable)vtidMap["SHOWTEMP"];
                // When SHOWTEMP is non-empty and the loaded vtid is not one of its keys, vtid
                // becomes the def_id value. That value is written both to the result and to the
                // header's ivtid. For example, a record with vtid "12" and a SHOWTEMP holding only
                // "15" and def_id gets ivtid set to the def_id value.
                if (((Hashtable)vtidMap["SHOWTEMP"]).Count > 0)
                {
                    if (vtid != "")
                    {
                        if (!temphs.Contains(vtid))
                        {
                            vtid = temphs["def_id"].ToString();
                            VoucherService.AddToResult(result, "Vtid", vtid);
                            ds.Tables[0].Rows[0]["ivtid"] = vtid;
                        }
                    }
                    
                }


                // Publishes the template list information from vtidMap into the result.
                VoucherService.SetVoucherVtidInfoToResult(vtidMap, result);

                // GetVoucherCodeState asks the code component directly, without using the lazy
                // cache behind CcodeCanModify.
                CodeCanModify = GetVoucherCodeState();
                //data loaded
                bFirst = false;
                bLast = false;

                // Reading CcodeCanModify here loads the code setup the first time, so data must
                // already be set.
                SetVoucherCodeState(result);

                SetDataToResult(data);

                // CCodeSetUpXml comes from the same lazily loaded setup, so it reflects the record
                // that was loaded first.
                base.TaskResult.Add("CCODESETXML", CCodeSetUpXml);
                
            }
            catch (Exception e)
            {
                // Any failure not handled above only adds an error. data may then still hold the
                // previous dataset or be unset.
                base.TaskResult.AddError(TransferedErrName, e.Message);
            }
        }
        /// <summary>
        /// Removing and then re-adding each handler leaves exactly one subscription per table, even
        /// when the same tables are hooked twice. The explicit casts require both named tables to
        /// exist and be IMDataTable, or this throws.
        /// </summary>
        protected virtual void InitEvents()
        {
            ((IMDataTable)data.Tables[GetDSHeaderName()]).IMDataColumnChanged -= new IMDataTable.IMDataColumnChangeEventHandler(
                OnHeaderColumnChanged);
            ((IMDataTable)data.Tables[GetDSDetailName()]).IMDataColumnChanged -= new IMDataTable.IMDataColumnChangeEventHandler(
                OnDetailColumnChanged);
            ((IMDataTable)data.Tables[GetDSHeaderName()]).IMDataColumnChanged += new IMDataTable.IMDataColumnChangeEventHandler(
                OnHeaderColumnChanged);
            ((IMDataTable)data.Tables[GetDSDetailName()]).IMDataColumnChanged += new IMDataTable.IMDataColumnChangeEventHandler(
                OnDetailColumnChanged);
        }
        /// <summary>
        /// Handles header column changes raised by IMDataColumnChanged, with e.ProposedValue as the
        /// incoming value. Only the listed column names are handled, and any other name throws
        /// ApplicationException back to whoever changed the cell.
        /// </summary>
        protected virtual void OnHeaderColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // A new calculator is built per event over the current header and detail tables, so it
            // always sees the dataset now in data.
            PriceCalculate pc = new PriceCalculate(
                data.Tables[GetDSHeaderName()],
                data.Tables[GetDSDetailName()],
                InvoiceObjectId);
            switch (e.Column.ColumnName)
            {

                // A new rate only recalculates prices and returns without refreshing edit states.
                case "fexchrate":
                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    return;
                // Needs both ddate and cexch_name on the stored header row 0. If either is empty,
                // or reading them throws (for example with no header row), the handler returns
                // without changing anything.
                case "cexch_name":
                    try
                    {
                        if (data.Tables[0].Rows[0]["ddate"] == null
                            || data.Tables[0].Rows[0]["ddate"].ToString() == ""
                            || data.Tables[0].Rows[0]["cexch_name"] == null
                            || data.Tables[0].Rows[0]["cexch_name"].ToString() == "")
                            return;
                    }
                    catch
                    {
                        return;
                    }

                    SelsaRo.U8.IM.Client.Rule.Currency curr;
                    // An empty idec passes 0 as the third Currency argument. Otherwise idec is
                    // parsed as an int, and a non-numeric value throws.
                    if (data.Tables[0].Rows[0]["idec"].ToString() == "")
                        curr = new SelsaRo.U8.IM.Client.Rule.Currency(
                         data.Tables[0].Rows[0]["cexch_name"].ToString(),
                         Convert.ToDateTime(data.Tables[0].Rows[0]["ddate"]), 0);
                    else
                        curr = new SelsaRo.U8.IM.Client.Rule.Currency(
                         data.Tables[0].Rows[0]["cexch_name"].ToString(),
                         Convert.ToDateTime(data.Tables[0].Rows[0]["ddate"]),
                         Convert.ToInt32(data.Tables[0].Rows[0]["idec"].ToString()));

                    // GetRate fills curr.Rate through the ref argument. The rate is written to
                    // fexchrate before prices are recalculated, so the calculation sees the new
                    // rate.
                    CurrencyRule curreule = new CurrencyRule();
                    curreule.GetRate(ref curr);
                    SetInvoiceValue("fexchrate", curr.Rate, true, 0);

                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    // Only this case breaks out of the switch and so reaches the edit-state
                    // refresh after it.
                    break;
                // These columns pass the new value as text to SetGatheringInfo, then push the
                // changed cells. They return before the edit-state refresh. A null ProposedValue
                // throws on ToString.
                case "cgatheringplan":
                case "cgatheringplanname":
                case "icreditdays":
                case "dcreditstart":
                case "ddate":
                    SetGatheringInfo(e.Column.ColumnName, e.ProposedValue.ToString());
                    NotifyCellChange();
                    return;
                default:
                    // Any header column not listed above is rejected with this exception.
                    throw new ApplicationException(
                        "no such a event trigger field like " + e.Column.ColumnName);
            }

            // Reached only after a currency change. It rebuilds the header edit states (row -1)
            // for the new currency and sends them as CHANGEDEDITITEMS.
            NotifyCellStateChange(GetFieldEditInfoList(GetDSHeaderName(), -1));

        }

        /// <summary>
        /// Unlike the header handler, columns not listed here are ignored rather than rejected.
        /// </summary>
        protected virtual void OnDetailColumnChanged(
            object sender,
            System.Data.DataColumnChangeEventArgs e)
        {
            PriceCalculate priceCal = new PriceCalculate(
                data.Tables[GetDSHeaderName()],
                data.Tables[GetDSDetailName()],
                InvoiceObjectId);

            // The system options are read on every detail change and given to the quantity
            // calculator.
            SelsaRo.U8.IM.Framework.SystemInfo.SysInfo sysInfo = OptionRepManager.Option(LoginProductContext.Login.Context);
            QuantityCaculate qtyCal = new QuantityCaculate(
                  data.Tables[GetDSHeaderName()],
                  data.Tables[GetDSDetailName()],
                  InvoiceObjectId,
                  sysInfo);

            switch (e.Column.ColumnName)
            {
                // A quantity change recalculates prices first and then quantities, both with the
                // same proposed value.
                case "fquantity":
                    priceCal.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    qtyCal.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                // fnum and fchangrate only affect quantities.
                case "fnum":
                case "fchangrate":
                    qtyCal.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                // Money and price columns, in both currencies, only recalculate prices.
                case "fmoney":
                case "fprice":
                case "fnatmoney":
                case "fnatprice":
                    priceCal.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 因为在收发票和其他票中存在代码名称字段的自定义类型，所以在具体类中实现这部分代码段
        /// </summary>
        protected virtual void SetNewInvoiceMultiLanInfo()
        {
            // Fills display text for two header code columns. Each enum table is looked up under
            // "IM90" whatever InvoiceObjectId is. The value stored in iimbustype or
            // cinvoicetypecode is mapped to its text and written to cimbustype or
            // cinvoicetypename. The header must have a row 0.
            EnumService es = new SelsaRo.U8.IM.Client.Enum.EnumService();
            string strTableName = "";
            string strIDField = "";
            string strIDV = "";
            strTableName = es.GetEnumTableName("IM90", "iimbustype");
            // strIDField holds the stored value from the row, not a column name. GetEnumDataValue
            // maps that value to text in the table named by strTableName.
            strIDField = data.Tables[GetDSHeaderName()].Rows[0]["iimbustype"].ToString();
            strIDV = es.GetEnumDataValue(strTableName, strIDField);
            data.Tables[GetDSHeaderName()].Rows[0]["cimbustype"] = strIDV;
            strTableName = es.GetEnumTableName("IM90", "cinvoicetypecode");
            strIDField = data.Tables[GetDSHeaderName()].Rows[0]["cinvoicetypecode"].ToString();
            strIDV = es.GetEnumDataValue(strTableName, strIDField);
            data.Tables[GetDSHeaderName()].Rows[0]["cinvoicetypename"] = strIDV;
        }

        /// <summary>
        /// Creates a new voucher of the InvoiceType given in the task, or 1 when that value is
        /// absent. It stamps the requested template into ivtid and fills the enum display names.
        /// Code-rule state, data and Vtid are published only after all of that succeeds.
        /// </summary>
        [TaskAttribute("Create")]
        public virtual string Create()
        {
            try
            {
                try
                {
                    int InvoiceType = 1;
                    if (task.Contains("InvoiceType"))
                        InvoiceType = Convert.ToInt32(task.GetProperty("InvoiceType").ToString());

                    // The new dataset replaces the current one through the setter, so the handlers
                    // move to it.
                    data = BF.Create(InvoiceType) as IMDataSet;


                    int vtid = 0;

                    // An empty VTID becomes -1. Any other value must convert to int, or the create
                    // fails.
                    if (task.GetProperty("VTID").ToString() == "")
                    {
                        vtid = -1;
                    }
                    else
                    {
                        vtid = Convert.ToInt32(task.GetProperty("VTID"));
                    }

                    // Written after BF.Create because the facade returns the header without the
                    // template the UI asked for.
                    data.Tables[GetDSHeaderName()].Rows[0]["ivtid"] = vtid;

                    // Runs last because it reads the iimbustype and cinvoicetypecode that
                    // BF.Create placed in the new header.
                    SetNewInvoiceMultiLanInfo();
                }
                finally
                {
                }

                SetVoucherCodeState(taskResult);

                SetDataToResult(data);
                // The Vtid sent back is read from the header again through
                // VoucherService.GetCurrentVTID after ivtid was stamped.
                VoucherService.AddToResult(taskResult, "Vtid", VoucherService.GetCurrentVTID(data.Tables[GetDSHeaderName()], ""));
                return "OK";
            }
            catch (UFBizException ce)
            {
                // Business errors keep their own message. Other exceptions are wrapped under a
                // create-failure key with the original as inner exception. Either way the task
                // returns "OK", so callers must inspect the result's errors.
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.CREATEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Passes the current dataset to BF.Modify by reference and adopts whatever dataset comes
        /// back, then republishes it.
        /// </summary>
        [TaskAttribute("Modify")]
        public virtual string Modify()
        {
            try
            {
                // A property cannot be passed by ref, so the dataset goes through a local that the
                // facade may replace.
                DataSet currentDs = data;
                BF.Modify(ref currentDs);
                data = currentDs as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.MODIFYFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }

        }
        /// <summary>
        /// For "IM91" and "IM93", the detail table at index 1 is first checked against the quantity
        /// snapshot. An error raised there skips BF.Save and is reported like any other business
        /// error.
        /// </summary>
        [TaskAttribute("Save")]
        public virtual string Save()
        {
            try
            {
                DataSet currentDs = data;
                //增加对采购蓝单的保存检查
                if (InvoiceObjectId == "IM91" || InvoiceObjectId == "IM93")
                {
                    CheckUnVoucher(currentDs.Tables[1]);
                }
                // Save may return a different dataset through ref; assigning it to data re-hooks
                // the handlers.
                BF.Save(ref currentDs);
                data = currentDs as IMDataSet;
                // Position flags go out before the data, which keep whatever values the last
                // navigation left.
                AddVoucherPositionToResult();
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.SAVEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// After a delete, the view moves to the record after the deleted id, unfiltered. If that
        /// raises a business error it tries the last record, and if that fails too it shows the
        /// empty typed set.
        /// </summary>
        [TaskAttribute("Delete")]
        public virtual string Delete()
        {
            try
            {
                // The id is read while the header row still exists, before BF.Delete runs.
                int currentId = Convert.ToInt32(data.Tables[GetDSHeaderName()].Rows[0]["id"]);
                DataSet currentDs = data;
                BF.Delete(currentDs);
                try
                {
                    // Only UFBizException triggers the fallbacks. Any other failure here ends the
                    // task through the general catch below.
                    data = BF.GetNext(currentId, "", new OperationType.Browse()) as IMDataSet;
                }
                catch (UFBizException ce)
                {
                    try
                    {
                        data = BF.GetLast("", new OperationType.Browse()) as IMDataSet;
                    }
                    catch (UFBizException c1)
                    {
                        data = GetStrongNameDS() as IMDataSet;
                    }
                }
                SetDataToResult(data);
                AddVoucherPositionToResult();
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.DELETEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Moves to the record after the current one within FilterString. An empty current set, or
        /// an empty result, raises the CURRENTISLAST key, and the catch turns that into bLast true.
        /// On success bFirst is cleared and bLast is left as it was.
        /// </summary>
        [TaskAttribute("ToNext")]
        public virtual string GetNext()
        {

            UFBizException newException;
            try
            {
                // Checked first because reading Rows[0] below would otherwise throw on an empty
                // header.
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    newException = new UFBizException(
                          "",
                          "",
                           "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                    newException.Raise();
                }
                int id = Convert.ToInt32(data.Tables[GetDSHeaderName()].Rows[0]["id"]);
                // data is replaced before the emptiness check. After a failed move the controller
                // therefore holds the empty set the facade returned.
                data = BF.GetNext(id, FilterString, new OperationType.Browse()) as IMDataSet;
               
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    newException = new UFBizException(
                          "",
                          "",
                           "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                    newException.Raise();
                }
                bFirst = false;
                SetDataToResult(data);

                VoucherService.AddToResult(taskResult, "Vtid", VoucherService.GetCurrentVTID(data.Tables[GetDSHeaderName()], ""));

                AddVoucherPositionToResult();
                return "OK";
            }
            catch (UFBizException ce)
            {

                // Every failure, business or not, marks the view as at the last record before
                // reporting the error.
                bLast = true;
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                AddVoucherPositionToResult();
                return "OK";                
            }
            catch (Exception e)
            {

                bLast = true;
                newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.GETNEXTFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                AddVoucherPositionToResult();
                return "OK";
               
            }
        }
        /// <summary>
        /// Moves to the record before the current one within FilterString. An empty current set
        /// hands over to GetLast, which writes its own data, position and errors. An empty result
        /// raises CURRENTISFIRST, and the catches set bFirst.
        /// </summary>
        [TaskAttribute("ToPrevious")]
        public virtual string GetPrevious()
        {
            int id;
            UFBizException newException;
            try
            {
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    GetLast();
                    return "OK";
                }
                // The current id is read through VoucherService.GetHeaderFieldValue rather than by
                // indexing the row.
                id = Convert.ToInt32(VoucherService.GetHeaderFieldValue(data.Tables[GetDSHeaderName()], "id"));
                data = BF.GetPrevious(id, FilterString, new OperationType.Browse()) as IMDataSet;
                
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    newException = new UFBizException(
                        "",
                        "",
                         "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                    newException.Raise();
                }
                // Moving back means the view is no longer at the end, so bLast is cleared and
                // bFirst is left unchanged.
                bLast = false;
                SetDataToResult(data);
                VoucherService.AddToResult(taskResult, "Vtid", VoucherService.GetCurrentVTID(data.Tables[GetDSHeaderName()], ""));
                AddVoucherPositionToResult();
                return "OK";
            }
            catch (UFBizException ce)
            {

                bFirst = true;
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                AddVoucherPositionToResult();
                return "OK";
                
            }
            catch (Exception e)
            {
                bFirst = true;
                newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.GETPREVIOUSFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                AddVoucherPositionToResult();
                return "OK";               
            }
        }
        /// <summary>
        /// Loads the first record within FilterString and marks bFirst true and bLast false. An
        /// empty result raises CURRENTISFIRST, and every failure also sets bFirst before the
        /// position is reported.
        /// </summary>
        [TaskAttribute("ToFirst")]
        public virtual string GetFirst()
        {
            int id;
            UFBizException newException;
            try
            {
                id = Convert.ToInt32(VoucherService.GetHeaderFieldValue(data.Tables[GetDSHeaderName()], "id"));
                // The current dataset is replaced before the emptiness check, as in GetNext.
                data = BF.GetFirst(FilterString, new OperationType.Browse()) as IMDataSet;

                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    newException = new UFBizException(
                        "",
                        "",
                         "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                    newException.Raise();
                }
                bFirst = true;
                bLast = false;
                SetDataToResult(data);
                VoucherService.AddToResult(taskResult, "Vtid", VoucherService.GetCurrentVTID(data.Tables[GetDSHeaderName()], ""));
                AddVoucherPositionToResult();
                return "OK";
            }
            catch (UFBizException ce)
            {

                bFirst = true;
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                AddVoucherPositionToResult();
                return "OK";
                
            }
            catch (Exception e)
            {
                bFirst = true;
                newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.GETFIRSTFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                AddVoucherPositionToResult();
                return "OK";                
            }
        }
        /// <summary>
        /// Loads the last record within FilterString and marks bLast true and bFirst false. An
        /// empty result raises CURRENTISLAST, and failures set bLast and leave bFirst as it was.
        /// </summary>
        [TaskAttribute("ToLast")]
        public virtual string GetLast()
        {
            int id;
            UFBizException newException;
            try
            {
                id = Convert.ToInt32(VoucherService.GetHeaderFieldValue(data.Tables[GetDSHeaderName()], "id"));

                data = BF.GetLast(FilterString, new OperationType.Browse()) as IMDataSet;
               
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    newException = new UFBizException(
                        "",
                        "",
                         "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                    newException.Raise();
                }
                bLast = true;
                bFirst = false;
                SetDataToResult(data);
                VoucherService.AddToResult(taskResult, "Vtid", VoucherService.GetCurrentVTID(data.Tables[GetDSHeaderName()], ""));
                AddVoucherPositionToResult();
                return "OK";
            }
            catch (UFBizException ce)
            {

                bLast = true;
                
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                AddVoucherPositionToResult();
                return "OK";
                
            }
            catch (Exception e)
            {
                bLast = true;
                newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.GETLASTFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                AddVoucherPositionToResult();
                return "OK";                
            }
        }
        /// <summary>
        /// Applies one detail-cell edit described by the FIELDINFO task value. A reference field is
        /// first resolved through Reference, and the changed cells are pushed. A trigger field then
        /// goes through SetInvoiceValue. Any other field, reference fields included, is written
        /// directly into the detail view.
        /// </summary>
        [TaskAttribute("DetailPropertyChanged")]
        public virtual string DetailPropertyChanged()
        {
            try
            {
                FieldInfo field = task.GetProperty("FIELDINFO") as FieldInfo;
                if (IsReferField(field))
                {
                    // STYLE and LOGIN come from the task and are passed unchanged to the reference
                    // wrapper.
                    Int32 style = Convert.ToInt32(task["STYLE"]);
                    object login = task.GetProperty("LOGIN");

                    Reference(login,
                        data,
                        field,
                        style);

                    NotifyCellChange();
                }

                if (IsTrigerEvent(field))
                {
                    // field.Row is passed as is, so the subclass receives the same row index the
                    // UI sent.
                    SetInvoiceValue(field.FieldName, field.FieldValue, false, field.Row);

                    NotifyCellChange();
                }

                else
                {

                    // field.Row indexes the table's DefaultView, so it counts rows in the view's
                    // current order rather than raw table positions.
                    data.Tables[GetDSDetailName()].DefaultView[field.Row][field.FieldName] = field.FieldValue;
                    
                }

                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.CHANGEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Three independent checks on header row 0: enum mapping, reference resolution, then
        /// either the trigger path or a direct write. The checks are not exclusive, so an enum or
        /// reference field that is not a trigger is also written directly with the raw FieldValue
        /// afterwards.
        /// </summary>
        [TaskAttribute("HeaderPropertyChanged")]
        public virtual string HeaderPropertyChanged()
        {
            FieldInfo field;
            UFBizException newException;
            try
            {
                field = task.GetProperty("FIELDINFO") as FieldInfo;


                if (IsEnumField(field))
                {
                    // A failed mapping raises NOTHISENUMVALUE, which skips the reference and write
                    // steps.
                    if (!SetEnumData(field))
                    {
                        newException = new UFBizException(
                            "",
                            "",
                             "SELSARO.U8.IM.COMMON.NOTHISENUMVALUE");
                        newException.Raise();
                    }
                }
                if (IsReferField(field))
                {
                    Int32 style = Convert.ToInt32(task["STYLE"]);
                    object login = task.GetProperty("LOGIN");
                    
                    //当删除信用证号的时候
                    if (field.FieldName.ToLower() == "ccreditcode" && field.FieldValue.ToString().Trim() == "")
                    {
                        data.Tables[GetDSHeaderName()].Rows[0][field.FieldName] = "";
                        data.Tables[GetDSHeaderName()].Rows[0]["dcreditdate"] = DBNull.Value;
                        data.Tables[GetDSHeaderName()].Rows[0]["ccreditbank"] = "";
                    }
                    else
                    {
                        Reference(login,
                            data,
                            field,
                            style);
                    }

                    NotifyCellChange();
                }
                if (IsTrigerEvent(field))
                {
                    SetInvoiceValue(field.FieldName, field.FieldValue, true, 0);
                    NotifyCellChange();
                }
                else
                {
                    {
                        // If the column rejects the value, for example text in a date column, the
                        // cell is set to DBNull instead of failing the task.
                        try
                        {
                            data.Tables[GetDSHeaderName()].Rows[0][field.FieldName] = field.FieldValue;
                        }
                        catch (Exception ex)
                        {
                            data.Tables[GetDSHeaderName()].Rows[0][field.FieldName] = DBNull.Value;
                        }
                    }
                }

                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                 newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.CHANGEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Asks the facade to add a detail row to the current dataset, adopts the returned set and
        /// republishes it.
        /// </summary>
        [TaskAttribute("AddDetail")]
        public virtual string AddDetail()
        {
            try
            {
                DataSet by = data;
                BF.AddDetail(ref by);
                data = by as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                          "",
                          "",
                           "SELSARO.U8.IM.COMMON.ADDDETAILFAIL",
                           e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// The row task value is converted to int and passed unchanged to BF.RemoveDetail. The
        /// adopted dataset is then republished.
        /// </summary>
        [TaskAttribute("RemoveDetail")]
        public virtual string RemoveDetail()
        {
            try
            {
                int removeRow = Convert.ToInt32(task["row"]);
                DataSet ds = data;
                BF.RemoveDetail(ref ds, removeRow);
                data = ds as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                     "",
                     "",
                      "SELSARO.U8.IM.COMMON.REMOVEDETAILFAIL",
                      e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Replaces the current dataset with a fresh load of the record whose id is in the task, so
        /// unsaved changes held in data are dropped from the controller.
        /// </summary>
        [TaskAttribute("Cancel")]
        public virtual string Cancel()
        {
            try
            {
                int id = Convert.ToInt32(task.GetProperty("id"));
                data = BF.GetData(id) as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.CLOSEFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Merges the inventory edit states for field into the cached list for field.Row. Each
        /// state's column is looked up in the header table first, then the detail table, and
        /// columns in neither are ignored. An entry the list reports as already contained is
        /// removed before the new one is added, so the latest state wins. The whole list is then
        /// sent.
        /// </summary>
        private void NotifyCellStateChange(FieldInfo field)
        {
            EditStateList states = invRule.GetEditStates(field);

            FieldInfoList fieldEditInfoList = GetFieldEditInfoList(field);

            foreach (EditState state in states)
            {
                if (data.Tables[GetDSHeaderName()].Columns.Contains(state.column))
                {
                    FieldInfo tempField = new FieldInfo(GetDSHeaderName(), state);
                    if (fieldEditInfoList.Contains(tempField))
                    {
                        fieldEditInfoList.Remove(tempField);
                    }
                    fieldEditInfoList.Add(tempField);
                }
                else if (data.Tables[GetDSDetailName()].Columns.Contains(state.column))
                {
                    FieldInfo tempField = new FieldInfo(GetDSDetailName(), state);
                    if (fieldEditInfoList.Contains(tempField))
                    {
                        fieldEditInfoList.Remove(tempField);
                    }
                    fieldEditInfoList.Add(tempField);
                }

            }
            NotifyCellStateChange(fieldEditInfoList);
        }
        /// <summary>
        /// Replaces any earlier CHANGEDEDITITEMS entry, because the same TaskResult carries several
        /// notifications, then passes the whole result to OnNotify.
        /// </summary>
        private void NotifyCellStateChange(FieldInfoList fieldEditInfoList)
        {
            if (base.TaskResult.Contains("CHANGEDEDITITEMS"))
            {
                base.TaskResult.Remove("CHANGEDEDITITEMS");
            }
            base.TaskResult.Add("CHANGEDEDITITEMS", fieldEditInfoList);
            OnNotify(base.TaskResult);
        }
        /// <summary>
        /// Returns the cached list for field.Row, creating and caching an empty one on first
        /// request. Callers change the returned list in place, which also changes the cache.
        /// </summary>
        private FieldInfoList GetFieldEditInfoList(FieldInfo field)
        {
            if (cellEditCache.Contains(field.Row))
            {
                return cellEditCache[field.Row] as FieldInfoList;
            }
            else
            {
                FieldInfoList list = new FieldInfoList();
                cellEditCache.Add(field.Row, list);
                return list;
            }
        }
        /// <summary>
        /// Resolves a reference through IMReferenceWrapper with the extended-filter hook attached.
        /// For style 1 on a header whose cinvoicetypecode is "1" or "2", the currency code and name
        /// are saved before the lookup. Afterwards they are restored and fexchrate is set to 1. The
        /// data parameter goes to the wrapper, while these checks read this.data.
        /// </summary>
        protected virtual void Reference(
            object login,
            DataSet data,
            FieldInfo field,
            int style)
        {
            string eCode = "";
            string eName = "";

            if (style == 1 && (this.data.Tables[0].Rows[0]["cinvoicetypecode"].ToString().ToLower() == "1"
                || this.data.Tables[0].Rows[0]["cinvoicetypecode"].ToString().ToLower() == "2"))
            {
                eCode = this.data.Tables[0].Rows[0]["cexch_code"].ToString();
                eName = this.data.Tables[0].Rows[0]["cexch_name"].ToString();
            }

            IMReferenceWrapper referWrapper = new IMReferenceWrapper(login, data);

            // A new wrapper is made per call, so subscribing the handler here does not pile up
            // across calls.
            referWrapper.SetExtentedFilter +=
                new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
            referWrapper.IMReference(ref field, style);

            if (style == 1 && (this.data.Tables[0].Rows[0]["cinvoicetypecode"].ToString().ToLower() == "1"
                || this.data.Tables[0].Rows[0]["cinvoicetypecode"].ToString().ToLower() == "2"))
            {
                this.data.Tables[0].Rows[0]["cexch_code"] = eCode;
                this.data.Tables[0].Rows[0]["cexch_name"] = eName;
                this.data.Tables[0].Rows[0]["fexchrate"] = 1;
            }

        }

        /// <summary>
        /// 参照树形按级次处理功能
        /// </summary>
        /// <param name="e"></param>
        protected void Refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            switch (e.fieldInfo.FieldName)
            {
                case "cpucomunitname":
                    {
                        string strccomunitname = data.Tables[GetDSDetailName()].DefaultView[e.fieldInfo.Row]["cpucomunitname"].ToString().Replace("'", "''");
                        e.extentedFilter = "(cgroupcode = (select top 1 cgroupcode from computationunit where ccomunitname = '" + strccomunitname + "'))";
                        break;
                    }

                default :
                    {
                        // Other fields get the authority condition. It is joined to an existing
                        // filter as "(A and B)", or used alone when there was none. An authority
                        // string that is blank after trimming leaves an existing filter unchanged.
                        if (e.extentedFilter.Length > 0)
                        {
                            //按级次处理参照过滤权限条件
                            string strAuth = GetAuthString(e.archiveName, e);

                            if (strAuth.Trim() != "")
                                e.extentedFilter = "("
                                    + e.extentedFilter
                                    + " and "
                                    + GetAuthString(e.archiveName, e)
                                    + ")";
                        }
                        else
                        {
                            e.extentedFilter = GetAuthString(e.archiveName, e);
                        }
                        break;
                    }
            }

            
        }

        /// <summary>
        /// Forwards to the base controller, so the filter hook gets its authority text from there.
        /// </summary>
        private string GetAuthString(string archivename, SetExtentedFilterArg e)
        {
            return base.GetAuthString(archivename, e);
        }

        /// <summary>
        /// Reloads the record given by the id task value. If that returns no header row, it shows
        /// the last unfiltered record instead. Position flags and Vtid are not republished.
        /// </summary>
        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            int id;
            UFBizException newException;
            try
            {
                id = Convert.ToInt32(task.GetProperty("id"));
                data = BF.GetData(id) as IMDataSet;
                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                    data = BF.GetLast("", new OperationType.Browse()) as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                newException = ce;
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
            catch (Exception e)
            {
                newException = new UFBizException(
                     "",
                     "",
                      "SELSARO.U8.IM.COMMON.DELETEFAIL",
                      e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Replays the cached edit states for ROW, and sends nothing when that row has no cache
        /// entry. ROW must be a boxed Int32 because it is unboxed directly; any other type throws
        /// InvalidCastException.
        /// </summary>
        [TaskAttribute("SetRowEditState")]
        public virtual void SetRowEditState()
        {
            int row = (Int32)task.GetProperty("ROW");
            if (cellEditCache.Contains(row))
            {
                FieldInfoList items = cellEditCache[row] as FieldInfoList;
                NotifyCellStateChange(items);
            }
        }
        #region 添加枚举类支持

        /// <summary>
        /// Returns the entries of the enum table for FIELDNAME under this voucher's object id,
        /// stored as COMBOXCONTEXT. There is no try/catch, so lookup failures reach the caller.
        /// </summary>
        [TaskAttribute("GetComboxContext")]
        public virtual string GetComboxContext()
        {
            string strFieldName = task.GetProperty("FIELDNAME").ToString();
            EnumService es = new EnumService();
            string strTableName = es.GetEnumTableName(InvoiceObjectId, strFieldName);     
            string[] strValue = es.GetComboxContext(strTableName);
            base.TaskResult.Add("COMBOXCONTEXT", strValue);
            return "OK";
        }

        #endregion 添加枚举类支持

        /// <summary>
        /// Task entry for an explicit reference. The field comes from FIELDVALUE, unlike the
        /// property-changed tasks, which read FIELDINFO. No changed cells are pushed afterwards.
        /// </summary>
        [TaskAttribute("Reference")]
        public virtual string Reference()
        {
            object login;
            FieldInfo field;
            int style;
            UFBizException newException;
            try
            {
                login = task["LOGIN"];
                field = task["FIELDVALUE"] as FieldInfo;
                style = Convert.ToInt32(task["STYLE"]);

                Reference(login,
                    data,
                    field,
                    style);
                return "OK";
            }
            catch (UFBizException ce)
            {
                newException = ce; 
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
            catch (Exception e)
            {
                newException = new UFBizException(
                     "",
                     "",
                      "SELSARO.U8.IM.COMMON.REFERENCEFAIL",
                      e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return ("OK");
            }
        }

        /// <summary>
        /// Maps the shown enum text in field.FieldValue to its id and writes the id into the header
        /// column named by GetIDField. It returns false when the id is blank after trimming or when
        /// any step throws, for example a null FieldValue or a missing column.
        /// </summary>
        private bool SetEnumData(FieldInfo field)
        {
            try
            {
                EnumService es = new EnumService();

                string strTableName = es.GetEnumTableName(InvoiceObjectId, (field.FieldName));
                string strIDField = es.GetIDField(InvoiceObjectId, strTableName, (field.FieldName));

                string strIDV = es.GetEnumDataID(strTableName, field.FieldValue.ToString());

                if (strIDV.Trim() == "")
                    return false;
                data.Tables[GetDSHeaderName()].Rows[0][strIDField] = strIDV;

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the dataset's changed fields into a new FieldInfoList, stores it as CHANGEDITEMS
        /// and passes the result to OnNotify so the UI refreshes those cells.
        /// </summary>
        protected void NotifyCellChange()
        {
            FieldInfoList list = new FieldInfoList();
            foreach (FieldInfo it in data.GetChangeFields())
            {
                list.Add(it);
            }

            VoucherService.AddToResult(base.TaskResult, "CHANGEDITEMS", list);
            OnNotify(base.TaskResult);
        }
        
        /// <summary>
        /// Publishes the header and detail tables of ds; both named tables must be present.
        /// </summary>
        protected void SetDataToResult(IMDataSet ds)
        {
            VoucherService.SetDataToResult(ds.Tables[GetDSHeaderName()], ds.Tables[GetDSDetailName()], taskResult);
        }       

        /// <summary>
        /// Runs the filter from the FilterString task value (empty when absent) and shows its first
        /// record. The filter is stored when it matched and also when it matched nothing, so later
        /// navigation uses it either way. A filter that fails for any other reason leaves the old
        /// FilterString.
        /// </summary>
        [TaskAttribute("Filter")]
        public virtual string Filter()
        {
            string filter;
            UFBizException newException;
            try
            {
                filter = "";
                if (task.Contains("FilterString"))
                    filter = task.GetProperty("FilterString").ToString();
                
                data = BF.GetFirst(filter, new OperationType.Browse()) as IMDataSet;

                if (data.Tables[GetDSHeaderName()].Rows.Count == 0)
                {
                    FilterString = filter;
                    newException = new UFBizException(
                        "",
                        "",
                         "SELSARO.U8.IM.COMMON.FILTERRESULTISNULL");
                    newException.Raise();
                }
                // A filtered first record is reported as neither first nor last.
                bFirst = false;
                bLast = false;
                SetDataToResult(data);

                // Vtid here comes from the private GetCurrentVTID, which reads ivtid directly.
                VoucherService.AddToResult(taskResult, "Vtid", GetCurrentVTID());

                FilterString = filter;

                AddVoucherPositionToResult();

                return "OK";
            }
            catch (UFBizException ce)
            {
                // A business error whose message contains the CURRENTISLAST or CURRENTISFIRST key,
                // ignoring case and found past the first character, is reported as
                // FILTERRESULTISNULL. Other business errors pass through unchanged.
                if (ce.Message.ToLower().IndexOf("SELSARO.U8.IM.COMMON.CURRENTISLAST".ToLower()) > 0
                    || ce.Message.ToLower().IndexOf("SELSARO.U8.IM.COMMON.CURRENTISFIRST".ToLower()) > 0)
                {
                    
                    newException = new UFBizException(
                        "",
                        "",
                         "SELSARO.U8.IM.COMMON.FILTERRESULTISNULL");
                    base.TaskResult.AddError(TransferedErrName, newException.Message);
                }
                else
                {
                    base.TaskResult.AddError(TransferedErrName, ce.Message);
                }
                return "OK";
            }
            catch (Exception e)
            {
                newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.FILTERFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Returns ivtid of header row 0 as text, or an empty string when the row or column is
        /// missing.
        /// </summary>
        private string GetCurrentVTID()
        {
            try
            {
                return data.Tables[0].Rows[0]["ivtid"].ToString();
            }
            catch(Exception ex)
            {
                return "";
            }
        }


        /// <summary>
        /// 设置蓝字指纹
        /// </summary>
        /// <param name="dt"></param>
        protected void SetUnVoucherMemo(DataTable dt)
        {
            // Any earlier snapshot is discarded before a new one is built.
            ClearUnVoucherMemo();
            UnVoucherMemo = new Hashtable();

            // Records each view row's fquantity and fnum as text under its guids value, in view
            // order. A missing column leaves an empty string. Two rows with the same guids make
            // Hashtable.Add throw, which leaves a partial snapshot.
            foreach (DataRowView drv in dt.DefaultView)
            {
                string strQuantity = "";
                string strNum = "";
                string strGuid = "";

                try
                {
                    strQuantity = drv["fquantity"].ToString();
                }
                catch
                { }
                try
                {
                    strNum = drv["fnum"].ToString();
                }
                catch
                { }

                try
                {
                    strGuid = drv["guids"].ToString();
                }
                catch
                { }
                 UnVoucherMemo.Add(strGuid, new InvoiceUnValue (strQuantity , strNum));
            }
        }

        /// <summary>
        /// 清除蓝字指纹
        /// </summary>
        protected void ClearUnVoucherMemo()
        {
            // Setting null, rather than emptying the table, is what tells CheckUnVoucher to skip.
            UnVoucherMemo = null;
        }

        /// <summary>
        /// 检查保存的蓝字指纹
        /// </summary>
        /// <param name="dt">明细表</param>
        protected void CheckUnVoucher(DataTable dt)
        {
            // Skips the whole check when there is no snapshot, when it is empty, or when the view
            // has no rows.
            if (UnVoucherMemo == null) return;
            if (UnVoucherMemo.Count < 1) return;
            if (dt.DefaultView.Count < 1) return;

            // Only the first view row's state is tested. If it is not newly added, no row is
            // checked.
            if (dt.DefaultView[0].Row.RowState != DataRowState.Added)
            {
                return;
            }
            int row = 0;
            // Errors are collected with their row index and raised together after the loop, so one
            // save reports every offending row.
            UFBizException ex = new UFBizException();

            foreach (DataRowView drv in dt.DefaultView)
            {
                string strQuantity = "";
                string strNum = "";
                string strUnVoucherQuantity = "";
                string strUnvoucherNum = "";
                string strGuid = "";
                // Every row's guids must be in the snapshot, because a missing key returns null
                // and reading its Quantity then throws.
                strGuid = drv["guids"].ToString().Trim();
                
                try
                {
                    strQuantity = drv["fquantity"].ToString().Trim();
                }
                catch
                { }
                try
                {
                    strNum = drv["fnum"].ToString().Trim();
                }
                catch
                { }
                InvoiceUnValue  value = (InvoiceUnValue )UnVoucherMemo[strGuid];
                strUnVoucherQuantity =value.Quantity.Trim();
                strUnvoucherNum = value.Num.Trim() ;
               
                // Both texts must be non-empty. The absolute snapshot value must be at least the
                // absolute current value. With snapshot -10 and current 12, 10 < 12 adds
                // UNVOUCHERQUANTITYTOOBIG for that row; current -8 passes. Text that does not
                // convert to decimal skips the test.
                if (strQuantity != "" && strUnVoucherQuantity != "")
                {
                    try
                    {
                        if (Math.Abs(Convert.ToDecimal(strUnVoucherQuantity)) < Math.Abs(Convert.ToDecimal(strQuantity)))
                            ex.AddException("",
                                "SELSARO.U8.IM.INVOICE.UNVOUCHERQUANTITYTOOBIG",
                                "",
                                "",
                                row);
                    }
                    catch
                    {
                    }
                }
                // The same magnitude test for fnum, reported as UNVOUCHERNUMTOOBIG.
                if (strNum != "" && strUnvoucherNum != "")
                {
                    try
                    {
                        if (Math.Abs(Convert.ToDecimal(strUnvoucherNum)) < Math.Abs(Convert.ToDecimal(strNum)))
                            ex.AddException("",
                                "SELSARO.U8.IM.INVOICE.UNVOUCHERNUMTOOBIG",
                                "",
                                "",
                                row);
                    }
                    catch
                    {
                    }
                }
                // The row index counts view rows from 0, in the same order as the loop.
                row++;
            }
            if (ex.Errors.Count > 0) ex.Raise();

        }


        /// <summary>
        /// SECTION "header" (ignoring case) means the header with row -1. Any other value means the
        /// detail, which requires ROW as a boxed int. The list is built fresh, not taken from
        /// cellEditCache.
        /// </summary>
        [TaskAttribute("GetCellEditState")]
        public string GetCellEditState()
        {
            string section = base.Task.GetProperty("SECTION").ToString();
            int row = -1;

            if (section.ToLower() == "header")
            {
                section = GetDSHeaderName();
            }
            else
            {
                section = GetDSDetailName();
                row = (int)base.Task.GetProperty("ROW");
            }
            FieldInfoList items = GetFieldEditInfoList(section, row);
            NotifyCellStateChange(items);

            return "OK";
        }

        /// <summary>
        /// Returns a new list on every call, filled by SetFieldEditInfoList.
        /// </summary>
        protected FieldInfoList GetFieldEditInfoList(string section, int row)
        {
            FieldInfoList fieldEditInfoList = new FieldInfoList();
            SetFieldEditInfoList(section, row, fieldEditInfoList);

            return fieldEditInfoList;
        }

        private void SetFieldEditInfoList(string section, int row, FieldInfoList list)
        {
            //币种设置
            IGetCellEditState crule;
            IMGatheringPlanRule prule;
            EditStateList states ;
            EditState state;
            // Section names are compared ignoring case against the header and detail table names;
            // any other section yields an empty list.
            if (section.ToLower() == (GetDSHeaderName().ToLower()))
            {
                try
                {
                    // If the header has a currency, CurrencyRule supplies edit states for that
                    // currency. Any exception in this branch ends it silently, keeping the entries
                    // added so far.
                    if (data.Tables[0].Rows[0]["cexch_name"].ToString() != "")
                    {
                        crule = new CurrencyRule();

                        states = crule.GetEditStates(
                            new FieldInfo(GetDSHeaderName(),
                                "cexch_name",
                                data.Tables[0].Rows[0]["cexch_name"]));

                        foreach (EditState it in states)
                        {
                            list.Add(new FieldInfo(GetDSHeaderName(), it));
                        }
                    }

                    // For "IM90" the gathering-plan rule adds its states, and cexch_name is frozen
                    // under the table name "InvoiceHeader". For "IM91" it is frozen under
                    // "UnInvoiceHeader".
                    if (InvoiceObjectId == "IM90")
                    {
                        prule = new IMGatheringPlanRule(InvoiceObjectId, data);

                        states = prule.GetEditStates();

                        foreach (EditState it in states)
                        {
                            list.Add(new FieldInfo(GetDSHeaderName(), it));
                        }
                        list.Add(new FieldInfo("InvoiceHeader", new EditState("cexch_name", EditState.EditStateEnum.Frozen)));
                    }
                    if(InvoiceObjectId=="IM91")
                    {
                        list.Add(new FieldInfo("UnInvoiceHeader", new EditState("cexch_name", EditState.EditStateEnum.Frozen)));
                    }
                    
                }
                catch
                { }
            }   
            else if (section.ToLower() == (GetDSDetailName().ToLower()))
            {
                // row is 1-based here: row N reads DefaultView[N-1]. With three view rows, row 3
                // passes this check and reads index 2, while row 4 returns an empty list. Row 0
                // reads index -1, which throws after the Before hook has run and is swallowed.
                if (data.Tables[1].DefaultView.Count < row)
                {
                    //row is wrong
                    return;
                }

                try
                {
                    SetInvoiceFieldEditInfoList_Before(section, row, list);
                    // Free-item states are always requested from the row's cinvcode, even when it
                    // is empty.
                    states = invRule.GetFreeItemEditState(
                        new FieldInfo(GetDSDetailName(), "cinvcode", row - 1, data.Tables[1].DefaultView[row - 1].Row["cinvcode"].ToString()));

                    foreach (EditState it in states)
                    {
                        list.Add(new FieldInfo(GetDSDetailName(), it));
                    }

                    // The remaining inventory states are added only when cinvcode is not blank
                    // after trimming.
                    if (data.Tables[1].DefaultView[row - 1].Row["cinvcode"] != null && !(data.Tables[1].DefaultView[row - 1].Row["cinvcode"].ToString().Trim() == ""))
                    {
                        states = invRule.GetComEditState(
                            new FieldInfo(GetDSDetailName(), "cinvcode", row - 1, data.Tables[1].DefaultView[row - 1].Row["cinvcode"].ToString()));

                        foreach (EditState it in states)
                        {
                            list.Add(new FieldInfo(GetDSDetailName(), it));
                        }
                    }
                    SetInvoiceFieldEditInfoList_After(section, row, list);
                }
                catch
                { }              
            }
        }

        #region 处理编码规则

        /// <summary>
        /// Lazy cache of the voucher code setup, filled once by SetCodeSetUp on first access
        /// through the properties below. Once loaded it is kept for the controller's lifetime,
        /// across record changes.
        /// </summary>
        private bool _ccodeSetUpInitialized = false;
        private bool _ccodeCanModify = false;
        private VoucherCodeSetUp _CcodeSetUp;
        private string _ccodeSetUpXml = string.Empty;

        /// <summary>
        /// Reads the setup directly, without the cache. The first two enum values tested give true,
        /// 总揽平行单据所有编码方式 gives false, and any other value gives true.
        /// </summary>
        private bool GetVoucherCodeState()
        {
            string con = LoginProductContext.Login.ConnectionStringForCom;
            // The adaptor is built from the login's COM connection string, the object id and
            // header table 0, and is disposed by using.
            using (UFBillComponentAdaptor ufbcOrder = new UFBillComponentAdaptor(con, InvoiceObjectId, data.Tables[0]))
            {
                VoucherCodeSetUpEnum voucherSetUp = ufbcOrder.GetVoucherCodeSetUp().SetUp;
                if (voucherSetUp == VoucherCodeSetUpEnum.不允许编辑
                    || voucherSetUp == VoucherCodeSetUpEnum.允许编辑已有所选类型编码)
                {
                    return true;
                }
                else if (voucherSetUp == VoucherCodeSetUpEnum.总揽平行单据所有编码方式)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Publishes the cached can-modify flag as VOUCHERCODECANMODIFY, loading the setup first if
        /// needed.
        /// </summary>
        private void SetVoucherCodeState(TaskResult result)
        {
            result.Add("VOUCHERCODECANMODIFY", CcodeCanModify);
        }

        /// <summary>
        /// If the setup value matches none of the branches in SetCodeSetUp, this keeps its earlier
        /// value, which is false on the first load.
        /// </summary>
        protected bool CcodeCanModify
        {
            get
            {
                if (!_ccodeSetUpInitialized)
                {
                    SetCodeSetUp();
                }
                return _ccodeCanModify;
            }
        }



        protected VoucherCodeSetUp CcodeSetUp
        {
            get
            {
                if (!_ccodeSetUpInitialized)
                {
                    SetCodeSetUp();
                }
                return _CcodeSetUp;
            }
        }

        protected string CCodeSetUpXml
        {
            get
            {
                if (!_ccodeSetUpInitialized)
                {
                    SetCodeSetUp();
                }
                return _ccodeSetUpXml;
            }
        }

        /// <summary>
        /// Needs data loaded, because the adaptor reads header table 0. If GetVoucherCodeSetUp
        /// throws, the initialized flag stays false and the next property access tries again.
        /// </summary>
        private void SetCodeSetUp()
        {
            string con = LoginProductContext.Login.ConnectionStringForCom;
            using (UFBillComponentAdaptor ufbcOrder = new UFBillComponentAdaptor(con, InvoiceObjectId, data.Tables[0]))
            {
                _CcodeSetUp = ufbcOrder.GetVoucherCodeSetUp();
                if (_CcodeSetUp.SetUp == VoucherCodeSetUpEnum.不允许编辑
                    || _CcodeSetUp.SetUp == VoucherCodeSetUpEnum.允许编辑已有所选类型编码)
                {
                    _ccodeCanModify = true;
                }
                else if (_CcodeSetUp.SetUp == VoucherCodeSetUpEnum.总揽平行单据所有编码方式)
                {
                    _ccodeCanModify = false;
                }


                _ccodeSetUpXml = _CcodeSetUp.SetUpXml;
                
                // The flag is set last, so a partial failure above leaves the cache marked as not
                // loaded.
                _ccodeSetUpInitialized = true;
            }
        }


        #region 重新启用编码规则

        /// <summary>
        /// Asks the code component for a code, passing false, and writes it into the header's
        /// ccode, then pushes the changed cells. Any failure is reported as an error, and "OK" is
        /// still returned.
        /// </summary>
        [TaskAttribute("GetVoucherCode")]
        public virtual string GetVocherCode()
        {
            try
            {
                string con = LoginProductContext.Login.ConnectionStringForCom;
                using (UFBillComponentAdaptor ufbcOrder = new UFBillComponentAdaptor(con, InvoiceObjectId, data.Tables[0]))
                {
                    data.Tables[0].Rows[0]["ccode"] = ufbcOrder.GetVoucherCode(false);

                }
                NotifyCellChange();
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.MODIFYFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }

        }

        /// <summary>
        /// When the setup is 不允许编辑, the supplied code is returned unchanged. Otherwise a code is
        /// fetched into the header, which also notifies the UI, and the header's ccode is returned.
        /// </summary>
        protected string GetInvoiceVocherCode(string code)
        {
            if (CcodeSetUp.SetUp == VoucherCodeSetUpEnum.不允许编辑)
                return code;
            else
            {
                GetVocherCode();
                return GetCurrentVoucherCode;
            }
        }

        /// <summary>
        /// Header ccode as text, or an empty string when the row or column is missing.
        /// </summary>
        protected string GetCurrentVoucherCode
        {
            get
            {
                try
                {
                    return data.Tables[0].Rows[0]["ccode"].ToString();
                }
                catch
                {
                    return "";
                }
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// A new gathering-plan rule over the current data is created per call, and it writes the
        /// changed value into the voucher.
        /// </summary>
        protected void SetGatheringInfo(string name, string v)
        {
            IMGatheringPlanRule rule = new IMGatheringPlanRule(InvoiceObjectId, data);
            rule.SetGatheringInfoToVoucher(name, v);
        }
        /// <summary>
        /// Call only after the task has set bFirst and bLast for its final state.
        /// </summary>
        protected void AddVoucherPositionToResult()
        {
            VoucherService.SetVoucherPositionToResult(base.TaskResult, bFirst, bLast);
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Audit")]
        public virtual string Audit()
        {
            // Passes the dataset to BF.Audit by reference, adopts the returned set through the
            // setter and republishes it. Failures are reported, not thrown.
            try
            {
                DataSet currentDs = data;
                BF.Audit(ref currentDs);
                data = currentDs as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.AUDITFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 弃审
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("UnAudit")]
        public virtual string UnAudit()
        {
            // Same flow as Audit, but through BF.UnAudit, with its own failure key for unexpected
            // exceptions.
            try
            {
                DataSet currentDs = data;
                BF.UnAudit(ref currentDs);
                data = currentDs as IMDataSet;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException ce)
            {
                base.TaskResult.AddError(TransferedErrName, ce.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException newException = new UFBizException(
                      "",
                      "",
                       "SELSARO.U8.IM.COMMON.UNAUDITFAIL",
                       e);
                base.TaskResult.AddError(TransferedErrName, newException.Message);
                return "OK";
            }
        }

    }
}
