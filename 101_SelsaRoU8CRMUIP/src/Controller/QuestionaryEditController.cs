/*
 * A task-driven editing controller for one survey questionnaire, kept in the shared _Questionnaire
 * field. Each [Task] method reads its parameters from the task dictionary. It then replaces the
 * questionnaire from a business object (new, load, save, page, copy), changes its question list by
 * row index, or renders it to a file. Most tasks end in reloadData, which rebuilds a head
 * structure and a question table from the current questionnaire and publishes them in TaskResult
 * under "DataView". Errors never escape: every task returns "OK", and failures reach the caller
 * only through what ResourceConvert.Converse writes into TaskResult.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.BF.SurveyQuestionary;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// Tasks only work on whatever questionnaire earlier tasks left in _Questionnaire. Row, print
    /// and output tasks therefore assume Add, Modify, Move or Copy has already filled it with a
    /// Questions collection.
    /// </summary>
    public class QuestionaryEditController : ControllerBase
    {      
        /// <summary>
        /// One DataView is created per controller and reused by every task. Each refresh adds
        /// "HeadData" and "QuestionTable" to this same instance before putting it into TaskResult.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        /// <summary>
        /// The questionnaire being edited, shared by all tasks. Load-type tasks replace it, and row
        /// tasks change its Questions collection in place.
        /// </summary>
        protected QuestionnaireViewData _Questionnaire;

        /// <summary>
        /// Both fields start non-null, so a task that reads _Questionnaire before any load has an
        /// object to work with, though its Questions may not be set.
        /// </summary>
        public QuestionaryEditController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
            this._Questionnaire = new QuestionnaireViewData();
        }

        #region Task实现 刷新界面
        /// <summary>
        /// Starts a new questionnaire and binds it to the view directly rather than through
        /// reloadData.
        /// </summary>
        [Task("Add")]
        protected string Add()
        {
            try
            {
                // A fresh business object is built per call and must get the login context before
                // any query, as every task that talks to a business object does.
                SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF bf = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF();
                LoginProductContext.SetContext(bf);
                // Questions is forced non-null here so the table below and later row tasks have a
                // collection to index and add to.
                this._Questionnaire = bf.newQuestionnair();
                if (_Questionnaire.Questions == null)
                    _Questionnaire.Questions = new QuestionCollectionViewData();

                // Unlike reloadData, this binds the Questions collection itself with row type
                // QuestionViewData. reloadData instead binds a list of each question's Subject as
                // QuestionSubjectViewData.
                U8.CRM.UIP.DataView.EntityTable questionView
                    = new U8.CRM.UIP.DataView.EntityTable(_Questionnaire.Questions, typeof(QuestionViewData));

                U8.CRM.UIP.DataView.EntityStructure headView
                    = new U8.CRM.UIP.DataView.EntityStructure(_Questionnaire.Summary);
                // The head structure wraps the questionnaire's Summary, and its PropertyChanging
                // event is routed to headData_PropertyChanging.
                headView.PropertyChanging += new CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);
                view.AddStructure("HeadData", headView);
                view.AddTable("QuestionTable", questionView);
                // The shared view goes into the result under the same "DataView" key that
                // reloadData uses.
                this.TaskResult.Add("DataView", view);

            }
            catch (Common.BizException ex)
            {
                // The exception is written to the log only when debug logging is on. The
                // "QuestionaryController.Load" prefix is the same in every task, so the exception
                // text is what tells which task failed.
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                // Business exceptions are handed as they are to ResourceConvert.Converse, which
                // places them into TaskResult for the caller.
                ResourceConvert.Converse(ex, this.TaskResult, "");

            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                // Any other exception is wrapped in a BizException so the caller always gets the
                // same error shape.
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");

            }

            // "OK" is returned even after an exception; callers must inspect TaskResult to detect
            // failure.
            return "OK";

        }

        /// <summary>
        /// Loads an existing questionnaire by its OID for editing and refreshes the view.
        /// </summary>
        [Task("Modify")]
        protected string Modify()
        {
            try
            {
                // If "OID" is missing, ToString throws and the generic handler reports it, leaving
                // the previous questionnaire in place.
                String oid = this.task["OID"].ToString();
                SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF bf = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF();
                LoginProductContext.SetContext(bf);
                // Assignment happens only after the call returns, so a failing call keeps the old
                // questionnaire.
                this._Questionnaire = bf.UpdateQuestionnaire(oid);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }


            return "OK";

        }

        /// <summary>
        /// Renders the current questionnaire to a file at the given path, always with paper state
        /// PAPER_STATE_TEMP.
        /// </summary>
        [Task("Print")]
        protected string Print()
        {
            try
            {
                //排版类型
                String type = this.task["Type"].ToString();
                // Type and Path must both be present, because a missing key fails on ToString
                // before any rendering.
                String path = this.task["Path"].ToString();
                U8.CRM.UIP.SurveyQuestionary.Render render = new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render();

                // Only the exact string "Preview" goes to PrintFile. Any other value, including
                // different casing, goes to GenerateFile.
                if (type == "Preview")
                {
                    render.PrintFile(path, this._Questionnaire, UIP.SurveyQuestionary.Const.PAPER_STATE_TEMP);
                }
                else
                {
                    render.GenerateFile(path, this._Questionnaire, UIP.SurveyQuestionary.Const.PAPER_STATE_TEMP);
                }
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";

        }

        //打印到下载文件夹，另存为新名字
        [Task("OutPut")]
        protected string OutPut()
        {
            try
            {
                // Unlike Print, this passes a caller-chosen file name and uses PAPER_STATE_PRINT.
                String path = this.task["Path"].ToString();
                String fileName = this.Task["FileName"].ToString();
                U8.CRM.UIP.SurveyQuestionary.Render render = new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render();
                render.OutputFile(path, this._Questionnaire, UIP.SurveyQuestionary.Const.PAPER_STATE_PRINT, fileName);
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";

        }

        /// <summary>
        /// Persists the current questionnaire and shows what the business object hands back.
        /// </summary>
        [Task("Save")]
        protected string Save()
        {
            try
            {
                SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF bf = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF();
                LoginProductContext.SetContext(bf);
                // The returned questionnaire replaces the edited one, so later tasks work on the
                // saved result. If saving throws, the unsaved edits stay in _Questionnaire.
                this._Questionnaire = bf.SaveQuestionnair(this._Questionnaire);
                this.reloadData();

            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// Does nothing beyond returning "OK".
        /// </summary>
        [Task("Delete")]
        protected string Delete()
        {
            return "OK";
        }

        /// <summary>
        /// 属性变经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void headData_PropertyChanging(object sender, CRM.UIP.DataView.PropertyChangingEventArgs e)
        {
            // Runs whenever a head property of the current head structure is about to change.
            TaskResult result = new TaskResult("RefreshHead");
        }
        #endregion

        /// <summary>
        /// Moves the question at ROW up one place in the list and republishes the table.
        /// </summary>
        [Task("MoveUpQuestionRow")]
        protected string MoveUpQuestionRow()
        {
            try
            {
                // ROW must be a decimal integer string. Otherwise int.Parse throws
                // FormatException, which the generic catch turns into a BizException.
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                // ROW indexes Questions directly. This works because reloadData builds the table
                // in the same order as Questions, so a table row number equals a question index.
                this._Questionnaire.Questions.MoveQuestionUp(rowIndex);
                this.reloadData();

            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";

        }

        /// <summary>
        /// Mirror of MoveUpQuestionRow, moving the question at ROW down one place.
        /// </summary>
        [Task("MoveDownQuestionRow")]
        protected string MoveDownQuestionRow()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                this._Questionnaire.Questions.MoveQuestionDown(rowIndex);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// Inserts a new question at ROW and sends it back so the UI can edit it, as the existing
        /// note below says.
        /// </summary>
        [Task("InserQuestionRow")]
        protected string InserQuestionRow()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                // The item is read back from the same index after insertion. With ROW = 2 the
                // question now at index 2 is the one returned.
                this._Questionnaire.Questions.AddQuestionAt(rowIndex);
                QuestionViewData tmpQuestion = new QuestionViewData();
                tmpQuestion = (QuestionViewData)this._Questionnaire.Questions[rowIndex];
                // "TransQuestion" is added before reloadData adds "DataView", so one result
                // carries both the row object and the refreshed view.
                this.TaskResult.Add("TransQuestion", tmpQuestion);
                this.reloadData();
                //这里将问卷的单个行对象传到界面,一边进行修改操作

            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// Adds a question to the list and returns it for editing.
        /// </summary>
        [Task("AddQuestionRow")]
        protected string AddQuestionRow()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                // The new question is taken as the last item, at Count - 1. For example, four
                // questions after the add means index 3 is returned.
                this._Questionnaire.Questions.AddQuestion();
                QuestionViewData tmpQuestion = new QuestionViewData();
                tmpQuestion = (QuestionViewData)this._Questionnaire.Questions[this._Questionnaire.Questions.Count - 1];
                this.TaskResult.Add("TransQuestion", tmpQuestion);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";

        }

        /// <summary>
        /// Returns the question at ROW under "TransQuestion" for editing, together with a refreshed
        /// view.
        /// </summary>
        [Task("ModifyQuestion")]
        protected string ModifyQuestion()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                QuestionViewData tmpQuestion = new QuestionViewData();
                // The same object held in Questions is returned, not a copy made here.
                tmpQuestion = (QuestionViewData)this._Questionnaire.Questions[rowIndex];
                this.TaskResult.Add("TransQuestion", tmpQuestion);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";
        }

        /// <summary>
        /// Same steps as ModifyQuestion: the question at ROW is returned under "TransQuestion" with
        /// a refreshed view.
        /// </summary>
        [Task("ModifyAnswerQuestion")]
        protected string ModifyAnswerQuestion()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                QuestionViewData tmpQuestion = new QuestionViewData();
                tmpQuestion = (QuestionViewData)this._Questionnaire.Questions[rowIndex];
                this.TaskResult.Add("TransQuestion", tmpQuestion);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";
        }

        /// <summary>
        /// Pages through stored questionnaires relative to the current one and shows the result.
        /// </summary>
        [Task("Move")]
        protected string Move()
        {
            try
            {
                // Direct casts require both values to be strings. A value of another type throws
                // InvalidCastException, which the generic handler reports.
                String moveType = (String)this.task["MoveType"];
                String oid = (String)this.task["OID"];
                // The current questionnaire is kept so it can be restored when the query finds
                // nothing.
                QuestionnaireViewData previous = this._Questionnaire;
                SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryQueryBF bf
                      = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryQueryBF();
                LoginProductContext.SetContext(bf);
                // ToFirst and ToLast ignore OID, while ToNext and ToPrevious page relative to it.
                // Any other MoveType matches no case and leaves the questionnaire unchanged, but
                // the view is still refreshed.
                switch (moveType)
                {
                    case "ToFirst":
                        this._Questionnaire = bf.QuerySurveyFirst();
                        break;
                    case "ToLast":
                        this._Questionnaire = bf.QuerySurveyLast();
                        break;
                    case "ToNext":
                        this._Questionnaire = bf.QuerySurveyNext(oid);
                        break;
                    case "ToPrevious":
                        this._Questionnaire = bf.QuerySurveyPrevious(oid);
                        break;
                }
                // Paging past either end keeps the current questionnaire.
                if (this._Questionnaire == null)
                    this._Questionnaire = previous;
                // The refresh runs on every path, including an unknown MoveType.
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// Replaces the current questionnaire with what QuerySurveyCopy returns for the given OID.
        /// </summary>
        [Task("Copy")]
        protected string Copy()
        {
            try
            {
                String oid = (String)this.task["OID"];
                SurveyQuestionaryQueryBF bf = new SurveyQuestionaryQueryBF();
                LoginProductContext.SetContext(bf);
                // No null fallback here, unlike Move. A null result makes reloadData throw, which
                // the generic handler reports, and _Questionnaire stays null.
                this._Questionnaire = bf.QuerySurveyCopy(oid);
                this.reloadData();

            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }

            return "OK";
        }

        /// <summary>
        /// Removes the question at ROW and republishes the table, whose rows are still indexed by
        /// question position.
        /// </summary>
        [Task("DeleteQuestionRow")]
        protected string DeleteQuestionRow()
        {
            try
            {
                int rowIndex = int.Parse(this.task["ROW"].ToString());
                this._Questionnaire.Questions.RemoveQuestionAt(rowIndex);
                this.reloadData();
            }
            catch (Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new Common.BizException(ex), this.TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// Does nothing beyond returning "OK".
        /// </summary>
        [Task("Exit")]
        protected string Exit()
        {
            return "OK";
        }

        /// <summary>
        /// Rebuilds the head structure and question table from _Questionnaire. Both _Questionnaire
        /// and its Questions must be non-null here.
        /// </summary>
        private void reloadData() 
        {
            // Each table row holds only a question's Subject, added in list order. Row i of the
            // table therefore matches Questions[i].
            System.Collections.ArrayList questionTable = new System.Collections.ArrayList();
            for (int i = 0; i < _Questionnaire.Questions.Count; i++)
            {
                QuestionViewData question = (QuestionViewData)_Questionnaire.Questions[i];
                questionTable.Add(question.Subject);
            }

            // Each refresh creates a new head structure, so the handler below is attached once to
            // each new instance.
            U8.CRM.UIP.DataView.EntityStructure headView
                    = new U8.CRM.UIP.DataView.EntityStructure(_Questionnaire.Summary);

            U8.CRM.UIP.DataView.EntityTable questionView
                = new U8.CRM.UIP.DataView.EntityTable(questionTable, typeof(QuestionSubjectViewData));

            headView.PropertyChanging += new CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);
            view.AddStructure("HeadData", headView);
            view.AddTable("QuestionTable", questionView);
            // Overwrites or adds the "DataView" entry of the current result with the shared view.
            this.TaskResult.Add("DataView", view);
        }

        /// <summary>
        /// One static logger serves all instances of this controller.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(QuestionaryEditController));
    }
}
