/*
 * Passes delete, update and query-by-account calls for subject mapping master records straight
 * through to one access object. That object is created lazily and shared by all calls on the
 * instance, under the caller's login and transaction.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    public class SubjectContradistinguish_MasterRules : RulesBase
    {      
        private SubjectContradistinguish_MasterAccess mAccess = null;
        

        public SubjectContradistinguish_MasterRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }
        /// <summary>
        /// The access object is built on first use and then reused, so every later call runs with
        /// the login data and transaction captured on that first call.
        /// </summary>
        private SubjectContradistinguish_MasterAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new SubjectContradistinguish_MasterAccess(base.GetLoginData(), base.Transaction);
            }

            return mAccess;
        }     

        /// <summary>
        /// 按科目，编制项目，删除科目对照
        /// </summary>
        /// <param name="cAccountID"></param>
        /// <param name="itemCode"></param>
        /// <param name="targetGroup"></param>
        public void Delete(string cAccountID, string itemCode, string targetGroup)
        {
            // No check is made here on the three keys; the access layer decides which rows match.
            this.GetAccess().Delete(cAccountID, itemCode, targetGroup);            
        }

        public void Update(SubjectContradistinguish_MasterCollection objs)
        {
            this.GetAccess().Update(objs);
        }
        /// <summary>
        /// 按科目得到科目对照
        /// </summary>
        /// <param name="cAccountID"></param>
        /// <returns></returns>
        public SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_Masters(string cAccountID)
        {
            return this.GetAccess().GetSubjectContradistinguish_Masters(cAccountID);
        }       
       
    }
}
