/*
 * Loads an activity by the "ID" value taken from the task and asks the query object to check
 * contact authorization for it. The result is published as a data view with a header structure
 * "AuthHead" and a detail table "AuthTable". Business warnings and exceptions are written into
 * TaskResult rather than thrown, so the Load task returns "OK" in every case.
 */
using System;
using System.Data;
using System.Security.Principal;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.Actives;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Common;
using U8Login;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    using DataView = SelsaRo.U8.Framework.UIP.Model.DataView;

    public class ActAuthReportController : ControllerBase
    {

        /**
         *联系人授权视图数据 
		 */
        protected PersonAuthViewData personAuthViewData;
        DataView view = new DataView();
        public ActAuthReportController() { }

        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                BF.Query.ActiveQuery aQuery = new BF.Query.ActiveQuery();
                string activeOID = (string)task["ID"];
                string checkOut = "0";

                // The login context is set before querying, and warnings gathered during the calls
                // are then read back from aQuery.context.
                LoginProductContext.SetContext(aQuery);
                ActiveViewData avd = aQuery.QueryActiveByOID(activeOID, checkOut);
                personAuthViewData = aQuery.ValidateAuth(avd);

                // Only the first warning is converted, and execution carries on, so the view is
                // still built and added when a warning was reported.
                if (aQuery.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)aQuery.context.warnings[0], TaskResult, "");
                }

                EntityStructure authHeadMd = new EntityStructure(personAuthViewData.Header);
                EntityTable authTableMd = new EntityTable(personAuthViewData.Details, typeof(PersonAuthDetailViewData));
                view.AddStructure("AuthHead", authHeadMd);
                view.AddTable("AuthTable", authTableMd);
                TaskResult.Add("DataView", view);
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                // Other exceptions are wrapped in BizException so that one conversion path fills
                // TaskResult.
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }
        static readonly ILog log = LogManager.GetLogger(typeof(OppCourseController));

    }
}
