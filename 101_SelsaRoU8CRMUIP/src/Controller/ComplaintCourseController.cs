/*
 * Drives the edit form for one complaint course record. RefreshCourse builds that record, either
 * new from a course type and complaint ID or loaded from an existing course ID, and publishes it
 * as a data view. Load republishes the record that Initialize restored from the task result. Save
 * hands that record to the business object and returns the new OID. Each published structure is
 * wired to ComplaintCourseInfo_PropertyChanging, which answers single field edits with department
 * or person lookups and sends the filled values back through OnNotify.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Complaint;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Department;
using SelsaRo.U8.CRM.ViewDO.Person;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 客户投诉归档
    /// </summary>
    public class ComplaintCourseController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// 定义log4net 的变量
        /// </summary>
        private static readonly ILog log =
      LogManager.GetLogger(typeof(ComplaintCourseController));

        string _complCourseID;
        string _complID;
        string _courseType;
        protected ComplaintCourseViewData complaintCourseViewData = null;
        /// <summary>
        /// Load and RefreshCourse both add the course record to the data view under this name.
        /// </summary>
        static string ComplaintCourse_TABLE = "Crm_ComplaintCourse";
        /// <summary>
        /// Restores the course record from the "complaintCourseViewData" entry of the given result.
        /// Load and Save depend on this field because neither of them builds the record itself.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            complaintCourseViewData =
                (ComplaintCourseViewData)result["complaintCourseViewData"];
        }

        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        public ComplaintCourseController()
        {
        }

        protected String ComplCourseID
        {
            get
            {
                return _complCourseID;
            }
            set
            {
                _complCourseID = value;
            }
        }

        protected String ComplID
        {
            get
            {
                return _complID;
            }
            set
            {
                _complID = value;
            }
        }

        protected String CourseType
        {
            get
            {
                return this._courseType;
            }
            set
            {
                this._courseType = value;
            }
        }


        #region 投诉归档 视图后处理函数

        /// <summary>
        /// 初始化(新增、修改时调用)
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        protected String Load()
        {
            try
            {
                DataView.EntityStructure myCourseEntity = new DataView.EntityStructure(complaintCourseViewData);
                // Subscribing the handler makes edits to this structure trigger the department and
                // person lookups below.
                myCourseEntity.PropertyChanging += new PropertyChangingEventHandler(ComplaintCourseInfo_PropertyChanging);
                view.AddStructure(ComplaintCourse_TABLE, myCourseEntity);
                TaskResult.Add("DataView", view);
            }
            catch (BizException bizEx)
            {
                ResourceConvert.Converse(bizEx, TaskResult,"");

            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), TaskResult,"");
            }
            return "OK";
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Save")]
        protected String Save()
        {
            try
            {
                ComplaintBF myComplaintBF = new ComplaintBF();
                LoginProductContext.SetContext(myComplaintBF);
                string newOID = myComplaintBF.SaveCourse(complaintCourseViewData);
                // Warnings are converted but do not stop the save: OID and Close are still added
                // and "OK" is returned.
                if (myComplaintBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)myComplaintBF.context.warnings[0], TaskResult, "");
                }
                TaskResult.Add("OID", newOID);
                TaskResult.Add("Close", "OK");
                return "OK";
            }
            catch (BizException bizEx)
            {
                ResourceConvert.Converse(bizEx, TaskResult,"");
                // Unlike Load and RefreshCourse, Save signals caught exceptions with an "Error"
                // return value.
                return "Error";
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), TaskResult,"");
                return "Error";
            }
        }

        /// <summary>
        /// 取得单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("RefreshCourse")]
        protected String RefreshCourse()
        {
            try
            {
                ComplID = (String)task["ComplID"];
                // A missing ComplCourseID becomes an empty string, which selects the create branch
                // below.
                if (task.Contains("ComplCourseID"))
                {
                    ComplCourseID = (String)task["ComplCourseID"];
                }
                else
                {
                    ComplCourseID = "";
                }
                // CourseType is overwritten only when the task supplies it; otherwise the value
                // from an earlier call on this instance, or null, is passed to CreateCourse.
                if (task.Contains("CourseType"))
                {
                    CourseType = (String)task["CourseType"];
                }

                ComplaintBF myComplaintBF = new ComplaintBF();
                LoginProductContext.SetContext(myComplaintBF);
                // For example, a task with ComplID "C1" and no ComplCourseID gives
                // CreateCourse(CourseType, "C1"). A task with ComplCourseID "X" gives
                // ModifyCourse("X"), and ComplID and CourseType are not used.
                if (ComplCourseID == null || ComplCourseID.Trim().Length == 0)
                {
                    complaintCourseViewData = myComplaintBF.CreateCourse(CourseType, ComplID);
                }
                else
                {
                    complaintCourseViewData = myComplaintBF.ModifyCourse(ComplCourseID);
                }
                if (myComplaintBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)myComplaintBF.context.warnings[0], TaskResult,"");
                    // Here a warning stops the method before the view is built and returns
                    // "Error".
                    return "Error";
                }
                DataView.EntityStructure myCourseEntity = new DataView.EntityStructure(complaintCourseViewData);
                myCourseEntity.PropertyChanging += new PropertyChangingEventHandler(ComplaintCourseInfo_PropertyChanging);
                view.AddStructure(ComplaintCourse_TABLE, myCourseEntity);
                TaskResult.Add("DataView", view);
            }
            catch (BizException bizEx)
            {
                ResourceConvert.Converse(bizEx, TaskResult,"");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), TaskResult,"");
            }
            // Caught exceptions still return "OK"; the error travels only inside TaskResult.
            return "OK";
        }

        /// <summary>
        /// Adds only the Close flag to the result and saves nothing.
        /// </summary>
        [TaskAttribute("CloseCourse")]
        protected String CloseCourse()
        {
            //关闭系统时的回调方法.
            TaskResult.Add("Close", "OK");
            return "OK";
        }

        #endregion

        /// <summary>
        /// 编辑时明细表选择产生的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComplaintCourseInfo_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Replies go into a separate TaskResult named "RefreshComplCourse" instead of
            // TaskResult, and every branch, including the error paths, pushes it with OnNotify.
            TaskResult result = new TaskResult("RefreshComplCourse");
            try
            {
                ComplaintQueryBF myComplaintBF = new ComplaintQueryBF();
                LoginProductContext.SetContext(myComplaintBF);
                // All returned field values are collected under "ComplCourseItem".
                NamedValue itemValues = result.AddNamedValue("ComplCourseItem");
                switch (e.Name)
                {
                    case "cDepName":
                        // The typed text is matched to a department, and both the name and code
                        // fields are refreshed from the match, with null replaced by an empty
                        // string.
                        DepartmentRefViewData department = myComplaintBF.GetMatchDepartment((String)e.NewValue);
                        if (myComplaintBF.context.warnings.Count > 0)
                        {
                            // The warning is recorded in the reply, but the fields are still
                            // filled from the returned department.
                            ResourceConvert.Converse((BizException)myComplaintBF.context.warnings[0], result,"");
                        }
                        itemValues.Add("cDepName", department.cDepName != null ? department.cDepName : "");
                        itemValues.Add("cDepCode", department.cDepCode != null ? department.cDepCode : "");
                        OnNotify(result);
                        break;
                    case "cComplaintPrincipalName":
                        // The person is matched on the typed name with an empty first argument.
                        // Name, code, email and phone are returned together, so the principal's
                        // contact fields change at once.
                        PersonViewData person = myComplaintBF.GetMatchPerson("", (String)e.NewValue);
                        if (myComplaintBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)myComplaintBF.context.warnings[0], result,"");
                        }
                        itemValues.Add("cComplaintPrincipalName", person.cPersonName != null ? person.cPersonName : "");
                        itemValues.Add("cComplaintPrincipal", person.cPersonCode != null ? person.cPersonCode : "");
                        itemValues.Add("cPersonEmail", person.cPersonEmail != null ? person.cPersonEmail : "");
                        itemValues.Add("cPersonPhone", person.cPersonPhone != null ? person.cPersonPhone : "");
                        OnNotify(result);
                        break;
                    default:
                        // Any other field is echoed back unchanged as its name and new value.
                        itemValues.Add(e.Name, e.NewValue);
                        OnNotify(result);
                        break;
                }
            }
            catch (BizException bizEx)
            {
                // Errors reach the form through the same reply instead of being rethrown out of
                // the event handler.
                ResourceConvert.Converse(bizEx, result,"");
                OnNotify(result);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), result,"");
                OnNotify(result);
            }
        }
    }
}
