/*
 * Lists survey actions together with survey objects, and returns single survey objects for adding
 * or editing. Load attaches the login context to a SurveyActionQueryBF, then fetches all survey
 * actions and the objects that QueryFirstSurveyInformant returns. It caches both lists in fields
 * and publishes them as "HeadData" and "bodyData" tables of the view under "DataView". Add asks a
 * new query object to create a survey object for the task's "OID" value. Modify takes an object
 * from the list Load cached, using the task's "ROW" index, so it relies on Load having run earlier
 * on the same instance. Both return their object under "ObjectQues". Delete and ReLoad do nothing
 * beyond returning "OK".
 */
using System;
using System.Collections;
using log4net;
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
    public class QuestionaryBackController:ControllerBase
    {
        static readonly ILog log = LogManager.GetLogger(typeof(QuestionaryBackController));
        //控制器的主视图
        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        SelsaRo.U8.Framework.UIP.Model.DataView view1 = new SelsaRo.U8.Framework.UIP.Model.DataView();
        protected SurveyBasicViewData _ActionViewData = new SurveyBasicViewData();
        /// <summary>
        /// Both lists start empty and are only filled by Load. Calling Modify before Load therefore
        /// fails at indexing, and the failure is reported through TaskResult.
        /// </summary>
        protected ArrayList _QuestionaryAct = new ArrayList();
        protected ArrayList _QuestionaryObject = new ArrayList();
        public QuestionaryBackController()
		{
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		}
        /// <summary>
        /// 加载调查行动
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                SurveyActionQueryBF qbf = new SurveyActionQueryBF();
                // Each task builds its own query object and must attach the login context before
                // issuing any query on it.
                LoginProductContext.SetContext(qbf);
                _QuestionaryAct = qbf.QueryAllSurveyAction();
                _QuestionaryObject = qbf.QueryFirstSurveyInformant();
                //第一个headtable
                EntityTable HeadTable = new EntityTable(_QuestionaryAct, typeof(SurveyBasicViewData));
                //第一个body
                EntityTable BodyTable1 = new EntityTable(_QuestionaryObject, typeof(SurveyObjectViewData));

                //聚合关系,建立编辑状态下单据界面对象
                view.AddTable("HeadData", HeadTable);
                // The body table holds the informant objects from QueryFirstSurveyInformant, and
                // Modify indexes into that same cached list.
                view.AddTable("bodyData", BodyTable1);
                TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        /// <summary>
        /// 添加调查对象行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Add")]
        protected string Add()
        {
            try
            {
                //生成新的行
                string ID=((NamedValue)task)["OID"].ToString();
                SurveyActionQueryBF qbf = new SurveyActionQueryBF();
                // The context is attached before CreateSurveyObject, as in Load, because the query
                // object is new for this call.
                LoginProductContext.SetContext(qbf);
                //生成新对象行
                SurveyObjectViewData _Object = new SurveyObjectViewData();
                _Object = qbf.CreateSurveyObject(ID);
                // The created object is returned to the caller and is not added to
                // _QuestionaryObject, so a later Modify cannot reach it by ROW.
                TaskResult.Add("ObjectQues", _Object);
             
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        /// <summary>
        /// 修改调查对象行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Modify")]
        protected string Modify()
        {
            try
            {
                // ROW is a zero-based index into the list cached by Load: ROW 0 returns the first
                // object. A non-numeric ROW makes int.Parse throw, and an index out of range
                // throws as well; both are reported by the catch blocks.
                int row = int.Parse(task["ROW"].ToString());

                //生成新对象行
                SurveyObjectViewData _Object = new SurveyObjectViewData();
                // The cast throws InvalidCastException if the cached entry is not a
                // SurveyObjectViewData.
                _Object = (SurveyObjectViewData)_QuestionaryObject[row];
                TaskResult.Add("ObjectQues", _Object);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(ex, TaskResult);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + ex.ToString());
                }
                ResourceConvert.Converse(new SelsaRo.U8.CRM.Common.BizException(ex), TaskResult);
            }
            return "OK";
        }
        /// <summary>
        /// 删除调查对象行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Delete")]
        protected string Delete()
        {
            return "OK";
        }

        [TaskAttribute("ReLoad")]
        protected string ReLoad()
        {
            return "OK";
        }
    }
}
