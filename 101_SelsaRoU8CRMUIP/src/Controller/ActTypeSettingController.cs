/*
 * Backs an activity-type settings screen. Load reads all activity types into actTypeArr and
 * exposes them as the table "ACTTYPETABLE" in a data view, wiring that table's row and property
 * change events back to handlers in this controller. Add and Modify persist whatever is in the
 * public actTypeViewData field, while Save picks an element of actTypeArr by the "ActTypeIndex"
 * value, so it needs Load to have filled the list first. Each task sets the login context on a new
 * business object and rethrows its first context warning as a BizException. Errors are reported
 * through TaskResult, and the task still returns "OK".
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Actives;
using System.Security.Principal;
using U8Login;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    using DataView = SelsaRo.U8.Framework.UIP.Model.DataView;

    /// <summary>
    /// 活动类型设置
    /// </summary>
    public class ActTypeSettingController : ControllerBase
    {
        /// <summary>
        /// One data view instance, created in the constructor, to which Load adds its table before
        /// handing the view out in TaskResult.
        /// </summary>
        DataView view;
        /// <summary>
        /// The current activity type, used by Add and Modify and by the duplicate checks in the
        /// property-change handler; when it is null those checks pass an empty OID.
        /// </summary>
        public ActiveTypeViewData actTypeViewData;
        /// <summary>
        /// Filled by Load and wrapped by the EntityTable created there; Save indexes into it by
        /// position.
        /// </summary>
        private ArrayList actTypeArr;

        public ActTypeSettingController()
        {
            this.view = new DataView();
            
        }


        #region Task
        //载入
        [TaskAttribute("Load")]
        private string Load()
        {

            try
            {
                BF.Query.ActiveQuery aQuery = new BF.Query.ActiveQuery();
                LoginProductContext.SetContext(aQuery);
                if (log.IsDebugEnabled)
                {
                    log.Debug("Before bf");
                }
                actTypeArr = aQuery.QueryAllActiveType();
                // A warning is rethrown as an exception, so the BizException catch converts it and
                // no view is added.
                if (aQuery.context.warnings.Count > 0)
                {
                    throw (BizException)aQuery.context.warnings[0];
                }
                // When no types are returned, the task ends without adding a DataView to
                // TaskResult.
                if (actTypeArr == null)
                {
                    return "OK";
                }
                //组视图
                EntityTable actTypeTable = new EntityTable(actTypeArr, typeof(ActiveTypeViewData));
                // These subscriptions route added or deleted rows and edited cells of the table to
                // the handlers further down.
                actTypeTable.RowChanging += new RowChangingEventHandler(ActTypeTable_RowChanging);
                actTypeTable.PropertyChanging += new PropertyChangingEventHandler(ActTypeTable_PropertyChanging);

                view.AddTable("ACTTYPETABLE", actTypeTable);
                TaskResult.Add("DataView", view);
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug("ActTypeSettingController.Load:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Add")]
        private string Add()
        {
            try
            {
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);
                aBF.InsertActiveType(actTypeViewData);
                // Warnings from the business object are rethrown so that they reach the
                // BizException catch and are converted into TaskResult.
                if (aBF.context.warnings.Count > 0)
                {
                    throw (BizException)aBF.context.warnings[0];
                }
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug("ActTypeSettingController.Add:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Delete")]
        private string Delete(object e)
        {
            try
            {
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);
                // The argument is cast directly; the row-changing handler passes the entity of the
                // row being deleted.
                aBF.DeleteActiveType((ActiveTypeViewData)e);

                if (aBF.context.warnings.Count > 0)
                {
                    throw (BizException)aBF.context.warnings[0];
                }
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug("ActTypeSettingController.Delete:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Modify")]
        private string Modify()
        {
            try
            {
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);
                aBF.UpdateActiveType(actTypeViewData);
                if (aBF.context.warnings.Count > 0)
                {
                    throw (BizException)aBF.context.warnings[0];
                }
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug("ActTypeSettingController.Modify:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Save")]
        private string Save()
        {
            try
            {
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);

                // The value is a position in actTypeArr; for example, "2" picks the third loaded
                // type. An index outside the list throws and is handled by the general catch.
                int type = Convert.ToInt32((Task as NamedValue)["ActTypeIndex"]);
                log.Debug("数组大小：" + this.actTypeArr.Count);
                ActiveTypeViewData temp = (ActiveTypeViewData)this.actTypeArr[type];
                log.Debug("Enter into save");
                aBF.UpdateActiveType(temp);

                if (aBF.context.warnings.Count > 0)
                {
                    throw (BizException)aBF.context.warnings[0];
                }
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                log.Debug("ActTypeSettingController.Modify:" + ex.ToString());
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region table event
        private void ActTypeTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Each property change produces a "RefreshActType" result carrying the changed name
            // and value under "ActTypeItem", which is sent to listeners through OnNotify.
            TaskResult t = new TaskResult("RefreshActType");
            try
            {
                NamedValue tempValue = t.AddNamedValue("ActTypeItem");
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);
                switch (e.Name.ToUpper())
                {
                    // The code and name checks pass the current type's OID, or an empty string
                    // when there is no current type, together with the new value.
                    case "CACTTYPECODE":

                        if (actTypeViewData == null)
                        {
                            aBF.ValidActTypeCodeDuplicate("", e.NewValue.ToString());
                        }
                        else
                        {
                            aBF.ValidActTypeCodeDuplicate(actTypeViewData.OID, e.NewValue.ToString());
                        }

                        // A duplicate warning is converted into t but does not block the change:
                        // the name and value are still added and the notification is still sent.
                        if (aBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)aBF.context.warnings[0], t, "");
                        }
                        tempValue.Add(e.Name, e.NewValue);
                        OnNotify(t);
                        break;
                    case "CACTTYPENAME":
                        log.Debug("Enter into CACTTYPECODE");
                        if (actTypeViewData == null)
                        {
                            aBF.ValidActTypeNameDuplicate("", e.NewValue.ToString());
                        }
                        else
                        {
                            // A null OID is replaced with an empty string on the shared field
                            // itself, so this change persists after the name check.
                            if (actTypeViewData.OID == null)
                            {
                                actTypeViewData.OID = "";
                            }
                            aBF.ValidActTypeNameDuplicate(actTypeViewData.OID, e.NewValue.ToString());
                        }
                        log.Debug("Valid finish");
                        if (aBF.context.warnings.Count > 0)
                        {
                            log.Debug("Error");
                            ResourceConvert.Converse((BizException)aBF.context.warnings[0], t, "");
                        }
                        tempValue.Add(e.Name, e.NewValue);
                        OnNotify(t);
                        break;
                    // Other properties are echoed back without validation.
                    default:
                        tempValue.Add(e.Name, e.NewValue);
                        OnNotify(t);
                        break;
                }
            }
            catch (BizException ex)
            {
                // Listeners are still notified on failure, with the error converted into t.
                ResourceConvert.Converse(ex, t, "");
                OnNotify(t);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), t, "");
                OnNotify(t);
                log.Debug("错误:ActTypeSettingController.ActTypeTable_PropertyChanging" + ex.ToString());
            }
        }


        private void ActTypeTable_RowChanging(object sender, RowChangingEventArgs e)
        {
            try
            {
                BF.Actives.ActiveBF aBF = new BF.Actives.ActiveBF();
                LoginProductContext.SetContext(aBF);
                switch (e.RowAction)
                {
                    // A new row receives a fresh ActiveTypeViewData entity, assigned through
                    // e.Entity.
                    case RowActionEnum.AddRow:
                        {
                            e.Entity = new ActiveTypeViewData();
                            OnNotify(TaskResult);
                        }
                        break;
                    case RowActionEnum.DeleteRow:
                        {
                            // Removing a row calls the Delete task directly with the row's entity,
                            // so the deletion is persisted at once. Delete records its own errors
                            // in TaskResult, which is then sent through OnNotify.
                            Delete(e.Entity);
                            OnNotify(TaskResult);
                        } break;
                    // Other row actions are ignored.
                    default:
                        break;
                }
            }
            catch (BizException ex)
            {
                ResourceConvert.Converse(ex, TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
                log.Debug("ActTypeController.ActTypeTableTable_RowChanging");
            }
        }
        #endregion

        /// <summary>
        /// Shared logger through which all the debug output in these tasks and handlers is written.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(typeof(ActTypeSettingController));
    }

}
