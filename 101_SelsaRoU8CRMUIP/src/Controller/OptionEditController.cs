/*
 * Drives an editor for the options of one questionnaire question. Initialize takes the question
 * passed in under "TransQuestion", keeps it as the live object that every task edits in place, and
 * stores a Clone of it as a snapshot. The row tasks add, insert, remove and move entries in the
 * live Options by a ROW index read from the task. Load exposes the live Subject and Options
 * through a DataView placed in the task result. GaveUp rolls the live question back to the
 * snapshot, and every task records its errors in the task result and still returns "OK".
 */
using System;
using System.Data;
using log4net;
using System.Collections;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.DataView;
using DataItem = SelsaRo.U8.Framework.UIP.Model.DataItem;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class OptionEditController : ControllerBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(OptionEditController));


        /// <summary>
        /// The caller's own question object; edits made by the tasks change it directly, so the
        /// caller sees them without any copy-back step.
        /// </summary>
        protected QuestionViewData _Question;
        /// <summary>
        /// Snapshot read only by GaveUp. The constructor gives it an empty QuestionViewData so that
        /// it is not null before Initialize replaces it.
        /// </summary>
        protected QuestionViewData _TransQuestion;
        /// <summary>
        /// Created once per controller instance; Load registers the head structure and the option
        /// table on this same view.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;

        public OptionEditController()
            : base()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
            _TransQuestion = new QuestionViewData();
        }

        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // Until this runs _Question is null, so a task called earlier fails with a
            // NullReferenceException, which that task's general catch wraps.
            _Question = (QuestionViewData)result["TransQuestion"];
            // The snapshot is taken before any task runs, so GaveUp restores the state the
            // question had when the editor opened.
            _TransQuestion = (QuestionViewData)_Question.Clone();
            base.Initialize(result);
        }

        [Task("AddOptionRow")]
        protected string AddOptionRow()
        {
            try
            {
                _Question.Options.AddOption();
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                // A BizException is passed to ResourceConvert as it is, which records it in this
                // task's result.
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                // Any other exception is wrapped in a BizException first, so the task result
                // always receives the same exception type.
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            // "OK" is returned even after a failure, so callers must look in TaskResult to detect
            // an error.
            return "OK";
        }

        [Task("DeleteOptionRow")]
        protected string DeleteOptionRow()
        {
            try
            {
                // For example, ROW "2" gives index 2. A non-numeric ROW throws FormatException
                // before the options are touched.
                int row = int.Parse(task["ROW"].ToString());
                _Question.Options.RemoveOptionAt(row);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        [Task("MoveUpOptionRow")]
        protected string MoveUpOptionRow()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                // Moves the option at the given index one place up; the list itself does the
                // reordering.
                _Question.Options.MoveCurOptionUp(row);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        [Task("MoveDownOptionRow")]
        protected string MoveDownOptionRow()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                _Question.Options.MoveCurOptionDown(row);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        [Task("InserOptionRow")]
        protected string InserOptionRow()
        {
            try
            {
                int row = int.Parse(task["ROW"].ToString());
                // Inserts a new option at position row, unlike AddOptionRow, which takes no index.
                _Question.Options.AddOptionAt(row);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        [Task("Save")]
        protected string Save()
        {
            return "OK";
        }

        [Task("GaveUp")]
        protected string GaveUp()
        {
            try
            {
                // Both lists are emptied before re-adding, so the restored options are not
                // appended to the edited ones.
                this._Question.Options.Clear();
                this._Question.Options.RemovedOptions.Clear();
                // The snapshot's own option objects are added, not copies, so afterwards both
                // questions hold the same option instances.
                foreach (OptionViewData option in (ArrayList)_TransQuestion.Options)
                {
                    this._Question.Options.Add(option);
                }
                // Removed options are restored as well, so options deleted during editing are no
                // longer in the removed list.
                foreach (OptionViewData option in _TransQuestion.Options.RemovedOptions)
                {
                    this._Question.Options.RemovedOptions.Add(option);
                }
                // Fields are copied one by one instead of replacing Subject, so the Subject
                // instance that Load bound into HeadData stays the same object. Any Subject field
                // not listed here keeps its edited value.
                this._Question.Subject.Answer = this._TransQuestion.Subject.Answer;
                this._Question.Subject.Answered = this._TransQuestion.Subject.Answered;
                this._Question.Subject.EssayQuestionAnswerOID = this._TransQuestion.Subject.EssayQuestionAnswerOID;
                this._Question.Subject.Mark = this._TransQuestion.Subject.Mark;
                this._Question.Subject.Name = this._TransQuestion.Subject.Name;
                this._Question.Subject.OID = this._TransQuestion.Subject.OID;
                this._Question.Subject.Status = this._TransQuestion.Subject.Status;
                this._Question.Subject.Type = this._TransQuestion.Subject.Type;
                this._Question.Subject.Ufts = this._TransQuestion.Subject.Ufts;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        [Task("Load")]
        protected string Load()
        {
            try
            {
                // The table and the structure are bound to the live question, not to the snapshot.
                EntityTable optiontable = new EntityTable(_Question.Options, typeof(OptionViewData));
                EntityStructure headstru = new EntityStructure(_Question.Subject);
                // Changes to the head structure raise headData_PropertyChanging.
                headstru.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
                view.AddStructure("HeadData", headstru);
                view.AddTable("OptionTable", optiontable);

                // The view is published under "DataView", the key the caller reads to display the
                // head and the options.
                TaskResult.Add("DataView", view);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(ex, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }

            return "OK";
        }

        /// <summary>
        /// Builds the same head and option bindings as Load, but also hooks row and property
        /// changes on the option table. It does not add the view to the task result.
        /// </summary>
        private void VoucherSchema()
        {
            EntityTable optiontable = new EntityTable(_Question.Options, typeof(OptionViewData));
            EntityStructure headstru = new EntityStructure(_Question.Subject);
            headstru.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
            optiontable.RowChanging += new RowChangingEventHandler(bodyData_RowChanging);
            optiontable.PropertyChanging += new PropertyChangingEventHandler(bodyData_PropertyChanging);
            view.AddStructure("HeadData", headstru);
            view.AddTable("OptionTable", optiontable);
        }


        /// <summary>
        /// Registered for head property changes by Load and VoucherSchema; the TaskResult it builds
        /// is kept only in a local variable.
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            TaskResult taskrel = new TaskResult("RefreshHead");
        }

        /// <summary>
        /// Hooked to the option table's row changes in VoucherSchema; the body takes no action.
        /// </summary>
        private void bodyData_RowChanging(object sender, RowChangingEventArgs e)
        {
        }

        /// <summary>
        /// Hooked to the option table's property changes in VoucherSchema; the body takes no
        /// action.
        /// </summary>
        private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
        }
    }
}
