/*
 * Backs the screen that lists, adds, saves and deletes the competitors recorded against one sales
 * opportunity. Load reads the opportunity key from the task, fetches its competitor rows through
 * the query business object, and wraps them in an entity table inside a shared data view. That
 * table is wired to row and property events. New or deleted rows are sent to the business object
 * as they happen, and typing a competitor code looks up the matching competitor and pushes its
 * code, name and key back to the UI. Save and the event handlers all read the table and key that
 * Load sets, so Load has to run first on the same instance.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.DataView;
using log4net;
using SelsaRo.U8.CRM.ViewDO.Competitor;

namespace SelsaRo.U8.CRM.UIP.Controller
{    
    /// <summary>
    ///  竞争对手Controllor
    /// </summary>
    public class OppCompetController : ControllerBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(OppCompetController));

        public OppCompetController()
        { }

        /// <summary>
        /// Holds the single table stored under Crm_OppCompet; OppCompetList reads it back from
        /// here, so Save and row edits only work after Load has added it.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        private static string OppCompet_TABLE = "Crm_OppCompet";

        /// <summary>
        /// 机会对应竞争对手主键
        /// </summary>
        private string _oppID;
        /// <summary>
        /// Set by Load from the task; the New-row handler passes it to CreateCompet, so new rows
        /// attach to the opportunity loaded most recently.
        /// </summary>
        protected string OppID
        {
            get { return _oppID; }
            set { _oppID = value; }
        }

        /// <summary>
        /// Errors from the lookup are converted into TaskResult rather than thrown, and the method
        /// still returns "OK", so callers must read TaskResult to tell success from failure.
        /// </summary>
        [TaskAttribute("Load")]
        protected string Load()
        {
            try
            {
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                ArrayList arrayCompetList = new ArrayList();

                // The "as" cast yields null when the task's "ID" entry is missing or is not a
                // string.
                OppID = this.task["ID"] as string;

                //获得竞争对手List集合
                arrayCompetList = bf.GetCompetListByOppID(OppID);

                //警告处理
                if (bf.context.warnings.Count > 0)
                {
                    // Only the first collected warning is converted; any further warnings are not
                    // reported.
                    ResourceConvert.Converse(((Common.BizException)bf.context.warnings[0]), base.TaskResult, "");
                }               

                // Both handlers are attached before the table joins the view, so every row insert,
                // delete and property edit made through the view goes through this controller.
                DataView.EntityTable opptCompetTable = new EntityTable(arrayCompetList, typeof(OpptCompetViewData));
                opptCompetTable.RowChanging += new RowChangingEventHandler(OppCompetTable_RowChanging);
                opptCompetTable.PropertyChanging += new PropertyChangingEventHandler(OppCompetTable_PropertyChanging);
                view.AddTable(OppCompet_TABLE, opptCompetTable);

                base.TaskResult.Add("DataView", view);
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 保存竞争对手信息
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Save")]
        protected string Save()
        {
            try
            {
                //保存竞争对手
                int i = Convert.ToInt32(Task["OppCompetIndex"]);
                // Convert.ToInt32 turns a null index into 0, and an index of "2" selects the third
                // row; the row must hold an OpptCompetViewData or the cast throws and the error
                // ends up in TaskResult.
                OpptCompetViewData dataItem = (OpptCompetViewData)OppCompetList[i];
                OpptBF bf = new OpptBF();
                LoginProductContext.SetContext(bf);
                // Only the one indexed row is saved per call; other edited rows need their own
                // Save tasks.
                bf.SaveCompet(dataItem);

                //警告处理
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((Common.BizException)(bf.context.warnings[0]), TaskResult, "");
                }
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");                
            }
            return "OK";
        }

        /// <summary>
        /// 竞争对手列表
        /// </summary>
        protected EntityTable OppCompetList
        {
            get
            {
                return (EntityTable)view.GetTable(OppCompet_TABLE);
            }
        }
        
        /// <summary>
        /// 竞争对手modelrow改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OppCompetTable_RowChanging(object sender, RowChangingEventArgs e)
        {
            try
            {
                OpptBF bf = new OpptBF();
                LoginProductContext.SetContext(bf);
                // Only New and Deleting are acted on; any other row action passes through with no
                // business call and no notification.
                switch (e.RowAction)
                {
                    case RowActionEnum.New:                                                
                        // Replacing e.Entity makes the new grid row hold the record built by the
                        // business layer for the current OppID instead of an empty object.
                        e.Entity = bf.CreateCompet(OppID);                                               
                        if (bf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((Common.BizException)(bf.context.warnings[0]), base.TaskResult, "");
                        }                        
                        OnNotify(this.TaskResult);
                        break;
                    case RowActionEnum.Deleting:
                        // DeleteOppCompet catches its own exceptions into TaskResult, so the
                        // notify below still runs and carries any delete error to the UI.
                        DeleteOppCompet(e.Entity);
                        OnNotify(this.TaskResult);
                        break;
                }
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");
                // Notifying inside each catch means the UI is told about failures raised while
                // creating a row, not only about successes.
                OnNotify(this.TaskResult);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");
                OnNotify(this.TaskResult);
            }
        }

        /// <summary>
        /// 竞争对手OppCompetList界面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OppCompetTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // A separate result named "RefreshCompet" keeps the lookup reply apart from the
            // controller's main TaskResult, so its warnings and values reach the UI only through
            // this notification.
            TaskResult taskResult = new TaskResult("RefreshCompet");

            try
            {
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                NamedValue item = taskResult.AddNamedValue("CompetItem");                

                // Only an edit to cCompetitorCode triggers a lookup; changes to any other property
                // send no notification.
                switch (e.Name)
                {                    
                        //输入竞争对手自动带出编码，名称
                    case "cCompetitorCode":                        
                        CompetitorRefViewData competData = bf.GetMatchCompetitor((string)e.NewValue);                        
                        if (bf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((Common.BizException)(bf.context.warnings[0]), taskResult, "");
                        }                        
                        // Null fields become empty strings, so the UI always gets all three keys;
                        // for example, a match with no name still yields cCompetitorName = "".
                        item.Add("cCompetitorCode", competData.cCompetitorCode != null ? competData.cCompetitorCode : "");
                        item.Add("cCompetitorName", competData.cCompetitorName != null ? competData.cCompetitorName : "");
                        item.Add("CompID", competData.OID != null ? competData.OID : "");
                        OnNotify(taskResult);
                        break;
                        
                }
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, taskResult, "");
                OnNotify(taskResult);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), taskResult, "");                
                OnNotify(taskResult);
            }
        }

        /// <summary>
        /// 删除竞争对手
        /// </summary>
        /// <param name="entity"></param>
        private void DeleteOppCompet(object entity)
        {
            try
            {
                OpptBF bf = new OpptBF();
                LoginProductContext.SetContext(bf);
                // The row entity is cast to OpptCompetViewData and removed by its OID, so a row of
                // any other type fails here and is reported through TaskResult.
                bf.RemoveCompet(((OpptCompetViewData)entity).OID);
                
                //警告处理
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(((Common.BizException)bf.context.warnings[0]), base.TaskResult, "");
                }
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");                
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");                
            }
        }

        /// <summary>
        /// 查看竞争对手
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ShowResult")]
        protected string ShowResult()
        {
            // Does no work of its own and only reports "OK".
            return "OK";
        }

        /// <summary>
        /// 关闭竞争对手界面
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("CloseOppCompet")]
        protected string CloseOppCompet()
        {
            // The "Close" entry tells the caller to close the competitor screen.
            this.TaskResult.Add("Close", "OK");
            return "OK";
        }
    }
}
