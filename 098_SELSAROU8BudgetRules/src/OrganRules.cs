/*
 * Passes organ reads, updates and deletes on to an OrganAccess that is created on first use and
 * kept. Loads the Organ code rule once and caches it. IsUsed tells whether bg_organ holds any rows
 * by running a count on the transaction wrapper.
 */
namespace SELSARO.U8.Budget.Rules
{
    using System;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.SystemFramework.Utility;
    using SELSARO.U8.Budget.BO;

    public class OrganRules : RulesBase, CodeUser
    {
        private OrganAccess mAccess;
        private CodeRule mCodeRule;
        public OrganRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans) { }

        private OrganAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new OrganAccess(this.GetLoginData(),Transaction);
            }
            return mAccess;

        }

        /// <summary>
        /// Loaded on first call and kept, so a rule changed later in the same object is not seen.
        /// </summary>
        private CodeRule GetCodeRule()
        {
            if (mCodeRule == null)
            {
                mCodeRule = (new CodeRuleAccess(GetLoginData(), base.Transaction)).GetCodeRule("Organ");
            }
            return mCodeRule;
        }

        public bool Delete(string organcode)
        {
            return GetAccess().Delete(organcode);
        }

        public bool Update(OrganCollection objs)
        {
            return GetAccess().Update(objs);
        }

        public Organ GetOrgan(string organcode)
        {
            return GetAccess().GetOrgan(organcode);
        }

        public bool Contains(string organcode)
        {
            return GetAccess().Contains(organcode);
        }

        public OrganCollection GetOrgans()
        {
            return GetAccess().GetOrgans();
        }

        public OrganCollection GetChildOrgans(string organCode)
        {
            return GetAccess().GetChildOrgans(organCode);
        }


        /// <summary>
        /// 是否已经有数据使用部门档案,
        /// 有两种情况，一种是预算自有的预算机构档案，另一种是非预算自有的预算机构档案
        /// </summary>
        /// <returns></returns>
        public bool IsUsed()
        {
            // Opens the wrapper for the count and closes it in finally, whether the query succeeds
            // or throws.
            base.Transaction.Open();
            try
            {
                System.Data.SqlClient.SqlCommand selectCmd = base.Transaction.NewCommand();
                selectCmd.CommandText="select count(*) icount from bg_organ";
                // Any row at all in bg_organ counts as use, whatever kind of organ it is.
                if (System.Convert.ToInt16(selectCmd.ExecuteScalar()) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                base.Transaction.Close();
            }
        }

    }
}
