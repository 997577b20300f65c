/*
 * Builds and queries workflow instances. Basic operations pass straight to one WF_EntityAccess
 * that is created on first use with this instance's transaction. CreateEntitys(task, activitys)
 * makes one instance for each distinct activity-define data key and copies that define's keys into
 * it. It then fills the Version, Organ and Form dimensions in that order, using the task's fixed
 * key where one exists and otherwise cloning the instance once for each additional version or
 * form-organ row. The EntityData overload runs this for every started Auxiliary task and keeps
 * only the instances that match the requested version, organ and form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SELSARO.U8.Budget.SystemFramework;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 工作流实例的动态规则
    /// <remarks>工作流实例的动态规则，主要是根据工作流节点的设定来创建或维护工作流实例，对外生要有创建或维护工作流实例操作及工作流可处理的实例查询等方法 </remarks> 
    /// </summary>
    public class WF_EntityRules : RulesBase
    {
        private WF_EntityAccess mAccess;
        public WF_EntityRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Lazily created and reused, so all access calls share the transaction given to the
        /// constructor.
        /// </summary>
        private WF_EntityAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new WF_EntityAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// 根据向导的更改，删除实例
        /// </summary>
        /// <param name="pkid"></param>
        public void Delete(string pkid)
        {
            GetAccess().Delete(pkid);
        }
        /// <summary>
        /// 删除全部实例
        /// </summary>
        /// <param name="taskID"></param>
        public void DeleteAll(string taskID)
        {
            GetAccess().DeleteAll(taskID);
        }
        /// <summary>
        /// 批量修改实例
        /// </summary>
        /// <param name="objs"></param>
        public void Update(WF_EntityCollection objs,bool bOverlay)
        {
            GetAccess().Update(objs, bOverlay);
        }
        public WF_Entity GetWF_Entity(string pkid)
        {
            return GetAccess().GetWF_Entity(pkid);
        }
        /// <summary>
        /// 根据任务ID获取实例数据
        /// </summary>
        /// <param name="EntityData"></param>
        /// <returns></returns>
        public WF_EntityCollection GetWF_Entitys(WF_EntityData EntityData)
        {
            WF_EntityCollection Results = new WF_EntityCollection();
            // Loads the current user's instances and keeps those whose Code1, Code2 and Code3
            // equal Version, Organ and Form. For example, data V1/O1/F1 keeps only instances
            // carrying exactly those three codes.
            WF_EntityCollection temp = GetAccess().GetEntityDataByUser(GetLoginData().UserID);
            foreach (WF_Entity Entity in temp)
            {
                if (Entity.Code1 == EntityData.Version && Entity.Code2 == EntityData.Organ && Entity.Code3 == EntityData.Form)
                {
                    Results.Add(Entity);
                }
            }
            return Results;
        }
        /// <summary>
        /// 根据ActPKID取得实例用于节点编辑
        /// </summary>
        /// <param name="ActPKID"></param>
        /// <returns></returns>
        public WF_EntityCollection GetWF_EntitysInActivity(string ActPKID)
        {
            return GetAccess().GetWF_EntitysInActivity(ActPKID);  
        }

        public bool Contains(string pkid)
        {
            return GetAccess().Contains(pkid);
        }
        /// <summary>
        /// 获取所有的实例
        /// </summary>
        /// <returns></returns>
        public WF_EntityCollection GetWF_Entitys()
        {
            return GetAccess().GetWF_Entitys();
        }

        /// <summary>
        /// 根据任务习获取工作流实例集合
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public WF_EntityCollection GetWF_EntitysByTaskID(string taskID)
        {
            // Loads every instance and then removes those belonging to other tasks by PKID. The
            // loop runs backwards so removals do not skip any entry.
            WF_EntityCollection entitys = GetAccess().GetWF_Entitys();
            for (int i = entitys.Count - 1; i >= 0; i--)
            {
                if (!entitys[i].TaskID.Equals(taskID))
                {
                    entitys.Remove(entitys[i].PKID);
                }
            }
            return entitys;
        }

        #region 动态创建实例
        /// <summary>
        /// 按任务创建实例
        /// </summary>
        /// <param name="EntityData"></param>
        /// <returns></returns>
        public WF_EntityCollection CreateEntitys(WF_EntityData EntityData)
        {
            WF_EntityCollection tempAll = new WF_EntityCollection();

            WF_ActivityCollection actAll = new WF_ActivityCollection();
            // Tasks are read with a null transaction rather than this instance's Transaction, and
            // activities are read the same way further down.
            WF_TaskCollection taskall = new WF_TaskRules(GetLoginData(), null).GetWF_Tasks();
            if (taskall.Count == 0)
                return tempAll;

            // Iterates backwards because tasks that are not started, or whose ObjID is not
            // Auxiliary, are removed from the list as it is walked.
            for (int i = taskall.Count - 1; i >= 0; i--)
            {
                WF_Task task = taskall[i];
                if (!task.IsStart || task.ObjID != BGEnum.WorkFlowObject.Auxiliary.ToString())
                {
                    taskall.Remove(task.TaskID);
                    continue;
                }
                WF_ActivityCollection activitys = new WF_ActivityCollection();
                activitys = new WF_ActivityRules(GetLoginData(), null).GetWF_Activitys(task.TaskID);
                // Builds every instance for the task, then keeps only those matching EntityData's
                // version, organ and form. Each kept instance is stamped with Key4 "Regulate" and
                // Code4 taken from EntityData.Regulate.
                WF_EntityCollection temp = CreateEntitys(task, activitys);
                foreach (WF_Entity entity in temp)
                {
                    if (entity.Code1 == EntityData.Version && entity.Code2 == EntityData.Organ && entity.Code3 == EntityData.Form)
                    {
                        entity.Key4 = "Regulate";
                        entity.Code4 = EntityData.Regulate;
                        tempAll.Add(entity);
                    }
                }
            }
            return tempAll;
        }
        /// <summary>
        /// 动态创建实例
        /// </summary>
        /// <param name="task"></param>
        /// <param name="activitys"></param>
        /// <returns></returns>
        public WF_EntityCollection CreateEntitys(WF_Task task, WF_ActivityCollection activitys)
        {
            WF_EntityCollection tempAll = new WF_EntityCollection();

            // Clones made during a dimension pass wait here and are appended to tempAll only after
            // that pass ends, so the same pass never revisits them.
            WF_EntityCollection addAll = new WF_EntityCollection();//累积维度关键字
            WF_TaskKeyCollection taskKeys = new WF_TaskKeyCollection(task.TaskID);
            // The task's fixed dimension keys are loaded once; they replace the empty collection
            // built on the line above.
            using (WF_TaskKeyAccess access = new WF_TaskKeyAccess(GetLoginData(), Transaction))
            {
                taskKeys = access.GetWF_TaskKeys(task.TaskID);
            }
            // The hashtable removes duplicates by define data key: the first define with a given
            // key creates the instance, and later defines with the same key are ignored.
            Hashtable temp = new Hashtable();
            foreach (WF_Activity activity in activitys)
            {
                foreach (WF_ActivityDefine def in activity.Defines)
                {
                    string temp1 = def.GetDataKey();
                    if (!temp.Contains(temp1))
                    {
                        WF_Entity entity = new WF_Entity();
                        entity.TaskID = task.TaskID;
                        entity.CurActPKID = def.ActPKID;
                        entity.CurUserID = def.UserID;
                        MoveWF_ActivityDefine(def, entity);
                        entity.State = (int)BGEnum.WFEntityState.Working;
                        entity.PKID = Guid.NewGuid().ToString();
                        // DataKey is computed only after MoveWF_ActivityDefine has set the keys,
                        // because it depends on them. Each later change to a key or code
                        // recomputes it.
                        entity.DataKey = entity.GetDataKey();
                        temp.Add(temp1, "");
                        tempAll.Add(entity);
                    }
                }
            }
            #region 维度关键字
            // The version list is loaded on first need and then reused for every later instance in
            // this pass.
            DataTable dtVersion = null;
            foreach (WF_Entity entity in tempAll)
            {
                // A fixed Version key on the task overrides the version on every instance, and no
                // clones are made.
                if (taskKeys.ContainsKey("Version"))
                {
                    entity.Code1 = taskKeys.GetTaskKeyByKey("Version").Code;
                    entity.Key1 = "Version";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
                // Without Key1, the first version row goes to this instance and each further row
                // becomes a clone. For example, with versions V1, V2 and V3 the instance takes V1
                // and two clones take V2 and V3, giving three instances. With no rows, Code1 stays
                // unchanged but Key1 is still set.
                if (entity.Key1.Length == 0)
                {
                    if (dtVersion == null)
                        dtVersion = new VersionAccess(GetLoginData(), Transaction).GetVersionList();
                    for (int j = 0; j < dtVersion.Rows.Count; j++)
                    {
                        if (j == 0)
                        {
                            entity.Code1 = dtVersion.Rows[j]["cVersionCode"].ToString();
                            continue;
                        }
                        else
                        {
                            WF_Entity tempinfo = entity.Clone();
                            tempinfo.Key1 = "Version";
                            tempinfo.Code1 = dtVersion.Rows[j]["cVersionCode"].ToString();
                            tempinfo.DataKey= tempinfo.GetDataKey();
                            addAll.Add(tempinfo);
                        }
                    }
                    entity.Key1 = "Version";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
                // Without a fixed Version key, this pass stops at the first instance that already
                // has a Key1, and later instances are left as they are.
                break;
            }
            foreach (WF_Entity entity in addAll)
            {
                tempAll.Add(entity);
            }
            addAll.Clear();
            foreach (WF_Entity entity in tempAll)
            {
                // Organ pass: a fixed Organ key is copied to every instance. Otherwise an instance
                // without Key2 is expanded over form-organ links. If the instance already has a
                // form in Code3, only organs linked to that form are used; otherwise all links are
                // used.
                if (taskKeys.ContainsKey("Organ"))
                {
                    entity.Code2 = taskKeys.GetTaskKeyByKey("Organ").Code;
                    entity.Key2 = "Organ";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
                if (entity.Key2.Length == 0)
                {
                    FormOrganCollection fos = null;
                    if (entity.Code3.Length == 0)
                    {
                        if (fos == null)
                            fos = new FormOrganAccess(GetLoginData(), Transaction).GetFormOrgans();
                    }
                    else
                    {
                        fos = new FormOrganAccess(GetLoginData(), Transaction).GetFormOrgansByFormCode(entity.Code3);
                    }
                    // The first link's organ stays on this instance and each further link produces
                    // a clone. With no links, Code2 is unchanged but Key2 is still set.
                    for (int j = 0; j < fos.Count; j++)
                    {
                        if (j == 0)
                            entity.Code2 = fos[j].OrganCode;
                        else
                        {
                            WF_Entity tempinfo = entity.Clone();
                            tempinfo.Key2 = "Organ";
                            tempinfo.Code2 = fos[j].OrganCode;
                            tempinfo.DataKey = tempinfo.GetDataKey();
                            addAll.Add(tempinfo);
                        }
                    }
                    entity.Key2 = "Organ";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
            }
            foreach (WF_Entity entity in addAll)
            {
                tempAll.Add(entity);
            }
            addAll.Clear();
            // Form pass, which mirrors the organ pass. It runs after the organ pass so that an
            // organ in Code2 can restrict the forms to those linked with it, for example organ O1
            // expands only into O1's forms.
            foreach (WF_Entity entity in tempAll)
            {
                if (taskKeys.ContainsKey("Form"))
                {
                    entity.Code3 = taskKeys.GetTaskKeyByKey("Form").Code;
                    entity.Key3 = "Form";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
                if (entity.Key3.Length == 0)
                {
                    FormOrganCollection fos = null;
                    if (entity.Code2.Length == 0)
                    {
                        if (fos == null)
                            fos = new FormOrganAccess(GetLoginData(), Transaction).GetFormOrgans();
                    }
                    else
                    {
                        fos = new FormOrganAccess(GetLoginData(), Transaction).GetFormOrgansByOrganCode(entity.Code2);
                    }
                    for (int j = 0; j < fos.Count; j++)
                    {
                        if (j == 0)
                            entity.Code3 = fos[j].FormCode;
                        else
                        {
                            WF_Entity tempinfo = entity.Clone();
                            tempinfo.Key3 = "Form";
                            tempinfo.Code3 = fos[j].FormCode;
                            tempinfo.DataKey = tempinfo.GetDataKey();
                            addAll.Add(tempinfo);
                        }
                    }
                    entity.Key3 = "Form";
                    entity.DataKey = entity.GetDataKey();
                    continue;
                }
            }
            foreach (WF_Entity entity in addAll)
            {
                tempAll.Add(entity);
            }
            addAll.Clear();
            #endregion
            return tempAll;
        }
        /// <summary>
        /// 将节点中的带的数据转到实例中
        /// </summary>
        /// <param name="def"></param>
        /// <param name="entity"></param>
        private void MoveWF_ActivityDefine(WF_ActivityDefine def, WF_Entity entity)
        {
            // Maps define keys into instance slots: Organ goes to slot 2, Form to slot 3 and
            // Regulate to slot 4. Key3 is applied first and Key1 last, so when several define keys
            // map to the same slot, Key1's code wins. A define key of Version or any other value
            // is not copied; instance Key1 comes only from the version pass.
            if (def.Key3.Length > 0 && def.Key3 == "Regulate")
            {
                entity.Key4 = def.Key3;
                entity.Code4 = def.Code3;
            }
            if (def.Key2.Length > 0 && def.Key2 == "Form")     //根据表类型设置关键字
            {
                entity.Key3 = def.Key2;
                entity.Code3 = def.Code2;
            }
            else if (def.Key2.Length > 0 && def.Key2 == "Regulate")     //根据表类型设置关键字
            {
                entity.Key4 = def.Key2;
                entity.Code4 = def.Code2;
            }
            if (def.Key1.Length>0 && def.Key1 == "Organ")     //口径关键字
            {
                entity.Key2 = def.Key1;
                entity.Code2 = def.Code1;
            }
            else if (def.Key1.Length>0 && def.Key1 == "Form")     //口径关键字
            {
                entity.Key3 = def.Key1;
                entity.Code3 = def.Code1;
            }
            else if (def.Key1.Length > 0 && def.Key1 == "Regulate")     //口径关键字
            {
                entity.Key4 = def.Key1;
                entity.Code4 = def.Code1;
            }
        }
        #endregion
    }
}
