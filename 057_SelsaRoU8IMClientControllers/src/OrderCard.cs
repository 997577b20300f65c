/*
 * Runs an order voucher card: each [Task] method takes a request from the task pipeline, works on
 * the single Order dataset held in data, calls business facades and writes the header and detail
 * XML back into the TaskResult. OrderBF handles Save, Delete, Audit, Lock and similar state
 * changes, while NoTransOrderBF handles loading, navigation, Modify, Copy, CloseCheck and vendor
 * price lookups. Field edits enter through HeaderPropertyChanged and DetailPropertyChanged, which
 * write trigger fields through SetValue so the column-changed handlers attached by the order
 * setter can recompute prices, quantities and exchange rates. Changed fields and edit states reach
 * the client through OnNotify. Most tasks catch their exceptions, add the message to TaskResult
 * and still return "OK".
 */
using System;
using UFVoucherDisplayConvertor = SelsaRo.U8.IM.Common.UFVoucherDisplayConvertor;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Client.Enum;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;

namespace SelsaRo.U8.IM.Client.Controllers
{
    public class OrderCard:IMControllerBase
    {
        /// <summary>
        /// The one Order dataset the controller works on. The order property, the Data override and
        /// every task read and replace this same reference, so header row 0 and the detail view
        /// always belong to the dataset returned by the last facade call.
        /// </summary>
        private Order data;
        /// <summary>
        /// The setter stores the dataset and then attaches the column-changed handlers to its
        /// tables. Assigning null throws a NullReferenceException, because InitEvents dereferences
        /// data. Reloads from a facade are assigned through this property so that the new tables
        /// get the handlers.
        /// </summary>
        protected Order order
        {
            get { return data; }
            set {
                data = value;
                InitEvents(data);
            }
        }
        /// <summary>
        /// Hands the same Order to the base controller as an IMDataSet. There is no setter, so the
        /// dataset is replaced only through order.
        /// </summary>
        protected override IMDataSet Data
        {
            get { return data; }
        }
        /// <summary>
        /// Name of the detail table inside Order. GetCellEditState and SetFieldEditInfoList use the
        /// same literal to identify the detail section.
        /// </summary>
        protected override string GetDSDetailName()
        {
            return "OrderDetails";
        }
        /// <summary>
        /// Name of the header table inside Order. SetFieldEditInfoList compares the section string
        /// to this name without regard to case.
        /// </summary>
        protected override string GetDSHeaderName()
        {
            return "OrderHeader";
        }
        /// <summary>
        /// Object code of this voucher. The same "IM23" literal is also passed directly to the
        /// facades, the code adaptor, the price and quantity calculators and the data-auth checks
        /// in this class.
        /// </summary>
        protected override string ObjectID()
        {
            return "IM23";
        }
        //单据编码是否可修改
        private bool _ccodeCanModify = false;

        /// <summary>
        /// Filter used by navigation (first, last, next and previous) and by Cancel. Initialize
        /// sets it from the FILTERSTRING entry, and the Filter task replaces it, resetting it to an
        /// empty string when no value is sent.
        /// </summary>
        private string _filterString = "";
        /// <summary>
        /// 过滤字符串
        /// </summary>
        protected string FilterString
        {
            get { return _filterString; }
            set
            {
                _filterString = value;
            }
        }  
        
        /// <summary>
        /// Set once SetCodeSetUp has finished. Both code-rule properties check it, so a successful
        /// lookup is not repeated for this controller instance. The lookup is made against
        /// whichever header is current at the first access.
        /// </summary>
        private bool _ccodeSetUpInitialized = false;

      
        /// <summary>
        /// XML form of the code rule, filled by SetCodeSetUp and returned to the client as
        /// CCODESETXML.
        /// </summary>
        private string _ccodeSetUpXml=string.Empty;

        /// <summary>
        /// Tells whether the voucher number ccode may be edited. SetFieldEditInfoList reads it only
        /// when the header is not both altered and verified.
        /// </summary>
        protected bool CcodeCanModify
        {
            get {
                
                if(!_ccodeSetUpInitialized)
                {
                    SetCodeSetUp();
                }
                return _ccodeCanModify; }
        }

        /// <summary>
        /// Returned to the client during Initialize. Reading it there is what first triggers the
        /// code-rule lookup.
        /// </summary>
        protected string CCodeSetUpXml
        {
            get {
                
                if(!_ccodeSetUpInitialized)
                {
                    SetCodeSetUp();
                }
                

                return _ccodeSetUpXml; }
        }

        /// <summary>
        /// Reads the code rule through UFBillComponentAdaptor for the current header. Automatic and
        /// Manual allow ccode to be edited, Regular forbids it, and any other value leaves the
        /// previous flag, which starts as false. It needs order to be assigned, because the adaptor
        /// is built from order.OrderHeader.
        /// </summary>
        private void SetCodeSetUp()
        {
            string connectionStr= LoginProductContext.Login.ConnectionStringForCom;
            // The adaptor is disposed by the using block as soon as the rule has been read.
            using (UFBillComponentAdaptor voucherAdaptor = new UFBillComponentAdaptor(connectionStr, "IM23", order.OrderHeader))
            {
                VoucherCodeSetUp codeSetup = voucherAdaptor.GetVoucherCodeSetUp();
                if (codeSetup.SetUp == VoucherCodeSetUpEnum.Automatic || codeSetup.SetUp == VoucherCodeSetUpEnum.Manual)
                    _ccodeCanModify = true;
                else if (codeSetup.SetUp == VoucherCodeSetUpEnum.Regular)
                    _ccodeCanModify = false;

                _ccodeSetUpXml = codeSetup.SetUpXml;
                // The flag is set last. If GetVoucherCodeSetUp throws, the flag stays false and
                // the next property access tries the lookup again.
                _ccodeSetUpInitialized = true;
            }
        }

        /// <summary>
        /// Removes both handlers before adding them. Reassigning the same dataset, as the finally
        /// blocks of Save, Audit and others do, therefore leaves one subscription and not two.
        /// Removing a handler that was never attached is a no-op for a standard .NET event.
        /// </summary>
        private void InitEvents(Order order)
        {            
            data.OrderDetails.IMDataColumnChanged -= new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(OrderDetails_IMDataColumnChanged);
            data.OrderHeader.IMDataColumnChanged -= new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(OrderHeader_IMDataColumnChanged);
            data.OrderDetails.IMDataColumnChanged += new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(OrderDetails_IMDataColumnChanged);
            data.OrderHeader.IMDataColumnChanged += new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(OrderHeader_IMDataColumnChanged);
        }
        /// <summary>
        /// Holds edit-state lists keyed by row number. SetRowEditState replays an entry when one
        /// exists. Create, Refresh and the navigation tasks clear the cache, because the entries
        /// describe the previous record.
        /// </summary>
        Hashtable cellEditCache = new System.Collections.Hashtable();
        /// <summary>
        /// A single rule instance kept for the controller's lifetime. SetFieldEditInfoList uses it
        /// to get free-item, composition and GSP edit states for detail rows.
        /// </summary>
        private InventoryRule invRule = new InventoryRule();
        /// <summary>
        /// 作用:  执行初始化的任务
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
           // Builds the first state of the card. The template table is read first, because both
           // GetDefaultVTID and SetVoucherVtidInfoToResult need it. The order is then chosen in
           // one of three ways: by the ID in the context; the last record when the
           // EnterVoucherMode option is "thelast"; or a new empty order.
           Hashtable htVtid= VoucherService.GetVoucherAllVtid("IM23");
           if (result.Contains("FILTERSTRING"))
           {
               FilterString = base.TaskResult.GetProperty("FILTERSTRING").ToString();
           }
           
            
            //如果当前上下文中有单据ID
            if (result.Contains("ID"))
            {
                // ID path: an optional audit-permission check runs first, then the record is
                // loaded by its id through NoTransOrderBF.
                int id = System.Convert.ToInt32(result.GetProperty("ID"));
                //加载审核权限控制 
                if (result.Contains("checkauth"))
                {
                    string checkauth = result.GetProperty("checkauth").ToString();
                    // Audit rights are checked only when checkauth is exactly "1". A failed check
                    // adds an error but does not stop loading, so the record still comes back with
                    // the error attached.
                    if (checkauth == "1")
                    {
                        VoucherServiceBF voucherBF = new VoucherServiceBF();
                        LoginProductContext.SetContext(voucherBF);
                        bool flag = voucherBF.CheckAuth(id, "IM23", UFBizOperationTypeEnum.Audit);
                        if (flag == false)
                        {
                            UFBizException err = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                            base.TaskResult.AddError(base.TransferedErrName, err.Message);
                        }
                    }

                }
                // The loaded record's own template id, or "" when it is null, is returned as Vtid.
                order = NoTransBF.GetData(id) as SelsaRo.U8.IM.Framework.DataModle.Order;
                result.Add("Vtid",GetCurrentVTID());
            }
            else
            {
                try
                {
                    // The option value is lower-cased before the comparison, so "TheLast" and
                    // "THELAST" also select last-record mode.
                    if (OptionRepManager.Option(LoginProductContext.Login.Context).EnterVoucherMode.ToLower() == "thelast")
                    {
                        NoTransOrderBF cBF = new NoTransOrderBF();

                        //填充上下文信息
                        LoginProductContext.SetContext(cBF);

                        order = cBF.GetLast(FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;

                        result.Add("Vtid", GetCurrentVTID());
                        // ISLAST tells the client that the card shows the last record. It is the
                        // same flag GetLast sets.
                        taskResult.Add("ISLAST", true);

                    }
                    else
                    {
                        // A new empty order is snapshotted with setUpMemoto, as each freshly
                        // created empty order in this class is. Its template comes from the
                        // SHOWTEMP default.
                        order = new SelsaRo.U8.IM.Framework.DataModle.Order();
                        order.setUpMemoto();
                        result.Add("Vtid", GetDefaultVTID(htVtid));
                    }

                }
                catch (UFBizException)
                {
                    // A UFBizException raised while reading the option or loading the last record
                    // falls back to the same empty order as the default branch. Exceptions of
                    // other types leave Initialize.
                    order = new SelsaRo.U8.IM.Framework.DataModle.Order();
                    order.setUpMemoto();
                    result.Add("Vtid", GetDefaultVTID(htVtid));

                }
            }
            VoucherService.SetVoucherVtidInfoToResult(htVtid, result);
            // Reading CCodeSetUpXml here runs SetCodeSetUp against the order chosen above, so this
            // line must stay after order has been assigned.
            taskResult.Add("CCODESETXML",this.CCodeSetUpXml);
            this.SetDataToResult(this.data, result);
        }

