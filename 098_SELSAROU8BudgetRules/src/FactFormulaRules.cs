/*
 * Forwards fact-formula reads, deletes and saves to a FactFormulaAccess object, keyed mostly by
 * item code.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
	public class FactFormulaRules : RulesBase
	{
        public FactFormulaRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
		{
		}

		#region variable
		private SELSARO.U8.Budget.Access.FactFormulaAccess mAccess = null;
		#endregion

        /// <summary>
        /// Built lazily with the login data and the Transaction present at first use, then shared
        /// by all later calls on this instance.
        /// </summary>
        private SELSARO.U8.Budget.Access.FactFormulaAccess GetAccess()
        {
            if (this.mAccess == null)
            {
                this.mAccess = new FactFormulaAccess(GetLoginData(), this.Transaction);
            }
            return this.mAccess;

        }

        #region 
        public void DeleteByItemCode(string itemCode)
        {
			GetAccess().DeleteByItemCode(itemCode);
		}
	

		/// <summary>
		/// Takes the item code alongside the collection; how the two are combined is decided by
		/// FactFormulaAccess.Update.
		/// </summary>
		public void Update(string itemCode, FactFormulaCollection objs)
		{
			GetAccess().Update(itemCode, objs);
		}

		public FactFormulaCollection GetFactFormulas()
		{
            return GetAccess().GetFactFormulas();
		}
		public FactFormulaCollection GetFactFormulasByItemCode(string itemCode)
		{
			return GetAccess().GetFactFormulasByItemCode(itemCode);
		}
		#endregion

	}
}
