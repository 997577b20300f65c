/*
 * Drives a screen for confirming a lead with its intended products, and for confirming the lead's
 * prospective customer. Each task reads its inputs from the NamedValue in task and sets the login
 * context on a new business or query object before calling it. The first warning or any caught
 * exception is turned into an entry in TaskResult, and every task returns "OK". Load and
 * LoadLeadCust fill the shared fields and publish them through one shared DataView. Affirm,
 * Delete, Transfer and SaveLeadCust then work on those same objects, so a load must run first.
 * Header edits come back through a PropertyChanging handler that answers with a Refresh result.
 */
using System;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.CustLead;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.ViewDO.Person;
using log4net;
using SelsaRo.U8.CRM.BF.CustLead;
using SelsaRo.U8.CRM.BF.Customer;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// The methods marked with the Task attribute are the entry points; task, TaskResult and
    /// OnNotify come from ControllerBase.
    /// </summary>
    public class LeadProdAffirmController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ActVoucherController));

        /// <summary>
        /// One DataView serves both halves of the screen. Load adds HeadData and BodyData to it,
        /// and LoadLeadCust adds LeadCustHeadData and LeadCustBodyData under their own fixed names.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;

        /// <summary>
        /// Filled by LoadLeadCust and read by Transfer and SaveLeadCust; it is null until
        /// LoadLeadCust has run.
        /// </summary>
        public LeadCustomerViewData leadCustViewData;


        public LeadProdAffirmController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        }

        /// <summary>
        /// Filled by Load. Affirm, Delete, Transfer and both logging helpers read it, so they need
        /// Load to have run.
        /// </summary>
        private CustLeadViewData viewData;
        /// <summary>
        /// An empty string means the lead OID has not yet been taken from a task. Once it is set,
        /// later Load calls reuse it.
        /// </summary>
        private string oid = "";

        #region   意向产品确认
        [SelsaRo.U8.Framework.UIProcess.Task("Load")]
        string Load()
        {
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into load");

                }
                //增加透传OID（CRM台账透传）
                if (oid.Equals(""))
                {
                    // Only the first Load reads "OID". When Transfer calls Load again, task holds
                    // Transfer's values, but the stored oid keeps the same lead.
                    oid = (string)(task as SelsaRo.U8.Framework.UIProcess.NamedValue)["OID"];
                }
                #region privilegeControl  意向产品权限控制
                // The permission check reports its first warning into TaskResult but does not stop
                // the load; the query below still runs.
                CustLeadBF custLeadBF = new CustLeadBF(); LoginProductContext.SetContext(custLeadBF);
                //权限管控 只能处理自己的数据
                custLeadBF.ValidCustLeadAuthor(oid);
                if (custLeadBF.context.warnings.Count > 0)
                    ResourceConvert.Converse(custLeadBF.context.warnings[0] as BizException, TaskResult, "");
                #endregion
                CustLeadQuery queryCustLead = new CustLeadQuery(); LoginProductContext.SetContext(queryCustLead);
                // Replaces viewData with a fresh query result. The view structures built next wrap
                // this new object.
                viewData = queryCustLead.QueryByOID(oid);
                if (queryCustLead.context.warnings.Count > 0)
                    ResourceConvert.Converse(queryCustLead.context.warnings[0] as BizException, TaskResult, "");
                // VoucherSchema reads viewData.Header and viewData.Items, so it must come after
                // the query.
                VoucherSchema();
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }

            return "OK";
        }

        [SelsaRo.U8.Framework.UIProcess.Task("Affirm")]
        string Affirm()
        {
            try
            {
                // OptType picks the action: "Del" deletes, "UptoOppt" creates an opportunity from
                // the lead, and "Save" updates the lead. Any other value does nothing and still
                // returns "OK".
                string optType = (string)(task as SelsaRo.U8.Framework.UIProcess.NamedValue)["OptType"];

                if (optType.Equals("Del"))
                {
                    // Delete has its own try/catch and writes into the same TaskResult; its return
                    // value is not used here.
                    this.Delete();
                }


                else if (optType.Equals("UptoOppt"))
                {
                    OpptBF oppBF = new OpptBF();
                    // LogViewData() reads viewData.Header whenever debug logging is on, so it fails if
                    // Load has not filled viewData.
                    LogViewData();
                    if (log.IsDebugEnabled) { log.Debug("Enter into oppBF.CreateByLead"); }
                    LoginProductContext.SetContext(oppBF);
                    // A null result, or one without a header, is reported as an error (the
                    // first warning when there is one) and the task stops there.
                    var result = oppBF.CreateByLead(viewData);
                    if (result == null || result.Header == null)
                    {
                        if (log.IsDebugEnabled) { log.Debug("转商机失败"); }
                        if (oppBF.context.warnings != null && oppBF.context.warnings.Count > 0)
                            ResourceConvert.Converse((oppBF.context.warnings[0] as BizException), this.TaskResult, "");
                        else
                            ResourceConvert.Converse(new BizException(new Exception("转商机失败")), this.TaskResult, "");
                        return "OK";
                    }
                    // A valid opportunity came back, but its first warning is still reported
                    // alongside it.
                    if (oppBF.context.warnings != null && oppBF.context.warnings.Count > 0)
                        ResourceConvert.Converse((oppBF.context.warnings[0] as BizException), this.TaskResult, "");

                    ShowOpptData(result);
                    if (oppBF.context.warnings.Count > 0)
                        ResourceConvert.Converse(oppBF.context.warnings[0] as BizException, TaskResult, "");

                    // The new opportunity is attached to the view as the property "OpptViewData",
                    // next to the head and body structures Load added.
                    view.SetProperty("OpptViewData", result);
                    this.TaskResult.Add("DataView", view);


                }
                else if (optType.Equals("Save"))
                {
                    // Sends the same viewData object that Load bound into the view to
                    // UpdateCustLead. There is no reload afterwards.
                    CustLeadBF custLeadBF = new CustLeadBF(); LoginProductContext.SetContext(custLeadBF);
                    LogViewData();
                    if (log.IsDebugEnabled) { log.Debug("Enter into custLeadBF.UpdateCustLead"); }

                    custLeadBF.UpdateCustLead(viewData);


                    if (log.IsDebugEnabled) { log.Debug("Exit custLeadBF.UpdateCustLead"); }

                    // Warnings are null-checked here, unlike in Load and Delete.
                    if (custLeadBF.context.warnings != null && custLeadBF.context.warnings.Count > 0)
                        ResourceConvert.Converse((custLeadBF.context.warnings[0] as BizException), this.TaskResult, "");
                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                // The full exception text is logged only at debug level; the caller only sees it
                // through TaskResult.
                if (log.IsDebugEnabled)
                {
                    log.Debug(".Affirm:" + e.ToString());
                }
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }

            return "OK";
        }

        [SelsaRo.U8.Framework.UIProcess.Task("Delete")]
        string Delete()
        {
            try
            {
                log.Debug("Enter into delete");
                CustLeadBF custLeadBF = new CustLeadBF(); LoginProductContext.SetContext(custLeadBF);


                if (log.IsDebugEnabled) { log.Debug("Exit oppBF.custLeadBF.DeleteCustLead"); }

                // viewData comes from the last Load; nothing is reloaded after the delete.
                custLeadBF.DeleteCustLead(viewData);

                if (log.IsDebugEnabled) { log.Debug("Exit custLeadBF.DeleteCustLead"); }

                if (custLeadBF.context.warnings.Count > 0)
                    ResourceConvert.Converse(custLeadBF.context.warnings[0] as BizException, TaskResult, "");

            }

            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                log.Debug("Delete");
            }
            return "OK";
        }

        [SelsaRo.U8.Framework.UIProcess.Task("ToOppt")]
        string ToOppt()
        {
            if (log.IsDebugEnabled) { log.Debug("Enter into ToOppt"); }
            return "OK";
        }

        /// <summary>
        /// Binds viewData into the view. The header becomes the "HeadData" structure with a change
        /// handler, and the items become the "BodyData" table of CustLeadItemViewData rows.
        /// </summary>
        void VoucherSchema()
        {
            EntityStructure entityStructure = new EntityStructure(viewData.Header);
            // Routes every header edit to headData_PropertyChanging, which answers the client
            // through OnNotify.
            entityStructure.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);

            EntityTable table = new EntityTable(viewData.Items, typeof(CustLeadItemViewData));
            view.AddStructure("HeadData", entityStructure);
            view.AddTable("BodyData", table);
        }

        /// <summary>
        /// Builds a "Refresh" result with a "HeadItem" set of values and always sends it through
        /// OnNotify, even when an error occurs. The field name is upper-cased first, so "cCharger"
        /// and "CCHARGER" are both matched.
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            SelsaRo.U8.Framework.UIProcess.TaskResult result = new SelsaRo.U8.Framework.UIProcess.TaskResult("Refresh");
            try
            {
                SelsaRo.U8.Framework.UIProcess.NamedValue item = result.AddNamedValue("HeadItem");


                switch (e.Name.ToUpper())
                {
                    // The typed charger value is looked up as a person. The edit is cancelled, and
                    // the matched code and name are sent back instead. For example, a match with
                    // code "P01" and a null name returns CCHARGER "P01" and CCHARGERNAME "".
                    case "CCHARGER":
                        {
                            SalesModeQuery query = new SalesModeQuery(); LoginProductContext.SetContext(query);

                            PersonViewData person;
                            person = query.GetMatchPerson((string)e.NewValue);
                            // Cancelling keeps the raw typed value out of the header; only the
                            // values put in the refresh reach the screen.
                            e.Cancel = true;
                            if (query.context.warnings.Count > 0)
                                ResourceConvert.Converse(query.context.warnings[0] as BizException, result, "");
                            item.Add("CCHARGERNAME", person.cPersonName != null ? person.cPersonName : "");
                            item.Add("CCHARGER", person.cPersonCode != null ? person.cPersonCode : "");
                            OnNotify(result);
                            break;
                        }
                    default:
                        {
                            // Any other field is echoed back with its own name and the new value,
                            // unchanged.
                            item.Add(e.Name, e.NewValue);
                            OnNotify(result);
                            break;
                        }
                }
            }
            catch (BizException ex)
            {
                // Errors go into the same refresh result, so the client gets the error in place of
                // field values.
                ResourceConvert.Converse(ex, result, "");
                OnNotify(result);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), result, "");
                log.Debug("错误:" + ex.ToString());
                OnNotify(result);
            }
        }
        #endregion

        #region   意向客户确认

        /// <summary>
        /// Loads the lead customer whose code arrives as "cCusCode" and binds it into the shared
        /// view.
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.Task("LoadLeadCust")]

        string LoadLeadCust()
        {
            try
            {
                log.Debug("Enter into load");
                string cCode = (string)(task as SelsaRo.U8.Framework.UIProcess.NamedValue)["cCusCode"];
                log.Debug("Load");
                CustomerQuery custQuery = new CustomerQuery(); LoginProductContext.SetContext(custQuery);

                LeadCustomerHeaderViewData lch = new LeadCustomerHeaderViewData();
                // Only the lead customer code is set on the criteria header; the query matches on
                // that alone.
                lch.cLeadCusCode = cCode;//前提基础资料在本系统创建 
                leadCustViewData = custQuery.QueryLeadCustByCondition(lch);
                // An empty contact list gets one blank contact carrying the lead customer code.
                // This lets LeadCustVoucherSchema bind LeadCustBodyData and lets Transfer write to
                // Contacts[0].
                if (leadCustViewData.Contacts.Count == 0)
                {
                    LeadCustContactViewData vd = new LeadCustContactViewData();
                    vd.LeadCusCode = leadCustViewData.Header.cLeadCusCode;
                    leadCustViewData.Contacts.Add(vd);
                }
                // Warnings are checked after the blank contact is added, so a warning does not
                // stop the view from being built.
                if (custQuery.context.warnings.Count > 0)
                    ResourceConvert.Converse(custQuery.context.warnings[0] as BizException, TaskResult, "");


                LeadCustVoucherSchema();
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                log.Debug("ActTypeSettingController.Load:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }


        /// <summary>
        /// Turns the loaded lead customer into the customer whose code arrives as "ccuscode". It
        /// needs LoadLeadCust for leadCustViewData and Load for viewData.
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.Task("Transfer")]
        string Transfer()
        {
            try
            {
                string txtccuscode = (string)(task as SelsaRo.U8.Framework.UIProcess.NamedValue)["ccuscode"];

                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into SaveCustFromLeadCust");

                }
                //增加contactCode
                OpptQueryBF oqbf = new OpptQueryBF(); LoginProductContext.SetContext(oqbf);
                // Looks up the customer for the typed code. Its contact code, wrapped in braces,
                // becomes the OID of the first lead contact; for example, "C7" becomes "{C7}".
                SelsaRo.U8.CRM.ViewDO.Customer.CustomerRefViewData customerRefViewData = oqbf.GetMatchCustomer(txtccuscode, "2002-01-01");
                ((LeadCustContactViewData)(leadCustViewData.Contacts[0])).OID = "{" + customerRefViewData.cCusContactCode + "}";

                CustomerBF custBF = new CustomerBF(); LoginProductContext.SetContext(custBF);

                // Passes the lead customer, the lead's current customer code from viewData.Header,
                // and the typed code.
                custBF.SaveCustFromLeadCust(leadCustViewData, viewData.Header.cCusCode, txtccuscode);
                if (custBF.context.warnings.Count > 0)
                    ResourceConvert.Converse(custBF.context.warnings[0] as BizException, TaskResult, "");
                // Reloads the lead with the stored oid so the view shows the saved state. Load
                // adds another "DataView" entry to TaskResult and catches its own errors.
                this.Load();
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                log.Debug(".Save:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// Binds the lead customer header as "LeadCustHeadData". Only the first contact is bound,
        /// as "LeadCustBodyData", and only when a contact exists.
        /// </summary>
        void LeadCustVoucherSchema()
        {
            EntityStructure leadCustHeadData = new EntityStructure(leadCustViewData.Header);
            // After LoadLeadCust this check always passes, because a blank contact is added to an
            // empty list.
            if (leadCustViewData.Contacts != null && leadCustViewData.Contacts.Count > 0)
            {
                EntityStructure leadCustBodydata = new EntityStructure(leadCustViewData.Contacts[0]);
                view.AddStructure("LeadCustBodyData", leadCustBodydata);
            }
            view.AddStructure("LeadCustHeadData", leadCustHeadData);

        }

        /// <summary>
        /// Writes leadCustViewData back as loaded and edited through the view. No reload follows,
        /// so the view keeps the edited object.
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.Task("SaveLeadCust")]
        string SaveLeadCust()
        {
            try
            {
                CustomerBF custBF = new CustomerBF(); LoginProductContext.SetContext(custBF);
                custBF.UpdateLeadCustomer(leadCustViewData);
                if (custBF.context.warnings.Count > 0)
                    ResourceConvert.Converse(custBF.context.warnings[0] as BizException, TaskResult, "");
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                log.Debug(".Save:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region 日志输出
        /// <summary>
        /// Logs the lead header fields and the product count, only when debug is enabled.
        /// </summary>
        void LogViewData()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>>意向确认信息>>>>>>>>>>>>>>>>>>");
                log.Debug("OID:" + viewData.Header.OID);
                log.Debug("负责人编码:" + viewData.Header.cCharger);
                log.Debug("负责人名称:" + viewData.Header.cChargerName);
                log.Debug("联系人名称:" + viewData.Header.cContactName);
                log.Debug("客户:" + viewData.Header.cCusCode);
                log.Debug("意向确认人:" + viewData.Header.cLeadAffirmant);
                log.Debug("意向编码:" + viewData.Header.cLeadCode);
                log.Debug("意向主题:" + viewData.Header.cLeadSubject);
                log.Debug("修改时间:" + viewData.Header.dModifyDate);
                log.Debug("是否确认:" + viewData.Header.bLeadAffirm);
                log.Debug("创建时间:" + viewData.Header.dCreatDate);
                log.Debug("意向来源:" + viewData.Header.bcLeadSourceID);
                log.Debug("意向产品数量:" + viewData.Items.Count);
                log.Debug("意向确认结果:" + viewData.Header.cLeadResult);
                log.Debug(">>>>>>>>>>>>>结束>>>>>>>>>>>>>>>>>>");
            }
        }

        /// <summary>
        /// Logs the opportunity header and its detail count. Affirm calls it only after checking
        /// that data and data.Header are not null.
        /// </summary>
        void ShowOpptData(SelsaRo.U8.CRM.ViewDO.Oppt.OpptViewData data)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>>>商机信息>>>>>>>>>>>>>>>>>");
                log.Debug("客户编码:" + data.Header.cCusCode);
                log.Debug("客户简称:" + data.Header.cCusAbbName);
                log.Debug("商机主题:" + data.Header.cOppName);
                log.Debug("预计开始时间:" + data.Header.dPreStartDate);
                log.Debug("负责人:" + data.Header.cOppPrincipalName);
                log.Debug("商机来源:" + data.Header.cOppSourceName);
                log.Debug("商机产品数量:" + data.Details.Count);
                log.Debug(">>>>>>>>>>>>>>结束>>>>>>>>>>>>>>>>>");
            }
        }
        #endregion
    }
}