        /// <summary>
        /// Returns the ivtid of header row 0 as a string, or "" when the column is null. It needs
        /// at least one header row, because indexing [0] on an empty table throws.
        /// </summary>
        private string GetCurrentVTID()
        {
            if (data.OrderHeader[0].IsivtidNull())
                return "";
            return data.OrderHeader[0].ivtid.ToString();
        }

        /// <summary>
        /// Looks up def_id inside the nested SHOWTEMP hashtable. It returns "" when either key is
        /// missing.
        /// </summary>
        private string GetDefaultVTID(Hashtable htVtid)
        {
            if(htVtid.Contains("SHOWTEMP"))
            {
                Hashtable htShowTemp = htVtid["SHOWTEMP"] as Hashtable;
                if (htShowTemp.Contains("def_id"))
                {
                    return htShowTemp["def_id"].ToString();
                }
            }
            return "";
        }
        
        
         /// <summary>
         /// Builds a new OrderBF on every access and loads the login context into it. Each use
         /// therefore gets a fresh facade; for example, AddRows and BatchAddNewLine each create
         /// one.
         /// </summary>
         private OrderBF BF
        {
            get
            {
                OrderBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.OrderBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }
        /// <summary>
        /// Same as BF, for NoTransOrderBF. SetDetailVendorInventoryPrice reaches it once per detail
        /// row, so a price refresh over many rows creates one facade per row.
        /// </summary>
        private NoTransOrderBF NoTransBF
        {
            get
            {
                NoTransOrderBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.NoTransOrderBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }

        /// <summary>
        /// 设置数据到结果中
        /// </summary>
        /// <param name="data">返回的DataSet</param>
        private void SetDataToResult(Order data, TaskResult result)
        {
            ///转换为XML
            //数据XML
            string headXML = UFVoucherDisplayConvertor.GetVoucherXML(data.OrderHeader);
            // Header and details are converted to XML separately, and the client receives them as
            // the two entries HEADERXML and DETAILXML.
            string detailXml = UFVoucherDisplayConvertor.GetVoucherXML(data.OrderDetails);

            result.Add("HEADERXML", headXML);
            result.Add("DETAILXML", detailXml);
        }

        /// <summary>
        /// Maps a displayed enum text to its id. It finds the enum table and id column for the
        /// field under object IM28, looks up the id that matches the text, and writes that id into
        /// header row 0. It returns false when the id is blank or when any step throws.
        /// HeaderPropertyChanged turns a false result into either an added-enum notice or a
        /// NoThisEnumValue error.
        /// </summary>
        bool SetEnumData(FieldInfo field)
        {
            try
            {
                EnumService enumService = new SelsaRo.U8.IM.Client.Enum.EnumService();

                
                string tableName = enumService.GetEnumTableName("IM28", field.FieldName);
                string id = enumService.GetIDField("IM28",tableName, field.FieldName);
                string enumID = enumService.GetEnumDataID(tableName, field.FieldValue.ToString());
                
                if (enumID.Trim() == "")
                    return false;
                else
                {
                    order.OrderHeader.Rows[0][id] = enumID;
                    return true;
                }
            }
            catch(Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// 重载
        /// </summary>
        private void SetDataToResult(Order data)
        {
            // Convenience overload that writes into the controller's own taskResult.
            this.SetDataToResult(data, this.taskResult);
        }

        #region 新增修改等业务操作


        /// <summary>
        /// 创建新订单
        /// </summary>
        [Task("Create")]
        public virtual string Create()
        {
            
            // Gets a new order from NoTransOrderBF, stamps the template id on header row 0, clears
            // the row edit-state cache and takes the memento snapshot. Only then is the XML
            // returned.
            try
            {
                try
                {

                    order = NoTransBF.Create() as SelsaRo.U8.IM.Framework.DataModle.Order;

                    int vtid = 0;
                    // An empty VTID is stored as -1, and "12" becomes 12. A non-numeric value
                    // makes Convert.ToInt32 throw a FormatException, which the general catch
                    // reports as CreateFail.
                    if (task.GetProperty("VTID").ToString() == "")
                        vtid = -1;
                    else
                        vtid = Convert.ToInt32(task.GetProperty("VTID"));

                    order.OrderHeader[0].ivtid = vtid;
                    cellEditCache.Clear();
                    //保存为备忘录对象
                    order.setUpMemoto();
                }
                finally
                {
                }
                this.SetDataToResult(order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.CreateFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            // Every failure path still returns "OK". The client learns about the failure only from
            // the error added to TaskResult.
            return "OK";
        }

        /// <summary>
        /// 修改订单
        /// </summary>
        [Task("Modify")]
        public virtual string Modify()
        {
            
            try
            {

                DataSet dataSet = data;
                // Modify receives the dataset by ref and may hand back a different instance. The
                // result is therefore reassigned through order, which re-attaches the handlers,
                // before it is serialized.
                NoTransBF.Modify(ref dataSet);
                order = dataSet as SelsaRo.U8.IM.Framework.DataModle.Order;
                this.SetDataToResult(data);
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ModifyFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
            }
            return "OK";
        }

        /// <summary>
        /// 保存订单
        /// </summary>
        [Task("Save")]
        public virtual string Save()
        {
            // The dataset is captured before the call so that the finally block can reassign order
            // to whatever BF.Save left in the ref variable. This happens after a failure as well
            // as after success.
            DataSet dataSet = order;
            try
            {
                

                BF.Save(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.SaveFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                // Runs after the successful return in the try block and after either catch. The
                // controller therefore always holds the dataset the facade last produced.
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        [Task("Delete")]
        public virtual string Delete()
        {
            
            try
            {


                // The header id is read before deletion, so deleting needs a loaded header row. If
                // there is none, the general catch reports DeleteFail.
                int id = data.OrderHeader[0].id;
                DataSet dataSet = data;
                this.BF.Delete(dataSet);

                try
                {
                    // After deletion the card moves to the last record using an empty filter,
                    // whatever FilterString holds. If that load raises UFBizException, an empty
                    // order is shown.
                    order = NoTransBF.GetLast("", new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;
                }
                catch (UFBizException)
                {
                    order = new SelsaRo.U8.IM.Framework.DataModle.Order();
                    order.setUpMemoto();
                }
                this.SetDataToResult(order);
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.DeleteFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }

            finally
            {
            }
            return "OK";
        }

        /// <summary>
        /// 转到下一条单据
        /// </summary>
        [Task("ToNext")]
        public virtual string GetNext()
        {
            try
            {

                // With no header row there is no id to step from, so CurrentIsLast is raised. The
                // catch below turns that into ISLAST.
                if (data.OrderHeader.Rows.Count == 0)
                {
                    UFBizException exception1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    exception1.Raise();
                }

                int id = data.OrderHeader[0].id;
                // Steps forward from the current id within FilterString. The returned order
                // replaces the current one before its emptiness is checked.
                order = NoTransBF.GetNext(id, this.FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;

                // An empty result means there is no later record. By this point order already
                // holds that empty result, so after the end has been reached the card shows no
                // record.
                if (data.OrderHeader.Rows.Count == 0)
                {
                    UFBizException exception1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    exception1.Raise();
                }

                this.SetDataToResult(data);
                // Returns the new record's template id under the key VTID, which is upper case
                // here while Initialize uses Vtid.
                this.taskResult.Add("VTID", data.OrderHeader[0].ivtid);
                cellEditCache.Clear();
            }
            catch (UFBizException e)
            {
                // Any UFBizException here sets ISLAST, including ones thrown inside the facade
                // call.
                taskResult.Add("ISLAST", true);
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetNextFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 转到上一张单据
        /// </summary>
        [Task("ToPrevious")]
        public virtual string GetPrevious()
        {
            try
            {
                // With no current record there is nothing to step back from, so the task behaves
                // as ToLast and returns that result.
                if (data.OrderHeader.Rows.Count == 0)
                {
                    GetLast();
                    return "OK";
                }
                int id = data.OrderHeader[0].id;
                
                order = NoTransBF.GetPrevious(id, this.FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;
                // An empty result means there is no earlier record. The UFBizException catch then
                // adds ISFIRST next to the error.
                if (data.OrderHeader.Rows.Count == 0)
                {
                    UFBizException exception1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                    exception1.Raise();
                }

                this.SetDataToResult(data);
                taskResult.Add("VTID", data.OrderHeader[0].ivtid);
                cellEditCache.Clear();
            }
            catch (UFBizException e)
            {
                taskResult.Add("ISFIRST", true);
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetPreviousFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 转向首张单据
        /// </summary>
        [Task("ToFirst")]
        public virtual string GetFirst()
        {
            try
            {

                // Loads the first record within FilterString. ISFIRST is set only on success; when
                // CurrentIsFirst is raised, the catch adds just the error.
                order = NoTransBF.GetFirst(this.FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;

                if (data.OrderHeader.Rows.Count == 0)
                {
                    UFBizException exception1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                    exception1.Raise();
                }
                this.SetDataToResult(data);
                taskResult.Add("VTID", data.OrderHeader[0].ivtid);
                taskResult.Add("ISFIRST", true);
                cellEditCache.Clear();
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetFirstFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 转向末张单据
        /// </summary>
        [Task("ToLast")]
        public virtual string GetLast()
        {
            try
            {
                
                // Loads the last record within FilterString. ISLAST is set only on success; when
                // CurrentIsLast is raised, the catch adds just the error.
                order = NoTransBF.GetLast(FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;                

                if (data.OrderHeader.Rows.Count == 0)
                {
                    UFBizException exception1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    exception1.Raise();
                }
                this.SetDataToResult(data);
                taskResult.Add("VTID", data.OrderHeader[0].ivtid);
                taskResult.Add("ISLAST", true);
                cellEditCache.Clear();
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetLastFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// Writes cexch_name back through SetValue with its current value. SetValue is the same
        /// path HeaderPropertyChanged uses for trigger fields. It is called after a cvenname
        /// reference so that the exchange-rate, vendor-price and header edit-state handling for
        /// cexch_name runs against the header as the reference filled it.
        /// </summary>
        private void TriggerExch()
        {
            SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderRow row = data.OrderHeader.Rows[0] as SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderRow;
            row.SetValue("cexch_name", row["cexch_name"]);
        }

        /// <summary>
        /// 表体的属性被更改
        /// </summary>
        [Task("DetailPropertyChanged")]
        public virtual string DetailPropertyChanged()
        {
            // The edited cell arrives as FIELDINFO. A reference field is resolved through
            // Reference first. The value is then written: trigger fields go through SetValue on
            // the detail row, and other fields are validated and assigned directly. Finally the
            // row's edit states are sent.
            try
            {
                FieldInfo field = (this.task.GetProperty("FIELDINFO") as FieldInfo);
                if (IsReferField(field))
                {
                    // STYLE is read only for reference fields. A missing or non-numeric STYLE
                    // fails here and is reported as ChangeFail.
                    int style = Convert.ToInt32(task["STYLE"]);
                    object login = this.task.GetProperty("LOGIN");
                    Reference(login, data, field, style);
                    this.NotifyCellChange();
                }
                if (IsTrigerEvent(field))
                {
                    // field.Row is an index into DefaultView, not into Rows, so the view's sort
                    // and filter decide which DataRow is changed.
                    SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow row = data.OrderDetails.DefaultView[field.Row].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
                    row.SetValue(field.FieldName, field.FieldValue);
                    this.NotifyCellChange();
                }
                else
                {
                    try
                    {
                        // The overflow range is checked only once header calter is non-empty, and
                        // a new value may not be lower than the stored one. Example: stored 5,
                        // entered 3 gives 3 < 5 and FoverFlowRangeFail. A blank entry counts as 0,
                        // so it fails whenever the stored value is above 0. A non-numeric entry
                        // makes decimal.Parse throw a FormatException, which the inner
                        // ArgumentException catch does not take, so it is reported as ChangeFail.
                        if (field.FieldName == "foverflowrange" && data.OrderHeader.DefaultView[0]["calter"].ToString() != string.Empty)
                        {
                            decimal iErrorParams1 = new decimal(0);
                            decimal iErrorParams2 = new decimal(0);
                            if (field.FieldValue != null && field.FieldValue.ToString() != string.Empty)
                            {
                                iErrorParams1 = decimal.Parse(field.FieldValue.ToString());
                            }
                            if (data.OrderDetails.DefaultView[field.Row][field.FieldName] != DBNull.Value && data.OrderDetails.DefaultView[field.Row][field.FieldName].ToString() != string.Empty)
                            {
                                iErrorParams2 = decimal.Parse(data.OrderDetails.DefaultView[field.Row][field.FieldName].ToString());
                            }
                            if (iErrorParams1 < iErrorParams2)
                            {
                                UFBizException exception1 = new UFBizException("", "", "SELSARO.U8.IM.Order.FoverFlowRangeFail");
                                exception1.Raise();
                            }
                        }
                        if (field.FieldName == "cdefine34" || field.FieldName == "cdefine35")
                        {
                            // Custom fields cdefine34 and cdefine35 accept at most 4 characters:
                            // "ABCD" passes and "ABCDE" raises the length error. A null FieldValue
                            // fails on ToString and is reported as ChangeFail.
                            if (field.FieldValue.ToString().Length > 4)
                            {
                                UFBizException exception1 = new UFBizException("", "", "SELSARO.U8.EX.CLSDEFINPUTLENGTHTOOLONG", new string[] { "n1", "", "n2", "" }, "", "");
                                exception1.Raise();
                            }
                        }
                        this.data.OrderDetails.DefaultView[field.Row][field.FieldName] = field.FieldValue;
                    }
                    catch (ArgumentException)
                    {
                        // A value the column rejects with an ArgumentException, such as one that
                        // cannot be stored in the column's type, clears the cell to DBNull and
                        // reports no error.
                        this.data.OrderDetails.DefaultView[field.Row][field.FieldName] = System.DBNull.Value;
                    }
                }
                // SetFieldEditInfoList counts detail rows from 1, so the view index is shifted:
                // Row 0 becomes row 1.
                NotifyCellStateChange(GetFieldEditInfoList("OrderDetails", field.Row + 1));
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (System.Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ChangeFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 设置订单模板id
        /// </summary>
        [Task("SetVTID")]
        public string SetVTID()
        {
            try
            {
                // The template id is written only when the header has a row. A non-numeric VTID is
                // reported as SetVTIDFail.
                int vtid = Convert.ToInt32(task.GetProperty("VTID"));
                if (order.OrderHeader.Count > 0)
                    order.OrderHeader[0].ivtid = vtid;
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.SetVTIDFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
                return "OK";
            }
        }

        [Task("GetCellEditState")]
        public string GetCellEditState()
        {
            // A SECTION of "header", in any case, maps to the header with row -1. Any other value
            // is treated as the detail section, and ROW must then be a boxed int counted from 1,
            // otherwise the cast throws. This task has no catch, so such exceptions leave it.
            string section = task.GetProperty("SECTION").ToString();
            int row = -1;

            if (section.ToLower() == "header")
            {
                section = "OrderHeader";
            }
            else
            {
                section = "OrderDetails";
                row = (int)this.task.GetProperty("ROW");
            }
            FieldInfoList fieldEditInfoList = GetFieldEditInfoList(section, row);
            this.NotifyCellStateChange(fieldEditInfoList);
            return "OK";
        }

        [Task("SetFasionDomToOrder")]
        public string SetFasionDomToOrder()
        {
            try
            {
                // Replaces every detail row with the rows in xmlData. Without xmlData the details
                // stay as they are, and the current XML is still returned.
                if (task.Contains("xmlData"))
                {
                    string xmlstr = task.GetProperty("xmlData").ToString();
                    //先删除
                    int iCount = order.OrderDetails.DefaultView.Count;
                    // Rows are deleted from the end, because a deleted row leaves DefaultView and
                    // a forward loop would skip the row that shifts into its index.
                    for (int i = iCount - 1; i > -1; i--)
                    {
                        order.OrderDetails.DefaultView[i].Delete();
                    }

                    

                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(xmlstr);
                    // Rows are read as z:row elements. The z prefix resolves through the namespace
                    // manager built by xmlNM.
                    System.Xml.XmlNodeList nl = xmlDoc.SelectNodes("//z:row", xmlNM);
                    int nlcount = nl.Count;

                    if (nlcount > 0)
                    {
                        //添加行
                        int addRow = AddRows(order, nlcount);

                        // addRow starts at the view index AddRows returned and advances once per
                        // XML row. For example, a start of 0 with 3 XML rows fills view rows 0, 1
                        // and 2.
                        for (int i = 0; i < nlcount; i++)
                        {
                            SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow orderdetailsRow = this.order.OrderDetails.DefaultView[addRow++].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;

                            //为每个行的每个属性赋值
                            for (int nli = 0; nli < nl[i].Attributes.Count; nli++)
                            {
                                // autoid and guids are skipped so that each row keeps the guids
                                // AddRows assigned and its own autoid. Attributes with no matching
                                // detail column are ignored, and the rest are converted by
                                // ConvertItemData.SetValue.
                                if (nl[i].Attributes.Item(nli).Name != "autoid" && nl[i].Attributes.Item(nli).Name != "guids")
                                {
                                    if (order.OrderDetails.Columns.Contains(nl[i].Attributes.Item(nli).Name))
                                    {
                                        ConvertItemData.SetValue(orderdetailsRow, nl[i].Attributes.Item(nli).Name, nl[i].Attributes.GetNamedItem(nl[i].Attributes.Item(nli).Name).Value);
                                    }
                                }
                            }
                        }
                        // AcceptChanges commits the deletions and the new rows, so every detail
                        // row is Unchanged afterward. It runs only when the XML held rows.
                        order.OrderDetails.AcceptChanges();
                    }
                    
                }
                SetDataToResult(data);

                return "OK";
            }
            catch (Exception ex)
            {
                // Errors here go under the key "ERROR" instead of TransferedErrName.
                base.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Builds the namespace manager on first use and caches it in _xmlNM. It registers the s,
        /// dt, rs and z prefixes of the ADO persisted-rowset XML format; SetFasionDomToOrder's
        /// query uses z.
        /// </summary>
        private System.Xml.XmlNamespaceManager xmlNM
        {
            get
            {
                if (_xmlNM == null)
                {
                    System.Xml.XmlTextReader xmltr = new System.Xml.XmlTextReader("myfile.xml");


                    _xmlNM = new System.Xml.XmlNamespaceManager(xmltr.NameTable);
                    _xmlNM.AddNamespace("s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
                    _xmlNM.AddNamespace("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
                    _xmlNM.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
                    _xmlNM.AddNamespace("z", "#RowsetSchema");
                }
                return _xmlNM;
            }
        }

        private System.Xml.XmlNamespaceManager _xmlNM=null;

        /// <summary>
        /// Adds rowCount detail rows and returns the view index of the first one. After
        /// BF.AddDetail, the last view row becomes the template, and rowCount - 1 copies of it are
        /// added. Example: if the view then holds 3 rows and the last has irowno 3, a rowCount of 4
        /// adds copies numbered 4, 5 and 6 and returns 2, so callers fill view indices 2 to 5.
        /// </summary>
        private int AddRows(SelsaRo.U8.IM.Framework.DataModle.Order order, int rowCount)
        {
            DataSet tmp = order;
            this.BF.AddDetail(ref tmp);
            order = tmp as SelsaRo.U8.IM.Framework.DataModle.Order;

            // Reassigning through the property attaches the column handlers to the dataset that
            // AddDetail returned.
            this.order = order;

            this.order.tearDownMemoto();



            if (this.order != null)
            {
                // originalRowNum stays the view index of the row AddDetail added, while rowInsert
                // is reused for that row's irowno.
                int rowInsert = this.order.OrderDetails.DefaultView.Count - 1;
                int originalRowNum = rowInsert;

                System.Data.DataRow newDr = this.order.OrderDetails.DefaultView[rowInsert].Row;

                rowInsert = int.Parse(this.order.OrderDetails.DefaultView[rowInsert].Row["irowno"].ToString());

                for (int i = 1; i < rowCount; i++)
                {
                    System.Data.DataRow newRow = this.order.OrderDetails.NewRow();
                    // ItemArray copies every column of the template. guids then gets a new Guid so
                    // each copy is distinct, and irowno continues the numbering.
                    newRow.ItemArray = newDr.ItemArray;
                    newRow["guids"] = System.Guid.NewGuid().ToString();
                    newRow["irowno"] = i + rowInsert;
                    this.order.OrderDetails.Rows.Add(newRow);
                }
                return originalRowNum;
            }
            return 0;
        }




        /// <summary>
        /// 设置时装销售数据到order,方法SetFasionDomToOrder
        /// </summary>
        [Task("SetFasionRetDomToOrder")]
        public string SetFasionRetDomToOrder()
        {
            try
            {
                // Appends one detail row per row element and sets cinvcode, cfree1 to cfree10 and
                // fquantity from its attributes. Unlike SetFasionDomToOrder, the existing detail
                // rows are kept.
                if (task.Contains("xmlData"))
                {
                    string xmlstr = task.GetProperty("xmlData").ToString();
                    //增行写入order
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(xmlstr);
                    System.Xml.XmlNodeList nl = xmlDoc.SelectNodes("//row", xmlNM);
                    int nlcount = nl.Count;
                    if (nlcount > 0)
                    {
                        int addRow = AddRows(order, nlcount);
                        // The loop runs i from 1 to nlcount and reads element i - 1, so element 0
                        // fills the view index AddRows returned.
                        for (int i = 1; i < nlcount + 1; i++)
                        {
                            SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow orderdetailsRow = this.order.OrderDetails.DefaultView[addRow++].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
                            // If an attribute is missing, GetNamedItem returns null and reading
                            // Value throws a NullReferenceException. The catch below reports it
                            // under "ERROR", and the rows already added stay in the order.
                            orderdetailsRow.cinvcode = nl[i - 1].Attributes.GetNamedItem("cinvcode").Value;
                            orderdetailsRow.cfree1 = nl[i - 1].Attributes.GetNamedItem("cfree1").Value;
                            orderdetailsRow.cfree2 = nl[i - 1].Attributes.GetNamedItem("cfree2").Value;
                            orderdetailsRow.cfree3 = nl[i - 1].Attributes.GetNamedItem("cfree3").Value;
                            orderdetailsRow.cfree4 = nl[i - 1].Attributes.GetNamedItem("cfree4").Value;
                            orderdetailsRow.cfree5 = nl[i - 1].Attributes.GetNamedItem("cfree5").Value;
                            orderdetailsRow.cfree6 = nl[i - 1].Attributes.GetNamedItem("cfree6").Value;
                            orderdetailsRow.cfree7 = nl[i - 1].Attributes.GetNamedItem("cfree7").Value;
                            orderdetailsRow.cfree8 = nl[i - 1].Attributes.GetNamedItem("cfree8").Value;
                            orderdetailsRow.cfree9 = nl[i - 1].Attributes.GetNamedItem("cfree9").Value;
                            orderdetailsRow.cfree10 = nl[i - 1].Attributes.GetNamedItem("cfree10").Value;
                            // fquantity is converted from the attribute string with
                            // Convert.ToDecimal, which uses the current culture.
                            orderdetailsRow.fquantity = System.Convert.ToDecimal(nl[i - 1].Attributes.GetNamedItem("fquantity").Value);
                        }
                    }

                    // AcceptChanges runs whenever xmlData is present, even if no rows were found,
                    // and commits any pending changes in the detail table.
                    order.OrderDetails.AcceptChanges();
                }
                SetDataToResult(data);

                return "OK";
            }
            catch (Exception ex)
            {
                base.TaskResult.AddError("ERROR", ex.Message);
                return "OK";
            }
        }




        #endregion

        /// <summary>
        /// Enum fields for which an unmatched text is reported as a flag and not as an error. The
        /// name is lower-cased before the comparison.
        /// </summary>
        private bool IsAddedEnumField(FieldInfo field)
        {
            string fieldName = field.FieldName.ToLower();
            if (fieldName == "cpayday" || fieldName == "ipayday" || fieldName == "cpaystyle" || fieldName == "ipaystyle"||fieldName=="bgsp")
                return true;
            else 
                return false;
        }
        /// <summary>
        /// Header fields whose text HeaderPropertyChanged must map to an id through SetEnumData
        /// before anything else. The name is lower-cased before the comparison.
        /// </summary>
        private bool IsEnumField(FieldInfo field)
        {
            string fieldName = field.FieldName.ToLower();
            if (fieldName == "cpayday" || fieldName =="cpaystyle" 
                || fieldName=="cbatchshipping" || fieldName=="ccancel" 
                || fieldName == "cconvert" || fieldName == "ctransport"||fieldName=="bgsp")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends the fields the order records as changed, from GetChangeFields, to the client under
        /// CHANGEDITEMS through OnNotify. The key is removed first, so a second notification in the
        /// same task carries only the current list.
        /// </summary>
        private void NotifyCellChange()
        {
            FieldInfoList fieldList = new FieldInfoList();
            foreach (FieldInfo field in order.GetChangeFields())
            {
                fieldList.Add(field);
            }
            if (taskResult.Contains("CHANGEDITEMS"))
            {
                taskResult.Remove("CHANGEDITEMS");
            }
            taskResult.Add("CHANGEDITEMS", fieldList);
            OnNotify(taskResult);
        }

        private bool IsReferField(FieldInfo field)
        {
           // Whether a field opens a reference is decided by ReferenceService for object IM23.
           return  ReferenceService.IsReferField("IM23", field);
        }


        /// <summary>
        /// Lists the fields whose change must go through SetValue so the column-changed handlers
        /// run. Name and section are compared case-sensitively. The header and detail pairs match
        /// the cases in OrderHeader_IMDataColumnChanged and OrderDetails_IMDataColumnChanged. Their
        /// default branches throw, so a field added here also needs a case there.
        /// </summary>
        private bool IsTrigerEvent(FieldInfo field)
        {
            if (field.FieldName == "cvenname" && field.Section == "OrderHeader")
            {
                return true;
            }
            else if (field.FieldName == "cincotermcode" && field.Section == "OrderHeader")
            {
                return true;
            }
            else if (field.FieldName == "cinvcode" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "cinvname" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fprice" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fquantity" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fmoney" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fnum" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fchangrate" && field.Section == "OrderDetails")
            {
                return true;
            }
            else if (field.FieldName == "fsummoney" && field.Section == "OrderHeader")
            {
                return true;
            }
            else if (field.FieldName == "fexchrate" && field.Section == "OrderHeader")
            {
                return true;
            }
            else if (field.FieldName == "cexch_name" && field.Section == "OrderHeader")
            {
                return true;
            }
            else if (field.FieldName == "ddate" && field.Section == "OrderHeader")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 作用:  表头的属性被更改
        /// </summary>
        [Task("HeaderPropertyChanged")]
        public virtual string HeaderPropertyChanged()
        {
            try
            {
                // Handles a header edit in this order: enum mapping, reference resolution, then
                // the write itself. Trigger fields are written through SetValue and other fields
                // directly. In both write paths, blank or whitespace-only values are stored as
                // DBNull.
                FieldInfo field = (this.task.GetProperty("FIELDINFO") as FieldInfo);

                //处理是否枚举字段
                if (IsEnumField(field))
                    if (!SetEnumData(field))
                    {
                        // When the text has no enum id, fields also in IsAddedEnumField return
                        // early with the IsAddedEnum and NotThisEnumValue flags and nothing is
                        // written. Other enum fields raise NoThisEnumValue.
                        if (IsAddedEnumField(field))
                        {
                            taskResult.Add("IsAddedEnum", "1");
                            taskResult.Add("NotThisEnumValue", "1");
                            return "OK";
                        }
                        UFBizException exceptiom = new UFBizException("", "", "SelsaRo.U8.IM.Common.NoThisEnumValue");
                        exceptiom.Raise();
                    }
                if (IsReferField(field))
                {
                    int style = Convert.ToInt32(task["STYLE"]);
                    object login = this.task.GetProperty("LOGIN");
                    Reference(login, data, field, style);
                    // After a cvenname reference, TriggerExch replays the cexch_name change so the
                    // exchange rate and vendor prices follow the header as the reference filled
                    // it.
                    if (field.FieldName == "cvenname")
                    {
                        TriggerExch();
                    }
                    this.NotifyCellChange();
                }
                if (IsTrigerEvent(field))
                {
                    // "  " trims to length 0 and is stored as DBNull. A null FieldValue throws on
                    // ToString and is reported as ChangeFail.
                    if (field.FieldValue.ToString().Trim().Length == 0)
                        order.OrderHeader[0].SetValue(field.FieldName, System.DBNull.Value);
                    else
                        order.OrderHeader[0].SetValue(field.FieldName, field.FieldValue);
                    this.NotifyCellChange();

                }
                else
                {
                    try
                    {
                        if (field.FieldValue.ToString().Trim().Length == 0)
                            data.OrderHeader[0][field.FieldName] = System.DBNull.Value;
                        else
                            data.OrderHeader[0][field.FieldName] = field.FieldValue;
                    }
                    catch (Exception)
                    {
                        // Any exception from the direct write, such as an unknown column or a type
                        // mismatch, leaves the cell as DBNull instead of reporting an error.
                        data.OrderHeader[0][field.FieldName] = System.DBNull.Value;
                    }
                }
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ChangeFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  审核
        /// </summary>
        [Task("Audit")]
        public virtual string Audit()
        {
            
            // Uses the same ref-and-reassign pattern as Save. Reading the header id first needs a
            // header row; without one, AuditFail is reported.
            DataSet dataSet = order;
            try
            {

                int id = order.OrderHeader[0].id;

                BF.Audit(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.AuditFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  弃审
        /// </summary>
        [Task("UnAudit")]
        public virtual string UnAudit()
        {
            
            // Same pattern as Save, through OrderBF.UnAudit. The finally block keeps the returned
            // dataset even when the facade fails.
            DataSet dataSet = order;
            try
            {

                BF.UnAudit(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.UnAuditFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  打开
        /// </summary>
        [Task("Open")]
        public virtual string Open()
        {
            
            // Same pattern as Save, through OrderBF.Open.
            DataSet dataSet = order;
            try
            {

                BF.Open(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.OpenFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  关闭
        /// </summary>
        [Task("Close")]
        public virtual string Close()
        {
            
            // Same pattern as Save, through OrderBF.Close.
            DataSet dataSet = order;
            try
            {

                BF.Close(ref dataSet);
                this.SetDataToResult(dataSet as Order);
                return "OK";
            }

            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  行关闭
        /// </summary>
        [Task("CloseCheck")]
        public virtual string CloseCheck()
        {
            try
            {

                DataSet dataSet = data;
                // Row closing goes through NoTransOrderBF, and there is no finally block, so order
                // is replaced only when the call succeeds.
                NoTransBF.CloseCheck(ref dataSet);
                order = dataSet as Order;
                this.SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  取消操作时，返回指定单据的数据
        /// </summary>
        [Task("Cancel")]
        public virtual string Cancel()
        {
            try
            {
                // A negative id loads the last record within FilterString; any other id loads that
                // record. A UFBizException gives an empty order and reports no error.
                int id = System.Convert.ToInt32(task.GetProperty("id"));

                if (id < 0)
                {
                    order = NoTransBF.GetLast(FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;
                }
                else
                {
                    order = NoTransBF.GetData(id) as SelsaRo.U8.IM.Framework.DataModle.Order;
                }
                this.SetDataToResult(data);
            }
            catch (UFBizException)
            {
                order = new SelsaRo.U8.IM.Framework.DataModle.Order();
                order.setUpMemoto();
                this.SetDataToResult(data);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
            
        }

        /// <summary>
        /// 作用:  变更
        /// </summary>
        [Task("Change")]
        public virtual string Change()
        {
            
            // Same pattern as Save, through OrderBF.Change.
            DataSet dataSet = order;
            try
            {

                BF.Change(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ChangeFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  复制
        /// </summary>
        [Task("Copy")]
        public virtual string Copy()
        {
            try
            {

                // Copy returns a new order, which becomes the current one. Its change list is
                // cleared, and SetExchRate then looks up the rate for the copy's currency and
                // date. Only UFBizException is caught, so other exceptions leave the task.
                SelsaRo.U8.IM.Framework.DataModle.Order ucOrder = NoTransBF.Copy(order) as SelsaRo.U8.IM.Framework.DataModle.Order;
                order = ucOrder;

                order.ClearChangeFields();
                
                SetExchRate();

                this.SetDataToResult(ucOrder);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  增加表体
        /// </summary>
        [Task("AddDetail")]
        public virtual string AddDetail()
        {
            
            // Same pattern as Save. The dataset AddDetail returns becomes the current order in the
            // finally block.
            DataSet dataSet = order;
            try
            {

                BF.AddDetail(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.AddDetailFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  删除表体
        /// </summary>
        [Task("RemoveDetail")]
        public virtual string RemoveDetail()
        {
            
            DataSet dataSet = order;
            try
            {
                // The task's row value is passed to RemoveDetail unchanged.
                int currentRow = Convert.ToInt32(task["row"]);
                BF.RemoveDetail(ref dataSet, currentRow);
                // order is reassigned before PriceCalculate is built, so CaculateSumMoney runs on
                // the tables the facade returned, after the row is gone.
                order = dataSet as Order;
                PriceCalculate price = new PriceCalculate(order.OrderHeader, order.OrderDetails, "IM23");
                price.CaculateSumMoney();
                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.RemoveDetailFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  参照
        /// </summary>
        [Task("Reference")]
        public virtual string Reference()
        {
            
            try
            {
                // The field arrives as FIELDVALUE here, not as FIELDINFO as in the property-change
                // tasks. Inventory code or name goes through the multi-line inventory reference
                // and returns the full XML plus the change list. Other fields run a single
                // reference with STYLE and return nothing further to the client from this task.
                object login = task["LOGIN"];
                FieldInfo f = task["FIELDVALUE"] as FieldInfo;

                if (f.FieldName == "cinvcode" || f.FieldName == "cinvname")
                {
                    InventoryReference(login, order, f);
                    this.SetDataToResult(order);
                    NotifyCellChange();
                }
                else
                {
                    int style = Convert.ToInt32(task["STYLE"]);
                    Reference(login, data, f, style);
                }
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.ReferenceFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// Each call builds a new IMReferenceWrapper over the given dataset and attaches the
        /// extended-filter and return-validation handlers. It then runs the reference, which may
        /// update f through ref, and applies AfterRefer to the same dataset.
        /// </summary>
        protected virtual void Reference(object login, Order data, FieldInfo f, int style)
        {
            IMReferenceWrapper imRef = new IMReferenceWrapper(login, data);
            imRef.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
            imRef.CheckReturnValidate += new CheckReturnValidateEventHandler(Refer_CheckReturnValidate);
            imRef.IMReference(ref f, style);
            AfterRefer(data, f);
        }

        /// <summary>
        /// Multi-row variant of Reference. It attaches no return-validation handler but adds
        /// handlers for the before-set step, for line addition and for before and after each filled
        /// line.
        /// </summary>
        protected void InventoryReference(object login, Order data, FieldInfo f)
        {
            IMReferenceWrapper imRef = new IMReferenceWrapper(login, data);
            imRef.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);

            imRef.BeforeSetMultiReturnData += Refer_BeforeSetMultiReturnData;

            imRef.AddMultiLine += Refer_AddMultiLine;

            imRef.BeforeAddFillOneLine += Refer_BeforeAddFillOneLine;

            imRef.AfterAddFillOneLine += Refer_AfterAddFillOneLine;

            imRef.IMInventoryReference(ref f);
            AfterRefer(data, f);
        }

        
        
        /// <summary>
        /// For every line after the first (current != 0), rowindex is pointed into the block of the
        /// last count view rows. Example: 10 view rows, count 4, current 2 gives 10 - 4 + 2 = 8.
        /// The first line keeps the rowindex the wrapper passed in. Throws when vdo is not an
        /// Order.
        /// </summary>
        private void Refer_BeforeAddFillOneLine(ref DataSet vdo, FieldInfo f, int current, int count, ref int rowindex)
        {
            if (current != 0)
            {
                Order vdoDetail = vdo as Order;
                if (vdoDetail != null)
                {
                    rowindex = vdoDetail.OrderDetails.DefaultView.Count - count + current;
                }
                else
                {
                    throw new System.Exception("Refer_BeforeAddFillOneLine Wrong!!!");
                }
            }
        }
        
       

        /// <summary>
        /// Runs a single reference with style 1 again for the row just filled, then writes the
        /// result back through SetValue on that row.
        /// </summary>
        private void Refer_AfterAddFillOneLine(object login, ref DataSet vdo, FieldInfo f, int current, int count, ref int rowindex)
        {
            Order vdoDetail = vdo as Order;
            if (vdoDetail == null)
                throw new System.Exception("Refer_AfterAddFillOneLine Wrong!!!");

            //重新处理存货编码
            FieldInfo f1 = new FieldInfo();
            f1.Section = f.Section;
            f1.FieldName = f.FieldName;
            // For cinvname the value sent to the reference is the row's cinvcode, while the field
            // name stays cinvname.
            if (f.FieldName.ToLower().Trim() == "cinvname")
            {
                f1.FieldValue = vdoDetail.OrderDetails.DefaultView[rowindex]["cinvcode"];
            }
            else
            {
                f1.FieldValue = vdoDetail.OrderDetails.DefaultView[rowindex][f.FieldName.ToString()];
            }
            f1.Row = rowindex;
            Reference(login, vdoDetail, f1, 1);
            SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow row = vdoDetail.OrderDetails.DefaultView[f1.Row].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
            row.SetValue(f1.FieldName, f1.FieldValue);
        }

        /// <summary>
        /// Adds addlines rows to this controller's order through BatchAddNewLine, not to vdo, then
        /// hands order back through vdo so the wrapper fills those rows. Throws when no order is
        /// loaded.
        /// </summary>
        private void Refer_AddMultiLine(ref DataSet vdo, FieldInfo f, Int32 addlines)
        {
            if (order != null)
            {
                BatchAddNewLine(order, addlines);
                vdo = order;
            }
            else
            {
                throw new System.Exception("Refer_AddMultiLine Wrong!!");
            }
        }

        /// <summary>
        /// 处理参照事件
        /// </summary>
        /// <param name="dataSource">参照返回的数据集</param>
        /// <param name="vdo">被参照的业务单据</param>
        /// <param name="f">参照返回的字段属性</param>
        private void Refer_BeforeSetMultiReturnData(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource, DataSet vdo, FieldInfo f)
        {
            // tearDownMemoto is called on the target order before the wrapper writes several
            // returned rows into it. Throws when vdo is not an Order.
            Order po = vdo as Order;
            if (po != null)
            {
                po.tearDownMemoto();
            }
            else
            {
                throw new System.Exception("Refer_BeforeSetMultiReturnData Wrong!!!");
            }
        }
         
        
        /// <summary>
        /// 参照后处理
        /// </summary>
        private void AfterRefer(Order data, FieldInfo f)
        {
            // Runs only after an inventory or unit reference on a detail row. A non-null
            // fchangrate is written back through SetValue so the quantity handling for fchangrate
            // runs again. When fchangrate is null and igrouptype is Single, fnum is cleared.
            if (f.FieldName == "cinvcode" || f.FieldName == "cinvname" || f.FieldName == "cpucomunitname")
            {
                SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow row = data.OrderDetails.DefaultView[f.Row].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
                if (!row.IsfchangrateNull())
                {
                    row.SetValue("fchangrate", row.fchangrate);
                }
                else if (row.IsfchangrateNull() && !row.IsigrouptypeNull())
                {
                    if (row.igrouptype == (int)InventoryGroupTypeEnum.Single)
                        row.SetValue("fnum", System.DBNull.Value);
                }
            }
        }


        /// <summary>
        /// 刷新
        /// </summary>
        [Task("Refresh")]
        public virtual string Refresh()
        {
            try
            {

                // Reloads the record by id. If that returns no header row, the last record is
                // loaded with an empty filter.
                int id = System.Convert.ToInt32(task.GetProperty("id"));

                order = NoTransBF.GetData(id) as SelsaRo.U8.IM.Framework.DataModle.Order;
                if (this.data.OrderHeader.Rows.Count == 0)
                    this.order = NoTransBF.GetLast("", new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;
                this.SetDataToResult(data);
                cellEditCache.Clear();
            }

            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.DeleteFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }


        [Task("SetRowEditState")]
        public virtual void SetRowEditState()
        {
            // ROW must be a boxed int. A row with no cached entry sends nothing.
            int row = (int)this.task.GetProperty("ROW");
            if (this.cellEditCache.Contains(row))
            {
                FieldInfoList list = this.cellEditCache[row] as FieldInfoList;
                this.NotifyCellStateChange(list);
            }
        }


        [Task("ReferEXOrder")]
        public virtual string ReferEXOrder()
        {
            return "OK";

        }

        [Task("ReferMRP")]
        public virtual string ReferMRP()
        {
            return "OK";
        }

        [Task("ReferSAOrder")]
        public virtual string ReferSAOrder()
        {
            return "OK";

        }
        /// <summary>
        /// 用来设置返回结果的方法
        /// </summary>
        [Task("FillTargetData")]
        public virtual string FillTargetData()
        {
            //判断有无其他单据生成源单据的数据信息被传过来.
            System.Array array = this.task.GetProperty("SOURCEDATA") as System.Array;
            // SOURCEDATA must be an array, otherwise an ApplicationException is thrown. MCKEY is
            // matched lower-cased. This task has no catch, so every exception leaves it.
            string key = task.GetProperty("MCKEY").ToString();
            if (array == null)
            {
                throw new System.ApplicationException();
            }

            // The details are cleared and array.Length rows are added before the key is checked.
            // An unknown key therefore throws after the rows have already been replaced.
            BeforeFillData(order, array.Length);

            switch (key.ToLower())
            {
                case "im_ckddtojkdd":
                    FillService.FillData(array, order, GenerateTypeEnum.WareouseBill);
                    break;
                case "im_mrptojkdd":
                    FillService.FillData(array, order, GenerateTypeEnum.MRP);
                    break;
                case "im_xsddtojkdd":
                    FillService.FillData(array, order, GenerateTypeEnum.OEOrder);
                    break;
                default:
                    throw new System.ApplicationException("no such a generate type!");
            }

            this.AfterFillData(order, key);
            this.SetDataToResult(data);
            return "OK";
        }

        /// <summary>
        /// 作用:  制单人锁定
        /// </summary>
        [Task("Lock")]
        public virtual string Lock()
        {
            // Same pattern as Save, through OrderBF.Lock.
            DataSet dataSet = order;
            try
            {

                BF.Lock(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.LockFail", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 作用:  解锁
        /// </summary>
        [Task("Unlock")]
        public virtual string UnLock()
        {
            // Same pattern as Save, through OrderBF.UnLock.
            DataSet dataSet = order;
            try
            {

                BF.UnLock(ref dataSet);

                this.SetDataToResult(dataSet as Order);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SelsaRo.U8.IM.Common.UnLock", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            finally
            {
                order = dataSet as Order;
            }
            return "OK";
        }

        /// <summary>
        /// 按条件过滤
        /// </summary>
        [Task("Filter")]
        public virtual string Filter()
        {
            try
            {

                // Without a FilterString entry the filter is reset to empty, so the card moves to
                // the first record of all records.
                if (task.Contains("FilterString"))
                {
                    FilterString = task.GetProperty("FilterString").ToString();
                }
                else
                {
                    FilterString = "";
                }

                order = NoTransBF.GetFirst(FilterString, new SelsaRo.U8.IM.Common.OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Order;
                SetDataToResult(data);
                // GetCurrentVTID needs a header row. If the filter matches nothing, the failure is
                // reported as FILTERFAIL.
                VoucherService.AddToResult(taskResult, "Vtid", GetCurrentVTID());
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SELSARO.U8.IM.COMMON.FILTERFAIL", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        [Task("GetVoucherCode")]
        public virtual string GetVocherCode()
        {
            try
            {

                // A new adaptor is built for each call. GetVoucherCode(false) writes its result
                // into ccode of header row 0, and the change list is then pushed. Failures are
                // reported under the MODIFYFAIL key.
                string connectionStr = LoginProductContext.Login.ConnectionStringForCom;
                using (UFBillComponentAdaptor voucherAdaptor = new UFBillComponentAdaptor(connectionStr, "IM23", order.OrderHeader))
                {
                    order.OrderHeader[0].ccode=voucherAdaptor.GetVoucherCode(false);
                }
                NotifyCellChange();
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SELSARO.U8.IM.COMMON.MODIFYFAIL", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }

        /// <summary>
        /// Removes every visible detail row of the controller's order, back to front so the view
        /// indices stay valid, then adds rowCount rows through BatchAddNewLine.
        /// </summary>
        private void BeforeFillData(DataSet data, int rowCount)
        {
            //删除所有行
            int delrows = order.OrderDetails.DefaultView.Count;
            for (int i = delrows - 1; i >= 0; i--)
            {
                order.OrderDetails.DefaultView[i].Delete();
            }
            //批量增行
            BatchAddNewLine(order, rowCount);
        }

        /// <summary>
        /// Same steps as AddRows, without returning the start index. rowCount 3 gives the AddDetail
        /// row plus two copies; 0 or 1 gives only the AddDetail row.
        /// </summary>
        private void BatchAddNewLine(SelsaRo.U8.IM.Framework.DataModle.Order order, int rowCount)
        {
            DataSet tmp = order;
            this.BF.AddDetail(ref tmp);
            order = tmp as SelsaRo.U8.IM.Framework.DataModle.Order;
            this.order = order;
            this.order.tearDownMemoto();

            if (this.order != null)
            {
                int rowInsert = this.order.OrderDetails.DefaultView.Count - 1; //增加一行数据                        
                System.Data.DataRow newDr = this.order.OrderDetails.DefaultView[rowInsert].Row;
                rowInsert = int.Parse(this.order.OrderDetails.DefaultView[rowInsert].Row["irowno"].ToString());
                for (int i = 1; i < rowCount; i++)
                {
                    System.Data.DataRow newRow = this.order.OrderDetails.NewRow();
                    newRow.ItemArray = newDr.ItemArray;
                    newRow["guids"] = System.Guid.NewGuid().ToString();
                    newRow["irowno"] = i + rowInsert;
                    this.order.OrderDetails.Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Throws InvalidCastException when the dataset is not an Order. For each visible detail
        /// row, it feeds the row's own fquantity into QuantityCaculation so the quantity-derived
        /// columns are recomputed. It then takes the memento snapshot and clears the change list,
        /// so the filled order starts with no pending changes.
        /// </summary>
        private void AfterFillData(DataSet data, string mckey)
        {
            Order tmpData = data as Order;
            if (tmpData == null)
            {
                throw new System.InvalidCastException("data is not order!!");
            }

            //主要是对数量类型的字段从新进行运算(数量，件数，换算率等等).
            QuantityCaculate quantityCaculate = new QuantityCaculate(tmpData.OrderHeader, tmpData.OrderDetails, "IM23", OptionRepManager.Option(LoginProductContext.Login.Context));
            foreach (DataRowView dv in data.Tables["OrderDetails"].DefaultView)
            {
                SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow or = dv.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
                quantityCaculate.QuantityCaculation(or, "fquantity", or.fquantity);
            }

            //最后保存为备忘录对象
            order.setUpMemoto();
            tmpData.ClearChangeFields();
        }

        /// <summary>
        /// Sends edit states to the client under CHANGEDEDITITEMS. The key is removed first so that
        /// only the latest list is carried.
        /// </summary>
        private void NotifyCellStateChange(FieldInfoList fieldEditInfoList)
        {
            if (taskResult.Contains("CHANGEDEDITITEMS"))
            {
                taskResult.Remove("CHANGEDEDITITEMS");
            }
            taskResult.Add("CHANGEDEDITITEMS", fieldEditInfoList);

            OnNotify(taskResult);
        }

        /// <summary>
        /// Returns a new list each time, filled by SetFieldEditInfoList. A detail row past the end
        /// of the view gives an empty list.
        /// </summary>
        private FieldInfoList GetFieldEditInfoList(string section, int row)
        {
            FieldInfoList list = new FieldInfoList();
            SetFieldEditInfoList(section, row, list);
            return list;
        }
        private void SetFieldEditInfoList(string section, int row, FieldInfoList list)
        {
            if (section.ToLower() == "OrderHeader".ToLower())
            {
                // When both calter and cverifier are set, the key header fields, including
                // fexchrate, are forbidden. Otherwise they are editable, except that ccode follows
                // the code rule and fexchrate is left out of the list.
                if (!order.OrderHeader[0].IscalterNull() && !order.OrderHeader[0].IscverifierNull())
                {
                    list.Add(new FieldInfo("OrderHeader", new EditState("cvenname", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cptname", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ctmname", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cincotermcode", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ccode", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ddate", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cexch_name", EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("fexchrate", EditState.EditStateEnum.Forbidden)));
                }
                else
                {
                    list.Add(new FieldInfo("OrderHeader", new EditState("cvenname", EditState.EditStateEnum.Able)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cptname", EditState.EditStateEnum.Able)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ctmname", EditState.EditStateEnum.Able)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cincotermcode", EditState.EditStateEnum.Able)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ccode", this.CcodeCanModify ? EditState.EditStateEnum.Able : EditState.EditStateEnum.Forbidden)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("ddate", EditState.EditStateEnum.Able)));
                    list.Add(new FieldInfo("OrderHeader", new EditState("cexch_name", EditState.EditStateEnum.Able)));
                }
                // When a currency is set and the voucher is not verified, the CurrencyRule states
                // are appended after the base entries.
                if (!order.OrderHeader[0].Iscexch_nameNull()&&order.OrderHeader[0].IscverifierNull())
                {
                    CurrencyRule rule = new SelsaRo.U8.IM.Client.Rule.CurrencyRule();
                    EditStateList list1 = rule.GetEditStates(new FieldInfo("OrderHeader", "cexch_name", order.OrderHeader[0].cexch_name));
                    foreach (EditState state in list1)
                    {
                        list.Add(new FieldInfo("OrderHeader", state));
                    }
                }
            }
            else
            {
                // Detail rows are counted from 1. With 3 view rows, row 3 reads index 2 and row 4
                // returns an empty list.
                if (order.OrderDetails.DefaultView.Count < row)
                {
                    return;
                }
                SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow drv = this.order.OrderDetails.DefaultView[row - 1].Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;

                //如果行关闭了,则设置为不可编辑
                if (!drv.IsclinecloserNull())
                {
                    // A closed line, with clinecloser set, forbids every column in
                    // SetAllItemEditState and adds no further rules.
                    this.SetAllItemEditState(list, row, EditState.EditStateEnum.Forbidden);
                    return;
                }
                else
                {
                    // An open line starts with every column able. The rules below append more
                    // entries for the same columns after these.
                    SetAllItemEditState(list, row, EditState.EditStateEnum.Able);
                    // When the header is both altered and verified, the quantity, unit, price and
                    // money columns are forbidden. Free-item states come from the generate rules
                    // when sotypeid is set, otherwise from the regular rules.
                    if (!order.OrderHeader[0].IscalterNull() && !order.OrderHeader[0].IscverifierNull())
                    {
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvcode", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvname", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "fquantity", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "fnum", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "fchangrate", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "cpucomunitname", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "cpucomunitcode", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "fmoney", EditState.EditStateEnum.Forbidden)));
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "fprice", EditState.EditStateEnum.Forbidden)));
                        if (!drv.IssotypeidNull())
                        {
                            if (!drv.IscinvcodeNull())
                            {
                                // EditState entries use the 1-based row, while the FieldInfo
                                // passed to invRule uses row - 1, the view index.
                                EditStateList list2 = invRule.GetGenerateFreeItemEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                                foreach (EditState state in list2)
                                {
                                    list.Add(new FieldInfo("OrderDetails", state));
                                }
                            }
                        }
                        else
                        {
                            if (!drv.IscinvcodeNull())
                            {
                                EditStateList list2 = invRule.GetFreeItemEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                                foreach (EditState state in list2)
                                {
                                    list.Add(new FieldInfo("OrderDetails", state));
                                }
                            }
                        }
                    }
                    else
                    {
                        // With sotypeid set, only the inventory code and name are locked and the
                        // rest stays able. Without it, the main columns are made able explicitly.
                        // Composition states are added in both cases when cinvcode is set.
                        if (!drv.IssotypeidNull())
                        {
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvcode", EditState.EditStateEnum.Forbidden)));
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvname", EditState.EditStateEnum.Forbidden)));
                            if (!drv.IscinvcodeNull())
                            {
                                EditStateList list2 = invRule.GetGenerateFreeItemEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                                foreach (EditState state in list2)
                                {
                                    list.Add(new FieldInfo("OrderDetails", state));
                                }
                            }
                        }
                        else
                        {
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvcode", EditState.EditStateEnum.Able)));
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvname", EditState.EditStateEnum.Able)));
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fquantity", EditState.EditStateEnum.Able)));
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fmoney", EditState.EditStateEnum.Able)));
                            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fprice", EditState.EditStateEnum.Able)));

                            if (!drv.IscinvcodeNull())
                            {
                                EditStateList list2 = invRule.GetFreeItemEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                                foreach (EditState state in list2)
                                {
                                    list.Add(new FieldInfo("OrderDetails", state));
                                }
                            }
                        }
                        if (!drv.IscinvcodeNull())
                        {
                            EditStateList list2 = invRule.GetComEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                            foreach (EditState state in list2)
                            {
                                list.Add(new FieldInfo("OrderDetails", state));
                            }
                        }
                    }
                    // Whenever a row has an inventory code, bgsp is forbidden and the GSP rule's
                    // states are appended after it.
                    if (!drv.IscinvcodeNull())
                    {
                        list.Add(new FieldInfo("OrderDetails", new EditState(row, "bgsp", EditState.EditStateEnum.Forbidden)));
                        EditStateList list2 = invRule.GetGspItemEditState(new FieldInfo("OrderDetails", "cinvcode", row - 1, drv.cinvcode));
                        foreach (EditState state in list2)
                        {
                            list.Add(new FieldInfo("OrderDetails", state));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same state to 39 detail columns of one row. Closed lines use it to forbid
        /// everything, and open lines use it to start from able.
        /// </summary>
        private void SetAllItemEditState(FieldInfoList list, int row, EditState.EditStateEnum state)
        {
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvcode", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cinvname", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fquantity", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fnum", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fchangrate", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cpucomunitname", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fmoney", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "fprice", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "darrivedate", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "citem_name", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cItemName", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cpackinfo", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "foverflowrange", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree1", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree2", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree3", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree4", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree5", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree6", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree7", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree8", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree9", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cfree10", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine22", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine23", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine24", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine25", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine26", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine27", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine28", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine29", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine30", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine31", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine32", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine33", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine34", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine35", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine36", state)));
            list.Add(new FieldInfo("OrderDetails", new EditState(row, "cdefine37", state)));
        }

        private void OrderDetails_IMDataColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // The dataset is taken from the sender table, not from this.order, so the handler
            // works on whichever Order owns the table, including the dataset passed in reference
            // callbacks.
            SelsaRo.U8.IM.Framework.DataModle.Order order = (sender as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsDataTable).DataSet as SelsaRo.U8.IM.Framework.DataModle.Order;
            PriceCalculate price = new PriceCalculate(order.OrderHeader, order.OrderDetails, "IM23");
            QuantityCaculate qty = new QuantityCaculate(order.OrderHeader, order.OrderDetails, "IM23", OptionRepManager.Option(LoginProductContext.Login.Context));
            // Price and amount columns recompute prices; fnum and fchangrate recompute quantities;
            // fquantity does both. A quantity or inventory change also looks up the vendor price
            // again. Any other column name throws ApplicationException.
            switch (e.Column.ColumnName)
            {
                case "fprice":
                    price.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "fquantity":
                    price.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    qty.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    SetDetailVendorInventoryPrice(order.OrderHeader, e.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow);
                    break;
                case "fmoney":
                    price.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "fnum":
                    qty.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    SetDetailVendorInventoryPrice(order.OrderHeader, e.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow);
                    break;
                case "fchangrate":
                    qty.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    SetDetailVendorInventoryPrice(order.OrderHeader, e.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow);
                    break;
                case "cinvcode":
                case "cinvname":
                    // A new inventory code or name clears the quantity and count before the vendor
                    // price lookup.
                    this.ClearQtyWhenInvCodeChanged(e.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow);
                    SetDetailVendorInventoryPrice(order.OrderHeader, e.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow);
                    break;
                default:
                    throw new System.ApplicationException("no such a event trigger field!!");
            }

        }

        private void OrderHeader_IMDataColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // PriceCalculate is built from the sender's dataset, as in the detail handler.
            SelsaRo.U8.IM.Framework.DataModle.Order order = (sender as SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderDataTable).DataSet as SelsaRo.U8.IM.Framework.DataModle.Order;
            PriceCalculate price = new PriceCalculate(order.OrderHeader, order.OrderDetails, "IM23");
            switch (e.Column.ColumnName)
            {
                case "fsummoney":
                    price.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "fexchrate":
                    price.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                // A date or currency change refreshes the exchange rate and all vendor prices,
                // then pushes the header edit states (row -1), since the CurrencyRule states
                // depend on the currency.
                case "ddate":
                case "cexch_name":
                    this.SetExchRate();
                    this.SetAllDetailsVendorInventoryPrice(sender as SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderDataTable);
                   
                    NotifyCellStateChange(GetFieldEditInfoList("OrderHeader", -1));
                    break;
                // A vendor or incoterm change refreshes vendor prices on every detail row without
                // touching the rate.
                case "cincotermcode":
                case "cvenname":
                    this.SetAllDetailsVendorInventoryPrice(sender as SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderDataTable);
                    break;
                default:
                    throw new System.ApplicationException("no such a event trigger field!!");
            }
        }
        private void SetAllDetailsVendorInventoryPrice(SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderDataTable header)
        {
            // Returns when the sender is not a header table. It also returns when prices are
            // entered by hand, and it refreshes rows only when vendor name, incoterm and date are
            // all set.
            if (header == null)
            {
                return;
            }
            SelsaRo.U8.IM.Framework.SystemInfo.SysInfo option = OptionRepManager.Option(LoginProductContext.Login.Context);
            if (option.bInputPriceByHand)
            {
                return ;
            }
            
            SelsaRo.U8.IM.Framework.DataModle.Order order = header.DataSet as SelsaRo.U8.IM.Framework.DataModle.Order;

            if (!header[0].IscvennameNull() && !header[0].IscincotermcodeNull() && !header[0].IsddateNull())
            {
                foreach (System.Data.DataRowView drv in order.OrderDetails.DefaultView)
                {
                    SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow detail = drv.Row as SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow;
                    if (detail != null)
                    {
                        SetDetailVendorInventoryPrice(header, detail);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing when prices are entered by hand or when any of vendor name, currency,
        /// incoterm, date, inventory code or quantity is null. Otherwise it queries the price with
        /// the six conditions and writes it to fprice through SetValue. An IndexOutOfRangeException
        /// from the query is ignored and leaves fprice unchanged; other exceptions leave the
        /// method.
        /// </summary>
        private void SetDetailVendorInventoryPrice(SelsaRo.U8.IM.Framework.DataModle.Order.OrderHeaderDataTable header, SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow detail)
        {
            SelsaRo.U8.IM.Framework.SystemInfo.SysInfo option = OptionRepManager.Option(LoginProductContext.Login.Context);
            if (option.bInputPriceByHand)
            {
                return;
            }
            Decimal price = new decimal(0);
            if (!header[0].IscvennameNull() && !header[0].Iscexch_nameNull() && !header[0].IscincotermcodeNull() && !header[0].IsddateNull() && !detail.IscinvcodeNull() && !detail.IsfquantityNull())
            {

                Hashtable htCondition = new Hashtable();
                htCondition.Add("cvencode", header[0].cvencode);
                htCondition.Add("cincotermcode", header[0].cincotermcode);
                htCondition.Add("ddate", header[0].ddate);
                htCondition.Add("cexch_name", header[0].cexch_name);
                htCondition.Add("cinvcode", detail.cinvcode);
                htCondition.Add("fquantity", detail.fquantity);
                try
                {
                    price = NoTransBF.QueryVendoryInventoryPrice(htCondition);
                    detail.SetValue("fprice", price);
                }
                catch (System.IndexOutOfRangeException) { }
            }
        }
        /// <summary>
        /// The rate is captured before fquantity and fnum are cleared. When the captured value is
        /// not DBNull, it is written back through SetValue.
        /// </summary>
        private void ClearQtyWhenInvCodeChanged(SelsaRo.U8.IM.Framework.DataModle.Order.OrderDetailsRow detail)
        {
            Object oRate = detail["fchangrate"];

            detail.SetValue("fquantity", System.DBNull.Value);
            detail.SetValue("fnum", System.DBNull.Value);
            if (oRate != System.DBNull.Value || oRate.ToString() != string.Empty)
            {
                detail.SetValue("fchangrate", System.Convert.ToDecimal(oRate));
            }
        }

        /// <summary>
        /// Needs both date and currency on header row 0, otherwise it returns. A null idec is
        /// passed as 0 decimals; otherwise idec is converted to an int. CurrencyRule.GetRate fills
        /// Rate, which is written to fexchrate through SetValue.
        /// </summary>
        private void SetExchRate()
        {
            if (this.order.OrderHeader[0].IsddateNull() || this.order.OrderHeader[0].Iscexch_nameNull())
            {
                return;
            }
            Currency currency;
            if (order.OrderHeader[0].IsidecNull())
            {
                currency = new Currency(order.OrderHeader[0].cexch_name, order.OrderHeader[0].ddate, 0);
            }
            else
            {
                currency = new Currency(order.OrderHeader[0].cexch_name, order.OrderHeader[0].ddate, System.Convert.ToInt32(order.OrderHeader[0]["idec"].ToString()));
            }
            CurrencyRule rule = new SelsaRo.U8.IM.Client.Rule.CurrencyRule();
            rule.GetRate(ref currency);
            order.OrderHeader[0].SetValue("fexchrate", currency.Rate);
        }

        private void Refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            switch (e.fieldInfo.FieldName)
            {
                case "cpucomunitname":
                    string CCOMUNITCODE = this.order.OrderDetails.DefaultView[e.fieldInfo.Row]["ccomunitcode"].ToString();
                    // Limits unit choices to the group of the row's ccomunitcode, with single
                    // quotes doubled, so O'K becomes O''K. This case returns without adding the
                    // auth filter.
                    e.extentedFilter = "(cgroupcode = (select top 1 cgroupcode from computationunit where ccomunitcode = '"+CCOMUNITCODE.Replace("'", "''")+"'))";
                    return;
            }

            // A non-empty existing filter A combined with a non-blank auth string B gives "(A and
            // B)". A blank B leaves A as it is. An empty A is replaced by B.
            if (e.extentedFilter.Length > 0)
            {
                string authFilterStr = this.GetAuthString(e.archiveName, e);
                if (authFilterStr.Trim() != "")
                {
                    e.extentedFilter = "(" + e.extentedFilter + " and " + this.GetAuthString(e.archiveName, e) + ")";
                }
            }
            else
            {
                e.extentedFilter = this.GetAuthString(e.archiveName, e);
            }
        }

        /// <summary>
        /// Applies only to vendor references, and administrators skip it. The department and person
        /// checks are configured separately.
        /// </summary>
        void Refer_CheckReturnValidate(ReferFieldInfo referField, ref IReturnData data, Int32 type)
        {

            if (referField.FieldName.ToLower() == "cvenabbname" || referField.FieldName.ToLower() == "cvenname")
            {
                SelsaRo.U8.IM.Framework.LoginService.LoginService loginSvr = new SelsaRo.U8.IM.Framework.LoginService.LoginService(
                    LoginProductContext.ProductContext.calledContext);
                if (loginSvr.UserInfo.IsAdmin) return;

                // Each returned row's vendor department is checked once per distinct code, and the
                // result is cached in a hashtable. Rows with codes D1, D1 and D2 call
                // ApplyDataAuth twice.
                if (OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bDepartmentControl)
                {
                    Hashtable htAuthDepartment = new Hashtable();
                    for (int i = 0; i < data.GetRowCount(); i++)
                    {
                        string cvendepartcode = "";
                        try
                        {
                            // A row without a cvendepartcode column makes GetItem throw, and the
                            // code is then treated as "".
                            cvendepartcode = data.GetItem(i, "cvendepartcode").ToString();
                        }
                        catch
                        {
                            cvendepartcode = "";
                        }
                        Boolean bAuth = true;
                        if (htAuthDepartment.Contains(cvendepartcode))
                        {
                            bAuth = (bool)htAuthDepartment[cvendepartcode];
                        }
                        else
                        {
                            if (!SelsaRo.U8.IM.Framework.Auth.IMDataAuthManager.ApplyDataAuth(loginSvr,
                            SelsaRo.U8.IM.Framework.Auth.DataAuthEnum.Department, cvendepartcode,
                            new SelsaRo.U8.IM.Common.OperationType.Edit(), "IM23"))
                            {
                                bAuth = false;
                            }
                        }
                        if (!bAuth)
                        {
                            // For a department without rights, the code and name are cleared on
                            // that row only, so the rest of the reference result is kept.
                            data.SetItem(i, "cvendepartcode", null);
                            data.SetItem(i, "cvendepartname", null);
                        }
                        if (!htAuthDepartment.Contains(cvendepartcode))
                        {
                            htAuthDepartment.Add(cvendepartcode, bAuth);
                        }
                    }
                }

                // Same scheme for the vendor person: the name is checked against Operator rights,
                // and when rights are missing both the person code and the person name are
                // cleared.
                if (OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bPersonControl)
                {
                    Hashtable htAuthDepartment = new Hashtable();
                    for (int i = 0; i < data.GetRowCount(); i++)
                    {
                        string cvenppersonname = "";
                        try
                        {
                            cvenppersonname = data.GetItem(i, "cvenppersonname").ToString();
                        }
                        catch
                        {
                            cvenppersonname = "";
                        }
                        Boolean bAuth = true;
                        if (htAuthDepartment.Contains(cvenppersonname))
                        {
                            bAuth = (bool)htAuthDepartment[cvenppersonname];
                        }
                        else
                        {
                            if (!SelsaRo.U8.IM.Framework.Auth.IMDataAuthManager.ApplyDataAuth(loginSvr,
                            SelsaRo.U8.IM.Framework.Auth.DataAuthEnum.Operator, cvenppersonname,
                            new SelsaRo.U8.IM.Common.OperationType.Edit(), "IM23"))
                            {
                                bAuth = false;
                            }
                        }
                        if (!bAuth)
                        {
                            data.SetItem(i, "cvenppersoncode", null);
                            data.SetItem(i, "cvenppersonname", null);
                        }
                        if (!htAuthDepartment.Contains(cvenppersonname))
                        {
                            htAuthDepartment.Add(cvenppersonname, bAuth);
                        }
                    }
                }
            }
        }
        private string GetAuthString(string archivename, SetExtentedFilterArg e)
        {
            // Passes straight through to the base controller's auth filter.
            return base.GetAuthString(archivename, e);
        }

        /// <summary>
        /// 作用:  提交
        /// </summary>
        [Task("DoSubmit")]
        public virtual string DoSubmit()
        {
            try
            {
                // Submits the voucher as IM23 through SubmitService with the product context. The
                // dataset may come back replaced by ref, so it is reassigned through order before
                // it is serialized.
                SubmitService svr = new SubmitService(LoginProductContext.ProductContext);
                DataSet ds = data;
                svr.DoSubmit("IM23", ref ds);
                order = ds as Order;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SELSARO.U8.IM.COMMON.DOSUBMITFAIL", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }
        /// <summary>
        /// 作用:  撤销提交
        /// </summary>
        [Task("UnDoSubmit")]
        public virtual string UnDoSubmit()
        {
            try
            {
                // Same steps as DoSubmit, calling UnDoSubmit instead.
                SubmitService svr = new SubmitService(LoginProductContext.ProductContext);
                DataSet ds = data;
                svr.UnDoSubmit("IM23", ref ds);
                order = ds as Order;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(base.TransferedErrName, e.Message);
            }
            catch (Exception e)
            {
                UFBizException exception = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNDOSUBMITFAIL", e);
                base.TaskResult.AddError(base.TransferedErrName, exception.Message);
            }
            return "OK";
        }
    }

}
