/*
 * Serves one sales-opportunity voucher screen: task methods marked with TaskAttribute load,
 * create, copy, page, save, delete, close, open and sort an opportunity, and most of them return
 * "OK" with errors written into the result. GetSchema must run before VoucherSchema, which turns
 * the cached opptViewData into head and body XML and wraps its header and details in view entries
 * whose change events are wired here. The head and body change handlers look up reference data and
 * recompute amounts. They then push "RefreshHead" or "RefreshBody" results through OnNotify.
 * Multiply-or-divide exchange-rate state is kept in fields for later edits.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.Department;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.Person;
using SelsaRo.U8.CRM.ViewDO.Inventory;
using SelsaRo.U8.CRM.ViewDO.Exch;
using RefViewData = SelsaRo.U8.CRM.ViewDO;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 销售商机
    /// </summary>
    public class OppController : ControllerBase
    {
        #region OppEvalu
        //商机评估确认
        [TaskAttribute("OppEvalu")]
        protected string OppEvalu()
        {
            // Only copies the opportunity ID and parent form name from the task into fields and
            // echoes both back. Unlike the other tasks, a failure here returns "Error" instead of
            // "OK".
            try
            {
                //赋值数据准备
                _oppID = (string)task["ID"];
                _parentFrm = (string)task["ParentFrm"];

                //传参数
                TaskResult.Add("ID", _oppID);
                TaskResult.Add("ParentFrm", _parentFrm);

            }
            catch (BizException be)
            {
                // Business errors become result entries; the full exception text is logged only
                // when debug logging is on, so normal runs keep just the converted message.
                ResourceConvert.Converse(be, TaskResult, "");
                if (this.Log.IsDebugEnabled)
                    this.Log.Debug(be.ToString());
                return "Error";
            }
            catch (Exception e)
            {
                // Any other exception is wrapped in a BizException so the caller always receives
                // errors in one shape.
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                return "Error";
            }
            return "OK";
        }
        #endregion

        //log4net log
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(typeof(SelsaRo.U8.CRM.UIP.Controller.OppController));

        /// <summary>
        /// Column schema XML for the voucher head, filled by GetSchema and read by VoucherSchema;
        /// it stays null until GetSchema has run on this instance.
        /// </summary>
        private string headSchemXml;
        /// <summary>
        /// Body counterpart of headSchemXml, read by VoucherSchema and SortBody when they render
        /// the detail rows to XML.
        /// </summary>
        private string bodySchemXml;

        private static string OppContact_TABLE = "Crm_OppContact";
        private static string OppInfo_TABLE = "Crm_OppInfo";
        /// <summary>
        /// One DataView is reused across every task on this controller; VoucherSchema writes the
        /// XML properties and the "HeadData" and "BodyData" entries into it each time it runs.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        /// <summary>
        /// Exchange-rate direction: true means native amount = foreign amount × rate, false means
        /// native = foreign ÷ rate. It comes from the header's MulDiv in VoucherSchema and is
        /// replaced when the head currency changes.
        /// </summary>
        private bool bMul = false;
        private int iQuanNum = 0;
        /// <summary>
        /// Decimal places for native unit prices; PriceChange passes it to Math.Round, so a value
        /// of 2 turns 6.256 into 6.26.
        /// </summary>
        private int iPricNum = 0;
        /// <summary>
        /// Shared by the tasks: Load, Move, DeleteOpp, Close and Open overwrite it from the task,
        /// and new body rows are created against it.
        /// </summary>
        private string _oppID;//商机ID
        private string _parentFrm;

        #region 属性集合
        /// <summary>
        /// 商机ID
        /// </summary>
        protected string OppID
        {
            get
            {
                return _oppID;
            }
            set
            {
                _oppID = value;
            }
        }

        protected string ParentFrm
        {
            get
            {
                return _parentFrm;
            }
            set
            {
                _parentFrm = value;
            }
        }
        #endregion

        #region 业务对象表、记录区

        /// <summary>
        /// 商机
        /// </summary>
        protected OpptViewData opptViewData;

        /// <summary>
        /// 商机抬头
        /// </summary>
        protected OpptHeaderViewData headerStructure;

        #endregion

        #region 主表、子表构成的视图
        /// <summary>
        /// Returns the head entry that VoucherSchema registered under "HeadData"; the as-cast
        /// yields null when nothing of that type is registered yet.
        /// </summary>
        private EntityStructure HeadStructure
        {
            get
            {
                return view.GetStructure("HeadData") as EntityStructure;
            }
        }

        /// <summary>
        /// Swaps only a null reference for the replacement; an empty string or a zero passes
        /// through unchanged. Refresh items use it so the client never receives null values.
        /// </summary>
        private object ReplaceNull(object a, object replaceValue)
        {
            if (a == null)
                return replaceValue;
            return a;
        }

        /// <summary>
        /// Body grid entry registered by VoucherSchema under "BodyData"; it is built over
        /// opptViewData.Details, so row positions match that list.
        /// </summary>
        protected EntityTable BodyTable
        {
            get
            {
                return view.GetTable("BodyData") as EntityTable;
            }
        }


        /// <summary>
        /// Linear scan that compares with == against an object, i.e. by reference identity, not by
        /// field values. Returns -1 when the entity is not in the table, and that -1 then travels
        /// to the client as the "ROW" of a refresh item.
        /// </summary>
        protected int GetEntityIndex(EntityTable table, object entity)
        {
            for (int i = 0; i < table.RowCount; i++)
            {
                if (table[i] == entity)
                    return i;
            }
            return -1;
        }
        #endregion

        #region  Task：加载
        /// <summary>
        /// Loads one opportunity by ID. The task's ID replaces OppID only when the key is present,
        /// otherwise the last ID is reused. Unlike the other tasks, the first warning is thrown, so
        /// a warning stops Load and no DataView is returned.
        /// </summary>
        [TaskAttribute("Load")]
        public string Load()
        {
            try
            {
                // Must come before VoucherSchema, which renders the voucher with the schema XML
                // read here.
                GetSchema();
                OpptQueryBF queryBF = new OpptQueryBF();
                // Attaches the login context to the query object before any query; each task below
                // does the same for every business object it calls.
                LoginProductContext.SetContext(queryBF);

                if (task.Contains("ID"))
                {
                    OppID = (string)task["ID"];
                }
                opptViewData = queryBF.GetOpptVoucher(OppID);
                if (queryBF.context.warnings.Count > 0)
                {
                    // The warning is rethrown and converted by the catch below, leaving TaskResult
                    // without a "DataView" entry.
                    throw (BizException)queryBF.context.warnings[0];
                }
                VoucherSchema();
                // The caller reads the rebuilt view, with its XML and wired entries, from the
                // "DataView" key.
                TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.load");
            }

            // The task always returns "OK"; success or failure can only be told from the entries
            // in TaskResult.
            return "OK";
        }
        #endregion

        #region  Task：新增
        /// <summary>
        /// Creates a new opportunity through the business object and displays it. Warnings are
        /// reported but do not stop the view from being built. GetSchema is not called here, so the
        /// schema XML from an earlier Load or OpenFromLead on this instance is used.
        /// </summary>
        [TaskAttribute("Add")]
        protected string Add()
        {
            try
            {
                OpptBF optBF = new OpptBF();
                LoginProductContext.SetContext(optBF);
                opptViewData = optBF.Create();
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], TaskResult, "");
                }
                VoucherSchema();

                // VoucherSchema has just stored the header; reading it back through HeadStructure
                // gives the same object as the new view entry.
                headerStructure = HeadStructure.Entity as OpptHeaderViewData;
                TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Add");
            }
            return "OK";
        }
        #endregion

        #region  Task：复制
        /// <summary>
        /// Copies the opportunity currently held in opptViewData, so a Load, Move or OpenFromLead
        /// must have run on this instance first; the copy then replaces it and is displayed.
        /// </summary>
        [TaskAttribute("Copy")]
        protected string Copy()
        {
            try
            {
                OpptBF optBF = new OpptBF();
                LoginProductContext.SetContext(optBF);

                opptViewData = optBF.Copy(this.opptViewData);
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], TaskResult, "");
                }
                VoucherSchema();
                TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Copy");
            }
            return "OK";
        }
        #endregion

        #region  Task：审核
        [TaskAttribute("Submit")]
        protected string Submit()
        {
            try
            {
                OpptBF optBF = new OpptBF();
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], TaskResult, "");
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Submit");
            }
            return "OK";
        }

        #endregion

        #region  Task：列表显示 -> 单张显示
        /// <summary>
        /// Pages through opportunities. "ToFirst" and "ToLast" ignore the ID, while "ToNext" and
        /// "ToPrevious" use the task's ID as the anchor. Any other MoveType runs no query and
        /// redisplays the current opportunity.
        /// </summary>
        [TaskAttribute("Move")]
        protected string Move()
        {
            try
            {
                OpptQueryBF queryBF = new OpptQueryBF();
                LoginProductContext.SetContext(queryBF);

                string Move_Type = (string)task["MoveType"];
                OppID = (string)task["ID"];
                // The current opportunity is kept so it can be restored when the query returns
                // null.
                OpptViewData previous = opptViewData;

                switch (Move_Type)
                {
                    case "ToFirst":
                        opptViewData = queryBF.GetFirstOpptVoucher(); break;
                    case "ToLast":
                        opptViewData = queryBF.GetLastOpptVoucher(); break;
                    case "ToNext":
                        opptViewData = queryBF.GetNextOpptVoucher(OppID); break;
                    case "ToPrevious":
                        opptViewData = queryBF.GetPrevOpptVoucher(OppID); break;
                }
                // Paging past either end keeps the current opportunity.
                if (opptViewData == null)
                    opptViewData = previous;
                if (queryBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)queryBF.context.warnings[0], TaskResult, "");
                }
                // The view is rebuilt even when the record did not change, so the client always
                // gets fresh XML.
                VoucherSchema();
                TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Move");
            }
            return "OK";
        }
        #endregion

        #region  Task：保存
        /// <summary>
        /// Checks every body row before saving. The first row with a null or empty CINVCODE stops
        /// the save with its 1-based number, so an empty code at row index 2 is reported as row 3.
        /// The task's "isChanged" value must be a boxed bool; anything else fails the cast and is
        /// reported through the general catch.
        /// </summary>
        [TaskAttribute("Save")]
        protected string Save()
        {
            try
            {

                OpptBF optBF = new OpptBF();
                LoginProductContext.SetContext(optBF);

                bool isChanged = (bool)task["isChanged"];
                for (int i = 0; i < this.BodyTable.RowCount; i++)
                {
                    // A code made only of spaces has non-zero length and passes this check.
                    if (BodyTable.GetProperty(i, "CINVCODE") == null || BodyTable.GetProperty(i, "CINVCODE").ToString().Length == 0)
                    {
                        string id = "U8.CRM.UIP.oppcontroller.00113";//第{0}行存货编码不能为空！
                        BizException err = new BizException();
                        MessageErrors errors = new MessageErrors();
                        // The row number is passed as a message argument, shifted to count from 1
                        // for the user.
                        MessageError me = new MessageError(id, new object[] { i + 1 });
                        errors.AddError("Error", me);
                        err.AddErrors(errors);
                        throw err;
                    }
                }
                // The business object saves the cached opptViewData, not the grid, and returns a
                // string that is handed back under "OID".
                string savedResult = optBF.Save(opptViewData, isChanged);
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], TaskResult, "");
                }
                TaskResult.Add("OID", savedResult);
            }
            //app error threw out by bf
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            //system error
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Save");
            }
            return "OK";
        }
        #endregion

        #region  Task：删除
        /// <summary>
        /// Registered under the task name "ERase". It removes the opportunity whose ID is in the
        /// task and reports warnings. The cached opptViewData and the view are left as they were.
        /// </summary>
        [TaskAttribute("ERase")]
        protected string DeleteOpp()
        {
            try
            {

                OppID = (string)task["ID"];
                OpptBF optBF = new OpptBF();
                LoginProductContext.SetContext(optBF);

                optBF.Remove(OppID);
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], TaskResult, "");
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.DeleteOpp");
            }
            return "OK";
        }
        #endregion

        /// <summary>
        /// Removes one detail from opptViewData. Failures are written into TaskResult and not
        /// rethrown, so bodyData_RowChanging carries on to cancel the row action and notify.
        /// </summary>
        private void DeleteOppInventory(object entity)
        {
            try
            {
                opptViewData.RemoveDetail((OpptDetailViewData)entity);

            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.DeleteOppInventory");
            }
        }
        /// <summary>
        /// Reads the head and body tables of the opportunity schema DataSet and keeps their schema
        /// XML for VoucherSchema and SortBody.
        /// </summary>
        private void GetSchema()
        {
            DataSet dataset = new OpptSchema();
            headSchemXml = ControllerCommon.GetDataTableSchema(dataset.Tables["Crm_Opp_Title"]);
            bodySchemXml = ControllerCommon.GetDataTableSchema(dataset.Tables["Crm_Opp_Body"]);
        }

        #region  业务处理
        /// <summary>
        /// 商机 -> 主表
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Handles edits to head fields. The typed value is matched against reference data and
            // the resolved fields are pushed back in a "RefreshHead" result, through a "HeadItem"
            // named value, a "BodyList" of row items and a "HeadBody" marker. Setting e.Cancel
            // rejects the edit. Thrown business errors are converted and notified with whatever
            // items were already added.
            string temp;
            TaskResult theResult = new TaskResult("RefreshHead");
            try
            {
                OpptQueryBF queryBF = new OpptQueryBF();
                LoginProductContext.SetContext(queryBF);

                // Field values to overwrite on the client's head go into this named value, one
                // entry per field.
                NamedValue headItem = theResult.AddNamedValue("HeadItem");
                // Row updates go in this list; it stays empty except when a currency or rate
                // change recalculates the rows.
                List bodyList = new List(new System.Collections.ArrayList());//单据体回传表
                theResult.Add("BodyList", bodyList);//将单据体信息重新写入主视图对象中。

                NamedValue headBody = theResult.AddNamedValue("HeadBody");

                switch (e.Name)
                {
                    #region 修改销售类型——》销售阶段
                    // Changing the sales mode also resets the sales phase, phase ID and success
                    // rate to those returned with the mode, so a phase picked earlier is replaced.
                    // A lookup warning cancels the edit but the returned values are still pushed.
                    case "CSALMODENAME":
                        {
                            SalesModeRefViewData salmode_refData = queryBF.GetMatchSalesMode(e.NewValue as string);
                            if (queryBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                                e.Cancel = true;
                            }
                            headBody.Add("HeadBody", "Head");
                            headItem.Add("CSALMODENAME", this.ReplaceNull(salmode_refData.cSalModeName, ""));
                            headItem.Add("SALESMODEID", this.ReplaceNull(salmode_refData.SalesModeID, ""));
                            //冲掉已经修改的销售阶段
                            headItem.Add("CSALPHASENAME", this.ReplaceNull(salmode_refData.cSalPhaseName, ""));
                            headItem.Add("SALESPHASEID", this.ReplaceNull(salmode_refData.SalesPhaseID, ""));
                            headItem.Add("FSUCCEEDRATE", this.ReplaceNull(salmode_refData.fSucceedRate, ""));

                            this.OnNotify(theResult);
                            break;
                        }
                    #endregion
                    #region 修改销售阶段

                    // The phase is looked up inside the sales mode currently in the head. A
                    // success rate of 0 is sent as an empty string, so the field shows blank
                    // rather than 0.
                    case "CSALPHASENAME":
                        {
                            SalesPhaseRefViewData salePhase_refData = queryBF.GetMatchSalesPhase(
                                                                      view.GetStructure("HeadData").GetProperty("SALESMODEID") as string,
                                                                      e.NewValue as string);
                            temp = ControllerCommon.GetBizExceptionMsg(queryBF.context.warnings);
                            if (queryBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                            }
                            headBody.Add("HeadBody", "Head");
                            headItem.Add("CSALPHASENAME", salePhase_refData.cSalPhaseName != null ? salePhase_refData.cSalPhaseName : "");
                            headItem.Add("SALESPHASEID", salePhase_refData.SalesPhaseID != null ? salePhase_refData.SalesPhaseID : "");
                            //修改销售阶段时成功率默认为符合销售阶段的成功率。
                            headItem.Add("FSUCCEEDRATE", salePhase_refData.fSucceedRate != 0 ? salePhase_refData.fSucceedRate.ToString() : "");
                            this.OnNotify(theResult);
                            break;
                        }
                    #endregion

                    #region 修改负责人
                    // Picking a principal also fills the department code and name returned with
                    // that person.
                    case "COPPPRINCIPALNAME"://新增负责人时 将客户修改，重新带出部门名称
                        {
                            PersonViewData person_refData = queryBF.GetMatchPerson(e.NewValue as string);
                            temp = ControllerCommon.GetBizExceptionMsg(queryBF.context.warnings);
                            if (queryBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                            }
                            headBody.Add("HeadBody", "Head");
                            headItem.Add("COPPPRINCIPALNAME", (person_refData.cPersonName != null) ? person_refData.cPersonName : "");
                            headItem.Add("COPPPRINCIPAL", (person_refData.cPersonCode != null) ? person_refData.cPersonCode : "");

                            headItem.Add("CDEPCODE", (person_refData.cDepCode != null) ? person_refData.cDepCode : "");
                            headItem.Add("CDEPNAME", (person_refData.cDepName != null) ? person_refData.cDepName : "");

                            this.OnNotify(theResult);
                            break;
                        }
                    #endregion

                    #region 修改客户简称

                    // The customer is matched against the typed text and the planned start date as
                    // a string, or null when no date is set. A warning cancels the edit.
                    case "CCUSABBNAME":
                        string cusdate = (view.GetStructure("HeadData").GetProperty("DPRESTARTDATE") != null) ?
                            view.GetStructure("HeadData").GetProperty("DPRESTARTDATE").ToString() : null;
                        CustomerRefViewData cusvendors_refData = queryBF.GetMatchCustomer(e.NewValue as string, cusdate);
                        temp = ControllerCommon.GetBizExceptionMsg(queryBF.context.warnings);
                        if (queryBF.context.warnings.Count > 0)
                        {
                            e.Cancel = true;
                            ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                        }
                        headBody.Add("HeadBody", "Head");
                        headItem.Add("CCUSABBNAME", (cusvendors_refData.cCusAbbName != null) ? cusvendors_refData.cCusAbbName : "");
                        headItem.Add("CCUSCODE", (cusvendors_refData.cCusCode != null) ? cusvendors_refData.cCusCode : "");
                        headItem.Add("CTRADECNAME", (cusvendors_refData.cTradeCName != null) ? cusvendors_refData.cTradeCName : "");
                        headItem.Add("CDCNAME", (cusvendors_refData.cDCName != null) ? cusvendors_refData.cDCName : "");
                        // Principal and department are copied from the customer only when the head
                        // has no principal yet, so a principal chosen earlier is never overwritten
                        // here.
                        if (view.GetStructure("HeadData").GetProperty("COPPPRINCIPALNAME") == null)
                        {
                            headItem.Add("COPPPRINCIPALNAME", (cusvendors_refData.cPersonName != null) ? cusvendors_refData.cPersonName : "");
                            headItem.Add("COPPPRINCIPAL", (cusvendors_refData.cCusPPerson != null) ? cusvendors_refData.cCusPPerson : "");

                            headItem.Add("CDEPCODE", (cusvendors_refData.cDepCode != null) ? cusvendors_refData.cDepCode : "");
                            headItem.Add("CDEPNAME", (cusvendors_refData.cDepName != null) ? cusvendors_refData.cDepName : "");
                        }
                        this.OnNotify(theResult);
                        break;
                    #endregion

                    #region 修改联系人

                    // Contacts are looked up within the customer code currently in the head; with
                    // no customer the lookup receives null.
                    case "CCONTACTNAME":
                        string customerCode = (view.GetStructure("HeadData").GetProperty("CCUSCODE") != null) ?
                            view.GetStructure("HeadData").GetProperty("CCUSCODE").ToString() : null;
                        ContactRefViewData contactperson_refData = queryBF.GetMatchContact(customerCode, e.NewValue as string);
                        if (queryBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                            e.Cancel = true;
                        }
                        headBody.Add("HeadBody", "Head");
                        headItem.Add("CCONTACTNAME", ReplaceNull(contactperson_refData.cContactName, ""));
                        headItem.Add("CCONTACTCODE", ReplaceNull(contactperson_refData.cContactCode, ""));
                        headItem.Add("CCONTACTMB", ReplaceNull(contactperson_refData.cMobilePhone, ""));
                        headItem.Add("CONTACTID", ReplaceNull(contactperson_refData.OID, ""));

                        this.OnNotify(theResult);
                        break;
                    #endregion

                    #region 抬头币种

                    // Matches the currency for the planned start date. A rate of 0 rejects the
                    // change: the old name is pushed back, the edit is cancelled and the error
                    // thrown here is converted and notified by the catch below.
                    case "CEXCHNAME":
                        string exchdate = (view.GetStructure("HeadData").GetProperty("DPRESTARTDATE") != null) ?
                            view.GetStructure("HeadData").GetProperty("DPRESTARTDATE").ToString() : null;
                        ExchRefViewData exch_refData = queryBF.GetMatchExch(e.NewValue as string, exchdate);
                        if (queryBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                        }
                        headBody.Add("HaveBody", "HeadBody");
                        if (exch_refData.nflat == 0)
                        {
                            temp = "U8.CRM.UIP.oppcontroller.00115";//币种汇率不能为零！
                            BizException err = new BizException();
                            MessageErrors errors = new MessageErrors();
                            MessageError me = new MessageError(temp);
                            errors.AddError("ZeroError", me);
                            err.AddErrors(errors);
                            headItem.Add("CEXCHNAME", e.OldValue);
                            e.Cancel = true;
                            throw err;
                        }
                        headItem.Add("CEXCHNAME", (exch_refData.cexch_name != null) ? exch_refData.cexch_name : "");
                        // The typed text is replaced by the matched currency name, so the entity
                        // stores the canonical name.
                        e.NewValue = ((object)((exch_refData.cexch_name != null) ? exch_refData.cexch_name : ""));
                        headItem.Add("FEXCHRATE", (exch_refData.nflat != 0) ? exch_refData.nflat.ToString() : "");
                        headItem.Add("MULDIV", exch_refData.bcal);
                        // Later quantity, price and amount edits use this new multiply-or-divide
                        // direction.
                        this.bMul = exch_refData.bcal;

                        headItem.Add("IDEC", (exch_refData.idec != 0) ? exch_refData.idec.ToString() : "");
                        //修改币种时如果商机表体没有数据，则抬头预计本币销售收入=抬头预计销售收入*币种汇率
                        if (this.BodyTable.RowCount == 0)
                        {
                            // With no body rows the head's native intended amount follows the head
                            // amount. For example, 1000 at rate 6.5 gives 6500 when multiplying
                            // and about 153.85 when dividing.
                            double total = 0;
                            total = exch_refData.nflat;
                            if (bMul)
                            {
                                total *= ((double)headerStructure.mIntendSaleroom);
                            }
                            else
                            {
                                total = ((double)headerStructure.mIntendSaleroom) / total;
                            }
                            headItem.Add("MINTENDNATSALEROOM", (total != 0) ? total : 0);

                        }

                        // Every row that has an inventory code gets new native price and amount at
                        // the new rate.
                        this.AllRowChange(headBody, bodyList, exch_refData.nflat);
                        this.OnNotify(theResult);
                        break;
                    #endregion

                    #region 抬头汇率

                    // The rate is echoed and, with no body rows, the head native amount is
                    // recomputed before the zero check. A rejected zero rate is therefore notified
                    // together with those items and the error.
                    case "FEXCHRATE":
                        {
                            headItem.Add(e.Name, e.NewValue);
                            double tempDou = 0;
                            if (e.NewValue != null)//兼容V21.3的客户端，此时会传入DBNull
                                tempDou = double.Parse(e.NewValue.ToString());

                            if (this.BodyTable.RowCount == 0)
                            {
                                double total = 0;
                                if (bMul)
                                {
                                    total = ((double)headerStructure.mIntendSaleroom) * tempDou;
                                }
                                else
                                {
                                    total = ((double)headerStructure.mIntendSaleroom) / tempDou;
                                }
                                headItem.Add("MINTENDNATSALEROOM", (total != 0) ? total : 0);
                            }
                            if (tempDou == 0)
                            {
                                e.Cancel = true;
                                temp = "U8.CRM.UIP.oppcontroller.00116";//汇率不能为零！
                                MessageErrors myerrors = new MessageErrors();
                                MessageError m = new MessageError(temp);
                                myerrors.AddError("EXCH_NAME_NULL", m);
                                throw new BizException(myerrors);
                            }
                            // Recomputes the native price and amount of every coded row at the
                            // typed rate.
                            this.AllRowChange(headBody, bodyList,
                                double.Parse(e.NewValue.ToString()));
                            this.OnNotify(theResult);
                            break;
                        }
                    #endregion

                    #region 成功率

                    // Accepts a rate in (0, 100]: 100 passes, while 0 or 120 blanks the field,
                    // cancels and reports an error. A null value passes unchecked. Non-numeric
                    // text fails double.Parse and is reported by the general catch.
                    case "FSUCCEEDRATE":
                        {
                            headBody.Add("HeadBody", "Head");
                            if (e.NewValue != null)
                            {
                                double rate = double.Parse(e.NewValue.ToString());
                                if (rate <= 0 || rate > 100)
                                {
                                    e.Cancel = true;
                                    headItem.Add("FSUCCEEDRATE", "");
                                    temp = "U8.CRM.UIP.oppcontroller.00118";
                                    MessageErrors rateErrors = new MessageErrors();
                                    MessageError rateError = new MessageError(temp);
                                    rateErrors.AddError("SUC_RATE_ERR", rateError);
                                    throw new BizException(rateErrors);
                                }
                            }
                            this.OnNotify(theResult);
                            break;
                        }
                    #endregion

                    #region 抬头预计本币销售收入
                    // Head amount logic, including the rule that body rows override it, lives in
                    // IntendSaleRoomChange.
                    case "MINTENDSALEROOM":
                        this.IntendSaleRoomChange(headBody, headItem, e);
                        this.OnNotify(theResult);
                        break;
                    #endregion

                    // Any other head field is echoed back unchanged with no lookup.
                    default:
                        {
                            headBody.Add("HeadBody", "Head");
                            headItem.Add(e.Name, e.NewValue);
                            this.OnNotify(theResult);
                        }
                        break;
                }
            }
            catch (BizException be)
            {
                // The notify still happens on failure, so the client receives the error together
                // with any items added before the throw.
                ResourceConvert.Converse(be, theResult, "");
                this.OnNotify(theResult);
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), theResult, "");
                log.Debug("OppController.headData_PropertyChanging");
                this.OnNotify(theResult);
            }
        }

        /// <summary>
        /// Coerces a body value to fit its column before the change handlers run. Null or blank
        /// values are left alone. The first field map whose column matches the name, ignoring case,
        /// decides the branch. Invalid bool values become false, invalid float, double and decimal
        /// values 0, and invalid date values DateTime.MinValue. Invalid int values are rounded to
        /// zero decimals, or 0 when that fails.
        /// </summary>
        private void CheckBodyDataType(PropertyChangingEventArgs e)
        {
            if (e == null || e.NewValue == null || e.NewValue.ToString().Trim().Length == 0)
            {
                return;
            }
            SelsaRo.U8.CRM.Framework.Entity.EntityMetaData metaData =
                SelsaRo.U8.CRM.Framework.Entity.EntityMetaDataCache.GetMetaData(e.Entity.GetType());
            foreach (SelsaRo.U8.CRM.Framework.Entity.FieldMap fm in metaData.FieldMaps)
            {
                // The third argument makes the compare case-insensitive, so "cinvcode" matches a
                // column named "CINVCODE".
                if (String.Compare(fm.ColumnName, e.Name, true) == 0)
                {
                    // These two define fields are handled as dates whatever their declared type
                    // and are stored as short date strings.
                    if (String.Compare("cDefine36", e.Name, true) == 0 || String.Compare("cDefine37", e.Name, true) == 0)
                    {
                        try
                        {
                            e.NewValue = DateTime.Parse(e.NewValue.ToString()).ToShortDateString();
                        }
                        catch
                        {
                            // Text that is not a date is replaced by the short date form of
                            // 1899-12-31 rather than rejected.
                            e.NewValue = DateTime.Parse("1899-12-31").ToShortDateString();
                        }
                        break;
                    }

                    // The branch is chosen by the base type of the member's data type; each branch
                    // asks the field's data type whether the value is valid before changing it.
                    if (fm.Member.GetDataType().BaseType == typeof(bool))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            e.NewValue = false;
                            return;
                        }
                        break;
                    }
                    else if (fm.Member.GetDataType().BaseType == typeof(float))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            e.NewValue = 0;
                            return;
                        }
                        break;
                    }
                    else if (fm.Member.GetDataType().BaseType == typeof(int))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            try
                            {
                                e.NewValue = (int)SelsaRo.U8.CRM.Common.Communal.Round(
                                SelsaRo.U8.CRM.Common.Communal.ToDouble(e.NewValue.ToString(), 0), 0);
                            }
                            catch { e.NewValue = 0; }
                        }
                        break;
                    }
                    else if (fm.Member.GetDataType().BaseType == typeof(double))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            e.NewValue = 0;
                            return;
                        }
                        break;
                    }
                    else if (fm.Member.GetDataType().BaseType == typeof(decimal))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            e.NewValue = 0;
                            return;
                        }
                        break;
                    }
                    else if ((fm.Member.GetDataType().BaseType == typeof(DateTime))
                        || (fm.Member.GetDataType().BaseType == typeof(SelsaRo.U8.CRM.Framework.Entity.DateTimeObject)))
                    {
                        if (!fm.DataType.IsValidValue(e.NewValue))
                        {
                            e.NewValue = DateTime.MinValue;//list控件在处理日期时，不支持格式化（List.ConvertValue（）     t= Execution.ConvertValue(xmlValue, type, format);）
                            return;
                        }
                        break;
                    }
                    // A matching column whose type is none of those above ends the search and
                    // keeps the value as is.
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// 业务对象表 ->  行(响应增添)
        /// </summary>
        private void bodyData_RowChanging(object sender, RowChangingEventArgs e)
        {
            // Handles body rows being added or removed. An added row's entity is replaced with a
            // detail created by the business object for the current OppID. Removal goes through
            // opptViewData, which owns the list the table was built on, and the table's own
            // removal is then cancelled. Both cases, and any error, notify with the task-level
            // TaskResult.
            try
            {
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);

                switch (e.RowAction)
                {
                    //业务对象表 ->  行 ->  新增
                    case RowActionEnum.Added:
                        // The new entity replaces the one the grid created, so the row holds a
                        // detail made for this opportunity.
                        e.Entity = opptBF.CreateInv(OppID);

                        if (opptBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptBF.context.warnings[0], TaskResult, "");
                        }
                        this.OnNotify(TaskResult);
                        break;
                    //业务对象表 ->  行 ->  删除
                    case RowActionEnum.Removed:
                        DeleteOppInventory(e.Entity);
                        // The detail was already removed from opptViewData.Details by
                        // DeleteOppInventory, so the table's removal is cancelled.
                        e.Cancel = true;
                        this.OnNotify(TaskResult);
                        break;
                    default:
                        break;
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
                this.OnNotify(TaskResult);
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), TaskResult, "");
                this.OnNotify(TaskResult);
                log.Debug("OppController.bodyData_RowChanging");
            }
        }

        /// <summary>
        /// 业务对象表 -> 行 ->  列
        /// </summary>
        private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Handles edits to body cells and answers with a "RefreshBody" result. Inventory code,
            // quantity, price and amount get their own handlers. Edits to any other column are
            // normalized but send no notify.
            TaskResult theResult = new TaskResult("RefreshBody");
            try
            {
                List bodyList = new List(new System.Collections.ArrayList());//单据体回传表

                theResult.Add("BodyList", bodyList);//将单据体信息重新写入主视图对象中。

                NamedValue headBody = theResult.AddNamedValue("HeadBody");

                OpptDetailViewData entity = (OpptDetailViewData)e.Entity;

                // Normalization runs first, so the handlers below parse a value already coerced to
                // the column type.
                CheckBodyDataType(e);

                switch (e.Name)
                {
                    case "CINVCODE":
                        // InvCode_Changing, QuanChange and PriceChange convert their own errors
                        // into theResult; the notify after them sends those errors with any row
                        // items.
                        InvCode_Changing(headBody, bodyList, e, theResult);
                        this.OnNotify(theResult);
                        break;
                    case "FOPPINVQUAN":
                        QuanChange(headBody, bodyList, e, theResult);
                        this.OnNotify(theResult);
                        break;
                    case "FOPPINVPRICE":
                        PriceChange(headBody, bodyList, e, theResult);
                        this.OnNotify(theResult);
                        break;
                    case "MINVINTENDSALEROOM":
                        // SaleRoomChange has no catch of its own; its errors reach the catches
                        // below, which convert and notify them.
                        SaleRoomChange(headBody, bodyList, e);
                        this.OnNotify(theResult);
                        break;
                    default:
                        break;
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, theResult, "");
                this.OnNotify(theResult);
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), theResult, "");
                log.Debug("OppController.bodyData_PropertyChanging");
                this.OnNotify(theResult);
            }
        }
        /// <summary>
        /// 行 ->表体明细  排序
        /// </summary>
        [TaskAttribute("SortBody")]
        protected string SortBody()
        {
            // Sorts opptViewData.Details in place with the body schema table and the "SortCmd"
            // from the task. The sorted rows are rendered again with the body schema XML and
            // pushed under "SortBodyXML". GetSchema must already have filled bodySchemXml on this
            // instance.
            TaskResult theResult = new TaskResult("RefreshBody");
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.SortBody " + "******************Start******************");
                }

                string sortCmd = null;
                DataSet oppSchem = new OpptSchema();
                sortCmd = (string)task["SortCmd"];
                DataSort opptSort = new DataSort(opptViewData.Details, oppSchem.Tables["Crm_Opp_Body"],
                    typeof(OpptDetailViewData));

                // Sorting reorders the list the body table was built on, so row indexes used by
                // later edits follow the new order.
                opptSort.sortData(sortCmd);
                string temp = ControllerCommon.TanslateBodyXml(opptViewData.Details, bodySchemXml);
                theResult.Add("SortBodyXML", temp);
                this.OnNotify(theResult);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
                this.OnNotify(theResult);
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                this.OnNotify(theResult);
                log.Debug("OppController.SortBody Exception.");
            }
            return "OK";
        }
        #endregion


        #region 修改存货
        /// <summary>
        /// Resolves a typed inventory code, matched for the planned start date, into a full row
        /// item. The code, name, spec, unit and define fields are filled, with 0 rather than "" for
        /// defines 11 to 14. Errors are written into theResult and not rethrown.
        /// </summary>
        private void InvCode_Changing(NamedValue headBody, List bodyList, PropertyChangingEventArgs e, TaskResult theResult)
        {
            try
            {
                #region 获取抬头日期
                string temp;
                string pdprestartdate;
                if (view.GetStructure("HeadData").GetProperty("DPRESTARTDATE") == null)
                {
                    pdprestartdate = null;
                }
                else
                {
                    pdprestartdate = view.GetStructure("HeadData").GetProperty("DPRESTARTDATE").ToString();
                }
                #endregion
                OpptQueryBF queryBF = new OpptQueryBF();
                LoginProductContext.SetContext(queryBF);

                InventoryRefViewData inv_refData = queryBF.GetMatchInventory(e.NewValue as string, pdprestartdate);
                temp = ControllerCommon.GetBizExceptionMsg(queryBF.context.warnings);
                if (queryBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)queryBF.context.warnings[0], theResult, "");
                }

                headBody.Add("HeadBody", "Body");
                NamedValue bodyItem = new NamedValue();
                // Row index of the edited entity, found by reference; it tells the client which
                // grid row to overwrite.
                bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                bodyItem.Add("CINVCODE", ReplaceNull(inv_refData.cInvCode, ""));
                // The typed code is replaced by the matched code, so the entity stores the
                // canonical value.
                e.NewValue = ReplaceNull(inv_refData.cInvCode, "");
                bodyItem.Add("CINVNAME", ReplaceNull(inv_refData.cInvName, ""));
                bodyItem.Add("CINVSTD", ReplaceNull(inv_refData.cInvStd, ""));
                bodyItem.Add("CCOMUNITNAME", ReplaceNull(inv_refData.cComUnitName, ""));
                OpptDetailViewData tempbody = (OpptDetailViewData)e.Entity;
                // The inventory's default quantity is applied only when the row quantity is null,
                // blank or zero, so a quantity already entered stays. Non-numeric quantity text
                // fails double.Parse and is reported through the general catch.
                if (tempbody.fOppInvQuan == null || tempbody.fOppInvQuan.Trim().Length == 0 || double.Parse(tempbody.fOppInvQuan) == 0)
                    bodyItem.Add("FOPPINVQUAN", ReplaceNull(inv_refData.fDefaultQuan, ""));
                bodyItem.Add("CINVDEFINE1", ReplaceNull(inv_refData.cInvDefine1, ""));
                bodyItem.Add("CINVDEFINE2", ReplaceNull(inv_refData.cInvDefine2, ""));
                bodyItem.Add("CINVDEFINE3", ReplaceNull(inv_refData.cInvDefine3, ""));
                bodyItem.Add("CINVDEFINE4", ReplaceNull(inv_refData.cInvDefine4, ""));
                bodyItem.Add("CINVDEFINE5", ReplaceNull(inv_refData.cInvDefine5, ""));
                bodyItem.Add("CINVDEFINE6", ReplaceNull(inv_refData.cInvDefine6, ""));
                bodyItem.Add("CINVDEFINE7", ReplaceNull(inv_refData.cInvDefine7, ""));
                bodyItem.Add("CINVDEFINE8", ReplaceNull(inv_refData.cInvDefine8, ""));
                bodyItem.Add("CINVDEFINE9", ReplaceNull(inv_refData.cInvDefine9, ""));
                bodyItem.Add("CINVDEFINE10", ReplaceNull(inv_refData.cInvDefine10, ""));
                bodyItem.Add("CINVDEFINE11", ReplaceNull(inv_refData.cInvDefine11, 0));
                bodyItem.Add("CINVDEFINE12", ReplaceNull(inv_refData.cInvDefine12, 0));
                bodyItem.Add("CINVDEFINE13", ReplaceNull(inv_refData.cInvDefine13, 0));
                bodyItem.Add("CINVDEFINE14", ReplaceNull(inv_refData.cInvDefine14, 0));
                bodyItem.Add("CINVDEFINE15", ReplaceNull(inv_refData.cInvDefine15, ""));
                bodyItem.Add("CINVDEFINE16", ReplaceNull(inv_refData.cInvDefine16, ""));
                // One item per edit; it carries the full set of inventory fields for that row.
                bodyList.Add(bodyItem);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, theResult, "");
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), theResult, "");
                log.Debug("OppController.InvCode_Changing");
            }
        }

        #endregion

        #region 视图、业务表关系
        /// <summary>
        /// 视图
        /// </summary>
        private void VoucherSchema()
        {
            // Builds the displayed voucher from opptViewData. It renders head and body XML, wraps
            // the header and details in view entries, wires the change handlers and registers them
            // as "HeadData" and "BodyData". It then caches the header, exchange direction and
            // precisions used by the edit handlers. opptViewData must be set and GetSchema must
            // have run first.
            string xmlhead = ControllerCommon.TanslateHeadXml(opptViewData.Header, headSchemXml);
            string xmlbody = ControllerCommon.TanslateBodyXml(opptViewData.Details, bodySchemXml);
            view.SetProperty("HeadXml", xmlhead);
            view.SetProperty("BodyXml", xmlbody);

            EntityStructure myHeadStructure = new EntityStructure(opptViewData.Header);
            // Head edits reach headData_PropertyChanging through this subscription; every rebuild
            // wires a new head entry.
            myHeadStructure.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);

            EntityTable myEntityTable = new EntityTable(opptViewData.Details, typeof(OpptDetailViewData));
            // Row additions and removals are routed to bodyData_RowChanging; cell edits go to
            // bodyData_PropertyChanging on the next line.
            myEntityTable.RowChanging += new RowChangingEventHandler(bodyData_RowChanging);
            myEntityTable.PropertyChanging += new PropertyChangingEventHandler(bodyData_PropertyChanging);

            // The keys registered here are the ones HeadStructure, BodyTable and
            // headData_PropertyChanging look up later.
            view.AddStructure("HeadData", myHeadStructure);//业务对象表主视图结构
            view.AddTable("BodyData", myEntityTable);//业务对象表子视图表

            headerStructure = HeadStructure.Entity as OpptHeaderViewData;
            // The direction is reset from the loaded header here, so a direction set by an earlier
            // currency edit does not carry over to a newly displayed opportunity.
            bMul = headerStructure.MulDiv;
            iQuanNum = headerStructure.iQuanPrec;
            iPricNum = headerStructure.iPricePrec;
        }
        #endregion


        #region 数量
        /// <summary>
        /// Handles a quantity edit. Null counts as 0; a quantity of 0 or less, or above 100000000,
        /// is rejected and the old value pushed back. With a price, amount = quantity × price, and
        /// native amount = amount × or ÷ the head rate. For example, 3 × 10 = 30 and, at rate 6.5
        /// with multiply, 195. With no price but an amount, price = amount ÷ quantity.
        /// </summary>
        private void QuanChange(NamedValue headBody, List bodyList, PropertyChangingEventArgs e, TaskResult theResult)
        {
            try
            {
                headBody.Add("HeadBody", "Body");
                OpptDetailViewData entity = (OpptDetailViewData)e.Entity;
                double temp;
                if (e.NewValue != null)//兼容V21.3的客户端，此时会传入DBNull
                    temp = double.Parse((e.NewValue as object).ToString());
                else
                    temp = 0;
                NamedValue bodyItem = new NamedValue();

                // Rejection cancels the edit, queues the old quantity for the same row and throws;
                // the catch below converts the error into theResult.
                if (temp <= 0)
                {
                    e.Cancel = true;
                    string id = "U8.CRM.UIP.oppcontroller.00120";//行{0}数量不应小于等于零
                    BizException err = new BizException();
                    MessageErrors errors = new MessageErrors();
                    MessageError me = new MessageError(id);
                    errors.AddError("ZeroError", me);
                    err.AddErrors(errors);

                    bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                    bodyItem.Add("FOPPINVQUAN", ReplaceNull((e.OldValue as object).ToString(), 0));
                    bodyList.Add(bodyItem);
                    throw err;
                }
                else if (temp > 100000000)
                {
                    e.Cancel = true;
                    string id = "U8.CRM.UIP.oppcontroller.00121";//修改后的值将导致本币销售收入溢出
                    BizException err = new BizException();
                    MessageErrors errors = new MessageErrors();
                    MessageError me = new MessageError(id);
                    errors.AddError("ZeroError", me);
                    err.AddErrors(errors);
                    bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                    bodyItem.Add("FOPPINVQUAN", ReplaceNull((e.OldValue as object).ToString(), 0));
                    bodyList.Add(bodyItem);
                    throw err;
                }

                if (temp == 0 || (e.NewValue as object).ToString() == "")//当传入数量为零时，表体清零
                {
                    bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                    bodyItem.Add("MINVINTENDSALEROOM", 0);
                    bodyItem.Add("MINVINTENDNATSALEROOM", 0);
                    bodyItem.Add("FOPPINVNATPRICE", 0);

                    bodyItem.Add("FOPPINVPRICE", 0);
                    bodyList.Add(bodyItem);
                    return;
                }
                bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                bodyItem.Add("FOPPINVQUAN", ReplaceNull((e.NewValue as object).ToString(), 0));
                // Price text counts as present only when non-blank; it is then parsed and
                // multiplied into the new amount.
                if (entity.fOppInvPrice != null && entity.fOppInvPrice.Trim().Length > 0)
                {
                    temp *= double.Parse(entity.fOppInvPrice);
                    // The product is checked against the same 100000000 limit, so 20000 × 10000 is
                    // rejected even though each factor passes alone.
                    if (temp > 100000000)
                    {
                        e.Cancel = true;
                        string id = "U8.CRM.UIP.oppcontroller.00122";//修改后的值将导致建议售价溢出
                        BizException err = new BizException();
                        MessageErrors errors = new MessageErrors();
                        MessageError me = new MessageError(id);
                        errors.AddError("ZeroError", me);
                        err.AddErrors(errors);
                        bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                        bodyItem.Add("FOPPINVQUAN", ReplaceNull((e.OldValue as object).ToString(), 0));
                        bodyList.Add(bodyItem);
                        throw err;
                    }
                    bodyItem.Add("MINVINTENDSALEROOM", (temp != 0) ? temp : 0);
                    if (bMul)
                    {
                        temp *= headerStructure.fExchRate;
                        bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                    }
                    else
                    {
                        temp /= headerStructure.fExchRate;
                        bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                    }
                }
                else
                {
                    // With no price but a non-zero amount the price is derived instead: amount 300
                    // over quantity 4 gives 75, and at rate 2 with divide the native price is
                    // 37.5.
                    if (entity.mInvIntendSaleroom != 0)
                    {
                        temp = double.Parse(entity.mInvIntendSaleroom.ToString()) / double.Parse((e.NewValue as object).ToString());
                        bodyItem.Add("FOPPINVPRICE", (temp != 0) ? temp : 0);
                        if (bMul)
                        {
                            temp *= headerStructure.fExchRate;
                            bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                        }
                        else
                        {
                            temp /= headerStructure.fExchRate;
                            bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                        }
                    }
                }
                bodyList.Add(bodyItem);
            }
            catch (BizException bizex)
            {
                ResourceConvert.Converse(bizex, theResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.QuanChange");
                }
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), theResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.QuanChange");
                }
            }
        }
        #endregion

        #region 单价
        /// <summary>
        /// Handles a price edit. Null counts as 0; a negative price, or one above 100000000, is
        /// rejected. A zero price clears the row's amount, native amount and native price. With a
        /// positive quantity, amount = quantity × price, checked against the same limit. Otherwise
        /// a non-zero amount gives quantity = amount ÷ price. The native figures are computed from
        /// the quantity and the exchange rate.
        /// </summary>
        private void PriceChange(NamedValue headBody, List bodyList, PropertyChangingEventArgs e, TaskResult theResult)
        {
            try
            {
                headBody.Add("HeadBody", "Body");
                OpptDetailViewData entity = (OpptDetailViewData)e.Entity;
                double temp = 0;
                if (e.NewValue != null)
                    temp = double.Parse((e.NewValue as object).ToString());
                NamedValue bodyItem = new NamedValue();
                bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
                // Pushed first so it goes out with any later values; the rejection branches remove
                // it and put back the old price.
                bodyItem.Add("FOPPINVPRICE", (temp != 0) ? temp : 0);

                if (temp < 0)
                {
                    e.Cancel = true;
                    string id = "U8.CRM.UIP.oppcontroller.00123";//行{0} 单价不应小于零
                    BizException err = new BizException();
                    MessageErrors errors = new MessageErrors();
                    MessageError me = new MessageError(id);
                    errors.AddError("ZeroError", me);
                    err.AddErrors(errors);
                    bodyItem.Remove("FOPPINVPRICE");
                    // Only the string "0" matches here, not a numeric zero. With no usable old
                    // value the price is reset to "1".
                    if ((e.OldValue == null) || ("0".Equals(e.OldValue)))
                        bodyItem.Add("FOPPINVPRICE", ReplaceNull("1", 0));
                    else
                        bodyItem.Add("FOPPINVPRICE", ReplaceNull((e.OldValue as object).ToString(), 0));

                    bodyList.Add(bodyItem);

                    throw err;
                }
                else if (temp > 100000000)
                {
                    e.Cancel = true;
                    string id = "U8.CRM.UIP.oppcontroller.00124";//修改后的值将导致单价溢出
                    BizException err = new BizException();
                    MessageErrors errors = new MessageErrors();
                    MessageError me = new MessageError(id);
                    errors.AddError("ZeroError", me);
                    err.AddErrors(errors);
                    bodyItem.Remove("FOPPINVPRICE");
                    if ((e.OldValue == null) || ("0".Equals(e.OldValue)))
                        bodyItem.Add("FOPPINVPRICE", ReplaceNull("1", 0));
                    else
                        bodyItem.Add("FOPPINVPRICE", ReplaceNull((e.OldValue as object).ToString(), 0));

                    bodyList.Add(bodyItem);

                    throw err;
                }

                // Zero is allowed and clears the dependent row values instead of being rejected.
                if (temp == 0)
                {
                    bodyItem.Add("MINVINTENDSALEROOM", 0);
                    bodyItem.Add("MINVINTENDNATSALEROOM", 0);
                    bodyItem.Add("FOPPINVNATPRICE", 0);
                    bodyList.Add(bodyItem);

                    return;

                }
                // Quantity text must be non-blank and parse above 0; otherwise the amount is used
                // to derive the quantity.
                if (entity.fOppInvQuan != null && entity.fOppInvQuan.Trim().Length > 0 && double.Parse(entity.fOppInvQuan) > 0)
                {
                    temp = double.Parse(entity.fOppInvQuan) * double.Parse((e.NewValue as object).ToString());
                    if (temp > 100000000)
                    {
                        e.Cancel = true;
                        string id = "U8.CRM.UIP.oppcontroller.00125";//修改后的值将导致建议售价溢出
                        BizException err = new BizException();
                        MessageErrors errors = new MessageErrors();
                        MessageError me = new MessageError(id);
                        errors.AddError("ZeroError", me);
                        err.AddErrors(errors);
                        bodyItem.Remove("FOPPINVPRICE");
                        if ((e.OldValue == null) || ("0".Equals(e.OldValue)))
                            bodyItem.Add("FOPPINVPRICE", ReplaceNull("1", 0));
                        else
                            bodyItem.Add("FOPPINVPRICE", ReplaceNull((e.OldValue as object).ToString(), 0));
                        bodyList.Add(bodyItem);
                        throw err;
                    }

                    bodyItem.Add("MINVINTENDSALEROOM", (temp != 0) ? temp : 0);
                }
                else
                {
                    if (entity.mInvIntendSaleroom != 0)
                    {
                        temp = double.Parse(entity.mInvIntendSaleroom.ToString()) / double.Parse((e.NewValue as object).ToString());
                        bodyItem.Add("FOPPINVQUAN", (temp != 0) ? temp : 0);
                        // The derived quantity is stored on the entity so the native calculations
                        // below can parse it.
                        entity.fOppInvQuan = temp.ToString();
                    }

                }

                // Both branches below parse entity.fOppInvQuan even when the quantity branch above
                // was skipped; a quantity back-derived above is stored on the entity first, and
                // otherwise an empty or null quantity raises here and is reported through
                // the general exception handler.
                if (bMul)
                {
                    // Native amount = round(quantity × price, 2) × rate. Native price = that
                    // amount ÷ quantity, rounded to iPricNum places.
                    temp = System.Math.Round(double.Parse(entity.fOppInvQuan) * double.Parse((e.NewValue as object).ToString()), 2)
                        * headerStructure.fExchRate;
                    bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                    temp = System.Math.Round(temp / double.Parse(entity.fOppInvQuan), this.iPricNum);
                    bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                }
                else
                {
                    // With divide and iPricNum 2: quantity 4 × price 12.5 = 50, ÷ rate 2 = 25
                    // native amount, and 25 ÷ 4 = 6.25 native price.
                    temp = System.Math.Round(double.Parse(entity.fOppInvQuan) * double.Parse((e.NewValue as object).ToString()), 2)
                        / headerStructure.fExchRate;
                    bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                    temp = System.Math.Round(temp / double.Parse(entity.fOppInvQuan), this.iPricNum);
                    bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                }
                bodyList.Add(bodyItem);

            }
            catch (BizException bizex)
            {
                ResourceConvert.Converse(bizex, theResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.PriceChange");
                }
            }
            catch (Exception e2)
            {
                ResourceConvert.Converse(new BizException(e2), theResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.PriceChange");
                }
            }
        }
        #endregion

        #region 预计开票金额
        /// <summary>
        /// Handles an amount edit and throws its errors to bodyData_PropertyChanging. Amounts below
        /// 0 or above 100000000 are rejected, and 0 clears the native amount and both prices.
        /// Otherwise a positive quantity gives price = amount ÷ quantity, or a positive price gives
        /// quantity = amount ÷ price. Native price and amount then follow the exchange rate.
        /// </summary>
        private void SaleRoomChange(NamedValue headBody, List bodyList, PropertyChangingEventArgs e)
        {
            headBody.Add("HeadBody", "Body");
            OpptDetailViewData entity = (OpptDetailViewData)e.Entity;
            double temp = 0;
            if (e.NewValue != null)
                temp = double.Parse(e.NewValue.ToString());
            string tempstr;
            NamedValue bodyItem = new NamedValue();
            bodyItem.Add("ROW", GetEntityIndex(BodyTable, e.Entity));
            bodyItem.Add("MINVINTENDSALEROOM", (temp != 0) ? temp : 0);

            #region V5.0 加入保护，检测修改后的值是否在限定范围之内
            if (temp < 0)
            {
                e.Cancel = true;
                tempstr = "U8.CRM.UIP.oppcontroller.00126";//行{0} 预计开票金额不应小于零
                BizException err = new BizException();
                MessageErrors errors = new MessageErrors();
                MessageError me = new MessageError(tempstr);
                errors.AddError("ZeroError", me);
                err.AddErrors(errors);
                bodyItem.Remove("MINVINTENDSALEROOM");
                bodyItem.Add("MINVINTENDSALEROOM", ReplaceNull((e.OldValue as object).ToString(), 0));
                bodyList.Add(bodyItem);
                throw err;
            }
            else if (temp > 100000000)
            {
                e.Cancel = true;
                tempstr = "U8.CRM.UIP.oppcontroller.00127";//修改后的值将导致预计开票金额溢出
                BizException err = new BizException();
                MessageErrors errors = new MessageErrors();
                MessageError me = new MessageError(tempstr);
                errors.AddError("ZeroError", me);
                err.AddErrors(errors);
                bodyItem.Remove("MINVINTENDSALEROOM");
                bodyItem.Add("MINVINTENDSALEROOM", ReplaceNull((e.OldValue as object).ToString(), 0));
                bodyList.Add(bodyItem);
                throw err;
            }

            #endregion
            if (temp == 0)//当修改金额为零时，表体清零
            {
                bodyItem.Add("MINVINTENDNATSALEROOM", 0);
                bodyItem.Add("FOPPINVNATPRICE", 0);
                bodyItem.Add("FOPPINVPRICE", 0);
                bodyList.Add(bodyItem);
                return;
            }
            if (double.Parse(e.NewValue.ToString()) != 0)
            {
                if (entity.fOppInvQuan != null && entity.fOppInvQuan.Trim().Length > 0 && double.Parse(entity.fOppInvQuan) > 0)
                {
                    // Amount 200 over quantity 8 gives a price of 25; at rate 4 with divide the
                    // native price is 6.25 and the native amount 50.
                    temp = double.Parse(e.NewValue.ToString()) / double.Parse(entity.fOppInvQuan);
                    bodyItem.Add("FOPPINVPRICE", (temp != 0) ? temp : 0);
                    entity.fOppInvPrice = temp.ToString();//应修正DataView中的对应ViewData，不然修改本币预计开票金额时价格会不对应数量
                }
                else if (entity.fOppInvPrice != null && entity.fOppInvPrice.Trim().Length > 0 && double.Parse(entity.fOppInvPrice) > 0)
                {
                    temp = double.Parse(e.NewValue.ToString()) / double.Parse(entity.fOppInvPrice);
                    bodyItem.Add("FOPPINVQUAN", (temp != 0) ? temp : 0);
                    entity.fOppInvQuan = temp.ToString();//应修正DataView中的对应ViewData，不然修改本币预计开票金额时价格会不对应数量
                }
            }
            // Both native values read entity.fOppInvPrice, so the price must parse here. With
            // neither a quantity nor a price it fails to parse and the error reaches the caller's
            // catch.
            if (bMul)
            {
                temp = double.Parse(entity.fOppInvPrice) * headerStructure.fExchRate;
                bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                temp = (double.Parse(e.NewValue.ToString())) * headerStructure.fExchRate;
                bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
            }
            else
            {
                temp = double.Parse(entity.fOppInvPrice) / headerStructure.fExchRate;
                bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                temp = (double.Parse(e.NewValue.ToString())) / headerStructure.fExchRate;
                bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
            }
            bodyList.Add(bodyItem);
        }
        #endregion

        #region 当抬头币种改变时所有表体行相应发生改变
        /// <summary>
        /// Recomputes the native price and native amount of every row that has a non-empty
        /// inventory code, using the given rate. Price 10 and amount 30 at rate 6.5 with multiply
        /// give 65 and 195. A row whose price or amount fails to parse stops at that value in its
        /// try block and still sends the values computed before it.
        /// </summary>
        private void AllRowChange(NamedValue headBody, List bodyList, double exchRate)
        {
            // Marks the refresh as touching both head and rows, so the client applies the body
            // list as well.
            headBody.Add("HeadBody", "HeadBody");
            double temp = 0;
            temp = exchRate;
            NamedValue bodyItem = new NamedValue();
            for (int i = 0; i < BodyTable.RowCount; i++)
            {
                if (BodyTable.GetProperty(i, "CINVCODE") != null && ((BodyTable.GetProperty(i, "CINVCODE")).ToString()).Length > 0)
                {
                    bodyItem.Add("ROW", i);
                    if (bMul)
                    {
                        try//众所周知表体的价格可能为空
                        {
                            temp = double.Parse(BodyTable.GetProperty(i, "FOPPINVPRICE").ToString()) * exchRate;
                            bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                            temp = double.Parse(BodyTable.GetProperty(i, "MINVINTENDSALEROOM").ToString()) * exchRate;
                            bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                        }
                        catch
                        { }
                    }
                    else
                    {
                        try
                        {
                            temp = double.Parse(BodyTable.GetProperty(i, "FOPPINVPRICE").ToString());
                            temp /= exchRate;
                            bodyItem.Add("FOPPINVNATPRICE", (temp != 0) ? temp : 0);
                            temp = double.Parse(BodyTable.GetProperty(i, "MINVINTENDSALEROOM").ToString()) / exchRate;
                            bodyItem.Add("MINVINTENDNATSALEROOM", (temp != 0) ? temp : 0);
                        }
                        catch
                        { }
                    }
                    // Each qualifying row gets its own item; a fresh named value is started so row
                    // values do not mix.
                    bodyList.Add(bodyItem);
                    bodyItem = new NamedValue();
                }
            }
        }
        #endregion

        #region 抬头预计本币销售收入改变
        /// <summary>
        /// Handles an edit of the head's intended sales amount. With body rows present the rows
        /// control the total, so the old value is pushed back. With no rows the new amount is kept
        /// and the native amount is set to amount × or ÷ rate. Null clears both when there are no
        /// rows, and values above 100000000 are rejected with the old value restored.
        /// </summary>
        private void IntendSaleRoomChange(NamedValue headBody, NamedValue headItem, PropertyChangingEventArgs e)
        {

            headBody.Add("HeadBody", "Head");
            double temp;
            // The edited header becomes the cached header, so the rate read below comes from the
            // entity being changed.
            headerStructure = (OpptHeaderViewData)e.Entity;
            string tempstr;
            if (e.NewValue == null)
            {
                temp = 0;
                if (BodyTable.RowCount == 0)
                {
                    //当修改金额为零时，表头清零
                    headItem.Add("MINTENDSALEROOM", 0);
                    headItem.Add("MINTENDNATSALEROOM", 0);
                    return;
                }
            }
            else
            {
                temp = double.Parse(e.NewValue.ToString());
                if (temp > 100000000)
                {
                    e.Cancel = true;
                    tempstr = "U8.CRM.UIP.oppcontroller.00127";//修改后的值将导致预计开票金额溢出
                    BizException err = new BizException();
                    MessageErrors errors = new MessageErrors();
                    MessageError me = new MessageError(tempstr);
                    errors.AddError("ZeroError", me);
                    err.AddErrors(errors);
                    headItem.Add("MINTENDSALEROOM", ReplaceNull((e.OldValue as object).ToString(), 0));
                    throw err;
                }
            }
            if (this.BodyTable.RowCount == 0)//如果商机表体行没有数据则同时修改表头本币预计销售收入。
            {
                headItem.Add("MINTENDSALEROOM", (temp != 0) ? temp : 0);//当前台vinvo类中的属性没有创建时计算过程会报错
            }
            else//如果商机表体有数据，则把修改后的表头预计开票金额赋值为修改之前的值
            {
                // With body rows the typed value is discarded and the old one sent back; the
                // native amount is not touched.
                temp = double.Parse(e.OldValue.ToString());
                headItem.Add("MINTENDSALEROOM", (temp != 0) ? temp : 0);
                return;
            }
            double exchrate = headerStructure.fExchRate;
            if (bMul)
            {
                temp = double.Parse(e.NewValue.ToString()) * exchrate;
                headItem.Add("MINTENDNATSALEROOM", (temp != 0) ? temp : 0);
            }
            else
            {
                temp = double.Parse(e.NewValue.ToString()) / exchrate;
                headItem.Add("MINTENDNATSALEROOM", ((temp != 0) ? temp : 0));
            }
        }
        #endregion


        #region 编辑：Edit
        //编辑：Edit
        [TaskAttribute("Edit")]
        protected string Edit()
        {
            // Asks the business object which fields of the cached opportunity cannot be edited and
            // returns them as a string array under "UnEditedItems". The flag is read from
            // "isChange", not Save's "isChanged", and defaults to "0" when absent.
            try
            {
                OpptQueryBF queryBF = new OpptQueryBF();
                LoginProductContext.SetContext(queryBF);

                //参数：是否修改标识
                string isChanged = "0";
                if (task.Contains("isChange"))
                {
                    isChanged = (string)task["isChange"];
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into queryBF.GetOpptVoucherUnEditedItems");
                }
                string[] result = queryBF.GetOpptVoucherUnEditedItems(opptViewData, isChanged);
                if (log.IsDebugEnabled)
                {
                    log.Debug("exit  queryBF.GetOpptVoucherUnEditedItems");
                }
                if (queryBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)queryBF.context.warnings[0], TaskResult, "");
                }
                TaskResult.Add("UnEditedItems", result);

            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                if (log.IsDebugEnabled)
                    log.Debug("OppController.Edit");
            }
            return "OK";
        }
        #endregion

        #region ：关闭 Close
        /// <summary>
        /// 关闭
        /// </summary>
        [TaskAttribute("Close")]
        protected string Close()
        {
            // Closes the opportunity whose ID is in the task and reports warnings; the cached data
            // and view are not rebuilt.
            try
            {
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);

                OppID = (string)task["ID"];
                opptBF.Close(OppID);
                if (opptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)opptBF.context.warnings[0], TaskResult, "");
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.Close");
                }
            }
            return "OK";
        }
        #endregion

        #region Open 打开
        /// <summary>
        /// 打开
        /// </summary>
        [TaskAttribute("Open")]
        protected string Open()
        {
            // Reopens the opportunity whose ID is in the task and reports warnings; like Close it
            // leaves the displayed view as it was.
            try
            {
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);

                OppID = (string)task["ID"];
                opptBF.Open(OppID);

                if (opptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)opptBF.context.warnings[0], TaskResult, "");
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("OppController.Open");
            }
            return "OK";
        }
        #endregion

        #region 从线索打开商机
        /// <summary>
        /// 从线索打开商机
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("OpenFromLead")]
        protected string OpenFromLead()
        {
            // Displays an opportunity built elsewhere rather than loaded by ID. It is taken from
            // the "OpptViewData" property of the DataView passed in the task. The schema is read
            // and the view rebuilt and wired as in Load, and the view is returned under
            // "DataView".
            try
            {
                GetSchema();
                if (log.IsDebugEnabled)
                {
                    log.Debug("Get opptViewData");
                }
                //根据 ID 获取数据
                SelsaRo.U8.Framework.UIP.Model.DataView viewData = (SelsaRo.U8.Framework.UIP.Model.DataView)task["DataView"];
                opptViewData = (OpptViewData)viewData.GetProperty("OpptViewData");

                if (log.IsDebugEnabled)
                {
                    log.Debug("After get opptViewData");
                    // The dump runs only with debug logging on, so it adds no work in normal runs.
                    ShowDataOfOpptViewData(opptViewData);
                }

                VoucherSchema();

                // This check only writes a log line; the code below still reads
                // HeadStructure.Entity.
                if (HeadStructure == null || HeadStructure.Entity == null)
                {
                    log.Debug("HeadStructure is null!");
                }

                headerStructure = HeadStructure.Entity as OpptHeaderViewData;

                TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }
        #endregion

        /// <summary>
        /// Writes the main header fields and the detail count of an opportunity to the debug log.
        /// Nothing is written when debug logging is off.
        /// </summary>
        protected void ShowDataOfOpptViewData(OpptViewData data)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>商机数据>>>>>>>>>>>>>");

                if (data == null)
                {
                    log.Debug("opptViewData is null!");
                }

                if (data.Header == null)
                {
                    log.Debug("opptViewData.Header is null!");
                }

                if (data.Details == null)
                {
                    log.Debug("opptViewData.Details is null!");

                }
                log.Debug("oid:" + data.Header.OID);
                log.Debug("商机编码:" + data.Header.cOppCode);
                log.Debug("商机主题:" + data.Header.cOppName);
                log.Debug("预计开始时间:" + data.Header.dPreStartDate);
                log.Debug("预计结束时间:" + data.Header.dPreEndDate);

                log.Debug("客户编码:" + data.Header.cCusCode);
                log.Debug("客户名称:" + data.Header.cCusAbbName);
                log.Debug("部门编码:" + data.Header.cDepCode);
                log.Debug("部门名称:" + data.Header.cDepName);

                log.Debug("商机主题:" + data.Header.cOppName);
                log.Debug("预计开始时间:" + data.Header.dPreStartDate);
                log.Debug("负责人:" + data.Header.cOppPrincipalName);
                log.Debug("商机来源:" + data.Header.cOppSourceName);

                log.Debug("商机产品数量:" + data.Details.Count);
                log.Debug(">>>>>>>>>>>>结束>>>>>>>>>>>>>");
            }
        }

    }
}
