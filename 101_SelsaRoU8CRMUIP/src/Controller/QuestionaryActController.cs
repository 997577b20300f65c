/*
 * Drives the survey activity screen: each method tagged with a Task attribute reads its parameters
 * from task, creates a fresh business facade, gives it the login context through
 * LoginProductContext.SetContext, calls it, and puts the outcome into TaskResult. Four pieces of
 * state carry over between tasks: the activity list behind the head grid, the informant list
 * behind the body grid, the current head record, and one DataView that is filled again and
 * published under "DataView". Load or Filter fills the lists first; ChangeAction and AddRow pick
 * the current record, which SaveAct, OutPut and the header lookup handler then use. Every task
 * catches all exceptions, turns them into BizException entries in TaskResult and still returns
 * "OK".
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;

using SurveyBasicViewData = SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData;
using SurveyObjectViewData = SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData;


namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 调查活动Controller
    /// </summary>
    public class QuestionaryActController : ControllerBase
    {
        /// <summary>
        /// log4net
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(QuestionaryActController));

        /// <summary>
        /// The single DataView built in the constructor and shared by all tasks; they add tables
        /// under "HeadData" and "bodyData" and the edit structure under "HeaderData", then hand
        /// this same instance to TaskResult.
        /// </summary>
        SelsaRo.U8.Framework.UIP.Model.DataView view;

        /// <summary>
        /// Head record being edited: AddRow sets it to a new record and ChangeAction to the
        /// selected row. SaveAct saves it, OutPut checks it with CheckAu, and
        /// headData_PropertyChanging writes looked-up values into it.
        /// </summary>
        protected SurveyBasicViewData _ActionViewData
               = new SurveyBasicViewData();
        protected SurveyObjectViewData _ObjectViewData
            = new SurveyObjectViewData();
        /// <summary>
        /// SurveyBasicViewData rows for the head grid. The ROW parameter of ChangeAction indexes
        /// this list, so it must be filled by Load, Filter or AddRow first, and positions shift
        /// when AddRow inserts at index 0.
        /// </summary>
        protected ArrayList _QuestionaryAct = new ArrayList();
        /// <summary>
        /// SurveyObjectViewData rows for the body grid of the selected activity. Modify and
        /// Questionary cast the element at ROW, and Delete and DeleteTrue hand the whole list to
        /// the facade, so it must match what the client shows.
        /// </summary>
        protected ArrayList _QuestionaryObject = new ArrayList();

        /// <summary>
        /// First argument of the BizException thrown by Delete and Report, paired with a message
        /// resource key; ResourceConvert.Converse turns that pair into the error entry of the
        /// result.
        /// </summary>
        private string ERR_KEY = "SurveAcitve";

        public QuestionaryActController()
		{
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		}

        /// <summary>
        /// 装入时动作。
        /// </summary>
        [Task("Load")]
        protected string Load()
        {
            // Fetches every activity and the facade's first informant list, wraps both in grid
            // tables and publishes the view.
            try
            {
                //初始化控制器开始
                DateTime s = System.DateTime.Now;
                //记录各个阶段执行的时间
                DateTime inittime = System.DateTime.Now;
                // Stage timer: s marks a stage's start, and each debug block measures from s and
                // then resets it. A query taking 120 ms therefore logs about 120 ms for stage (1),
                // and stage (2) is timed from zero rather than added to it.
                TimeSpan elapsedtime = inittime.Subtract(s);

                // Two separate facade objects, each given the login context before its query;
                // every task follows this create, SetContext, call order.
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF _actionQueryBF 
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF _objectQueryBF 
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (_actionQueryBF);
                _QuestionaryAct = _actionQueryBF.QueryAllSurveyAction();
                if (log.IsDebugEnabled)
                {
                    inittime = System.DateTime.Now;
                    elapsedtime = inittime.Subtract(s);
                    log.Debug(" (1)-------初始化调查活动耗时:" + elapsedtime + "\n");
                    s = System.DateTime.Now;
                }

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (_objectQueryBF);
                // The body list comes from QueryFirstSurveyInformant, which takes no OID, so it is
                // loaded independently of the activity list above.
                _QuestionaryObject = _objectQueryBF.QueryFirstSurveyInformant();
                if (log.IsDebugEnabled)
                {
                    inittime = System.DateTime.Now;
                    elapsedtime = inittime.Subtract(s);
                    log.Debug(" (2)-------初始化调查问卷耗时:" + elapsedtime + "\n");
                    s = System.DateTime.Now;
                }

                // EntityTable pairs each ArrayList with its element type, so the grid binds to
                // that type's properties.
                SelsaRo.U8.CRM.UIP.DataView.EntityTable continfo
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryAct, typeof(SurveyBasicViewData));

                SelsaRo.U8.CRM.UIP.DataView.EntityTable continfo1
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryObject, typeof(SurveyObjectViewData));

                // "HeadData" and "bodyData" are the keys the screen reads; AddRow, ChangeAction,
                // Add and Filter reuse the same names so one client handler serves them all.
                view.AddTable("HeadData", continfo);
                view.AddTable("bodyData", continfo1);

                TaskResult.Add("DataView", view);

                if (log.IsDebugEnabled)
                {
                    inittime = System.DateTime.Now;
                    elapsedtime = inittime.Subtract(s);
                    log.Debug(" (3)-------装入DataView耗时:" + elapsedtime + "\n");
                    s = System.DateTime.Now;
                }

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                // Business exceptions go to TaskResult as they are; the empty last argument is the
                // same in every handler here.
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                // Any other exception is wrapped in a BizException, so the client always receives
                // errors in one form.
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            // The return value is "OK" whether or not an error occurred; failures reach the client
            // only through TaskResult.
            return "OK";

        }
        /// <summary>
        /// 新增时动作。
        /// </summary>
        [Task("AddRow")]
        protected string AddRow()
        {

            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Addrow.enter");
                }
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF actionBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (actionBF);
                // The facade returns a new head record, which becomes the current record; SaveAct
                // later sends it to UpdateSurveyAction.
                _ActionViewData
                    = actionBF.AddSurveyAction();
                // A new activity has no informants yet, so the body grid is shown empty.
                _QuestionaryObject = new ArrayList();

                SelsaRo.U8.CRM.UIP.DataView.EntityStructure acStructure
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityStructure(_ActionViewData);

                // Hooks header edits so that changing Questionnaire or PrincipalName triggers a
                // lookup that fills the related fields.
                acStructure.PropertyChanging
                    += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);
                // Inserting at index 0 puts the new record at the top of the head grid. The row
                // that was at index 0 moves to 1, so any later ROW value must count from the list
                // after insertion.
                this._QuestionaryAct.Insert(0, this._ActionViewData);

                SelsaRo.U8.CRM.UIP.DataView.EntityTable objectCont
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryObject, typeof(SurveyObjectViewData));

                SelsaRo.U8.CRM.UIP.DataView.EntityTable actioncont
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryAct, typeof(SurveyBasicViewData));

                view.AddTable("HeadData", actioncont);
                // "HeaderData" differs from "HeadData": the structure exposes only the current
                // record for editing, the table the whole list.
                view.AddStructure("HeaderData", acStructure);
                view.AddTable("bodyData", objectCont);

                TaskResult.Add("DataView", view);

                if (log.IsDebugEnabled)
                {
                    log.Debug("Addrow.Out");
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 表头GRID递换动作。
        /// </summary>
        [Task("ChangeAction")]
        protected string ChangeAction()
        {
            try
            {
                // ROW indexes the head list and OID selects the informants; nothing checks that
                // both name the same activity. A ROW outside 0..Count-1 or not numeric ends in the
                // generic catch.
                int index = int.Parse(task["ROW"].ToString());
                string oid = task["OID"].ToString();

                this._ActionViewData = (SurveyBasicViewData)this._QuestionaryAct[index];

                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF objectQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();
                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext(objectQueryBF);

                // The body list is replaced with the informants of the activity whose OID the
                // client sent.
                this._QuestionaryObject = objectQueryBF.QuerySurveyActionInformantByOID(oid);

                // A new structure and handler subscription are made on each change, so header
                // edits always act on the row just selected.
                SelsaRo.U8.CRM.UIP.DataView.EntityStructure acStructure
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityStructure(_ActionViewData);

                acStructure.PropertyChanging
                    += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);
                SelsaRo.U8.CRM.UIP.DataView.EntityTable objectCont
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryObject, typeof(SurveyObjectViewData));
                // The head table is not added again here; only the edit structure and the body
                // table change.
                view.AddStructure("HeaderData", acStructure);
                view.AddTable("bodyData", objectCont);

                TaskResult.Add("DataView", view);

                
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }
        /// <summary>
        /// 删除表头GRID动作。
        /// </summary>
        [Task("DeleteAct")]
        protected string DeleteAct()
        {
            try
            {

                // Deletion works by OID alone; the in-memory lists and the view are left as they
                // were by this task.
                string oid = task["OID"].ToString();
                
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF actionBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (actionBF);

                actionBF.DeleteSurveyAction(oid);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 保存表头数据动作。
        /// </summary>
        [Task("SaveAct")]
        protected string SaveAct()
        {
            try
            {
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF actionBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (actionBF);

                // Reads no task parameter: it saves whatever the current head record holds,
                // including values written by headData_PropertyChanging.
                actionBF.UpdateSurveyAction(_ActionViewData);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }
        /// <summary>
        /// 生成问卷参与者共通
        /// </summary>
        [Task("Add")]
        protected string Add()
        {
            try
            {
                // Type, OID and Condition all go to AddSurveyActionObject; the list it returns
                // replaces the body list wholesale.
                string _ObjectType = task["Type"].ToString();
                string _ActionOID = task["OID"].ToString();
                string _Condition = task["Condition"].ToString();


                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF objectBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (objectBF);

                _QuestionaryObject = objectBF.AddSurveyActionObject(_ActionOID,
                    _ObjectType, _Condition);

                SelsaRo.U8.CRM.UIP.DataView.EntityTable surinfo
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryObject, typeof(SurveyObjectViewData));
                // Only the body table is added again; the head grid stays as it was.
                view.AddTable("bodyData", surinfo);

                TaskResult.Add("DataView", view);

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// 删除问卷参与者动作。
        /// </summary>
        [Task("Delete")]
        protected string Delete()
        {
            try
            {
                string surveyObject = task["OID"].ToString();
                // ROW is parsed, so a non-numeric value fails here with a FormatException that the
                // generic catch reports.
                int _rowIndex = int.Parse(task["ROW"].ToString());

                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF objectBF
                     = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (objectBF);

                // The confirming delete returns a flag; false raises a BizException with resource
                // key 00001, which the catch below turns into an error entry. DeleteTrue calls
                // DeleteSurveyActionInformant and does not check a flag.
                if (!objectBF.DeleteSurveyActionInformantWithConfirm
                    (surveyObject, this._QuestionaryObject))
                {
                    throw new SelsaRo.U8.CRM.Common.BizException(ERR_KEY,
                        "U8.CRM.UIP.SurveyActive.questionaryactcontroller.00001");
                }

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 强制删除动作
        /// </summary>
        [Task("DeleteTrue")]
        protected string DeleteTrue()
        {
            try
            {
                string surveyObject = task["OID"].ToString();
                // Same inputs as Delete; the ROW value is parsed here too, so an invalid ROW still
                // makes the task fail.
                int _rowIndex = int.Parse(task["ROW"].ToString());
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF objectBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (objectBF);

                // Passes the current body list along with the OID, so the facade receives the same
                // informant rows the screen holds.
                objectBF.DeleteSurveyActionInformant
                    (surveyObject, this._QuestionaryObject);

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// 生成问卷参与者对象动作。
        /// </summary>
        [Task("AddObject")]
        protected string AddObject()
        {
            try
            {

                string _ObjectOID = task["OID"].ToString();

                //调查问卷参与者 Object
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF surveyQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (surveyQueryBF);
                SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData surveyObjectDO
                    = new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData();

                // The empty object made just above is replaced by the facade's result, which goes
                // under "ObjectQues" and not into the DataView.
                surveyObjectDO = surveyQueryBF.CreateSurveyObject(_ObjectOID);
                TaskResult.Add("ObjectQues", surveyObjectDO);

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bex.ToString());
                }

                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }


        /// <summary>
        /// 生成调查问卷副本动作
        /// </summary>
        [Task("Modify")]
        protected string Modify()
        {
            try
            {
                int _Row = int.Parse(task["ROW"].ToString());
                string _ObjectOID = task["OID"].ToString();
                //调查问卷参与者 Object
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF surveyQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (surveyQueryBF);
                SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData surveyObjectDO
                    = new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData();

                // Takes the body row at ROW and passes it with the OID to CreateSurveyObject; the
                // body list must already be loaded, or the index fails.
                surveyObjectDO = (SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData)
                    this._QuestionaryObject[_Row];

                surveyObjectDO = surveyQueryBF.CreateSurveyObject(_ObjectOID, surveyObjectDO);
                TaskResult.Add("ObjectQues", surveyObjectDO);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 调查活动转下放动作。
        /// </summary>
        [Task("Filter")]
        protected string Filter()
        {
            try
            {
                string condition = task["Condition"].ToString();

                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF rootqueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (rootqueryBF);
                // The head list is replaced by the activities matching the client's condition
                // string.
                this._QuestionaryAct =
                    rootqueryBF.QuerySurveyActionByCondition(condition);

                SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData current
                    = new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData();

                // If any activity matches, the body shows the informants of the first one (index
                // 0); if none match, the body is an empty list, so both tables are always
                // published. Example: three matches show the informants of the first.
                if (this._QuestionaryAct.Count > 0)
                {
                    SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF queryBF
                        = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                    SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                        (queryBF);

                    current = ((SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData)
                        this._QuestionaryAct[0]);
                    // The current head record is not changed here; SaveAct and OutPut keep using
                    // the record chosen earlier.
                    this._QuestionaryObject = queryBF.QuerySurveyActionInformantByOID(current.OID);
                }
                else
                {
                    this._QuestionaryObject = new ArrayList();
                }
                SelsaRo.U8.CRM.UIP.DataView.EntityTable continfo
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(this._QuestionaryAct,
                    typeof(SurveyBasicViewData));

                SelsaRo.U8.CRM.UIP.DataView.EntityTable continfo1
                    = new SelsaRo.U8.CRM.UIP.DataView.EntityTable(_QuestionaryObject,
                    typeof(SurveyObjectViewData));

                view.AddTable("HeadData", continfo);
                view.AddTable("bodyData", continfo1);

                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// 生成调查报表动作
        /// </summary>
        [Task("Report")]
        protected string Report()
        {
            try
            {
                // The report bridge is built from the calledContext of the product context, not
                // from a facade given SetContext.
                SelsaRo.U8.CRM.UIP.SurveyReport.SurveyDataBridge databridge
                    = new SelsaRo.U8.CRM.UIP.SurveyReport.SurveyDataBridge(
                    SelsaRo.U8.CRM.UIP.LoginProductContext.ProductContext.calledContext);

                // Both IDs are trimmed; if either is blank, BizException key 00002 is raised
                // before any bridge property is set, so no report runs.
                if (task["ActiveOID"].ToString().Trim() == "" || task["QuestionayOID"].ToString().Trim() == "")
                {
                    throw new SelsaRo.U8.CRM.Common.BizException(ERR_KEY,
                         "U8.CRM.UIP.SurveyActive.questionaryactcontroller.00002");
                }

                databridge.SurveyActiveID = task["ActiveOID"].ToString();
                databridge.SurveyQuestionaryID = task["QuestionayOID"].ToString();
                // IsDetail goes from text to int to bool: "0" gives false, "1" or any other
                // integer such as "2" gives true, and text like "true" fails in ToInt32 and ends
                // in the generic catch.
                databridge.IsDetail = Convert.ToBoolean(Convert.ToInt32(task["IsDetail"].ToString()));
                // Runs the report after all three bridge properties are set.
                databridge.SurveyAnalysisReport();

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// 调查问卷输出动作
        /// </summary>
        [Task("OutPut")]
        protected string OutPut()
        {
            try
            {
                string _ActionOID = task["OID"].ToString();
                string _PAth = task["Path"].ToString();
                string _Type = task["sType"].ToString();
                string _PAth2 = task["dPath"].ToString();

                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF actionBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionBF();
                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (actionBF);
                // CheckAu runs on the current head record first; if it throws, no file is written.
                actionBF.CheckAu(_ActionViewData);
                SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render render
                    = new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render();

                // With sType "TypeSet" the questionnaire document is loaded by OID and written to
                // Path.
                if (_Type == "TypeSet")
                {
                    SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryDocQueryBF formDocQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryDocQueryBF();

                    SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                        (formDocQueryBF);
                    SelsaRo.U8.CRM.ViewData.SurveyQuestionary.QuestionnaireDocViewData docData
                        = formDocQueryBF.QueryQuestionnairDoc(_ActionOID);
                    render.OutputFile(_PAth, docData);
                }
                else
                {
                    // Any other sType takes this branch: the questionnaire comes from
                    // UpdateQuestionnaire and is written to dPath in print state, with Path as the
                    // last argument.
                    SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF formSaleQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryBF();
                    SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                        (formSaleQueryBF);
                    SelsaRo.U8.CRM.ViewData.SurveyQuestionary.QuestionnaireViewData printData
                        = formSaleQueryBF.UpdateQuestionnaire(_ActionOID);

                    render.OutputFile(_PAth2, printData, SelsaRo.U8.CRM.UIP.SurveyQuestionary.Const.PAPER_STATE_PRINT, _PAth);
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";


        }

        /// <summary>
        /// 打印完后删除动作
        /// </summary>
        [Task("KillFile")]
        protected string KillFile()
        {
            try
            {
                // Only Path is used to find the file to remove.
                string _ActionOID = task["OID"].ToString();
                string _PAth = task["Path"].ToString();

                // File.Delete does not throw when the file is absent; a bad path or denied access
                // throws and is reported through the generic catch.
                System.IO.File.Delete(_PAth);

            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";
        }


        /// <summary>
        /// 生成调查问卷动作。
        /// </summary>
        [Task("Questionary")]
        protected string Questionary()
        {
            try
            {
                // ROW picks the informant in the body list, OID is passed to CreateSurveyObject,
                // and Path and sType decide the output file and paper state.
                int _rowIndex = int.Parse(task["ROW"].ToString());
                string _PAth = task["Path"].ToString();
                string _Type = task["sType"].ToString();
                string _RootOID = task["OID"].ToString();
                //调查问卷参与者 Object
                SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF surveyQueryBF
                    = new SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF();

                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                   (surveyQueryBF);

                SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData surveyObjectDO
                    = new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData();

                surveyObjectDO = (SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData)
                    this._QuestionaryObject[_rowIndex];

                // The creation date is read before CreateSurveyObject, whose result replaces the
                // row object, and is set on the result afterwards.
                string createDate = surveyObjectDO.CreateDate;

                surveyObjectDO = surveyQueryBF.CreateSurveyObject(_RootOID, surveyObjectDO);
                // A non-empty date string is parsed and shortened to the current culture's short
                // date format; a string that will not parse throws FormatException into the
                // generic catch. Null or empty is copied back as it was.
                if (createDate != null && !createDate.Equals(string.Empty))
                {
                    surveyObjectDO.CreateDate = System.DateTime.Parse(createDate).ToShortDateString();
                }
                else
                {
                    surveyObjectDO.CreateDate = createDate;
                }
                // "BackPaper" writes the file in result state; any other sType writes it in
                // temporary state, both to Path.
                if (_Type == "BackPaper")
                {
                    SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render render
                        = new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render();

                    render.GenerateFile(_PAth, surveyObjectDO, SelsaRo.U8.CRM.UIP.SurveyQuestionary.Const.PAPER_STATE_RESULT);
                }
                else
                {
                    SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render render
                        = new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render();

                    render.GenerateFile(_PAth, surveyObjectDO, SelsaRo.U8.CRM.UIP.SurveyQuestionary.Const.PAPER_STATE_TEMP);
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + bex.ToString());
                }
                ResourceConvert.Converse(bex, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryActController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult, "");
            }
            return "OK";

        }

        /// <summary>
        /// 根据不同表头项,影响表头不同项
        /// </summary>
        private void headData_PropertyChanging(object sender, SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventArgs e)
        {
            // Collects errors and warnings from the lookup under the name "RefreshHead" and is
            // sent to the client with OnNotify.
            SelsaRo.U8.Framework.UIProcess.TaskResult refreshData
                = new TaskResult("RefreshHead");
            try
            {
                SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryQueryBF queryBF
                    = new SelsaRo.U8.CRM.BF.SurveyQuestionary.SurveyQuestionaryQueryBF();
                SelsaRo.U8.CRM.UIP.LoginProductContext.SetContext
                    (queryBF);

                // Only "Questionnaire" and "PrincipalName" are handled; for any other property
                // name nothing is looked up and no notification is sent.
                switch (e.Name)
                {
                    case "Questionnaire":
                        SelsaRo.U8.CRM.ViewData.SurveyQuestionary.QuestionnaireSummaryViewData
                            questionary = queryBF.QueryRefQustinonnaire((string)e.NewValue);
                        // Only the first warning in the facade's context is passed on to the
                        // client.
                        if (queryBF.context.warnings.Count > 0)
                            ResourceConvert.Converse((SelsaRo.U8.CRM.Common.BizException)queryBF.context.warnings[0], refreshData, "");

                        // ReplaceNull turns a null OID or title into an empty string, so the
                        // header fields are never null after a lookup.
                        this._ActionViewData.QuestionaryID
                            = (string)ReplaceNull(questionary.OID, "");
                        this._ActionViewData.Questionnaire
                            = (string)ReplaceNull(questionary.Title, "");
                        OnNotify(refreshData);
                        break;
                    case "PrincipalName":
                        SelsaRo.U8.CRM.ViewDO.Person.PersonViewData principalViewDO
                            = queryBF.QueryRefPerson((string)e.NewValue);
                        if (queryBF.context.warnings.Count > 0)
                            ResourceConvert.Converse((SelsaRo.U8.CRM.Common.BizException)queryBF.context.warnings[0], refreshData, "");

                        // The person's code fills Principal and the name fills PrincipalName,
                        // again with nulls replaced by empty strings.
                        this._ActionViewData.Principal
                            = (string)ReplaceNull(principalViewDO.cPersonCode, "");
                        this._ActionViewData.PrincipalName
                            = (string)ReplaceNull(principalViewDO.cPersonName, "");
                        OnNotify(refreshData);
                        break;
                }
            }
            catch (SelsaRo.U8.CRM.Common.BizException bizex)
            {
                // On a business error the converted exception is still sent, so the screen learns
                // that the lookup failed.
                ResourceConvert.Converse(bizex, refreshData, "");
                OnNotify(refreshData);
            }
            catch (Exception ex)
            {
                // Other exceptions, including a null lookup result, are wrapped, logged and sent
                // the same way.
                ResourceConvert.Converse
                    (new SelsaRo.U8.CRM.Common.BizException(ex), refreshData, "");
                log.Debug("QuestionnaireController.headData_PropertyChanging");
                OnNotify(refreshData);
            }
        }

        /// <summary>
        /// Returns the replacement only when the value is null; an empty string or any other value
        /// is returned as it is.
        /// </summary>
        private object ReplaceNull(object value, object replaceValue)
        {
            if (value == null)
                return replaceValue;
            else
                return value;
        }

    }
}
