/*
 * Maintains and queries workflow tasks by task ID through one WF_TaskAccess, which is created on
 * first use with this instance's transaction. Update first checks every task in the batch, and it
 * saves nothing if any task's process keys overlap its instance keys.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 与工作流任务的规则
    ///  <remarks>与工作流任务的规则,工作流任务的静态规则，对外是任务的新增，修改，删除及查询等方法 </remarks> 
    /// </summary>
    public class WF_TaskRules : RulesBase
    {
        private WF_TaskAccess mAccess;
        public WF_TaskRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        private WF_TaskAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new WF_TaskAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        public void Delete(string taskid)
        {
            GetAccess().Delete(taskid);
        }

        public void Update(WF_TaskCollection objs)
        {
            // Every task is checked before anything is written. If any task key also appears among
            // that task's instance keys, an AppException with code 9999 is thrown and the whole
            // batch is left unsaved.
            foreach(WF_Task task in objs)
            {
                foreach(WF_TaskKey key in task.TaskKeys)
                {
                    if(task.EntityKeys.ContainsKey(key.Key))
                    {
                        throw new AppException("流程关键字与实例关键字不能重复",9999);
                    }
                }
            }
            GetAccess().Update(objs);
        }

        public WF_Task GetWF_Task(string taskid)
        {
            return GetAccess().GetWF_Task(taskid);
        }

        public bool Contains(string taskid)
        {
            return GetAccess().Contains(taskid);
        }

        /// <summary>
        /// Whether the task has activities is decided entirely by the access layer's query.
        /// </summary>
        public bool IsHasActivity(string taskid)
        {
            return GetAccess().IsHasActivity(taskid);
        }

        public WF_TaskCollection GetWF_Tasks()
        {
            return GetAccess().GetWF_Tasks();
        }
    }
}
