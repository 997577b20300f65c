/*
 * A UI-process controller whose task methods, each bound to a task name by TaskAttribute, read
 * their arguments from the current task cast to NamedValue. Each one builds a business or query
 * object, gives it the login context with LoginProductContext.SetContext, and makes one call on
 * it. Warnings left in that object's context, and any caught exception (wrapped in BizException
 * when it is not one already), go to ResourceConvert.Converse, which records them in TaskResult.
 * Every method but OppCourses returns "OK" whether or not an error was recorded. LoadLeadCust
 * fills the viewData field that SaveLeadCust and TransferLeadContact later use, so on one instance
 * the load must run first.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using log4net;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.BF.Customer;
using SelsaRo.U8.CRM.ViewDO.Actives;
using SelsaRo.U8.CRM.BF.CustLead;
using SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota;
using SelsaRo.U8.CRM.BF.Actives;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class VoucherListController : ControllerBase
    {
        /// <summary>
        /// Lead customer record kept on the instance by LoadLeadCust; SaveLeadCust and
        /// TransferLeadContact act on it, so they see data only after a LoadLeadCust on the same
        /// controller.
        /// </summary>
        LeadCustomerViewData viewData;
        /// <summary>
        /// Data view created once in the constructor and shared by every call on this instance;
        /// LoadLeadCust and OppCourses add named structures to it.
        /// </summary>
        SelsaRo.U8.Framework.UIP.Model.DataView view;
        #region 变量定义
        private static readonly ILog log = LogManager.GetLogger(typeof(VoucherListController));
        /// <summary>
        /// Course data returned by CreateCourse in OppCourses; it is also put into TaskResult and
        /// wrapped into the shared view.
        /// </summary>
        protected OpptCourseDetailViewData opptCourseViewData;
        private string _oppID;
        /// <summary>
        /// Opportunity ID taken from the task's "ID" entry in OppCourses and reused for both the
        /// create and the remove branch.
        /// </summary>
        protected string OppID
        {
            get { return _oppID; }
            set { _oppID = value; }
        }
        #endregion

        /// <summary>
        /// Only the shared view is created here; viewData stays null until LoadLeadCust runs.
        /// </summary>
        public VoucherListController()
            : base()
        {
            view =  new SelsaRo.U8.Framework.UIP.Model.DataView();
        }
        #region LeadCust Edit
        /// <summary>
        /// Reads the full lead customer by OID before deleting, so DeleteLeadCustomer gets the
        /// queried view data instead of a header holding only the OID.
        /// </summary>
        [TaskAttribute("DeleteLeadCust")]
        private string DeleteLeadCust()
        {
            try
            {
                log.Debug("Enter into Delete");

                string sOID = (string)((NamedValue)task)["OID"];
                CustomerQuery query = new CustomerQuery();
                LoginProductContext.SetContext(query);

                LeadCustomerViewData cVD = new LeadCustomerViewData();
                cVD.Header.OID = sOID;
                cVD = query.QueryLeadCustByCondition(cVD.Header);
                // Only the first warning is converted; any further warnings are not reported. A
                // query warning is recorded but does not stop the delete below.
                if (query.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)query.context.warnings[0], this.TaskResult, "");
                }
                CustomerBF cBF = new CustomerBF();
                LoginProductContext.SetContext(cBF);
                cBF.DeleteLeadCustomer(cVD);

                if (cBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)cBF.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                // Exceptions that are not BizException are wrapped so that ResourceConvert always
                // receives a BizException.
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }

            return "OK";
        }
        #endregion

        #region SalePhaseQuota
        /// <summary>
        /// Builds a quota view data whose header holds only the OID from the task and asks
        /// SalesModeBF to delete it.
        /// </summary>
        [TaskAttribute("DeleteSalePhaseQuota")]
        public string DeleteSalePhaseQuota()
        {
            try
            {

                string list = (string)((NamedValue)task)["OID"];
                SalesModeBF optBF = new SalesModeBF();
                LoginProductContext.SetContext(optBF);
                SalesPhaseQuotaViewData spqData = new SalesPhaseQuotaViewData();
                spqData.Header = new SalesPhaseQuotaHeaderViewData();
                spqData.Header.OID = list;
                log.Debug("Enter into DeleteSalePhaseQuota");
                optBF.DeleteSalePhaseQuota(spqData);
                log.Debug("Exit DeleteSalePhaseQuota");

                // Unlike most methods here, the first warning is thrown; the BizException catch
                // below then records it through the same ResourceConvert call.
                if (optBF.context.warnings.Count > 0)
                {
                    throw (BizException)optBF.context.warnings[0];
                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion
        #region 活动计划
        /// <summary>
        /// Deletes an activity identified only by the OID set on a fresh header; this is the one
        /// method that checks warnings for null before counting them.
        /// </summary>
        [TaskAttribute("DeleteAct")]
        public string DeleteAct()
        {
            try
            {
                ActiveBF actBF = new ActiveBF();
                LoginProductContext.SetContext(actBF);
                ActiveViewData actData = new ActiveViewData();
                ActiveHeaderViewData activeHeader = new ActiveHeaderViewData();
                string sOID = (string)((NamedValue)task)["OID"];
                activeHeader.OID = sOID;
                actData.Header = activeHeader;
                actBF.DeleteActive(actData);
                if (actBF.context.warnings != null && actBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)actBF.context.warnings[0], this.TaskResult, "");
                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";

        }
        #endregion

        #region LeadCust Edit
        /// <summary>
        /// Queries the lead customer by OID, keeps it in viewData, and publishes header and first
        /// contact as "HeadData" and "BodyData" in a view stored in TaskResult under "DataView".
        /// </summary>
        [TaskAttribute("LoadLeadCust")]
        private string LoadLeadCust()
        {
            try
            {
                string sOID = (string)((NamedValue)task)["OID"];
                CustomerQuery query = new CustomerQuery();
                LoginProductContext.SetContext(query);
                LeadCustomerHeaderViewData cVD = new LeadCustomerHeaderViewData();
                cVD.OID = sOID;

                viewData = query.QueryLeadCustByCondition(cVD);
                // With no contacts, a blank contact carrying the lead customer code is added, so
                // Contacts[0] exists for "BodyData" here and for TransferLeadContact, which writes
                // Contacts[0].OID.
                if (viewData.Contacts.Count == 0)
                {
                    LeadCustContactViewData cVData = new LeadCustContactViewData();
                    cVData.LeadCusCode = viewData.Header.cLeadCusCode;
                    viewData.Contacts.Add(cVData);
                }

                // A query warning is recorded but the view is still built from whatever viewData
                // holds.
                if (query.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)query.context.warnings[0], this.TaskResult, "");
                }
                EntityStructure entity = new EntityStructure(viewData.Header);

                // After the placeholder step above, this holds whenever Contacts is not null.
                if (viewData.Contacts != null && viewData.Contacts.Count > 0)
                {
                    EntityStructure entityBody = new EntityStructure(viewData.Contacts[0]);
                    view.AddStructure("BodyData", entityBody);
                }

                view.AddStructure("HeadData", entity);
                // The same view object is added on each load, so structures from earlier calls on
                // this instance stay in it.
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// Saves the lead customer held in viewData, so it relies on an earlier LoadLeadCust on
        /// this instance.
        /// </summary>
        [TaskAttribute("SaveLeadCust")]
        private string SaveLeadCust()
        {
            try
            {
                CustomerBF custBf = new CustomerBF();
                LoginProductContext.SetContext(custBf);
                // The update path needs a loaded record whose header carries an OID.
                if (viewData != null && viewData.Header.OID != null)
                {
                    custBf.UpdateLeadCustomer(viewData);
                }
                else
                {

                    log.Debug("Insert");

                }

                if (custBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)custBf.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// Converts the loaded lead customer into a customer with the code given in "ccuscode",
        /// after linking its first contact to the matching customer contact.
        /// </summary>
        [TaskAttribute("TransferLeadContact")]
        private string TransferLeadContact()
        {
            try
            {
                string sName = (string)((NamedValue)task)["ccuscode"];
                string sDAddDate = (string)((NamedValue)task)["dcurdate"];
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into SaveCustFromLeadCust");

                }

                CustomerQuery query = new CustomerQuery();
                LoginProductContext.SetContext(query);
                // The contact code is the customer code plus "001"; for example ccuscode "C100"
                // looks up contact "C100001".
                CustomerContactRefViewData refData = query.GetMatchCustomerAndContact(sName, sName + "001");
                ((LeadCustContactViewData)viewData.Contacts[0]).OID = "{" + refData.cCusContactCode + "}";

                CustomerBF custBf = new CustomerBF();
                LoginProductContext.SetContext(custBf);
                custBf.SaveCustFromLeadCust(viewData, viewData.Header.cLeadCusCode, sName);

                if (log.IsDebugEnabled)
                {
                    log.Debug("Exit SaveCustFromLeadCust");

                }

                if (custBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)custBf.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region ValideteLead
        /// <summary>
        /// Checks authorization for the lead with the given OID; the only outcome is any warning
        /// recorded in TaskResult.
        /// </summary>
        [TaskAttribute("ValidateLead")]
        private string ValidateLead()
        {
            try
            {
                string sOID = (string)((NamedValue)task)["OID"];
                CustLeadBF optBF = new CustLeadBF();
                LoginProductContext.SetContext(optBF);
                optBF.ValidCustLeadAuthor(sOID);
                if (optBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)optBF.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region ValidateQuota

        /// <summary>
        /// Same pattern as ValidateLead for a quota, but the first warning is thrown and recorded
        /// by the BizException catch.
        /// </summary>
        [TaskAttribute("ValidateQuota")]
        private string ValidateQuota()
        {
            try
            {
                string sOID = (string)((NamedValue)task)["OID"];
                SalesModeBF optBF = new SalesModeBF();
                LoginProductContext.SetContext(optBF);
                optBF.ValidQuotaAuthor(sOID);
                if (optBF.context.warnings.Count > 0)
                {
                    throw (BizException)optBF.context.warnings[0];
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region ValidateOppt

        [TaskAttribute("ValidateOppt")]
        private string ValidateOppt()
        {
            try
            {
                // 根据报价的机会选出相应的机会
                ActiveQuery actQue = new ActiveQuery();
                LoginProductContext.SetContext(actQue);
                // This task sends its key as "ID", not "OID".
                string sOID = (string)((NamedValue)task)["ID"];

                // The match result is not kept; only warnings raised by the query reach
                // TaskResult.
                actQue.GetMatchOppt("", sOID);

                if (actQue.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)actQue.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion
        #region Opp Status

        /// <summary>
        /// Opens the opportunity named by the task's "ID" entry; Close below follows the same steps
        /// with OpptBF.Close.
        /// </summary>
        [TaskAttribute("Open")]
        protected string Open()
        {
            try
            {
                OpptBF OpptBF= new OpptBF();
                LoginProductContext.SetContext(OpptBF);
                string opptID = (string)((NamedValue)task)["ID"];

                OpptBF.Open(opptID);
                if (OpptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)OpptBF.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");

            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
                log.Debug("OppController.Open");
            }
            return "OK";
        }
        [TaskAttribute("Close")]
        protected string Close()
        {
            try
            {
                OpptBF OpptBF =new OpptBF();
                LoginProductContext.SetContext(OpptBF);
                string opptID = (string)((NamedValue)task)["ID"];               
                OpptBF.Close(opptID);
                if (OpptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)OpptBF.context.warnings[0], this.TaskResult, "");
                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
                
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
                if (log.IsDebugEnabled)
                {
                    log.Debug("OppController.Close");
                }
            }
            return "OK";
        }
        /// <summary>
        /// Bound to the task name "ERase"; removes the opportunity whose key comes from "OID".
        /// </summary>
        [TaskAttribute("ERase")]
        protected string DeleteOpp()
        {
            try
            {
                string strOID = (string)((NamedValue)task)["OID"];               
                OpptBF OpptBF = new OpptBF();
                LoginProductContext.SetContext(OpptBF);
                OpptBF.Remove(strOID);
                if (OpptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)OpptBF.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
                
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
                log.Debug("OppController.DeleteOpp");
            }
            return "OK";
        }
        #endregion
        #region Course
        /// <summary>
        /// Creates or removes an opportunity course depending on "sType", and is the only task here
        /// that returns "Error" when a warning or exception is recorded.
        /// </summary>
        [TaskAttribute("OppCourses")]
        protected string OppCourses()
        {
            log.Debug("OppCourses.begin");
            string sCourseType = "";
            string sType;

            try
            {
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);
                sType = (string)((NamedValue)task)["sType"];
                OppID = (string)((NamedValue)task)["ID"];
                // "Success" maps to "S" and "Fall" to "A"; any other value, including "Delete",
                // leaves the course type empty. For example sType "Success" with ID "7" calls
                // CreateCourse("7", "S").
                switch (sType)
                {
                    case "Success":
                        sCourseType = "S";
                        break;
                    case "Fall":
                        sCourseType = "A";
                        break;
                }

                // Any sType other than "Delete" takes the create path, even one not mapped by the
                // switch above.
                if (sType != "Delete")
                {
                    this.opptCourseViewData = opptBF.CreateCourse(OppID, sCourseType);


                    if (opptBF.context.warnings.Count > 0)
                    {
                        ResourceConvert.Converse((BizException)opptBF.context.warnings[0], this.TaskResult, "");
                        return "Error";
                    }
                    else
                    {
                        // On success the course data goes into the shared view as "HeadData", and
                        // the course data, ID and sType are also put into TaskResult for the next
                        // step.
                        EntityStructure entity = new EntityStructure(opptCourseViewData);
                        view.AddStructure("HeadData", entity);
                        this.TaskResult.Add("opptCourseViewData", opptCourseViewData);
                        this.TaskResult.Add("ID", OppID);
                        this.TaskResult.Add("sType", sType);
                        return "OK";
                    }
                }
                else
                {
                    // In the delete branch the value read from "ID" is passed to RemoveCourse.
                    opptBF.RemoveCourse(OppID);
                    if (opptBF.context.warnings.Count > 0)
                    {
                        ResourceConvert.Converse((BizException)opptBF.context.warnings[0], this.TaskResult, "");

                        return "Error";
                    }
                    else
                    {

                        return "OK";
                    }

                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
                // Uses the Log member of the base controller rather than this class's static log.
                if (this.Log.IsDebugEnabled) { this.Log.Debug(e.ToString()); }

                return "Error";
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");

                return "Error";
            }


        }
        /// <summary>
        /// Removes a course by the task's "ID" entry; unlike OppCourses it returns "OK" even when a
        /// warning is recorded.
        /// </summary>
        [TaskAttribute("DelOpp")]
        protected string DelOpp()
        {
            try
            {
                string opptCourseID = (string)((NamedValue)task)["ID"];
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);
                opptBF.RemoveCourse(opptCourseID);
                if (opptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)opptBF.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
                
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
                log.Debug("OppController.DeleteOpp");
            }
            return "OK";
        }
        #endregion
    }
}
