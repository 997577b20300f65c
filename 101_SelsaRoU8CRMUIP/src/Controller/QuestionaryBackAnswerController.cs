/*
 * Drives a read-only walk through the questions of one survey object, which the caller passes in
 * under the key "TransQuestionary" and Initialize stores before any task runs. Each navigation
 * task picks one question from that object's Questions list by a fixed position or by the task's
 * "ROW" value. It puts a header table for the question list and a body table for the chosen
 * question's Options into the shared view, then publishes the view under "DataView". The view and
 * the current-question field stay alive across tasks, so later tasks add their tables to the same
 * view that earlier tasks filled. Any exception is logged at debug level and converted into the
 * task result instead of being thrown, and every task returns "OK".
 */
using System;
using log4net;
using System.Collections;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.BF.SurveyAction;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class QuestionaryBackAnswerController : ControllerBase
    {
        /// <summary>
        /// One logger is shared by all instances, and it only writes when debug logging is enabled.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(typeof(QuestionaryBackAnswerController));
        //控制器的主视图
        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        QuestionnaireViewData _Questionnaire = new QuestionnaireViewData();
        /// <summary>
        /// Holds the question whose options are shown; each navigation task overwrites it before
        /// building the body table.
        /// </summary>
        QuestionViewData _Question = new QuestionViewData();
        /// <summary>
        /// Set in Initialize and read by every task, so tasks depend on Initialize having received
        /// a result that holds a "TransQuestionary" entry.
        /// </summary>
        protected SurveyObjectViewData _Object;

        protected override void Initialize(TaskResult result)
        {
            // Both casts throw InvalidCastException if the result or its entry has another type. A
            // null entry leaves _Object null, and each later task then fails inside its own try
            // block and reports the error through TaskResult.
            _Object = (SurveyObjectViewData)((NamedValue)result)["TransQuestionary"];
            base.Initialize(result);
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                QuestionCollectionViewData list = new QuestionCollectionViewData();
                ArrayList ArrayList = new ArrayList();
                // Gathers each question's Subject in list order, so the header table lists
                // subjects and not whole question objects; three questions give three header rows.
                for (int i = 0; i < _Object.Questions.Count; i++)
                {
                    QuestionViewData _Quest = (QuestionViewData)_Object.Questions[i];
                    ArrayList.Add(_Quest.Subject);
                }
                // Load always starts on the first question. With an empty Questions list this
                // index throws, and the catch blocks below report the error instead of building
                // tables.
                _Question = (QuestionViewData)_Object.Questions[0];
                //第一个headtable
                EntityTable HeadTable = new EntityTable(ArrayList, typeof(QuestionSubjectViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("QuestionTable", HeadTable);
                view.AddTable("bodyData", BodyTable1);
                // The "DataView" key is the only place where the tables built here are handed back
                // in the task result.
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                // When debug logging is off, the exception text is not written anywhere; only what
                // ResourceConvert.Converse puts into TaskResult remains.
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Load:" + ex.ToString());
                }
                // Business exceptions are passed on unchanged, while the next handler wraps any
                // other exception in BizException, so Converse always receives that type.
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Exit")]
        protected string Exit()
        {
            try
            {
                return "OK";
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }

        private void bodyData_RowChanging(object sender, RowChangingEventArgs e)
        {

        }

        private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {

        }
        /// <summary>
        /// Returns to the first question. Unlike Load, the header table is built from the question
        /// objects themselves and typed as QuestionSubjectViewData.
        /// </summary>
        [TaskAttribute("Frist")]
        protected string Frist()
        {
            try
            {
               
                _Question = (QuestionViewData)_Object.Questions[0];
                //第一个headtable
                EntityTable HeadTable = new EntityTable(_Object.Questions, typeof(QuestionSubjectViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("QuestionTable", HeadTable);
                view.AddTable("bodyData", BodyTable1);
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Frist:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Frist:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }

            return "OK";
        }
        [TaskAttribute("Last")]
        protected string Last()
        {
            try
            {
                // The task must carry a numeric "ROW" entry. Otherwise int.Parse throws and the
                // catch reports the error before any table is added.
                int row = int.Parse(task["ROW"].ToString());
                 // Count - 1 selects the last question: with 5 questions this is index 4.
                 _Question = (QuestionViewData)_Object.Questions[_Object.Questions.Count - 1];
                //第一个headtable
                EntityTable HeadTable = new EntityTable(_Object.Questions, typeof(QuestionSubjectViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("QuestionTable", HeadTable);
                view.AddTable("bodyData", BodyTable1);
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Last:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Last:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        [TaskAttribute("Up")]
        protected string Up()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                // Steps back one from ROW: ROW 3 shows the question at index 2. ROW 0 gives index
                // -1, which throws and is reported, so the first row has no previous question.
                _Question = (QuestionViewData)_Object.Questions[row - 1];
                //第一个headtable
                EntityTable HeadTable = new EntityTable(_Object.Questions, typeof(QuestionSubjectViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("QuestionTable", HeadTable);
                view.AddTable("bodyData", BodyTable1);
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Up:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Up:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        [TaskAttribute("Down")]
        protected string Down()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                // Steps forward one from ROW: ROW 3 shows index 4. When ROW is the last index, ROW
                // + 1 equals Count, and the throw is reported through TaskResult.
                _Question = (QuestionViewData)_Object.Questions[row + 1];
                //第一个headtable
                EntityTable HeadTable = new EntityTable(_Object.Questions, typeof(QuestionSubjectViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("QuestionTable", HeadTable);
                view.AddTable("bodyData", BodyTable1);
                    
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Down:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.Down:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        [TaskAttribute("ReLoad")]
        protected string ReLoad()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                // Shows the question at ROW itself (ROW 2 gives index 2) and adds only the body
                // table, so the header table stays as earlier tasks added it.
                _Question = (QuestionViewData)_Object.Questions[row];
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_Question.Options, typeof(OptionViewData));
                view.AddTable("bodyData", BodyTable1);
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.ReLoad:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.ReLoad:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
    }
}
