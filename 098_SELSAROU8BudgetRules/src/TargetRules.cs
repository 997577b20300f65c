/*
 * Read-only lookups of target groups and single targets. Each call builds a fresh TargetAccess
 * with the current login data and transaction and returns its result unchanged.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    public class TargetRules:RulesBase
    {
        /// <summary>
        /// The transaction parameter defaults to null, so callers that only read may leave it out.
        /// </summary>
        public TargetRules(LoginData objLogin, TransactionWrapper objTrans = null)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// 获取指标组Collection对象
        /// </summary>
        /// <returns>指标组Collection对象</returns>
        public TargetGroupCollection GetTargetGroups()
        {
            return new TargetAccess(this.GetLoginData(), this.Transaction).GetTargetGroups();
        }

        /// <summary>
        /// 获取指标组对象
        /// </summary>
        /// <param name="strID">指标组编码</param>
        /// <returns>指标组对象</returns>
        public TargetGroup GetTargetGroup(string strID)
        {
            // Group and target lookups both take a code string; what comes back for an unknown
            // code is decided by TargetAccess.
            return new TargetAccess(this.GetLoginData(), this.Transaction).GetTargetGroup(strID);
        }

        /// <summary>
        /// 获取指标对象
        /// </summary>
        /// <param name="strID">指标编码</param>
        /// <returns>指标对象</returns>
        public BudgetTarget GetTarget(string strID)
        {
            return new TargetAccess(this.GetLoginData(), this.Transaction).GetTarget(strID);
        }
    }
}
