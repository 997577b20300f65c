/*
 * Shows one question's subject for editing. Initialize takes the question from the incoming
 * result's "TransQuestion" entry into _Question, and the Load task wraps _Question.Subject in a
 * HeadData structure on the controller's view. Load therefore depends on Initialize having stored
 * a question. If _Question is null, the Subject access throws inside Load's try, and the exception
 * is converted into the task result.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.Comm;
using log4net;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 题目转录视图控制器
    /// </summary>
    public class AnswerEditController : ControllerBase
    {
        protected QuestionViewData _Question = null;//问卷ViewData
        protected QuestionViewData _TransQuestion = new QuestionViewData();//转录后的问卷ViewData

        //视图基础数据对象
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        private static readonly ILog log = LogManager.GetLogger(typeof(OptionEditController));

        public AnswerEditController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }

        /// <summary>
        /// 初始化方法 从TaskResult中获取转义后的Question实例
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // The question is read from the result before base.Initialize runs, so it is in place
            // before any task method is called.
            _Question = (QuestionViewData)((SelsaRo.U8.Framework.UIProcess.NamedValue)result)["TransQuestion"];
            base.Initialize(result);
        }
        /// <summary>
        /// 保存视图数据
        /// </summary>
        /// <returns>返回Task状态</returns>
        [TaskAttribute("Save")]
        protected string Save()
        {
            return "OK";
        }
        /// <summary>
        /// 加载视图数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                // Edits to the subject structure are routed to headData_PropertyChanging below.
                EntityStructure headData = new EntityStructure(_Question.Subject);
                headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
                view.AddStructure("HeadData", headData);
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                // The exception is logged only when debug logging is enabled, but it is always
                // converted into the task result.
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + bize);
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + rgdex);
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }

        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            TaskResult tr = new TaskResult("RefreshHead");
        }
    }
}
