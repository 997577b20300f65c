/*
 * Passes reference-formula reads, updates and deletes by item code on to a RefFormulaAccess that
 * is created on first use and kept for the object's lifetime.
 */
namespace SELSARO.U8.Budget.Rules
{
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.BO;

    public class RefFormulaRules : RulesBase
    {
        private RefFormulaAccess mAccess;
        public RefFormulaRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans) { }

        /// <summary>
        /// Made once and reused, so every call goes through the transaction wrapper that was set
        /// when it was made.
        /// </summary>
        private RefFormulaAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new RefFormulaAccess(this.GetLoginData(), Transaction);
            }
            return mAccess;

        }

        public void DeleteByItemCode(string itemCode)
        {
            GetAccess().DeleteByItemCode(itemCode);
        }

        public void Update(string itemCode, RefFormulaCollection objs)
        {
            GetAccess().Update(itemCode, objs);

        }

        public RefFormulaCollection GetRefFormulas()
        {
            return GetAccess().GetRefFormulas();
        }

        public RefFormulaCollection GetRefFormulasByItemCode(string itemCode)
        {
            return GetAccess().GetRefFormulasByItemCode(itemCode);

        }
    }
}
