/*
 * Serves the complaint edit screen. Each method marked with a Task attribute handles one named
 * request: it reads its inputs from task, calls a complaint business proxy and reports through
 * TaskResult. Load, Add and Move put a complaint into complViewData, and ComplaintSchema then
 * binds its header and details into the shared view as HeadData and BodyData. Modify, Save and
 * ComplAuth act on that state, so one of those three must run first on the same instance. Edits to
 * the head raise headData_PropertyChanging, which looks up matching reference data and pushes a
 * RefreshHead result back through OnNotify. The Open and Browse tasks bind a single complaint
 * course into the view, and caught exceptions become messages on the result rather than escaping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Common;
using System.Data;
namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 投诉管理的控制器。
    /// </summary>
    public class ComplaintEditController : ControllerBase
    {
        /// <summary>
        /// 日志文件。
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ComplaintEditController));
        /// <summary>
        /// Shared view that the tasks fill with named structures and tables and return under the
        /// DataView key. HeadStructure, BodyTable and the change handler read back the HeadData and
        /// BodyData entries stored in it.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        /// <summary>
        /// Backing field for ComplID, kept between calls on this instance. A task that finds no ID
        /// in the request, such as Load, reuses the last value stored here.
        /// </summary>
        private string _complID;
        /// <summary>
        /// Backing field for ComplCourseID. The course tasks set it to an empty string when the
        /// request has no course ID, which means create in OpenComplCourse and no lookup in
        /// BrowseComplCourse.
        /// </summary>
        private string _complCourseID;
        /// <summary>
        /// Backing field for CourseType. It is only overwritten when a request carries CourseType,
        /// so otherwise the value from an earlier course request on this instance is used.
        /// </summary>
        private string _courseType;
        /// <summary>
        /// Key under which OpenComplCourse and BrowseComplCourse add the single course structure to
        /// the view.
        /// </summary>
        static private string ComplaintCourse_TABLE = "Crm_ComplaintCourse";

        /// <summary>
        /// Each instance of this controller holds its own current complaint. Save
        /// and ComplAuth act on whatever Load, Add or Move last put here.
        /// </summary>
        protected SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintViewData complViewData = null;
        /// <summary>
        /// Header entity read back out of HeadData once the schema is bound; Load, Add and Modify
        /// refresh it.
        /// </summary>
        protected SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintBasicViewData headerStructure;
        /// <summary>
        /// Course being opened or browsed. BrowseComplCourse leaves the earlier value in place when
        /// no course ID is given.
        /// </summary>
        protected SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintCourseViewData complaintCourseViewData;

        public ComplaintEditController()
        {
        }
        /// <summary>
        /// 获取或设置投诉编码。
        /// </summary>
        protected string ComplID
        {
            get { return _complID; }
            set { _complID = value; }
        }
        /// <summary>
        /// 获取或设置投诉过程编码。
        /// </summary>
        protected string ComplCourseID
        {
            get { return _complCourseID; }
            set { _complCourseID = value; }
        }
        /// <summary>
        /// 获取或设置投诉过程的类型。
        /// </summary>
        protected string CourseType
        {
            get { return _courseType; }
            set { _courseType = value; }
        }
        /// <summary>
        /// 载入投诉的一个实例。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("Load")]
        public string Load()
        {
            try
            {
                // A fresh query proxy is made per request and passed to
                // LoginProductContext.SetContext before GetComplaint. Its context.warnings list is
                // read afterwards for business messages.
                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);
                
                // Without an ID in the request, ComplID keeps whatever an earlier task on this
                // instance stored, which may be null.
                if (task.Contains("ID"))
                {
                    ComplID = (string)task["ID"];
                }

                complViewData = bfProxy.GetComplaint(ComplID);

                // ComplaintSchema must run before HeadStructure is read, because HeadStructure
                // fetches the HeadData entry that ComplaintSchema adds. A null complViewData makes
                // it throw, and the general catch reports that.
                ComplaintSchema();
                headerStructure = (SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintBasicViewData)HeadStructure.Entity;

                // The view is added before warnings are checked, so a result with a warning still
                // carries DataView next to the message.
                TaskResult.Add("DataView", view);

                if (bfProxy.context.warnings.Count > 0)
                {
                    // Only the first warning is reported, and it is thrown so the BizException
                    // catch below converts it. If it is not a BizException, the as-cast yields
                    // null and throwing null raises a NullReferenceException, which the general
                    // catch wraps instead.
                    throw bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException;
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                // Errors are written into TaskResult and the method still returns OK. The caller
                // must inspect the result contents, not the return string, to detect a failure.
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                // Any other exception is wrapped in a BizException, so ResourceConvert.Converse
                // only ever handles one exception type.
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 增加投诉。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("Add")]
        protected string Add()
        {
            try
            {
                // Add uses the editing proxy, whose Create supplies the new complaint that is
                // bound below.
                SelsaRo.U8.CRM.BF.ComplaintBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintBF();
                LoginProductContext.SetContext(bfProxy);
                
                
                complViewData = bfProxy.Create();
                // Unlike Load, warnings here are converted in place and the method carries on to
                // bind the schema and return the view.
                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
                
                ComplaintSchema();
                headerStructure = (SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintBasicViewData)HeadStructure.Entity;

                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 修改公共方法
        /// </summary>
        [Task("Modify")]
        protected string Modify()
        {
            try
            {
                // Unlike Load, the ID is read without a Contains check, so Modify expects the
                // request to carry one.
                this.ComplID = (string)task["ID"];
                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);
                
                // Nothing is taken from the IsEdit call itself; any objection reaches the screen
                // only as a context warning.
                bfProxy.IsEdit(ComplID);

                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
                // There is no ComplaintSchema call here, so this reads the HeadData that an
                // earlier Load, Add or Move put into the view. On success Modify adds nothing to
                // TaskResult.
                headerStructure = (SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintBasicViewData)HeadStructure.Entity;
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 记录指针移动到目标地址。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("Move")]
        protected string Move()
        {
            try
            {
                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);
                // MoveType selects ToFirst, ToLast, ToNext or ToPrevious. Any other value matches
                // no case and leaves complViewData as it was.
                string moveType = (string)task["MoveType"];
                // The request ID is the current complaint and is only used as the anchor for
                // ToNext and ToPrevious.
                ComplID = (string)task["ID"]; ;
                // The current complaint is kept here so it can be restored below.
                SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintViewData previous = complViewData;
                switch (moveType)
                {
                    case "ToFirst":
                        complViewData = bfProxy.GetFirstComplaint();
                        break;
                    case "ToLast":
                        complViewData = bfProxy.GetLastComplaint();
                        break;
                    case "ToNext":
                        complViewData = bfProxy.GetNextComplaint(ComplID);
                        break;
                    case "ToPrevious":
                        complViewData = bfProxy.GetPrevComplaint(ComplID);
                        break;
                }
                // Paging past either end keeps the current complaint.
                if (complViewData == null)
                    complViewData = previous;
                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
                // The schema is rebuilt from whichever complaint is now current, so HeadData and
                // BodyData show that record. Move does not refresh headerStructure.
                ComplaintSchema();

                TaskResult.Add("DataView", view);

            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 保存投诉。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("Save")]
        protected string Save()
        {
            try
            {
                SelsaRo.U8.CRM.BF.ComplaintBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintBF();
                LoginProductContext.SetContext(bfProxy);
                
                // This saves the current complaint built by Load, Add or Move and edited through
                // the view. The screen receives the returned OID so it can refer to the saved
                // record.
                string OID = bfProxy.Save(complViewData);
                // Warnings are reported but do not stop the OID from being added, so the screen
                // may receive both.
                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }

                // Save puts only the OID into the result, not the view.
                TaskResult.Add("OID", OID);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 删除投诉。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("Delete")]
        protected string DeleteCompl()
        {
            try
            {
                // Deletion works on the request ID alone and leaves complViewData and the view
                // untouched.
                ComplID = (string)task["ID"];
                SelsaRo.U8.CRM.BF.ComplaintBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintBF();
                LoginProductContext.SetContext(bfProxy);
                
                bfProxy.Remove(ComplID);
                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
                
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 删除投诉过程。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("DelComplCourse")]
        private string DelComplCourse()
        {
            try
            {
                // CourseID names the single course to remove; neither the complaint nor the view
                // is changed.
                ComplCourseID = (string)task["CourseID"];
                SelsaRo.U8.CRM.BF.ComplaintBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintBF();
                LoginProductContext.SetContext(bfProxy);
                
                bfProxy.RemoveCourse(ComplCourseID);
                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 跳转到投诉分配页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("ShowDistr")]
        protected string ShowDistr()
        {
            // No data is prepared here; the task only returns OK.
            return "OK";
        }

        /// <summary>
        /// 跳转到投诉处理页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("ShowDeal")]
        protected string ShowDeal()
        {
            return "OK";
        }
        /// <summary>
        /// 跳转到投诉审核页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("ShowVerif")]
        protected string ShowVerif()
        {
            return "OK";
        }
        /// <summary>
        /// 表头属性改变发生
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Runs whenever a HeadData property is about to change. Every path builds one
            // RefreshHead result and sends it through OnNotify, either at the end of its case or
            // from a catch block.
            TaskResult newTaskResult = new TaskResult("RefreshHead");
            try
            {
                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);

                // The HeadBody entry marks this refresh as applying to the head. HeadItem collects
                // the field name and value pairs to write back.
                NamedValue HeadBodyNV = newTaskResult.AddNamedValue("HeadBody");

                HeadBodyNV.Add("HeadBody", "Head");

                NamedValue pairs = newTaskResult.AddNamedValue("HeadItem");
                // The complaint object code is read up front because both cComplaintDetailName and
                // cReasonName depend on it.
                string strComplaintObjectCode = view.GetStructure("HeadData").GetPropertyAsString("cComplaintObjectCode");

                switch (e.Name)
                {
                    case "cCusName":
                        {

                            string contactName = view.GetStructure("HeadData").GetPropertyAsString("cContactName");
                            SelsaRo.U8.CRM.ViewDO.Customer.CustomerContactRefViewData customerAddress;
                            // With no contact entered yet, the typed name is matched as a
                            // customer. Otherwise it is matched together with the current contact
                            // name, so a chosen contact narrows the lookup.
                            if (contactName == null || contactName.Equals(""))
                            {
                                customerAddress = bfProxy.GetMatchCustomer((string)e.NewValue);
                            }
                            else
                            {
                                customerAddress = bfProxy.GetMatchContact((string)e.NewValue, contactName);
                            }

                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            // Every looked-up field is sent, with nulls as empty strings, so the
                            // screen overwrites the whole customer block at once. A null match
                            // result throws here and is reported by the catch.
                            pairs.Add("cCusName", customerAddress.cCusName != null ? (string)customerAddress.cCusName : "");
                            pairs.Add("cCusCode", customerAddress.cCusCode != null ? (string)customerAddress.cCusCode : "");
                            pairs.Add("cContactName", customerAddress.cContactName != null ? (string)customerAddress.cContactName : "");
                            pairs.Add("ContactID", customerAddress.ContactOID != null ? (string)customerAddress.ContactOID : "");
                            pairs.Add("cCusAddress", customerAddress.cCusAddress != null ? (string)customerAddress.cCusAddress : "");
                            pairs.Add("cCusPhone", customerAddress.cCusPhone != null ? (string)customerAddress.cCusPhone : "");
                            pairs.Add("cCusEMail", customerAddress.cCusEmail != null ? (string)customerAddress.cCusEmail : "");
                        }
                        OnNotify(newTaskResult);
                        break;
                    case "cContactName":
                        // A blank or whitespace-only contact clears only the contact name and ID
                        // and leaves the customer fields alone. For example, typing three spaces
                        // sends an empty cContactName and an empty ContactID and nothing else.
                        if ((((string)e.NewValue).Trim().Length == 0))
                        {
                            pairs.Add("cContactName", "");
                            pairs.Add("ContactID", "");
                        }
                        else
                        {
                            // The contact is matched under the customer code currently in the
                            // head, so the customer chosen earlier scopes the search.
                            SelsaRo.U8.CRM.ViewDO.Customer.CustomerContactRefViewData customerAddress00 = bfProxy.GetMatchContact(
                                view.GetStructure("HeadData").GetPropertyAsString("cCusCode"), ((string)e.NewValue));
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            pairs.Add("cCusName", customerAddress00.cCusName != null ? (string)customerAddress00.cCusName : "");
                            pairs.Add("cCusCode", customerAddress00.cCusCode != null ? (string)customerAddress00.cCusCode : "");
                            pairs.Add("cContactName", customerAddress00.cContactName != null ? (string)customerAddress00.cContactName : "");
                            pairs.Add("ContactID", customerAddress00.ContactOID != null ? (string)customerAddress00.ContactOID : "");
                            pairs.Add("cCusAddress", customerAddress00.cCusAddress != null ? (string)customerAddress00.cCusAddress : "");
                            pairs.Add("cCusPhone", customerAddress00.cCusPhone != null ? (string)customerAddress00.cCusPhone : "");
                            pairs.Add("cCusEMail", customerAddress00.cCusEmail != null ? (string)customerAddress00.cCusEmail : "");
                        }
                        OnNotify(newTaskResult);
                        break;
                    case "cSupervisorName":
                        {
                            // The supervisor is matched by name with an empty first argument. The
                            // result fills both the display name and the person code.
                            SelsaRo.U8.CRM.ViewDO.Person.PersonViewData customerAddress00 = bfProxy.GetMatchPerson("", (string)e.NewValue);
                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            pairs.Add("cSupervisorName", customerAddress00.cPersonName != null ? (string)customerAddress00.cPersonName : "");
                            pairs.Add("cSupervisor", customerAddress00.cPersonCode != null ? (string)customerAddress00.cPersonCode : "");
                        }
                        OnNotify(newTaskResult);
                        break;
                    case "cComplaintDetailName":
                        // The object code decides which reference list the detail name is matched
                        // against. Person, department and inventory each fill the name and code
                        // from their own lookup, and other copies the typed text. Any other code
                        // sends no HeadItem values at all.
                        if (strComplaintObjectCode == "person")
                        {
                            SelsaRo.U8.CRM.ViewDO.Person.PersonViewData customerAddress00 = bfProxy.GetMatchPerson("", (string)e.NewValue);
                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            pairs.Add("cComplaintDetailName", customerAddress00.cPersonName != null ? (string)customerAddress00.cPersonName : "");
                            pairs.Add("cComplaintDetail", customerAddress00.cPersonCode != null ? (string)customerAddress00.cPersonCode : "");
                        }
                        else if (strComplaintObjectCode == "department")
                        {
                            SelsaRo.U8.CRM.ViewDO.Department.DepartmentRefViewData customerAddress00 = bfProxy.GetMatchDepartment((string)e.NewValue);
                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            pairs.Add("cComplaintDetailName", customerAddress00.cDepName != null ? (string)customerAddress00.cDepName : "");
                            pairs.Add("cComplaintDetail", customerAddress00.cDepCode != null ? (string)customerAddress00.cDepCode : "");
                        }
                        else if (strComplaintObjectCode == "inventory")
                        {
                            SelsaRo.U8.CRM.ViewDO.Inventory.InventoryRefViewData customerAddress00 = bfProxy.GetMatchInventory((string)e.NewValue);
                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }
                            pairs.Add("cComplaintDetailName", customerAddress00.cInvName != null ? (string)customerAddress00.cInvName : "");
                            pairs.Add("cComplaintDetail", customerAddress00.cInvCode != null ? (string)customerAddress00.cInvCode : "");
                        }
                        else if (strComplaintObjectCode == "other")
                        {
                            // For other there is no lookup: typing a value sets both the display
                            // field and the code field to that value.
                            pairs.Add("cComplaintDetailName", (string)e.NewValue);
                            pairs.Add("cComplaintDetail", (string)e.NewValue);
                        }
                        OnNotify(newTaskResult);
                        break;
                    case "cReasonName":
                        {
                            // Reasons are matched within the current complaint object code, so the
                            // same typed name can resolve differently for each object type.
                            SelsaRo.U8.CRM.ViewDO.Common.ReasonRefViewData customerAddress00 = bfProxy.GetMatchReason(strComplaintObjectCode, (string)e.NewValue);
                            ControllerCommon.GetBizExceptionMsg(bfProxy.context.warnings);
                            if (bfProxy.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, newTaskResult, "");
                            }

                            pairs.Add("cReasonName", customerAddress00.cReasonName != null ? (string)customerAddress00.cReasonName : "");
                            pairs.Add("cReasonCode", customerAddress00.cReasonCode != null ? (string)customerAddress00.cReasonCode : "");
                        }
                        OnNotify(newTaskResult);
                        break;
                    default:
                        // Any property without a lookup is echoed back unchanged as its own name
                        // and new value.
                        pairs.Add(e.Name, e.NewValue);
                        OnNotify(newTaskResult);
                        break;
                }

            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                // On failure the partly filled result is still sent, now carrying the error
                // message, so the screen gets a reply to the change.
                ResourceConvert.Converse(bizException, newTaskResult, "");
                OnNotify(newTaskResult);
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), newTaskResult, "");
                OnNotify(newTaskResult);
            }
        }
        /// <summary>
        /// Reads HeadData from the view; this only works after ComplaintSchema has added it.
        /// </summary>
        private EntityStructure HeadStructure
        {
            get { return (EntityStructure)view.GetStructure("HeadData"); }
        }

        /// <summary>
        /// Returns replaceValue when a is null, otherwise returns a itself.
        /// </summary>
        private object ReplaceNull(object a, object replaceValue)
        {
            if (a == null)
            {
                return replaceValue;
            }
            return a;
        }
        /// <summary>
        /// 级联表
        /// </summary>
        protected EntityTable BodyTable
        {
            // Reads the BodyData table that ComplaintSchema builds from the complaint details.
            get { return (EntityTable)view.GetTable("BodyData"); }
        }
        /// <summary>
        /// Scans rows from index 0 and returns the first index whose row compares equal to entity
        /// with ==. Returns -1 when nothing matches, which is also the result for an empty table.
        /// </summary>
        protected int GetEntityIndex(EntityTable table, object entity)
        {
            for (int i = 0; i < table.RowCount; i++)
            {
                if (table[i] == entity)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Binds the head and body from complViewData, which must not be null. Load, Add and Move
        /// call it after changing complViewData.
        /// </summary>
        private void ComplaintSchema()
        {
            var headStructure = new EntityStructure(complViewData.Header);
            // The change handler is attached to each newly built head structure, so edits to the
            // bound header trigger the lookups.
            headStructure.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);

            // Details are bound as rows of ComplaintCourseViewData, so the body table lists the
            // complaint's courses.
            EntityTable bodyDetails = new EntityTable(complViewData.Details,
              typeof(SelsaRo.U8.CRM.ViewDO.Complaint.ComplaintCourseViewData));
            // Both are stored under fixed keys that HeadStructure, BodyTable and
            // headData_PropertyChanging read back.
            view.AddStructure("HeadData", headStructure);
            view.AddTable("BodyData", bodyDetails);
        }
        /// <summary>
        /// 打开投诉分配页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("OpenComplDistr")]
        protected string OpenComplDistr()
        {
            // The distribution, handling and audit tasks all share OpenComplCourse; what differs
            // comes from the CourseType in the request.
            return OpenComplCourse();
        }

        /// <summary>
        /// 打开投诉处理页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("OpenComplDeal")]
        protected string OpenComplDeal()
        {
            return OpenComplCourse();
        }
        /// <summary>
        /// 打开投诉审核页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("OpenComplVerif")]
        protected string OpenComplVerif()
        {
            return OpenComplCourse();
        }

        /// <summary>
        /// Prepares one complaint course for editing. With no course ID, a new course of CourseType
        /// is created for ComplID; otherwise the existing course is fetched for modification.
        /// Unlike the complaint tasks, it returns Error on a warning or exception.
        /// </summary>
        protected string OpenComplCourse()
        {
            try
            {
                ComplID = (string)task["ComplID"];
                if (task.Contains("ComplCourseID"))
                {
                    ComplCourseID = (string)task["ComplCourseID"];
                }
                else
                {
                    // An empty string rather than null is stored, and the create-or-modify test
                    // below treats it as create.
                    ComplCourseID = "";
                }
                if (task.Contains("CourseType"))
                {
                    CourseType = (string)task["CourseType"];
                }

                SelsaRo.U8.CRM.BF.ComplaintBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintBF();
                LoginProductContext.SetContext(bfProxy);
                
                // Null is tested as well because a ComplCourseID entry present in the request can
                // itself be null.
                if (ComplCourseID == null || ComplCourseID.Trim().Length == 0)
                {
                    complaintCourseViewData = bfProxy.CreateCourse(CourseType, ComplID);
                }
                else
                {
                    complaintCourseViewData = bfProxy.ModifyCourse(ComplCourseID);
                }

                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                    // A warning stops here, before the course reaches the view or the result.
                    return "Error";
                }

                var complaintCourseStructure = new EntityStructure(complaintCourseViewData);
                view.AddStructure(ComplaintCourse_TABLE, complaintCourseStructure);

                // Remove then Add, so the key holds only the course prepared by this call.
                TaskResult.Remove("complaintCourseViewData");
                TaskResult.Add("complaintCourseViewData", complaintCourseViewData);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
                return "Error";
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
                return "Error";
            }
            return "OK";
        }
        /// <summary>
        /// 浏览投诉分配页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("BrowseComplDistr")]
        protected string BrowseComplDistr()
        {
            // The browse tasks share BrowseComplCourse; only the task name differs.
            return BrowseComplCourse();
        }

        /// <summary>
        /// 浏览投诉处理页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("BrowseComplDeal")]
        protected string BrowseComplDeal()
        {
            return BrowseComplCourse();
        }
        /// <summary>
        /// 浏览投诉审核页面。
        /// </summary>
        /// <returns>结果。</returns>
        [Task("BrowseComplVerif")]
        protected string BrowseComplVerif()
        {
            return BrowseComplCourse();
        }

        /// <summary>
        /// Read-only counterpart of OpenComplCourse that uses the query proxy. A course ID fetches
        /// that course with GetCourse. An empty ID skips the lookup, so complaintCourseViewData
        /// keeps what an earlier request on this instance left, or null.
        /// </summary>
        protected string BrowseComplCourse()
        {
            try
            {
                ComplID = (string)task["ComplID"];
                if (task.Contains("ComplCourseID"))
                {
                    ComplCourseID = (string)task["ComplCourseID"];
                }
                else
                {
                    ComplCourseID = "";
                }
                if (task.Contains("CourseType"))
                {
                    CourseType = (string)task["CourseType"];
                }

                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);
                
                if (ComplCourseID != null && ComplCourseID.Trim().Length != 0)
                {
                    complaintCourseViewData = bfProxy.GetCourse(ComplCourseID);
                }

                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                    // As in OpenComplCourse, a warning returns Error before anything is bound.
                    return "Error";
                }

                var complaintCourseStructure = new EntityStructure(complaintCourseViewData);
                view.AddStructure(ComplaintCourse_TABLE, complaintCourseStructure);

                TaskResult.Remove("complaintCourseViewData");
                TaskResult.Add("complaintCourseViewData", complaintCourseViewData);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
                return "Error";
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
                return "Error";
            }
            return "OK";
        }
        /// <summary>
        /// Asks ValidateAuth for person rights data on the current complaint and binds it into the
        /// view as an AuthHead structure and an AuthTable of PersonAuthDetailViewData rows.
        /// Warnings are reported but the data is still bound; exceptions return Error.
        /// </summary>
        [Task("ComplAuth")]
        protected string ComplAuth()
        {
            try
            {
                SelsaRo.U8.CRM.BF.ComplaintQueryBF bfProxy = new SelsaRo.U8.CRM.BF.ComplaintQueryBF();
                LoginProductContext.SetContext(bfProxy);
                
                // Rights are checked against this controller's current complaint, so a complaint must
                // have been loaded, added or moved to first.
                PersonAuthViewData personInfo = bfProxy.ValidateAuth(complViewData);

                if (bfProxy.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfProxy.context.warnings[0] as SelsaRo.U8.CRM.Common.BizException, TaskResult, "");
                }
                var authStructure = new EntityStructure(personInfo.Header);
                EntityTable authDetails = new EntityTable(personInfo.Details, typeof(PersonAuthDetailViewData));

                view.AddStructure("AuthHead", authStructure);
                view.AddTable("AuthTable", authDetails);

                // The whole view is returned, so it also carries any HeadData and BodyData added
                // by earlier tasks next to the auth entries.
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizException)
            {
                ResourceConvert.Converse(bizException, TaskResult, "");
                return "Error";
            }
            catch (Exception getException)
            {
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(getException), TaskResult, "");
                return "Error";
            }
            return "OK";
        }
    }
}
