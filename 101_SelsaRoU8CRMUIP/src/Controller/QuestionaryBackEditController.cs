/*
 * Drives a survey-feedback editing screen by keeping one survey object (`_Object`) and one
 * `DataView` (`view`) across task calls. `Initialize` takes the survey object from the incoming
 * result. Each `TaskAttribute` method then reads its parameters from `task`, works on `_Object`,
 * and publishes `view` into `TaskResult`. `reloadData` fills `view` with the header, the summary,
 * the question subjects and the first question's options. `ReLoad` swaps in the options for
 * another row, while `Save` and `Move` replace `_Object` and rebuild. Every task returns "OK" even
 * when it fails, because errors are converted into `TaskResult` instead of being thrown.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.SurveyQuestionary;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.BF.SurveyAction;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 调查问卷Controller
    /// </summary>
    public class QuestionaryBackEditController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// Created once in the constructor and reused by every task, so each reload adds its tables
        /// and structures to this same instance and hands that instance to `TaskResult` again.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        protected QuestionnaireViewData _Questionnaire;
        /// <summary>
        /// The survey feedback being shown. `Initialize` sets it; `Save` and `Move` replace it;
        /// `Print`, `OutPut`, `Answer` and `reloadData` read it; `headData_PropertyChanging` edits
        /// its `InformantOID`, `Code` and `Name`.
        /// </summary>
        protected SurveyObjectViewData _Object;
        /// <summary>
        /// Scratch slot overwritten by the loop in `reloadData` and by `ReLoad`; after `reloadData`
        /// finishes it holds the first question.
        /// </summary>
        private QuestionViewData _Question;

        public QuestionaryBackEditController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
            _Questionnaire = new QuestionnaireViewData();
        }

        #region 初始化
        protected override void Initialize(TaskResult result)
        {



            // The cast requires the "ObjectQues" entry to be a `SurveyObjectViewData`; any other
            // type throws `InvalidCastException` here. `_Object` is assigned before
            // `base.Initialize` runs.
            _Object = (SurveyObjectViewData)((NamedValue)result)["ObjectQues"];

            base.Initialize(result);
        }
        #endregion


        #region TaskOperate

        /// <summary>
        /// 打印操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Print")]
        protected string Print()
        {
            try
            {

                // Only the exact string "Preview" goes to `PrintFile`; any other value, including
                // "preview" in lower case, writes a file through `GenerateFile`. Exceptions from
                // reading these parameters land in the catch blocks below.
                string type = ((NamedValue)task)["Type"].ToString();
                string path = ((NamedValue)task)["Path"].ToString();
                Render rd = new Render();
                if (type == "Preview")
                {
                    //查看
                    rd.PrintFile(path, _Object, Const.PAPER_STATE_RESULT);
                }
                else
                {
                    //另存为
                    rd.GenerateFile(path, _Object, Const.PAPER_STATE_RESULT);
                }
            }
            catch (BizException bizEx)
            {
                // The exception is logged only at debug level; the caller learns of the failure
                // through what `ResourceConvert.Converse` writes into `TaskResult`.
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackEditController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackEditController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }


            // Returned whether or not the work succeeded, so callers must inspect `TaskResult` for
            // errors rather than rely on this value.
            return "OK";
        }

        /// <summary>
        /// 刷新右边表格
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ReLoad")]
        protected string ReLoad()
        {
            try
            {
                // `ROW` is a zero-based index into `_Object.Questions`; for example, "2" selects
                // the third question. Text that is not a number throws `FormatException`, and an
                // index past the end throws `ArgumentOutOfRangeException`; both are converted by
                // the general catch. The cast also requires `Questions` to be an `ArrayList` at
                // run time.
                int row = int.Parse(((NamedValue)task)["ROW"].ToString());
                _Question = (QuestionViewData)((System.Collections.ArrayList)_Object.Questions)[row];
                DataView.EntityTable bodyData = new DataView.EntityTable(_Question.Options, typeof(OptionViewData));
                // Only "bodyData" is added here; the header, the summary and `QuestionTable` that
                // `reloadData` added stay on the same `view` instance.
                view.AddTable("bodyData", bodyData);
                TaskResult.Add("DataView", view);






            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.ReLoad:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackAnswerController.ReLoad:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }


            return "OK";
        }


        /// <summary>
        /// 退出回方操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Exit")]
        protected string Exit()
        {

            // No work is done; the task only acknowledges with "OK".
            return "OK";
        }




        /// <summary>
        /// 导出Excel操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("OutPut")]
        protected string OutPut()
        {
            try
            {
                // Reads an output folder and a file name, then exports `_Object` with the same
                // paper-state constant that `Print` uses.
                string path = ((NamedValue)task)["Path"].ToString();
                string fileName = ((NamedValue)Task)["FileName"].ToString();
                Render rd = new Render();
                rd.OutputFile(path, _Object, Const.PAPER_STATE_RESULT, fileName);
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackEditController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryBackEditController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }


            return "OK";
        }



        /// <summary>
        /// Load的操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                // All the work happens in `reloadData`. Any failure there, such as an empty
                // question list, is converted into `TaskResult` by the catch blocks below.
                reloadData();
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }


            return "OK";
        }

        /// <summary>
        /// 增加问卷操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Add")]
        protected string Add()
        {
            // No work is done; the task only returns "OK".
            return "OK";
        }


        /// <summary>
        ///  保存调查问卷反馈
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Save")]
        protected string Save()
        {

            try
            {
                #region 调试时间
                // `start` and `end` are taken together, so `ts` begins near zero. Each debug block
                // below measures from `start`, then resets it so the next block times only the
                // following step. For example, a 1.2 s save logs about 1.2 s in block (1), then
                // counting restarts from zero.
                DateTime start = System.DateTime.Now;
                DateTime end = System.DateTime.Now;
                TimeSpan ts = end.Subtract(start);
                #endregion

                // `OID` names the record to save. The whole in-memory `_Object` goes to the save,
                // so edits made through `headData_PropertyChanging` are included.
                string objectID = ((NamedValue)task)["OID"].ToString();
                SurveyActionBF act = new SurveyActionBF();
                // `SetContext` is called on each business-facade instance before its first method
                // call; the same order is kept for `qy`, `querybf` and `q` below.
                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext(act);
                act.SaveSurveyQuestionFeedBack(objectID, _Object);
                #region 调试时间
                if (log.IsDebugEnabled)
                {
                    end = System.DateTime.Now;
                    ts = end.Subtract(start);
                    log.Debug(" (1)-------保存调查问卷耗时:" + ts + "\n");
                    start = System.DateTime.Now;
                }
                #endregion

                SurveyActionQueryBF qy = new SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext(qy);
                SurveyObjectViewData sur = new SurveyObjectViewData();
                // The `SurveyObjectViewData` created on the previous line is discarded. Whatever
                // `CreateSurveyObject` returns for `objectID` becomes the new `_Object`, and
                // `reloadData` then rebuilds `view` from it.
                sur = qy.CreateSurveyObject(objectID);
                #region 调试时间
                if (log.IsDebugEnabled)
                {
                    end = System.DateTime.Now;
                    ts = end.Subtract(start);
                    log.Debug(" (2)-------返回空的调查问卷耗时:" + ts + "\n");
                    start = System.DateTime.Now;
                }
                #endregion
                _Object = sur;
                reloadData();
                #region 调试时间
                if (log.IsDebugEnabled)
                {
                    end = System.DateTime.Now;
                    ts = end.Subtract(start);
                    log.Debug(" (3)-------架数据到DataView耗时:" + ts + "\n");
                    start = System.DateTime.Now;
                }
                #endregion
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 由于点击浏览时，显示第一张、第二张等操作。
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Move")]
        protected string Move()
        {
            try
            {
                // `MoveType` is cast directly, so a value that is not a string throws
                // `InvalidCastException`. An unknown `MoveType` matches no case, leaving `_Object`
                // as it was before `reloadData` re-renders it. `ObjectOID` is used only by the
                // Previous and Next queries.
                string _MoveType = (string)((NamedValue)task)["MoveType"];
                string _OID = (string)((NamedValue)task)["OID"]; //单据ID
                string objectOID = ((NamedValue)task)["ObjectOID"].ToString();
                SurveyActionQueryBF querybf = new SurveyActionQueryBF();
                // Captured before the switch so that the null check after it can put the shown
                // record back.
                SurveyObjectViewData previous = _Object;

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext(querybf);
                // For example, "ToNext" on the last record makes the query return null; the record
                // in `previous` is restored, and the same answer is re-rendered.
                switch (_MoveType)
                {
                    case "ToFirst":
                        _Object = querybf.QuerySurveyQuestionFeedBackFirst(_OID);
                        break;
                    case "ToLast":
                        _Object = querybf.QuerySurveyQuestionFeedBackLast(_OID);
                        break;
                    case "ToPrevious":
                        _Object = querybf.QuerySurveyQuestionFeedBackPrevious(_OID, objectOID);
                        break;
                    case "ToNext":
                        _Object = querybf.QuerySurveyQuestionFeedBackNext(_OID, objectOID);
                        break;
                }
                // Paging past either end keeps the current answer.
                if (_Object == null)
                    _Object = previous;
                reloadData();
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }


            return "OK";
        }



        /// <summary>
        /// 开始答卷操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Answer")]
        protected string Answer()
        {
            try
            {
                // Hands the current `_Object` to the next step under "TransQuestionary", so
                // answering starts from the record on screen.
                TaskResult.Add("TransQuestionary", _Object);
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bizEx.ToString());
                }
                ResourceConvert.Converse(bizEx, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        #endregion

        #region PrivateFunction

        /// <summary>
        /// 重新刷新界面
        /// </summary>
        private void reloadData()
        {
            QuestionCollectionViewData QueColl = new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.QuestionCollectionViewData();

            System.Collections.ArrayList quesStruArray = new System.Collections.ArrayList();
            // Subjects are collected in the order of `Questions`, so row n of `QuestionTable`
            // corresponds to `Questions[n]`. `ReLoad` relies on this when it indexes by `ROW`; for
            // example, three questions give three rows in the same order.
            for (int i = 0; i < _Object.Questions.Count; i++)
            {
                _Question = (QuestionViewData)((System.Collections.ArrayList)_Object.Questions)[i];
                quesStruArray.Add(_Question.Subject);

            }


            // Each reload wraps `_Object` in a new structure and subscribes
            // `headData_PropertyChanging`. Header edits therefore go through that handler, which
            // writes straight into `_Object`.
            IStructure headData = new DataView.EntityStructure(_Object);
            ((DataView.EntityBase)headData).PropertyChanging += new DataView.PropertyChangingEventHandler(headData_PropertyChanging);

            // The survey summary is exposed separately as "HeadDataQues", next to the object
            // header.
            IStructure headData_ques = new DataView.EntityStructure(_Object.Summary);


            DataView.EntityTable questionTable = new DataView.EntityTable(quesStruArray, typeof(QuestionSubjectViewData));

            // The first question's options are shown by default. An empty `Questions` list throws
            // `ArgumentOutOfRangeException` here, and the calling task's catch converts it.
            _Question = (QuestionViewData)((System.Collections.ArrayList)_Object.Questions)[0];
            DataView.EntityTable bodyData = new DataView.EntityTable(_Question.Options, typeof(OptionViewData));

            view.AddTable("bodyData", bodyData);

            view.AddStructure("HeadData", headData);
            view.AddStructure("HeadDataQues", headData_ques);
            view.AddTable("QuestionTable", questionTable);

            // Published under the same "DataView" key that `ReLoad` uses.
            TaskResult.Add("DataView", view);
        }



        /// <summary>
        /// 表头值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void headData_PropertyChanging(object sender, DataView.PropertyChangingEventArgs e)
        {
            // A "RefreshHead" result is built up front so that lookup warnings and errors alike go
            // into it and are pushed out through `OnNotify`. Only a change to "Code" triggers a
            // lookup. A null `TypeCode`, or one that matches none of the four cases, changes
            // nothing and sends no notification.
            TaskResult result = new TaskResult("RefreshHead");
            try
            {
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF q = new SurveyActionQueryBF();
                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext(q);
                if (e.Name == "Code")
                {
                    if (_Object.TypeCode != null)
                    {
                        switch (_Object.TypeCode)
                        {
                            case "cus":
                                ViewDO.Customer.CustomerRefViewData cusRef = q.QueryRefCustomer(e.NewValue.ToString());
                                // Only the first warning is converted. The fields below are still
                                // filled and `OnNotify` still runs, so a warning and the new
                                // values arrive together.
                                if (q.context.warnings.Count > 0)
                                {
                                    ResourceConvert.Converse((BizException)q.context.warnings[0], result, "");
                                }
                                // For "cus", `InformantOID` and `Code` both take the customer
                                // code; "employee" does the same with the person code. "leadcus"
                                // and "contact" use a separate OID field instead. A null code
                                // becomes "", for example. A null lookup result throws
                                // `NullReferenceException`, which the general catch converts and
                                // notifies.
                                _Object.InformantOID = (string)ReplaceNull(cusRef.cCusCode, "");
                                _Object.Code = (string)ReplaceNull(cusRef.cCusCode, "");
                                _Object.Name = (string)ReplaceNull(cusRef.cCusAbbName, "");
                                OnNotify(result);
                                break;
                            case "leadcus":
                                ViewDO.Customer.LeadCustomerContactRefViewData leadCus = q.QueryRefCustLead(e.NewValue.ToString());
                                if (q.context.warnings.Count > 0)
                                {
                                    ResourceConvert.Converse((BizException)q.context.warnings[0], result, "");
                                }
                                _Object.InformantOID = (string)ReplaceNull(leadCus.LeadCusOID, "");
                                _Object.Code = (string)ReplaceNull(leadCus.cLeadCusCode, "");
                                _Object.Name = (string)ReplaceNull(leadCus.cLeadCusAbbName, "");
                                OnNotify(result);
                                break;
                            case "contact":

                                ViewDO.Customer.CustomerContactRefViewData cusContactRef = q.QueryRefCustomerContact(e.NewValue.ToString());
                                if (q.context.warnings.Count > 0)
                                {
                                    ResourceConvert.Converse((BizException)q.context.warnings[0], result, "");
                                }
                                _Object.InformantOID = (string)ReplaceNull(cusContactRef.ContactOID, "");
                                _Object.Code = (string)ReplaceNull(cusContactRef.cContactCode, "");
                                _Object.Name = (string)ReplaceNull(cusContactRef.cContactName, "");
                                OnNotify(result);
                                break;
                            case "employee":



                                ViewDO.Person.PersonViewData personRef = q.QueryRefPerson(e.NewValue.ToString());
                                if (q.context.warnings.Count > 0)
                                {
                                    ResourceConvert.Converse((BizException)q.context.warnings[0], result, "");
                                }
                                _Object.InformantOID = (string)ReplaceNull(personRef.cPersonCode, "");
                                _Object.Code = (string)ReplaceNull(personRef.cPersonCode, "");
                                _Object.Name = (string)ReplaceNull(personRef.cPersonName, "");
                                OnNotify(result);
                                break;



                        }
                    }
                }
            }
            catch (BizException ex)
            {
                // The handler is an event, not a task, so errors reach the UI through `OnNotify`
                // with the "RefreshHead" result rather than through `TaskResult`.
                ResourceConvert.Converse(ex, result, "");
                OnNotify(result);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), result, "");
                // Unlike the task catches, this logs a fixed message without the exception text
                // and without checking `IsDebugEnabled`.
                log.Debug("QuestionnaireController.headData_PropertyChanging");
                OnNotify(result);
            }
        }




        /// <summary>
        /// 替换如果为空,则为ReplaceValue
        /// </summary>
        /// <param name="value"></param>
        /// <param name="replaceValue"></param>
        /// <returns></returns>
        private object ReplaceNull(object value, object replaceValue)
        {

            // Only null is replaced; an empty string or any other value comes back unchanged.
            // Callers cast the result to `string`, so they pass strings or null; for example,
            // `ReplaceNull(null, "")` gives "".
            if (value == null)
            {
                return replaceValue;
            }
            return value;
        }

        #endregion

        /// <summary>
        /// One static logger, named after this type, is shared by all instances; most debug calls
        /// above check `IsDebugEnabled` first.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SelsaRo.U8.CRM.UIP.Controller.QuestionaryBackEditController));

    }
}
