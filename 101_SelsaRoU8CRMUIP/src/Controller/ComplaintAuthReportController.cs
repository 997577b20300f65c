/*
 * Loads the permission data for one complaint. Load reads the complaint ID from the task and
 * fetches the complaint through a query business object. It passes the complaint to ValidateAuth
 * and publishes the returned header and detail rows as a data view under the "DataView" key of the
 * task result. Errors and the first business warning are passed to ResourceConvert.Converse with
 * the task result instead of being thrown.
 */
using System;
using SelsaRo.U8.Framework;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Person;
using SelsaRo.U8.CRM.ViewDO.Department;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// Complaint权限规则配置-----ComplaintAuthReportController 的类描述
    /// </summary>
    public class ComplaintAuthReportController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// 定义log4net 的变量
        /// </summary>
        private static readonly ILog log =
      LogManager.GetLogger(typeof(ComplaintAuthReportController));
        String _complID;
        protected PersonAuthViewData personAuthViewData = null;
        /// <summary>
        /// This one data view per controller instance receives the "AuthHead" structure and
        /// "AuthTable" table in Load before it is published.
        /// </summary>
        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        
        public ComplaintAuthReportController()
        {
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

        [TaskAttribute("Load")]
        protected String Load()
        {
            try
            {
                ComplaintQueryBF myComplaintBF = new ComplaintQueryBF();
                // The login context is attached to the business object before any query runs on
                // it.
                LoginProductContext.SetContext(myComplaintBF);
                ComplID = (String)task["ID"];
                personAuthViewData = myComplaintBF.ValidateAuth(myComplaintBF.GetComplaint(ComplID));
                
                // Only the first warning is converted, and execution goes on, so the view is still
                // built and published.
                if (myComplaintBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)myComplaintBF.context.warnings[0], TaskResult,"");
                }

                DataView.EntityStructure myHeadEntity = new DataView.EntityStructure(personAuthViewData.Header);
                DataView.EntityTable myTable = new DataView.EntityTable
                    (personAuthViewData.Details, typeof(PersonAuthDetailViewData));


                view.AddStructure("AuthHead", myHeadEntity);
                view.AddTable("AuthTable", myTable);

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
            // Load returns "OK" in every case, including after a caught exception, so failures
            // reach the caller only through TaskResult.
            return "OK";
        }
    }
}
