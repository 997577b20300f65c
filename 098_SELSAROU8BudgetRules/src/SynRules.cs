/*
 * Rules-layer calls for scheme records. Most calls pass through to a lazily created SynAccess. The
 * audit listing builds its own SynStyleAccess. Deletion first removes the scheme's form data
 * through AuthSetAccess and only then deletes the scheme itself.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    public class SynRules : RulesBase
    {
        private SynAccess mAccess = null;

   
        public SynRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }
        /// <summary>
        /// The SynAccess is created on first use and reused afterwards, keeping the login data and
        /// transaction current at that moment.
        /// </summary>
        private SynAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new SynAccess(base.GetLoginData(), base.Transaction);
            }

            return mAccess;
        }

        public Boolean Update(SynStyleCollection objs)
        {
            return this.GetAccess().Update(objs);
        }

        public Boolean UpdateMast(SynStyleCollection objs)
        {
            return this.GetAccess().UpdateMast(objs);
        }

        public SynStyle Select(string synCode)
        {
            return this.GetAccess().GetSynStyle(synCode);
        }
        /// <summary>
        /// 在审批中得到方案档案
        /// </summary>
        /// <returns></returns>
        public SynStyleCollection SelectAllSyn()
        {
            // A new SynStyleAccess is built on every call instead of the cached SynAccess; this
            // local name hides the field of the same name.
            SynStyleAccess mAccess = new SynStyleAccess(base.GetLoginData(), base.Transaction);
            return mAccess.GetSynStylesForAudit();
        }

        public SynStyleCollection SelectAll()
        {
            try
            {
                return this.GetAccess().SelectAll();
            }
            catch (AppException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        /// <param name="synCode">方案编号</param>
        /// <returns>成功(true)，失败(false)</returns>
        public Boolean Delete(string synCode)
        {
            AuthSetAccess accSA = new AuthSetAccess(GetLoginData(), base.Transaction);

            // The order matters: if the form data cannot be removed, AuthSetAccess.ShareString
            // becomes the message of an AppException with code 9999. In that case the scheme row
            // is left in place; it is deleted only after this step returns true.
            if (!accSA.delFormDatas(synCode))
            {
                throw new AppException(accSA.ShareString, 9999);
            }
            return this.GetAccess().Delete(synCode);
        }

    }
}
