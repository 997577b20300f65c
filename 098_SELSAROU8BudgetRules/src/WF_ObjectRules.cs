/*
 * Maintains and queries the workflow business objects by ID. All calls go through one
 * WF_ObjectAccess, which is created on first use with this instance's login data and transaction.
 * IsUseWFByObjID reports whether a given object has workflow enabled.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 工作流相关的对象的静态规则
    /// <remarks>工作流相关的对象的静态规则，工作流可以操作的业务对象有：预算编制，预算数据的审核，预算数据的调整，指标库编制，可以执行操作有添加，修改（审批），删除，查询，同时具有是否可以参与WF的方法；</remarks>
    /// </summary>
    public class WF_ObjectRules : RulesBase
    {
        private WF_ObjectAccess mAccess;
        public WF_ObjectRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        private WF_ObjectAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new WF_ObjectAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        public void Delete(string objid)
        {
            GetAccess().Delete(objid);
        }

        public void Update(WF_ObjectCollection objs)
        {
            GetAccess().Update(objs);
        }
        public WF_Object GetWF_Object(string objid)
        {
            return GetAccess().GetWF_Object(objid);
        }

        public bool Contains(string objid)
        {
            return GetAccess().Contains(objid);
        }
        public WF_ObjectCollection GetWF_Objects()
        {
            return GetAccess().GetWF_Objects();
        }
        /// <summary>
        /// Returns the object's BStart flag. An object ID with no stored object raises an
        /// AppException that names the ID, instead of returning false.
        /// </summary>
        public bool IsUseWFByObjID(string objID)
        {
            WF_Object obj = GetWF_Object(objID);
            if (obj != null)
            {
                return obj.BStart;
            }
            else
            {
                throw new AppException("工作流对象" + objID + "不存在！", new string[0]);
            }
        }
    }
}
