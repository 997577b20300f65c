/*
 * Provides the form-formula entry for data exchange, but does no work: the name comes from the
 * "Formformula.Title" resource string, the id is an empty string, the condition is a new default
 * Condition, Import ignores its argument and Export returns null.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
    public class FormformulaExchange : RulesBase, IDataExchange
    {
        public FormformulaExchange(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans)
		{
        }

        #region IDataExchange Members

        public string GetName()
        {
            return BudgetResMgr.GetResString("Formformula.Title");
        }

        public string GetId()
        {
            return "";
        }

        public void Import(DataExchange objDataExchange)
        {
        }

        public Condition GetCondition()
        {
            return new Condition();
        }
        /// <summary>
        /// Returns null rather than the exchange object it was given, so callers get nothing back
        /// to read content from.
        /// </summary>
        public DataExchange Export(DataExchange objDataExchange)
        {
            return null;
        }
        #endregion

    }
}
