/*
 * Holds one question's view data between UI tasks. Initialize takes the QuestionViewData passed in
 * under "TransQuestion". The Save, SaveAnswer and Load tasks each copy the task's Name and Type
 * onto that object's Subject and hand it back under the same key, so all three give the same
 * result. Failures are logged at debug level and passed to ResourceConvert.Converse with the
 * TaskResult, and every task still returns "OK".
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewData;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class QuestionEditController : ControllerBase
    {
        /// <summary>
        /// Question being edited; the instance built in the constructor is replaced by whatever the
        /// caller supplied once Initialize runs.
        /// </summary>
        protected QuestionViewData _TransQuestion;
        private SelsaRo.U8.Framework.UIP.Model.DataView view;

        public QuestionEditController()
        {
            this.view = new SelsaRo.U8.Framework.UIP.Model.DataView();
            this._TransQuestion = new QuestionViewData();
        }
        private static readonly ILog log = LogManager.GetLogger(typeof(QuestionEditController));
        #region 加载问题视图数据
        protected override void Initialize(TaskResult result)
        {
            // This assignment is made before base.Initialize runs; a missing or null entry leaves
            // the field null, so the task methods then fail at Subject and report through their
            // general catch.
            this._TransQuestion = (QuestionViewData)result["TransQuestion"];
            base.Initialize(result);
        }
        #endregion

        #region example
        [TaskAttribute("Save")]
        protected string Save()
        {

            try
            {
                this._TransQuestion.Subject.Name = task["Name"].ToString();
                // int.Parse takes the text form of Type: "3" becomes 3, while "abc" or an empty
                // string throws FormatException, which lands in the general catch below with Name
                // already overwritten.
                this._TransQuestion.Subject.Type = int.Parse(task["Type"].ToString());
                // Returned under the same key that Initialize reads from.
                this.TaskResult.Add("TransQuestion", this._TransQuestion);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                // Exceptions of any other type are wrapped in a BizException so Converse always
                // receives the business exception type.
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            // Returns "OK" even after a failure; the error is carried only in the TaskResult.
            return "OK";
        }
        #endregion

        #region saveanswer
        /// <summary>
        /// Same steps and keys as Save, including the "Save" tag in its log lines.
        /// </summary>
        [TaskAttribute("SaveAnswer")]
        protected string SaveAnswer()
        {

            try
            {
                this._TransQuestion.Subject.Name = task["Name"].ToString();
                this._TransQuestion.Subject.Type = int.Parse(task["Type"].ToString());
                this.TaskResult.Add("TransQuestion", this._TransQuestion);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region example
        /// <summary>
        /// Performs the same writes as Save: it copies Name and Type from the task onto the
        /// question and returns it.
        /// </summary>
        [TaskAttribute("Load")]
        protected string Load()
        {

            try
            {

                this._TransQuestion.Subject.Name = task["Name"].ToString();
                this._TransQuestion.Subject.Type = int.Parse(task["Type"].ToString());
                this.TaskResult.Add("TransQuestion", this._TransQuestion);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionEditController.Save:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region example
        [TaskAttribute("Exit")]
        protected string Exit()
        {
            // Returns "OK" without touching the question or the TaskResult.
            return "OK";
        }
        #endregion
    }
}
