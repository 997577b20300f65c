/*
 * Provides two UI tasks for survey activity analysis. Load does nothing and returns OK. Report
 * reads the activity id, questionnaire id, activity code and a detail flag from the task, passes
 * them to a SurveyDataBridge built from the login product context, and asks it to show the
 * analysis report. Failures are logged at debug level and converted into TaskResult, and both
 * tasks return OK.
 */
using System;
using System.Reflection;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;

using log4net;

using SelsaRo.U8.CRM.Common;


using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.UIP.SurveyReport;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class SurveyActAnalysisController : ControllerBase
    {
        /// <summary>
        /// The view is created in the constructor, and neither task adds anything to it.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        static readonly ILog log = LogManager.GetLogger(typeof(QuestionaryActController));
    	
        public SurveyActAnalysisController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }

        #region Load
        /// <summary>
        /// 问卷报告
        /// </summary>
        /// <returns></returns>
    	[TaskAttribute("Load")]
        protected string Load()
        {
            return "OK";
        }
        #region Report
        [TaskAttribute("Report")]
        protected string Report()
        {
            // The method name is read by reflection only for the enter and quit debug lines.
            string methodName = MethodInfo.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                SurveyDataBridge bridge = new SurveyDataBridge(LoginProductContext.ProductContext.calledContext);
                bridge.SurveyActiveID = ((NamedValue)task)["ActiveOID"].ToString();
                bridge.SurveyQuestionaryID = ((NamedValue)task)["QuestionayOID"].ToString();
                bridge.SurveyActiveCode = ((NamedValue)task)["SurveyActiveCode"].ToString();
                // IsDetail arrives as text holding an integer: "0" gives false and any other
                // integer, such as "1", gives true. Non-numeric text throws FormatException, which
                // the catch below converts.
                bridge.IsDetail = Convert.ToBoolean(Convert.ToInt32(((NamedValue)task)["IsDetail"].ToString()));
                //调用报表程序显示报表
                bridge.SurveyAnalysisReport();

               
                
            }

            catch (BizException e1)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + e1.ToString());
                }
                ResourceConvert.Converse(e1, TaskResult, "");
            }

            catch (Exception e2)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + e2.ToString());
                }
                ResourceConvert.Converse(new BizException(e2), TaskResult, "");
            }
            // The quit line is written after the catches, so it is logged on failure as well.
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
           
            return "OK";
        }
        #endregion
        #endregion
    }
}
