/*
 * Drives a header-and-detail arrival voucher on the client side. Each TaskAttribute method reads
 * its inputs from the task and calls a business-facade object picked by m_objectid. It stores the
 * returned dataset through the arrival property and writes header and detail XML into the task
 * result. Assigning arrival re-hooks column-change handlers that recompute prices, quantities,
 * shelf-life dates and exchange rates. Per-row edit states are built on request and pushed out
 * through OnNotify. Most task methods catch their own errors, add them to the task result and
 * still return "OK", so callers must check the result's errors rather than the return value.
 */
using System;
using System.Data;
using System.Collections;


using SelsaRo.U8.IM.Framework.DataModle;

using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Framework.Reference;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// ArrivalCard 的摘要说明
    /// 这个类没有考虑多线程环境下的同步
    /// </summary>
    public class ArrivalCard : IMControllerBase
    {
        /// <summary>
        /// Starts as "IM25" and may be replaced in Initialize from the "ObjectId" property. It
        /// picks the BF and NoTransBF implementations, adds the extra IM25-only trigger fields and
        /// calculations, and becomes the cVouchType value in Filter. It must be set before the
        /// first facade call, because both facade properties read it on every access.
        /// </summary>
        private string m_objectid = "IM25";
        /// <summary>
        /// Row-keyed cache of FieldInfoList values that SetRowEditState sends back for a row. It is
        /// cleared whenever another voucher is loaded (Create, every navigation method, Refresh),
        /// so edit states cached for one voucher's row numbers are not replayed against a different
        /// voucher.
        /// </summary>
        private System.Collections.Hashtable cellEditCache = new System.Collections.Hashtable();
        #region 事件追踪
        /// <summary>
        /// One InventoryRule shared by the edit-state builders. It turns a row's inventory code
        /// into GSP, batch/quality, free-item and common edit states.
        /// </summary>
        InventoryRule invRule = new InventoryRule();

        #endregion

        public ArrivalCard()
        {
        }
        /// <summary>
        /// Backing store shared by the arrival property and the Data override. Code that assigns
        /// this field directly would bypass InitEvents and leave the change handlers unattached to
        /// the new tables.
        /// </summary>
        private SelsaRo.U8.IM.Framework.DataModle.Arrival data;
        /// <summary>
        /// Arrival data
        /// </summary>
        protected SelsaRo.U8.IM.Framework.DataModle.Arrival arrival
        {
            get
            {
                return data;
            }
            // Every voucher replacement in this class goes through this setter, so the header and
            // detail change handlers are always attached to the current tables. The value must not
            // be null, because InitEvents dereferences its tables immediately.
            set
            {
                data = value;
                // Runs after the assignment because InitEvents reads the field, not its parameter.
                InitEvents(data);
            }
        }

        /// <summary>
        /// get the dataset
        /// </summary>
        protected override SelsaRo.U8.IM.Framework.DataModle.IMDataSet Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// get the detail tale name
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "ArrivalDetail";
        }

        /// <summary>
        /// get the head tableName
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "ArrivalHeader";
        }

        /// <summary>
        /// 操作对象id
        /// </summary>
        /// <returns></returns>
        protected override string ObjectID()
        {
            return "IM25";
        }

        UFBizException _errState;

        /// <summary>
        /// Save, Delete, Open and Close pass this object to the facade when the task carries a
        /// non-empty "errString". When they find no errString they pass null instead.
        /// </summary>
        protected UFBizException errState
        {
            get
            {
                // Created lazily on first access, so an instance exists whenever a caller reads
                // the property, even if nothing was ever assigned.
                if (_errState == null) _errState = new UFBizException();
                return _errState;
            }
            set
            {
                _errState = value;
            }
        }

        private string _filterString = "";
        protected string FilterString
        {
            get
            {
                return _filterString;
            }
            set
            {
                _filterString = value;
            }
        }

        /// <summary>
        /// Guards the one-time load of the voucher-code setup that both CcodeCanModify and
        /// CCodeSetUpXml trigger. Once set, nothing shown resets it, so the setup is not reloaded
        /// when a different voucher is loaded later.
        /// </summary>
        bool _ccodeSetUpInitialized = false;
        bool _ccodeCanModify;
        /// <summary>
        /// Reading this property may call the code-setup service. It therefore needs arrival to be
        /// loaded already, because SetCodeSetUp passes the header table to the adaptor.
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

        string _ccodeSetUpXml = string.Empty;
        /// <summary>
        /// Initialize copies this into the result as "CCODESETXML". The first read fetches the
        /// setup if CcodeCanModify has not already done so.
        /// </summary>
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
        /// 设置单据编码设置信息, 应该在数据加载之后
        /// </summary>
        private void SetCodeSetUp()
        {
            // The object id is always the literal "IM25" here, whatever m_objectid holds. The
            // adaptor is disposed by the using block once the setup is read.
            string connectionStringForCom = LoginProductContext.Login.ConnectionStringForCom;

            using (SelsaRo.U8.IM.Framework.VoucherCode.UFBillComponentAdaptor componetAdapter = new SelsaRo.U8.IM.Framework.VoucherCode.UFBillComponentAdaptor(connectionStringForCom, "IM25", arrival.ArrivalHeader))
            {
                SelsaRo.U8.IM.Framework.VoucherCode.VoucherCodeSetUp code = componetAdapter.GetVoucherCodeSetUp();
                // FillAnyWay and SysSeed set the flag true and SelfSetUp sets it false. Any other
                // setup value leaves _ccodeCanModify at its previous value, which is false on a
                // first load.
                if (code.SetUp == SelsaRo.U8.IM.Framework.VoucherCode.VoucherCodeSetUpEnum.FillAnyWay
                    || code.SetUp == SelsaRo.U8.IM.Framework.VoucherCode.VoucherCodeSetUpEnum.SysSeed)
                {
                    _ccodeCanModify = true;
                }
                else if (code.SetUp == SelsaRo.U8.IM.Framework.VoucherCode.VoucherCodeSetUpEnum.SelfSetUp)
                {
                    _ccodeCanModify = false;
                }
                _ccodeSetUpXml = code.SetUpXml;
                // Marked initialized only after the setup has been read and stored. If
                // GetVoucherCodeSetUp throws, the flag stays false and the next property read
                // tries again.
                _ccodeSetUpInitialized = true;
            }
        }

        /// <summary>
        /// 事件初始化
        /// </summary>
        /// <param name="arrival">电子件</param>
        private void InitEvents(SelsaRo.U8.IM.Framework.DataModle.Arrival arrival)
        {
            // Removing before adding keeps each handler attached once per table. Assigning the
            // same dataset twice therefore does not double the calculations, and removing a
            // handler that was never attached is a no-op for C# events.
            data.ArrivalDetail.IMDataColumnChanged -= new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(ArrivalDetail_IMDataColumnChanged);
            data.ArrivalHeader.IMDataColumnChanged -= new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(ArrivalHeader_IMDataColumnChanged);
            data.ArrivalDetail.IMDataColumnChanged += new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(ArrivalDetail_IMDataColumnChanged);
            data.ArrivalHeader.IMDataColumnChanged += new SelsaRo.U8.IM.Framework.DataModle.IMDataTable.IMDataColumnChangeEventHandler(ArrivalHeader_IMDataColumnChanged);
        }

        /// <summary>
        /// Builds the first screen in three ways. A given "ID" loads that voucher, after an
        /// optional Browse permission check. Otherwise the "thelast" option loads the last voucher.
        /// Anything else gives a blank voucher. The business-type table is fetched first because
        /// both Vtid fallbacks and the final SetVoucherVtidInfoToResult need it.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            //业务类型枚举列表
            Hashtable htBusTypes = SelsaRo.U8.IM.Client.Controllers.Service.VoucherService.GetVoucherAllVtid("IM25");

            #region 显示指定的单据内容
            if (result.Contains("ObjectId"))
            {
                // Must come before any facade access below, since NoTransBF and the CheckAuth call
                // both use m_objectid.
                this.m_objectid = result.GetProperty("ObjectId").ToString();
            }
            //确定显示哪一张单据
            if (result.Contains("FILTERSTRING"))
            {
                FilterString = base.TaskResult.GetProperty("FILTERSTRING").ToString();
            }
            
            #endregion
            //检查是否已经指定了显示的单据id
            if (result.Contains("ID"))
            {
                // Convert.ToInt32 accepts a boxed number or a numeric string. A value that cannot
                // be converted throws here, outside any catch in this method.
                int sid = Convert.ToInt32(result.GetProperty("ID"));
                bool denied = false;
                //是否需要进行数据权限的判断
                if (result.Contains("checkauth"))
                {
                    string checkAuth = result.GetProperty("checkauth").ToString();
                    // Only the exact string "1" enables the check. Any other value, or a missing
                    // "checkauth" key, loads the voucher without checking permission.
                    if (checkAuth == "1")
                    {

                        #region 检查授权情况
                        bool bretauth;
                        SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF();
                        LoginProductContext.SetContext(bf);
                        // On a failed Browse permission check the error goes into the result and a
                        // blank voucher replaces the requested one. The screen opens empty instead
                        // of failing.
                        bretauth = bf.CheckAuth(sid, m_objectid, UFBizOperationTypeEnum.Browse);
                        if (!bretauth)
                        {
                            UFBizException e = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                            base.TaskResult.AddError(TransferedErrName, e.Message);
                            denied = true;
                        }
                        #endregion
                    }
                }
                if (denied)
                {
                    this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                    // setUpMemoto puts the blank voucher in its saved baseline state, the same
                    // step used wherever this class builds an empty voucher.
                    this.arrival.setUpMemoto();
                }
                else
                {
                    arrival = NoTransBF.GetData(sid) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                }
                // Taken from the loaded or blank voucher's first header row. A voucher with no
                // header rows yields "".
                result.Add("Vtid", this.GetCurrentVTID());
            }
            else
            {

                try
                {
                    //根据配置选项，确定显示哪一张单据，
                    //可以选择最近一张单据和空白单据
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context).EnterVoucherMode.ToLower() == "thelast")
                    {
                        arrival = NoTransBF.GetLast(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                        string U_tempVoucherTypeValue = this.GetCurrentVTID();
                        // When the last voucher has no header row, GetCurrentVTID returns "" and
                        // the default template id from the business-type table is used instead.
                        if (U_tempVoucherTypeValue == "")
                            U_tempVoucherTypeValue = GetDefaultVTID(htBusTypes);
                        result.Add("Vtid", U_tempVoucherTypeValue);

                        // Tells the caller that the voucher shown is already the last one, so
                        // forward navigation starts at the end.
                        base.TaskResult.Add("ISLAST", true);
                    }
                    else
                    {
                        //create a empty voucher
                        this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                        this.arrival.setUpMemoto();
                        //设置单据类型
                        result.Add("Vtid", GetDefaultVTID(htBusTypes));
                    }
                }
                catch (UFBizException)  //无单据时，取最后一张单据失败
                {
                    //create a empty voucher
                    this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                    this.arrival.setUpMemoto();
                    //设置单据类型
                    result.Add("Vtid", GetDefaultVTID(htBusTypes));
                }
            }
            SelsaRo.U8.IM.Client.Controllers.Service.VoucherService.SetVoucherVtidInfoToResult(htBusTypes, result);

            // Read only after arrival is assigned on every path above, because the lazy setup load
            // needs the header table.
            base.TaskResult.Add("CCODESETXML", this.CCodeSetUpXml);

            this.SetDataToResult(data, result);
        }

        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <returns></returns>
        private string GetCurrentVTID()
        {
            // Returns the first header row's ivtid as text, or "" when the header table is empty.
            // Callers use "" to mean "fall back to a default".
            if (data.ArrivalHeader.Count == 0)
                return "";
            else
                return data.ArrivalHeader[0].ivtid.ToString();
        }

        /// <summary>
        /// Expects htVtid["SHOWTEMP"] to be a nested Hashtable holding "def_id". If either key is
        /// missing the result is "". For example, a table whose SHOWTEMP entry has def_id 5 returns
        /// "5".
        /// </summary>
        private string GetDefaultVTID(Hashtable htVtid)
        {
            if (htVtid.Contains("SHOWTEMP"))
            {
                Hashtable tempInfo = htVtid["SHOWTEMP"] as Hashtable;
                if (tempInfo.Contains("def_id"))
                {
                    return tempInfo["def_id"].ToString();
                }
            }
            return "";
        }
        //获得对应的BF对象
        private SelsaRo.U8.IM.Common.Interface.ITransArrivalBF BF
        {
            // Builds a new facade on each access: ArrivalBF for "IM25", UnArrivalBF for "IM26",
            // and RejectBF for every other id. Each instance gets the login context before it is
            // returned. Two uses of BF in one method therefore talk to two separate objects.
            get
            {
                SelsaRo.U8.IM.Common.Interface.ITransArrivalBF a;

                if (this.m_objectid == "IM25")
                {
                    a = new ArrivalBF();
                }
                else if (m_objectid == "IM26")
                {
                    a = new UnArrivalBF();
                }
                else
                {
                    a = new RejectBF();
                }
                LoginProductContext.SetContext(a as SelsaRo.U8.Framework.BizBase.IContextContainer);

                return a;
            }
        }

        //获得对应的nontransBF对象

        private SelsaRo.U8.IM.Common.Interface.INoTransArrivalBF NoTransBF
        {

            // Same selection as BF, but for the read-side facade used for Create, Modify, GetData
            // and navigation. It is also rebuilt with login context on every access.
            get
            {
                SelsaRo.U8.IM.Common.Interface.INoTransArrivalBF a;

                if (this.m_objectid == "IM25")
                {
                    a = new NoTransArrivalBF();
                }
                else if (m_objectid == "IM26")
                {
                    a = new NoTransUnArrivalBF();
                }
                else
                {
                    a = new NoTransRejectBF();
                }

                LoginProductContext.SetContext(a as SelsaRo.U8.Framework.BizBase.IContextContainer);


                return a;
            }

        }

        /// <summary>
        /// Converts both tables to display XML and adds them as "HEADERXML" and "DETAILXML". Every
        /// method that changes the voucher calls this so the caller can repaint the whole form.
        /// </summary>
        private void SetDataToResult(SelsaRo.U8.IM.Framework.DataModle.Arrival data, TaskResult result)
        {
            string xmlHead = SelsaRo.U8.IM.Common.UFVoucherDisplayConvertor.GetVoucherXML(data.ArrivalHeader);
            string xmlDetail = SelsaRo.U8.IM.Common.UFVoucherDisplayConvertor.GetVoucherXML(data.ArrivalDetail);

            result.Add("HEADERXML", xmlHead);
            result.Add("DETAILXML", xmlDetail);
        }

        /// <summary>
        /// Looks up the enum table for the field, the column that holds its id and the id matching
        /// the displayed text, all under "IM25". It writes the id into header row 0, or into detail
        /// Rows[field.Row]. A blank id, or any exception on the way, returns false, so callers
        /// cannot tell a missing value from a lookup failure.
        /// </summary>
        private bool SetEnumData(FieldInfo field, bool IsHead)
        {
            try
            {
                SelsaRo.U8.IM.Client.Enum.EnumService service = new SelsaRo.U8.IM.Client.Enum.EnumService();
                string tableName = service.GetEnumTableName("IM25", field.FieldName);
                string idField = service.GetIDField("IM25", tableName, field.FieldName);
                string EnumID = service.GetEnumDataID(tableName, field.FieldValue.ToString());
                if (EnumID.Trim() == "")
                    return false;
                // IsHead picks the header's only row. Otherwise field.Row is used as an index into
                // the raw Rows collection.
                if (IsHead)
                    this.arrival.ArrivalHeader.Rows[0][idField] = EnumID;
                else
                    this.arrival.ArrivalDetail.Rows[field.Row][idField] = EnumID;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shortcut that targets this controller's own task result.
        /// </summary>
        private void SetDataToResult(SelsaRo.U8.IM.Framework.DataModle.Arrival data)
        {
            this.SetDataToResult(data, this.taskResult);
        }

        #region Method
        /// <summary>
        /// create 方法创建一张空白单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Create")]
        public virtual string Create()
        {
            // Asks the read-side facade for a new voucher and stamps it with the caller's VTID. It
            // then clears row caches, records a clean baseline and returns the XML. Facade errors
            // are reported under TransferedErrName. Any other exception, for example a missing
            // "VTID" property, is wrapped with the CreateFail key.
            try
            {
                this.arrival = this.NoTransBF.Create() as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                //设置当前单据类型
                int vtID = 0;
                // An empty VTID is stored as -1. For example "" gives ivtid -1, while "7" gives 7.
                if (task.GetProperty("VTID").ToString() == "")
                {
                    vtID = -1;
                }
                else
                {
                    vtID = Convert.ToInt32(task.GetProperty("VTID"));
                }
                arrival.ArrivalHeader[0].ivtid = vtID;
                cellEditCache.Clear();

                //create成功要保存临时场景
                arrival.setUpMemoto();

                SetDataToResult(arrival);

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CreateFail", ex);
                base.TaskResult.AddError(TransferedErrName, e1.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 处理界面修改消息
        /// </summary>
        /// <returns>错误代码</returns>
        [TaskAttribute("Modify")]
        public virtual string Modify()
        {
            try
            {
                //数据处理部分 ------------------------------
                DataSet ds = data;
                // The facade may replace the dataset through the ref parameter. Assigning the
                // result back through arrival re-attaches the change handlers to whatever came
                // back.
                NoTransBF.Modify(ref ds);
                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.ModifyFail", ex);
                base.TaskResult.AddError(TransferedErrName, e1.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 保存方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Save")]
        public virtual string Save()
        {
            // Captured before try so the finally block can store whatever dataset the facade left
            // in ds, even when Save throws after the server has already saved.
            DataSet ds = this.arrival;
            //是否带出返回参数，针对生单业务
            string errString = string.Empty;
            // A present, non-empty "errString" is loaded into errState and passed to the facade.
            // An absent or empty one sends null.
            if (task.Contains("errString"))
            {
                errString = task.GetProperty("errString").ToString();
                if (errString.Length == 0) errString = string.Empty;

                errState.SetErrState(errString);
            }
            try
            {
                if (errString == string.Empty)
                {
                    BF.Save(ref ds, null);//为库存预留传空
                }
                else
                {
                    BF.Save(ref ds, errState);
                }
                SetDataToResult(ds as SelsaRo.U8.IM.Framework.DataModle.Arrival);
                return "OK";
            }
            catch (UFBizException e)
            {
                // Errors whose keys start with "stockcontrol" are reported under "PROMPTERROR",
                // apart from all other failures, which use TransferedErrName. Open, Close and
                // Delete use the same split.
                bool HaveStockCheckEx = HaveStockCheckException(e);

                if (HaveStockCheckEx)
                {
                    base.TaskResult.AddError("PROMPTERROR", e.Message);
                }
                else
                {
                    base.TaskResult.AddError(TransferedErrName, e.Message);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.SaveFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            finally
            {
                //注：这里一定要保留，生单业务会出现BF层保存成功，而客户端异常情况
                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            }
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Delete")]
        public virtual string Delete()
        {
            // Deletes on the server first. Only after that succeeds does it load the last voucher
            // in the current filter into the workspace. If there is none, a blank voucher replaces
            // it.
            try
            {
                // A voucher with no header row throws here and ends up under the DeleteFail
                // message without any server call.
                int sid = this.data.ArrivalHeader[0].id;

                DataSet ds = data;

                //是否带出返回参数
                string errString = string.Empty;
                if (task.Contains("errString"))
                {
                    errString = task.GetProperty("errString").ToString();
                    if (errString.Length == 0) errString = string.Empty;

                    errState.SetErrState(errString);
                }

                //在服务器端先删除，需要在确保删除成功后，才在本地工作区删除
                if (errString == string.Empty)
                {
                    BF.Delete(ds, null);//为库存预留传空
                }
                else
                {
                    BF.Delete(ds, errState);
                }

                //获得删除后的工作区
                try
                {
                    // The UFBizException from GetLast only means that no voucher is left, so it
                    // gives a blank voucher instead of reaching the outer catch.
                    arrival = NoTransBF.GetLast(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                }
                catch (UFBizException)
                {

                    //create a empty voucher
                    this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                    this.arrival.setUpMemoto();
                }
                SetDataToResult(arrival);
                return "OK";
            }
            catch (UFBizException e)
            {
                bool HaveStockCheckEx = HaveStockCheckException(e);

                if (HaveStockCheckEx)
                {
                    base.TaskResult.AddError("PROMPTERROR", e.Message);
                }
                else
                {
                    base.TaskResult.AddError(TransferedErrName, e.Message);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.DeleteFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 判断异常中是否是库存账管理中相关的服务器错误
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected bool HaveStockCheckException(UFBizException e)
        {
            // Returns true when any error key begins with "stockcontrol" (case-sensitive). For
            // example "stockcontrol.shortage" matches, while "StockControl.x" and "xstockcontrol"
            // do not. An exception with no errors returns false.
            if (e.Errors.Count > 0)
            {
                foreach (string s in e.Errors.Errors.Keys)
                {
                    if (s.IndexOf("stockcontrol") == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 向下翻单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToNext")]
        public virtual string GetNext()
        {
            // The empty-header check before the call stops a blank voucher from asking for "next
            // after nothing". The check after it detects that the facade found no later voucher.
            // Both raise CurrentIsLast, and the catch then sets ISLAST.
            UFBizException e;
            try
            {
                UFBizException e1;
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    e1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    e1.Raise();
                }
                int deSid = data.ArrivalHeader[0].id;
                arrival = NoTransBF.GetNext(deSid, FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                //检查是否已经到达工作区尾部了
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    e1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    e1.Raise();
                }
                SetDataToResult(data);

                // VTID lets the caller switch its voucher-type display to the type of the newly
                // loaded voucher.
                this.taskResult.Add("VTID", data.ArrivalHeader[0].ivtid);
                //删除缓存
                this.cellEditCache.Clear();
                return "OK";
            }
            catch (UFBizException e_)
            {
                // Set for every UFBizException, including failures from the facade itself, not
                // only for the end-of-list case.
                base.TaskResult.Add("ISLAST", true);
                base.TaskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                e = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetNextFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 向上翻单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToPrevious")]
        public virtual string GetPrevious()
        {
            try
            {
                //防止在单据管理情况下，删光最后一张单据后，再向上翻单据时出现错误
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    // With no current header there is no id to step back from, so the last voucher
                    // is loaded instead. GetLast writes its own result entries and errors.
                    GetLast();
                    return "OK";
                }

                int deSid = data.ArrivalHeader[0].id;
                arrival = NoTransBF.GetPrevious(deSid, FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                //检查是否已经到达工作区头部了
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                    e.Raise();
                }
                SetDataToResult(data);


                this.taskResult.Add("VTID", data.ArrivalHeader[0].ivtid);
                //删除缓存
                this.cellEditCache.Clear();
                return "OK";
            }
            catch (UFBizException e_)
            {
                // Any UFBizException, the CurrentIsFirst case included, marks the caller as being
                // at the first voucher.
                base.TaskResult.Add("ISFIRST", true);
                this.taskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetPreviousFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 向首翻单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToFirst")]
        public virtual string GetFirst()
        {
            try
            {
                // Loads the first voucher that matches FilterString. An empty result raises
                // CurrentIsFirst, which is reported like any other facade error.
                arrival = NoTransBF.GetFirst(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                //检查是否已经到达工作区头部了
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                    e.Raise();
                }
                SetDataToResult(data);

                this.taskResult.Add("VTID", data.ArrivalHeader[0].ivtid);

                // Added only on success. When no voucher matches, only the error is added.
                base.TaskResult.Add("ISFIRST", true);
                //delete缓存
                this.cellEditCache.Clear();

                return "OK";
            }
            catch (UFBizException e_)
            {
                base.TaskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetFirstFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }


        }
        [TaskAttribute("ToLast")]
        public virtual string GetLast()
        {
            UFBizException e;
            try
            {
                // Mirror of GetFirst: it loads the last matching voucher and sets ISLAST only when
                // one was found.
                arrival = NoTransBF.GetLast(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                //检查是否已经到达工作区尾部了
                if (data.ArrivalHeader.Rows.Count == 0)
                {
                    e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                    e.Raise();
                }
                SetDataToResult(data);

                this.taskResult.Add("VTID", data.ArrivalHeader[0].ivtid);

                base.TaskResult.Add("ISLAST", true);
                //删除缓存
                this.cellEditCache.Clear();
                return "OK";
            }
            catch (UFBizException e_)
            {
                this.taskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                e = new UFBizException("", "", "SelsaRo.U8.IM.Common.GetLastFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 增行、修改、删行
        /// </summary>
        /// <returns>true/false</returns>
        [TaskAttribute("DetailPropertyChanged")]
        public virtual string DetailPropertyChanged()
        {
            // Applies one detail-cell edit in a fixed order. First enum text is turned into an id,
            // then reference lookups fill related fields. Trigger fields go through SetValue and
            // plain fields are written straight to the view. Edit states are then sent for the row
            // and the dataset is committed. On failure it undoes the dataset unless the field is
            // "cwhname".
            FieldInfo changedProperty = this.task.GetProperty("FIELDINFO") as FieldInfo;
            UFBizException e;
            try
            {
                if (IsEnumField(changedProperty))
                {
                    //这里存在一个主键显示的问题，枚举中enumItem表中的ID字段为varchar，本来无论是否为空，都应该带null回显示的，允许为空
                    //但是利用datagrid显示为空时，直接设置Cell的Value为DbNull.Value，这时不会触发CurrentCellChange事件，会直接触发Leave事件，如果使用文本框自带
                    //空字符，则会触发。带DBNull.Value值传到界面后，界面表格显示的值是null，可以做手动清理。
                    //如果无法找到对应的枚举值，则不改变数据仓，给出提示，系统允许添加枚举值
                    if (!SetEnumData(changedProperty, false))
                    {
                        // For the two fields IsAddedEnumField accepts, a failed lookup returns
                        // early with the IsAddedEnum and NotThisEnumValue flags. It skips Commit
                        // and the edit-state notice, so the caller can offer to add the value.
                        if (IsAddedEnumField(changedProperty))
                        {
                            taskResult.Add("IsAddedEnum", "1");
                            taskResult.Add("NotThisEnumValue", "1");
                            return "OK";
                        }
                        //否则抛出异常
                        e = new UFBizException("", "", "SelsaRo.U8.IM.Common.NoThisEnumValue");
                        e.Raise();
                    }
                }
                if (IsReferField(changedProperty))
                {
                    // STYLE and LOGIN come from the task. Reference may change the FieldInfo and
                    // other columns, and NotifyCellChange then sends every changed field back.
                    int style = Convert.ToInt32(task["STYLE"]);
                    object login = task.GetProperty("LOGIN");
                    Reference(login, data, changedProperty, style);
                    NotifyCellChange();
                }
                if (IsTrigerEvent(changedProperty))
                {
                    // changedProperty.Row is a position in DefaultView, matching the grid's sorted
                    // and filtered order, not an index into ArrivalDetail.Rows.
                    SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow row = (data.ArrivalDetail.DefaultView[changedProperty.Row].Row) as SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow;
                    //枚举设置id，回显表格时会触发plPropertySetting - > case 'tabEditEvent'，表格中会变成null
                    //一定要在这里重新设置
                    if (IsEnumField(changedProperty))
                    {
                        row.SetValue(changedProperty.FieldName, row[changedProperty.FieldName]);
                    }
                    else
                    {
                        // Trigger fields always go through the row's SetValue. IsTrigerEvent names
                        // only columns the change handlers list, and those handlers throw for
                        // unlisted columns.
                        row.SetValue(changedProperty.FieldName, changedProperty.FieldValue);
                    }
                    NotifyCellChange();
                }
                else
                {
                    try
                    {
                        //这里不能使用设置DataRow中数据的方式来触发变化的需要，必须使用如下的方法
                        if (!IsEnumField(changedProperty))
                            data.ArrivalDetail.DefaultView[changedProperty.Row][changedProperty.FieldName] = changedProperty.FieldValue;
                    }
                    catch (System.ArgumentException)
                    {
                        // An ArgumentException from the assignment, such as text that does not fit
                        // the column type, stores DBNull instead of failing the edit.
                        data.ArrivalDetail.DefaultView[changedProperty.Row][changedProperty.FieldName] = DBNull.Value;
                    }
                }
                //发送界面改变消息，有的功能需要设置table是否是readonly的，必须放在最后
                NotifyCellStateChange(GetFieldEditInfoList("ArrivalDetail", changedProperty.Row + 1));
                // Reached only when every step above succeeded, so the edit is committed as one
                // unit.
                data.Commit();
                return "OK";
            }
            catch (UFBizException e_)
            {
                //由于改变源不是发生在DataSet，仍然需要对自己进行undo，仅在涉及编码的操作中才需要，否则会产生NPE
                if (changedProperty.FieldName != "cwhname")
                {
                    data.Undo();
                }
                base.TaskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                if (changedProperty.FieldName != "cwhname")
                {
                    data.Undo();
                }
                e = new UFBizException("", "", "SelsaRo.U8.IM.Common.ChangeFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }

        }

        /// <summary>
        /// 设置单据号，这个方法不需要触发DataSet的Commit和更新指示器，因此DataSet需要是globalInstance的类型
        /// </summary>
        /// <returns></returns>

        [TaskAttribute("SetVTID")]
        public string SetVTID()
        {
            // Updates only the in-memory header type and returns no XML. A voucher without a
            // header row is left unchanged. A VTID that cannot be converted is reported under
            // SetVTIDFail.
            try
            {
                //从界面上得到界面类型
                int vtid = Convert.ToInt32(task.GetProperty("VTID"));

                //refresh the memory date.
                if (arrival.ArrivalHeader.Count > 0)
                {
                    arrival.ArrivalHeader[0].ivtid = vtid;
                }
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.SetVTIDFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 获取单元格编辑状态，这段程序是供表格初始化时进行调用的
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetCellEditState")]
        public string GetCellEditState()
        {
            // "header" in any letter case selects the header with row -1. Every other value
            // selects the detail, where "ROW" must be a boxed int or the unboxing cast throws.
            // There is no catch in this method.
            string section = task.GetProperty("SECTION").ToString();
            int row = -1;
            if (section.ToLower() == "header")
            {
                section = "ArrivalHeader";
            }
            else
            {
                section = "ArrivalDetail";
                row = (int)task.GetProperty("ROW");
            }
            SelsaRo.U8.IM.Common.FieldInfoList states = this.GetFieldEditInfoList(section, row);
            NotifyCellStateChange(states);
            return "OK";
        }


        #region 内部的方法
        /// <summary>
        /// 是不是通过KeyChanged设置进去的枚举数据
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        bool IsAddedEnumField(FieldInfo field)
        {
            // Case-insensitive match on "bgsp" and "bexigency". The enum branches in the two
            // property-changed methods use it to decide when a failed lookup is a soft result
            // rather than an error.
            string fieldName = field.FieldName.ToLower();
            if (fieldName == "bgsp" || fieldName == "bexigency")
                return true;
            return false;
        }

        /// <summary>
        /// 判断是不是枚举类型的字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        bool IsEnumField(FieldInfo field)
        {
            // Same two column names, compared case-insensitively. The property-changed methods use
            // this to route a value through SetEnumData instead of a direct assignment.
            string fieldName = field.FieldName.ToLower();
            if (fieldName == "bgsp" || fieldName == "bexigency")
                return true;
            return false;
        }

        private bool IsEditControlField(FieldInfo field)
        {
            // Only "cinvcode", compared case-insensitively.
            if (field.FieldName.ToLower() == "cinvcode")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gathers every field the dataset reports as changed into a FieldInfoList and replaces any
        /// earlier "CHANGEDITEMS" entry. It then pushes the whole task result to listeners through
        /// OnNotify, before the task method itself returns.
        /// </summary>
        private void NotifyCellChange()
        {
            FieldInfoList list = new FieldInfoList();
            foreach (FieldInfo field in arrival.GetChangeFields())
            {
                list.Add(field);
            }
            if (base.TaskResult.Contains("CHANGEDITEMS"))
            {
                base.TaskResult.Remove("CHANGEDITEMS");
            }
            base.TaskResult.Add("CHANGEDITEMS", list);
            OnNotify(base.TaskResult);
        }

        bool IsReferField(FieldInfo field)
        {
            // Whether a field opens a reference lookup is decided by ReferenceService for "IM25",
            // whatever m_objectid is.
            return ReferenceService.IsReferField("IM25", field);
        }
        /// <summary>
        /// 是否是triger型字段，这些字段在改变之后，必须要重新扫描一遍表头和表体
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private bool IsTrigerEvent(FieldInfo field)
        {

            // Matches are case-sensitive and need the right section: "fprice" in the header, for
            // example, is not a trigger. Keep these names in step with the cases of the two change
            // handlers, which throw ApplicationException for columns they do not list.
            if (field.FieldName == "cvenname" && field.Section == "ArrivalHeader")
                return true;
            else if (field.FieldName == "cincotermcode" && field.Section == "ArrivalHeader")
                return true;
            else if (field.FieldName == "cinvcode" && field.Section == "ArrivalDetail")
                return true;
            else if (field.FieldName == "fprice" && field.Section == "ArrivalDetail")
                return true;
            else if (field.FieldName == "fquantity" && field.Section == "ArrivalDetail")
                return true;
            else if (field.FieldName == "fmoney" && field.Section == "ArrivalDetail")
                return true;
            else if (field.FieldName == "fnum" && field.Section == "ArrivalDetail")
                return true;
            else
            {

                // The quantity, GSP and date columns count as triggers only when m_objectid is
                // "IM25" in any letter case. For other ids those cells are written as plain
                // values.
                if (m_objectid.ToUpper() == "IM25")
                {

                    //存货规则，数量，实收数量，实收件数，损耗数量，损耗件数，流水号，到货日期，有效期至
                    if (field.FieldName == "frealquantity" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "frealnum" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "frefusequantity" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "frefusenum" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "bgsp" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "dpdate" && field.Section == "ArrivalDetail")
                        return true;
                    else if (field.FieldName == "dvdate" && field.Section == "ArrivalDetail")
                        return true;
                }
                if (field.FieldName == "fchangrate" && field.Section == "ArrivalDetail")
                    return true;

                else if (field.FieldName == "fexchrate" && field.Section == "ArrivalHeader")
                    return true;
                else if (field.FieldName == "cexch_name" && field.Section == "ArrivalHeader")
                    return true;
                else if (field.FieldName == "ddate" && field.Section == "ArrivalHeader")
                    return true;
                else return false;
            }
        }

        #endregion

        #region 扩充的属性和方法


        /// <summary>
        /// 表头字段发生改变
        /// </summary>
        [TaskAttribute("HeaderPropertyChanged")]
        public virtual string HeaderPropertyChanged()
        {
            // Header counterpart of DetailPropertyChanged. It always writes to header row 0 and
            // turns blank or whitespace-only values into DBNull. Unlike the detail path it sends
            // no edit-state notice and does not call Commit or Undo on the dataset.
            FieldInfo changedProperty;
            UFBizException e;
            try
            {
                //获得指向是哪一行，根据属性设置到datatable中
                changedProperty = this.task.GetProperty("FIELDINFO") as FieldInfo;
                // Reached only for enum fields. A failed lookup either returns with the add-enum
                // flags or raises NoThisEnumValue.
                if (IsEnumField(changedProperty))
                    if (!SetEnumData(changedProperty, true))
                    {
                        if (IsAddedEnumField(changedProperty))
                        {
                            taskResult.Add("IsAddedEnum", "1");
                            taskResult.Add("NotThisEnumValue", "1");
                            return "OK";
                        }
                        //否则抛出异常
                        e = new UFBizException("", "", "SelsaRo.U8.IM.Common.NoThisEnumValue");
                        e.Raise();
                    }


                if (IsReferField(changedProperty))
                {
                    int style = Convert.ToInt32(task["STYLE"]);
                    object login = task.GetProperty("LOGIN");
                    Reference(login, data, changedProperty, style);
                    NotifyCellChange();
                }
                if (IsTrigerEvent(changedProperty))
                {
                    // The value is trimmed before the length test. For example "  " is stored as
                    // DBNull, while " A " is stored unchanged.
                    if (changedProperty.FieldValue.ToString().Trim().Length == 0)
                    {
                        arrival.ArrivalHeader[0].SetValue(changedProperty.FieldName, DBNull.Value);
                    }
                    else
                    {
                        arrival.ArrivalHeader[0].SetValue(changedProperty.FieldName, changedProperty.FieldValue);
                    }
                    NotifyCellChange();
                }
                else
                {
                    try
                    {
                        if (changedProperty.FieldValue.ToString().Trim().Length == 0)
                        {
                            data.ArrivalHeader[0][changedProperty.FieldName] = DBNull.Value;

                        }
                        else
                        {
                            data.ArrivalHeader[0][changedProperty.FieldName] = changedProperty.FieldValue;
                        }
                    }
                    catch (Exception)
                    {
                        data.ArrivalHeader[0][changedProperty.FieldName] = DBNull.Value;
                    }
                }

                return "OK";

            }
            catch (UFBizException e_)
            {
                base.TaskResult.AddError(TransferedErrName, e_.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                e = new UFBizException("", "", "SelsaRo.U8.IM.Common.ChangeFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        [TaskAttribute("Open")]
        public virtual string Open()
        {
            // Same pattern as Save: ds is captured first, errString decides between errState and
            // null, and the finally block keeps whatever dataset the facade produced.
            DataSet ds = this.arrival;

            try
            {
                //是否带出返回参数
                string errString = string.Empty;
                if (task.Contains("errString"))
                {
                    errString = task.GetProperty("errString").ToString();
                    if (errString.Length == 0) errString = string.Empty;

                    errState.SetErrState(errString);
                }


                if (errString == string.Empty)
                {
                    BF.Open(ref ds, null);//为库存预留传空
                }
                else
                {
                    BF.Open(ref ds, errState);
                }


                SetDataToResult(ds as SelsaRo.U8.IM.Framework.DataModle.Arrival);

                return "OK";
            }
            catch (UFBizException e)
            {
                bool HaveStockCheckEx = HaveStockCheckException(e);

                if (HaveStockCheckEx)
                {
                    base.TaskResult.AddError("PROMPTERROR", e.Message);
                }
                else
                {
                    base.TaskResult.AddError(TransferedErrName, e.Message);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.OpenFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            finally
            {
                //注：这里一定要保留，生单业务会出现BF层保存成功，而客户端异常情况
                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            }

        }

        [TaskAttribute("Close")]
        public virtual string Close()
        {
            // Here errString is read before the try block. An exception while reading it leaves
            // the method before the facade or the finally block runs.
            DataSet ds = this.arrival;

            //是否带出返回参数，暂时不支持，为了操作的一致性
            string errString = string.Empty;
            if (task.Contains("errString"))
            {
                errString = task.GetProperty("errString").ToString();
                if (errString.Length == 0) errString = string.Empty;

                errState.SetErrState(errString);
            }

            try
            {

                if (errString == string.Empty)
                {
                    BF.Close(ref ds, null);//为库存预留传空
                }
                else
                {
                    BF.Close(ref ds, errState);
                }

                SetDataToResult(ds as SelsaRo.U8.IM.Framework.DataModle.Arrival);

                return "OK";
            }
            catch (UFBizException e)
            {
                bool HaveStockCheckEx = HaveStockCheckException(e);

                if (HaveStockCheckEx)
                {
                    base.TaskResult.AddError("PROMPTERROR", e.Message);
                }
                else
                {
                    base.TaskResult.AddError(TransferedErrName, e.Message);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            finally
            {
                //注：这里一定要保留，生单业务会出现BF层保存成功，而客户端异常情况
                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            }

        }

        [TaskAttribute("CloseCheck")]
        public virtual string CloseCheck()
        {
            try
            {
                DataSet ds = data;

                // The read-side facade may change the dataset through ref. The result is stored
                // through arrival so the handlers follow it.
                NoTransBF.CloseCheck(ref ds);

                arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                SetDataToResult(data);

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        [TaskAttribute("Cancel")]
        public virtual string Cancel()
        {
            try
            {
                //从界面上得到当前的记录
                int iSID = Convert.ToInt32(task.GetProperty("id"));

                if (iSID < 1)
                {
                    this.arrival = NoTransBF.GetLast(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                }
                else
                {
                    this.arrival = NoTransBF.GetData(iSID) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                }
                SetDataToResult(data);

                return "OK";
            }
            catch (UFBizException)
            {
                // A UFBizException from either load gives a blank voucher and its XML, with no
                // error added to the result.
                this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                this.arrival.setUpMemoto();

                SetDataToResult(data);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }

        }

        [TaskAttribute("AddDetail")]
        public virtual string AddDetail()
        {
            DataSet ds = this.arrival;

            try
            {
                // The facade appends a detail line through the ref parameter. The XML is sent from
                // ds, and the finally block stores ds even if conversion fails.
                BF.AddDetail(ref ds);

                SetDataToResult(ds as SelsaRo.U8.IM.Framework.DataModle.Arrival);

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.AddDetailFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            finally
            {
                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            }

        }

        [TaskAttribute("RemoveDetail")]
        public virtual string RemoveDetail()
        {
            DataSet ds = this.arrival;

            try
            {
                // The "row" key is lower-case here, unlike "ROW" elsewhere. After a successful
                // removal no XML is written back.
                int row = Convert.ToInt32(task["row"]);

                BF.RemoveDetail(ref ds, row);

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.RemoveDetailFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            finally
            {


                this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;



            }
        }

        #region 单据参照处理

        [TaskAttribute("Reference")]
        public virtual string Reference()
        {
            try
            {
                // The field comes from "FIELDVALUE" here, while the property-changed paths read
                // "FIELDINFO".
                object login = task["LOGIN"];
                FieldInfo field = task["FIELDVALUE"] as FieldInfo;
                int style = Convert.ToInt32(task["STYLE"]);
                Reference(login, data, field, style);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.ReferenceFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        protected virtual void Reference(object login, SelsaRo.U8.IM.Framework.DataModle.Arrival data, FieldInfo f, int style)
        {
            // A new wrapper is built for each lookup, with Refer_SetExtentedFilter hooked in to
            // narrow the candidate list. IMReference may replace f through ref, so AfterRefer sees
            // the field as the lookup left it.
            IMReferenceWrapper w = new IMReferenceWrapper(login, data);
            w.SetExtentedFilter += new SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
            w.IMReference(ref f, style);
            AfterRefer(data, f);
        }

        private void AfterRefer(SelsaRo.U8.IM.Framework.DataModle.Arrival data, FieldInfo f)
        {

            // After the inventory code, inventory name or unit is chosen by lookup, a non-null
            // fchangrate on that view row is written back through SetValue. DetailPropertyChanged
            // uses the same self-assignment for enum fields.
            if (f.FieldName == "cinvcode" || f.FieldName == "cinvname" || f.FieldName == "cpucomunitname")
            {

                SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow row = (data.ArrivalDetail.DefaultView[f.Row].Row) as SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow;
                if (!row.IsfchangrateNull())
                {
                    row.SetValue("fchangrate", row.fchangrate);
                }

            }

        }
        #endregion

        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {

                //从界面上得到当前的记录
                int iSID = Convert.ToInt32(task.GetProperty("id"));

                // Reloads the voucher whose id the caller shows. If it no longer exists, the last
                // voucher in the filter is shown instead, and if none is left a blank one.
                arrival = NoTransBF.GetData(iSID) as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                //如果记录已不存在，则显示最后一张单据
                if (arrival.ArrivalHeader.Rows.Count == 0)
                {
                    try
                    {
                        arrival = NoTransBF.GetLast(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;
                    }
                    catch (UFBizException)
                    {
                        //create a empty voucher
                        this.arrival = new SelsaRo.U8.IM.Framework.DataModle.Arrival();
                        this.arrival.setUpMemoto();
                    }
                }
                SetDataToResult(data);

                //删除缓存
                this.cellEditCache.Clear();
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SelsaRo.U8.IM.Common.DeleteFail", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        [TaskAttribute("SetRowEditState")]
        public virtual void SetRowEditState()
        {
            // "ROW" must be a boxed int. A row with nothing cached sends nothing and adds nothing
            // to the result.
            int row = (int)task.GetProperty("ROW");
            if (this.cellEditCache.Contains(row))
            {
                FieldInfoList list = this.cellEditCache[row] as FieldInfoList;
                NotifyCellStateChange(list);
            }
        }
        /// <summary>
        /// 根据指定的字段名称，得到Combox显示的数据列表，根据字段名称推算最终的表名
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetComboxContext")]
        public virtual string GetComboxContext()
        {
            //根据字段名推算得到表名
            string fieldName = task.GetProperty("FIELDNAME").ToString();
            // The enum table is found from the field name under "IM25", and its display strings go
            // back as "COMBOXCONTEXT". There is no catch, so lookup errors propagate to the
            // caller.
            SelsaRo.U8.IM.Client.Enum.EnumService service = new SelsaRo.U8.IM.Client.Enum.EnumService();
            string tableName = service.GetEnumTableName("IM25", fieldName);
            string[] values = service.GetComboxContext(tableName);
            base.TaskResult.Add("COMBOXCONTEXT", values);
            return "OK";
        }

        [TaskAttribute("ReferIMOrder")]
        public virtual string ReferIMOrder()
        {
            return "OK";
        }


        [TaskAttribute("UnArrivalReferIMArrival")]
        public virtual string UnArrivalReferIMArrival()
        {
            return "OK";
        }


        [TaskAttribute("ReferArrival")]
        public virtual string ReferArrival()
        {
            return "OK";
        }
        /// <summary>
        /// 通过传递数据，生成单据实例
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("FillTargetData")]
        public virtual string FillTargetData()
        {
            // Fills the current voucher from rows passed by a source document. BeforeFillData
            // first makes one detail line per source element. The mcKey then picks the fill rule
            // (case-insensitive) and AfterFillData recomputes each line. A null source array or an
            // unknown mcKey throws ApplicationException to the caller instead of adding a result
            // error.
            Array sourceData = task.GetProperty("SOURCEDATA") as Array;
            string mcKey = task.GetProperty("MCKEY").ToString();

            if (sourceData == null)
            {
                throw new ApplicationException();
            }
            //生成单据，需要按不同的传递类型做不同的预先处理
            BeforeFillData(arrival, sourceData.Length);

            // For example mcKey "IM_OrderToArrival" is lower-cased and uses the OrderToArrival
            // rule.
            switch (mcKey.ToLower())
            {
                case "im_ordertoarrival":
                    FillService.FillData(sourceData, arrival, GenerateTypeEnum.OrderToArrival);
                    break;
                case "im_arrivaltounarrival":
                    FillService.FillData(sourceData, arrival, GenerateTypeEnum.ArrivalToUnArrival);
                    break;
                case "im_arrivaltoreject":
                    FillService.FillData(sourceData, arrival, GenerateTypeEnum.ArrivalToReject);
                    break;
                default:
                    throw new ApplicationException("no such a generate type!");
            }
            //生成单据，需要做的后续处理
            AfterFillData(arrival, mcKey);
            //重新填充表单
            SetDataToResult(data);
            return "OK";
        }

        /// <summary>
        /// 根据过滤条件，显示相关的单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Filter")]
        public virtual string Filter()
        {
            try
            {
                if (task.Contains("FilterString"))
                {
                    // The condition on voucher type is always appended, with single quotes in
                    // m_objectid doubled. For example, m_objectid "IM25" and a task filter "x=1"
                    // give "x=1 and  cVouchType ='IM25'".
                    FilterString = base.Task.GetProperty("FilterString").ToString() + " and  cVouchType ='" + m_objectid.Replace("'", "''") + "'";
                }
                else
                {
                    FilterString = " cVouchType ='" + m_objectid.Replace("'", "''") + "'";
                }

                // Filtering always moves to the first matching voucher. Any failure, including no
                // match, is reported under the FILTERFAIL key.
                arrival = NoTransBF.GetFirst(FilterString, new OperationType.Browse()) as SelsaRo.U8.IM.Framework.DataModle.Arrival;

                SetDataToResult(data);

                VoucherService.AddToResult(taskResult, "Vtid", GetCurrentVTID());


                return "OK";
            }
            catch (Exception e1)
            {
                UFBizException e = new UFBizException("", "", "SELSARO.U8.IM.COMMON.FILTERFAIL", e1);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        //单据编码设置信息已经远程获取，设置值，
        //这个方法由于可能会涉及当编码重复后，要求用户重新输入，因此最好采用F4机制进行处理
        /// <summary>
        /// 设置新的单据编码
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetVoucherCode")]
        public virtual string GetVocherCode()
        {
            //设置单据编码, 当有原因时，直接把错误信息放在任务执行结果里面，避免显示不必要的错误信息
            try
            {
                // Asks the voucher-code adaptor for a new code using m_objectid in upper case and
                // writes it into header row 0's ccode. NotifyCellChange then pushes it to the
                // caller. Any exception is reported under the MODIFYFAIL key.
                string connectionStringForCom = LoginProductContext.Login.ConnectionStringForCom;
                using (SelsaRo.U8.IM.Framework.VoucherCode.UFBillComponentAdaptor componetAdapter = new SelsaRo.U8.IM.Framework.VoucherCode.UFBillComponentAdaptor(connectionStringForCom, m_objectid.ToUpper(), arrival.ArrivalHeader))
                {
                    arrival.ArrivalHeader[0].ccode = componetAdapter.GetVoucherCode(false);
                }
                NotifyCellChange();
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException e = new UFBizException("", "", "SELSARO.U8.IM.COMMON.MODIFYFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
        }

        #endregion

        #endregion

        #region 单据生成前后处理过程

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="rowCount"></param>
        private void BeforeFillData(DataSet data, int rowCount)
        {
            //先根据生成源清空表格数据
            int rowc = this.arrival.ArrivalDetail.DefaultView.Count;
            // Deletes from the end of the view toward the start, because each Delete can shrink
            // the view. For example, 3 rows are removed at positions 2, 1, then 0.
            for (int i = rowc - 1; i >= 0; i--)
            {
                this.arrival.ArrivalDetail.DefaultView[i].Delete();
            }
            //生成空记录
            BatchAddNewLine(arrival, rowCount);
        }
        /// <summary>
        /// 批量生成空白新行
        /// </summary>
        /// <param name="arrival">电子件</param>
        /// <param name="rowCount">记录数</param>
        private void BatchAddNewLine(SelsaRo.U8.IM.Framework.DataModle.Arrival arrival, int rowCount)
        {
            // The facade's AddDetail produces a new line with its defaults. That line is then
            // copied rowCount - 1 times. For example, rowCount 3 adds the facade's line plus two
            // copies, while 0 or 1 adds no copies.
            DataSet ds = arrival;
            BF.AddDetail(ref ds);
            this.arrival = ds as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            // Points the parameter at the dataset the facade returned, so the baseline reset and
            // the copies act on the current voucher.
            arrival = this.arrival;
            arrival.tearDownMemoto();
            if (arrival != null)
            {
                int sourceRowIndex = arrival.ArrivalDetail.DefaultView.Count - 1;
                DataRow sourceRow = arrival.ArrivalDetail.DefaultView[sourceRowIndex].Row;

                for (int i = 1; i < rowCount; i++)
                {
                    DataRow row = arrival.ArrivalDetail.NewRow();
                    //复制数据
                    row.ItemArray = sourceRow.ItemArray;
                    //保证唯一性
                    row["guids"] = Guid.NewGuid().ToString();
                    arrival.ArrivalDetail.Rows.Add(row);

                }
            }

        }
        /// <summary>
        /// 生成一张单据，需要做的后置处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="mckey">传递类型</param>
        private void AfterFillData(DataSet data, string mckey)
        {
            // Runs the normal price and quantity calculations on every filled line, starting from
            // its quantity. It adds the extra rules for IM25 vouchers and resets a baseline so the
            // filled data counts as unchanged. A header cbustype of "10" is replaced with a fixed
            // display text before the calculations.
            decimal dQuantity = new decimal(0);
            SelsaRo.U8.IM.Framework.DataModle.Arrival arrival = data as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            if (arrival == null)
            {
                throw new InvalidCastException("data is not arrival!!");
            }
            //bustype
            string busType = arrival.ArrivalHeader[0].cbustype.ToString();
            if (busType == "10")
            {
                arrival.ArrivalHeader[0].cbustype = "一般贸易进口";
            }

            //设置显示相关的计算过程，

            QuantityCaculate qc = new QuantityCaculate(arrival.ArrivalHeader, arrival.ArrivalDetail, "IM25", SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context));
            PriceCalculate pc = new PriceCalculate(arrival.ArrivalHeader, arrival.ArrivalDetail, "IM25");
            ArrivalQuantityRule ar = new ArrivalQuantityRule(arrival.ArrivalHeader, arrival.ArrivalDetail, "IM25", SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context));
            // The voucher type comes from the header's cvouchtype, while the later flag reset
            // checks m_objectid. The two tests are separate and may differ.
            string VoucherType = arrival.ArrivalHeader[0].cvouchtype.ToString();
            //触发单价、数量、主/件数换算等处理
            foreach (DataRowView drv in data.Tables["ArrivalDetail"].DefaultView)
            {
                SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow row = drv.Row as SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow;
                dQuantity = Convert.ToDecimal(row.fquantity);
                pc.PriceCalculation(row, "fquantity", dQuantity);
                qc.QuantityCaculation(row, "fquantity", dQuantity);
                //处理收发类,根基批次和质量管理分别做相关计算、包括应收和实收是否满足关系等
                if (VoucherType.ToUpper() == "IM25")
                {
                    ar.QuantityChanged(row);
                    ar.BGspChanged(row);
                }
                if (m_objectid == "IM25")
                {
                    // When m_objectid is "IM25", both flags on every filled line are set to 0,
                    // whatever the source carried.
                    row.binspect = 0;
                    row.bexigency = 0;
                }
            }

            //需要设置memoto，以保证数据源处于clean状态
            this.arrival.setUpMemoto();
            //在调用DATASET的COMMIT或UNDO方法后，因此需要清理，以免造成调用Save时因为数据改变而引发错误
            arrival.ClearChangeFields();

        }
        /// <summary>
        /// Replaces any earlier "CHANGEDEDITITEMS" entry with the new list and notifies listeners
        /// at once. GetCellEditState, DetailPropertyChanged and the header change handler depend on
        /// that immediate push.
        /// </summary>
        private void NotifyCellStateChange(SelsaRo.U8.IM.Common.FieldInfoList fieldEditInfoList)
        {
            if (base.TaskResult.Contains("CHANGEDEDITITEMS"))
            {
                base.TaskResult.Remove("CHANGEDEDITITEMS");
            }
            base.TaskResult.Add("CHANGEDEDITITEMS", fieldEditInfoList);
            OnNotify(base.TaskResult);
        }



        /// <summary>
        /// 获取指定区域、行的编辑状态列表
        /// </summary>
        /// <param name="section">gird section</param>
        /// <param name="row">row</param>
        /// <returns>FieldInfoList</returns>
        SelsaRo.U8.IM.Common.FieldInfoList GetFieldEditInfoList(string section, int row)
        {
            // Builds a fresh list for each call. The list is not stored, so every caller gets
            // states computed from the current data.
            SelsaRo.U8.IM.Common.FieldInfoList list = new SelsaRo.U8.IM.Common.FieldInfoList();
            SetFieldEditInfoList(section, row, list);
            return list;

        }
        private void SetFieldEditInfoList(string section, int row, SelsaRo.U8.IM.Common.FieldInfoList list)
        {
            //是否编辑相关单元格状态
            string voucherType = arrival.ArrivalHeader[0].cvouchtype.ToString();

            // Header states do not depend on a row. ccode is CanNotEdit when CcodeCanModify is
            // true (FillAnyWay or SysSeed setup) and CanEdit otherwise. The department fields are
            // editable only when the header's voucher type is "IM25".
            if (section.ToLower() == "ArrivalHeader".ToLower())
            {

                list.Add(new FieldInfo("ArrivalHeader", new EditState("cvenname", EditState.EditStateEnum.CanEdit)));
                list.Add(new FieldInfo("ArrivalHeader", new EditState("cptname", EditState.EditStateEnum.CanEdit)));
                list.Add(new FieldInfo("ArrivalHeader", new EditState("ctmname", EditState.EditStateEnum.CanEdit)));
                list.Add(new FieldInfo("ArrivalHeader", new EditState("cincotermcode", EditState.EditStateEnum.CanEdit)));
                list.Add(new FieldInfo("ArrivalHeader", new EditState("ccode", this.CcodeCanModify ? EditState.EditStateEnum.CanNotEdit : EditState.EditStateEnum.CanEdit)));

                list.Add(new FieldInfo("ArrivalHeader",new EditState("cexch_name",EditState.EditStateEnum.CanEdit)));
                list.Add(new FieldInfo("ArrivalHeader",new EditState(row,"fexchrate",EditState.EditStateEnum.CanEdit)));
                if (voucherType.ToUpper() == "IM25")
                {
                    list.Add(new FieldInfo("ArrivalHeader", new EditState(row, "cdepcode", EditState.EditStateEnum.CanEdit)));
                    list.Add(new FieldInfo("ArrivalHeader", new EditState(row, "cdepname", EditState.EditStateEnum.CanEdit)));
                }
                else
                {
                    list.Add(new FieldInfo("ArrivalHeader", new EditState(row, "cdepcode", EditState.EditStateEnum.CanNotEdit)));
                    list.Add(new FieldInfo("ArrivalHeader", new EditState(row, "cdepname", EditState.EditStateEnum.CanNotEdit)));
                }
            }
            else
            {
                // row is 1-based. With 3 view rows, row 4 returns an empty list and row 3 reads
                // DefaultView[2].
                if (arrival.ArrivalDetail.DefaultView.Count < row)
                {
                    return;
                }
                //应该先全部设成可编辑，再根据当前的属性决定编辑状态
                SetAllItemEditState(list, row, EditState.EditStateEnum.CanEdit);

                // A line whose clinecloser is set and not empty stops here, keeping only the
                // all-CanEdit entries added just before.
                SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow detail = arrival.ArrivalDetail.DefaultView[row - 1].Row as SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow;
                //如果单行业务已经关闭，则立即返回

                if (!detail.IsclinecloserNull() && detail.clinecloser != "") return;

                //影响的单元格状态1.业务类型 2.单据类型
                if (voucherType.ToUpper() == "IM25")
                {
                    // Type-specific states are added after the blanket CanEdit entries, and the
                    // inventory-based states after those, so later entries for a field follow
                    // earlier ones in the list.
                    SetArrivalItemEditState(list, row, detail);
                }
                else
                {
                    SetUnArrivalItemEditState(list, row, detail);
                }
                SetInvenItemEditstate(list, row, detail);

            }
        }

        /// <summary>
        /// Adds the same state for all 18 listed detail fields of the given row.
        /// SetFieldEditInfoList uses it to start each detail row from a known state.
        /// </summary>
        private void SetAllItemEditState(SelsaRo.U8.IM.Common.FieldInfoList list, int row, EditState.EditStateEnum state)
        {
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cinvcode", state)));//物料编码
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cinvname", state)));//物料名称
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fquantity", state)));//数量
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fnum", state)));//件数
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fchangrate", state)));//换算率
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cpucomunitname", state)));//主计量单位
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fmoney", state)));//金额
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fprice", state)));//单价
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "frealquantity", state)));//实收数量
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "frealnum", state)));//实收件数
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "frefusequantity", state)));//残次品数量
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "frefusenum", state)));//残次品件数
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "dpdate", state)));//生产日期
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "dvdate", state)));//有效期至
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cbatch", state)));//批号
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "bgsp", state)));//批号是否管理
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "bexigency", state)));//质量管理是否管理
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cwhname", state)));
        }

        /// <summary>
        /// Always locks warehouse, quantity, quality flag and price for IM25 lines. It then appends
        /// the states InventoryRule and ArrivalQuantityRule derive from the line's inventory code
        /// and bgsp value. The rules receive the 0-based row (row - 1) inside FieldInfo, while the
        /// fixed entries use the 1-based row.
        /// </summary>
        private void SetArrivalItemEditState(SelsaRo.U8.IM.Common.FieldInfoList list, int row, SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow detail)
        {
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cwhname", EditState.EditStateEnum.CanNotEdit)));//仓库
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fquantity", EditState.EditStateEnum.CanNotEdit)));//数量
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "bexigency", EditState.EditStateEnum.CanNotEdit)));//质量管理
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fprice", EditState.EditStateEnum.CanNotEdit)));//单价

            EditStateList states;
            EditState state;
            if (!detail.IscinvcodeNull())
            {
                states = invRule.GetGspItemEditState(new FieldInfo("ArrivalDetail", "cinvcode", row - 1, detail.cinvcode));
                foreach (object o in states)
                {
                    state = (EditState)o;
                    list.Add(new FieldInfo("ArrivalDetail", state));
                }
            }

            SelsaRo.U8.IM.Client.Rule.ArrivalQuantityRule rule;
            if (!detail.IsbgspNull())
            {
                // A new rule object is built for each row, using the current header, detail and
                // login options.
                rule = new ArrivalQuantityRule(this.arrival.ArrivalHeader, this.arrival.ArrivalDetail, "IM25", SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context));
                states = rule.GetEditStates(new FieldInfo("ArrivalDetail", "bgsp", row - 1, detail.bgsp));
                foreach (object o in states)
                {
                    state = (EditState)o;
                    list.Add(new FieldInfo("ArrivalDetail", state));
                }
            }

            if (!detail.IscinvcodeNull())
            {
                states = invRule.GetBatchAndQualityItemEditState(new FieldInfo("ArrivalDetail", "cinvcode", row - 1, detail.cinvcode));
                foreach (object o in states)
                {
                    state = (EditState)o;
                    list.Add(new FieldInfo("ArrivalDetail", state));
                }
            }

            if (!detail.IscinvcodeNull())
            {
                states = invRule.GetGenerateFreeItemEditState(new FieldInfo("ArrivalDetail", "cinvcode", row - 1, detail.cinvcode));
                foreach (object o in states)
                {
                    state = (EditState)o;
                    list.Add(new FieldInfo("ArrivalDetail", state));
                }
            }
        }

        private void SetUnArrivalItemEditState(SelsaRo.U8.IM.Common.FieldInfoList list, int row, SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow detail)
        {
            // Non-IM25 lines get warehouse and the two order-number fields editable and quantity
            // locked.
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cwhname", EditState.EditStateEnum.CanEdit)));//仓库
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "fquantity", EditState.EditStateEnum.CanNotEdit)));//数量
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "citem_name", EditState.EditStateEnum.CanEdit)));//采购订单号
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "citemname", EditState.EditStateEnum.CanEdit)));//采购特货单号
        }

        /// <summary>
        /// 根据指定的存货档案，设置出与其相应的编辑控制
        /// </summary>
        /// <param name="list"></param>
        /// <param name="row"></param>
        /// <param name="detail"></param>
        private void SetInvenItemEditstate(SelsaRo.U8.IM.Common.FieldInfoList list, int row, SelsaRo.U8.IM.Framework.DataModle.Arrival.ArrivalDetailRow detail)
        {
            // Inventory-based common states are added only when the line has an inventory code.
            // The unit-name CanEdit entry is then always added last.
            if (!detail.IscinvcodeNull())
            {
                SelsaRo.U8.IM.Common.EditStateList states = invRule.GetComEditState(new FieldInfo("ArrivalDetail", "cinvcode", row - 1, detail.cinvcode));
                foreach (EditState state in states)
                {
                    list.Add(new FieldInfo("ArrivalDetail", state));
                }
            }
            list.Add(new FieldInfo("ArrivalDetail", new EditState(row, "cpucomunitname", EditState.EditStateEnum.CanEdit)));//计量单位

        }



        #endregion

        #region 单据事件处理
        /// <summary>
        /// Each event builds fresh calculators from the owning dataset and dispatches on the
        /// changed column. Quantity and price changes run price and quantity recalculation. The
        /// arrival quantity rules run only when m_objectid is "IM25". Date columns go to CalcDate.
        /// Any column not listed throws ApplicationException.
        /// </summary>
        private void ArrivalDetail_IMDataColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            SelsaRo.U8.IM.Framework.DataModle.Arrival d = (sender as DataTable).DataSet as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            //处理计算类
            PriceCalculate pc = new PriceCalculate(d.ArrivalHeader, d.ArrivalDetail, "IM25");
            QuantityCaculate qc = new QuantityCaculate(d.ArrivalHeader, d.ArrivalDetail, "IM25", SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context));
            //处理数量类
            ArrivalQuantityRule ar = new ArrivalQuantityRule(d.ArrivalHeader, d.ArrivalDetail, "IM25", SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.Login.Context));
            switch (e.Column.ColumnName)
            {
                case "fquantity":
                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    qc.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    if (m_objectid.ToUpper() == "IM25")
                        ar.QuantityChanged(e.Row);
                    break;
                case "fnum":
                    qc.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    if (m_objectid.ToUpper() == "IM25")
                        ar.NumChanged(e.Row);
                    break;
                case "frealquantity":
                    if (m_objectid.ToUpper() == "IM25")
                        ar.RealQuantityChanged(e.Row);
                    break;
                case "frealnum":
                    if (m_objectid.ToUpper() == "IM25")
                        ar.RealNumChanged(e.Row);
                    break;
                case "frefusequantity":
                    if (m_objectid.ToUpper() == "IM25")
                        ar.RefuseQuantityChanged(e.Row);
                    break;
                case "frefusenum":
                    if (m_objectid.ToUpper() == "IM25")
                        ar.RefuseNumChanged(e.Row);
                    break;
                case "fprice":
                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "fmoney":
                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "fchangrate":
                    qc.QuantityCaculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    if (m_objectid.ToUpper() == "IM25")
                        ar.ChangeRateChanged(e.Row);
                    break;
                // Inventory code, inventory name and bgsp all share the same bgsp rule, and only
                // for "IM25".
                case "cinvcode":
                case "cinvname":
                case "bgsp":
                    if (m_objectid.ToUpper() == "IM25")
                        ar.BGspChanged(e.Row);
                    break;
                case "dpdate":
                    CalcDate(e.Row, true);
                    break;
                case "dvdate":
                    CalcDate(e.Row, false);
                    break;
                default:
                    throw new ApplicationException("no such a event trigger field!!");
            }
        }

        /// <summary>
        /// Derives one shelf-life date from the other. cmassunit 1 adds years, 2 adds months and 3
        /// adds days of imassdate. With no cmassunit nothing changes. For example, cmassunit 2 and
        /// imassdate 6 set the expiry six months after the production date, and bFlag false
        /// subtracts the same amount.
        /// </summary>
        private void CalcDate(System.Data.DataRow Row, bool bFlag)
        {
            DateTime dpdate = System.DateTime.Now;
            DateTime dvdate = System.DateTime.Now;
            int imassdate = 0;
            Byte cmassunit = 0;
            // The casts unbox, so cmassunit must be stored as a byte and imassdate as an int. A
            // null imassdate stays 0, which copies the date unchanged.
            if (Row["cmassunit"] != System.DBNull.Value) cmassunit = (Byte)Row["cmassunit"];
            else return;
            if (Row["imassdate"] != System.DBNull.Value) imassdate = (int)Row["imassdate"];
            if (Row["dpdate"] != System.DBNull.Value) dpdate = (System.DateTime)Row["dpdate"];
            if (Row["dvdate"] != System.DBNull.Value) dvdate = (System.DateTime)Row["dvdate"];
            if (bFlag)
            {
                // Clearing the production date also clears the expiry date. The reverse branch
                // clears the production date when the expiry is cleared.
                if (Row["dpdate"] == System.DBNull.Value)
                    Row["dvdate"] = System.DBNull.Value;
                else
                {
                    if (cmassunit == 1)
                    {
                        dvdate = dpdate.AddYears(imassdate);
                    }
                    else if (cmassunit == 2)
                    {
                        dvdate = dpdate.AddMonths(imassdate);

                    }
                    else if (cmassunit == 3)
                    {
                        dvdate = dpdate.AddDays(imassdate);
                    }
                    // With a cmassunit other than 1, 2 or 3, dvdate keeps the row's existing
                    // expiry, or the current time when that was null, and that value is written
                    // back.
                    Row["dvdate"] = dvdate;
                }
            }
            else
            {
                if (Row["dvdate"] == System.DBNull.Value)
                    Row["dpdate"] = System.DBNull.Value;
                else
                {
                    if (cmassunit == 1)
                    {
                        dpdate = dvdate.AddYears(-imassdate);
                    }
                    else if (cmassunit == 2)
                    {
                        dpdate = dvdate.AddMonths(-imassdate);
                    }
                    else if (cmassunit == 3)
                    {
                        dpdate = dvdate.AddDays(-imassdate);
                    }
                    Row["dpdate"] = dpdate;
                }
            }
        }
        /// <summary>
        /// Vendor and incoterm changes need no work here. An exchange-rate change reprices the
        /// detail. A date or currency change fetches a new rate, then sends fresh header edit
        /// states.
        /// </summary>
        private void ArrivalHeader_IMDataColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            SelsaRo.U8.IM.Framework.DataModle.Arrival d = (sender as DataTable).DataSet as SelsaRo.U8.IM.Framework.DataModle.Arrival;
            PriceCalculate pc = new PriceCalculate(d.ArrivalHeader, d.ArrivalDetail, "IM25");
            string ColumnName = e.Column.ColumnName;

            switch (ColumnName)
            {
                case "cincotermcode":
                case "cvenname":
                    break;
                case "fexchrate":
                    pc.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
                    break;
                case "ddate":
                case "cexch_name":
                    SetExchRate();
                    this.NotifyCellStateChange(this.GetFieldEditInfoList("ArrivalHeader", -1));
                    break;
                default:
                    throw new ApplicationException("no such a event trigger field!!");
            }

        }

        //币种处理
        private void SetExchRate()
        {
            // Both the document date and the currency name are needed to look up a rate. If either
            // is null the current rate is left as it is.
            if (arrival.ArrivalHeader[0].IsddateNull() || arrival.ArrivalHeader[0].Iscexch_nameNull())
            { return; }

            Currency cc;
            // A null idec gives a precision of 0. Otherwise the stored value is converted to int
            // and passed with the currency and date.
            if (arrival.ArrivalHeader[0].IsidecNull())
            {
                cc = new Currency(arrival.ArrivalHeader[0].cexch_name, arrival.ArrivalHeader[0].ddate, 0);
            }
            else
            {
                cc = new Currency(arrival.ArrivalHeader[0].cexch_name, arrival.ArrivalHeader[0].ddate,
                Convert.ToInt32(arrival.ArrivalHeader[0]["idec"].ToString()));
            }
            CurrencyRule curr = new CurrencyRule();
            // GetRate fills cc through ref, and the resulting Rate is written to the header with
            // SetValue.
            curr.GetRate(ref cc);

            arrival.ArrivalHeader[0].SetValue("fexchrate", cc.Rate);

        }
        #endregion

        #region 单据编码处理

        /// <summary>
        /// 编码申请事件
        /// </summary>
        /// <param name="field"></param>
        private void voucherCode_voucherCodeSeedValue(FieldInfo field)
        {
            // Copies the current value of the named field from the first row of the table named by
            // field.Section into the FieldInfo.
            field.FieldValue = arrival.Tables[field.Section].Rows[0][field.FieldName];
        }
        /// <summary>
        /// Sets the extra filter for a lookup. Unit names are limited to the group of the line's
        /// current unit, with quotes doubled. Warehouses get "(bproxywh=0)". Every other archive
        /// gets the base permission string, joined with any existing filter by "and".
        /// </summary>
        private void Refer_SetExtentedFilter(SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            string groupCode, auth;
            string fieldName = e.fieldInfo.FieldName;
            switch (fieldName)
            {
                case "cpucomunitname"://指定表体行中指定的计量单位组的计量单位
                    groupCode = data.ArrivalDetail.DefaultView[e.fieldInfo.Row]["ccomunitname"].ToString();
                    // For example, a line whose ccomunitname is "box" limits the choice to units
                    // in the same group as "box".
                    e.extentedFilter = "(cgroupcode = (select top 1 cgroupcode from computationunit where ccomunitname = '" + groupCode.Replace("'", "''") + "'))";
                    break;
                case "cwhname"://仓库名称
                    e.extentedFilter = "(bproxywh=0)";
                    break;
                default:
                    if (e.extentedFilter.Length > 0)
                    {
                        // An empty or whitespace permission string leaves the existing filter
                        // unchanged. Otherwise the result is wrapped as "(filter and permission)".
                        auth = GetAuthString(e.archiveName, e);
                        if (auth.Trim() != "")
                            e.extentedFilter = "(" + e.extentedFilter + " and " + GetAuthString(e.archiveName, e) + ")";
                    }
                    else
                    {
                        e.extentedFilter = GetAuthString(e.archiveName, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// 得到参照的过滤条件
        /// </summary>
        /// <param name="archivename">档案名</param>
        /// <returns></returns>
        private string GetAuthString(string archivename, SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            // Delegates to the base controller, which builds the permission condition for the
            // archive.
            return base.GetAuthString(archivename, e);
        }
        #endregion
    }
}
