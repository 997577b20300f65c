/*
 * Passes option-data reads, updates and deletes on to a lazily created OptionDataAccess, and
 * clears system or budget data inside one transaction. ClearData refuses to run unless a form
 * check passes. It then runs the clear steps chosen by a type code on the shared transaction,
 * commits, and on failure rolls back and leaves the message in ShareString.
 */
namespace SELSARO.U8.Budget.Rules
{
    using System;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework.Resources;

    public class OptionDataRules : RulesBase
    {
        private OptionDataAccess mAccess;
        public OptionDataRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans) { }

        /// <summary>
        /// Made on first use and then reused, so it keeps the transaction wrapper that was set at
        /// that moment.
        /// </summary>
        private OptionDataAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new OptionDataAccess(this.GetLoginData(), Transaction);
            }
            return mAccess;

        }

        public void Delete(string name)
        {
            GetAccess().Delete(name);
        }

        public void Update(OptionDataCollection objs)
        {
            GetAccess().Update(objs);
        }

        public OptionData GetOptionData(string name)
        {
            return GetAccess().GetOptionData(name);
        }

        public bool Contains(string name)
        {
            return GetAccess().Contains(name);
        }

        public OptionDataCollection GetOptionDatas()
        {
            return GetAccess().GetOptionDatas();
        }


        /// <summary>
        /// Returns true when the chosen clears commit. When the form check fails, it sets the
        /// OptionData.008 text in ShareString and returns false before any transaction is opened.
        /// </summary>
        public bool ClearData(int iType)
        {
            MakingAccess makingAccess = new MakingAccess(GetLoginData(), base.Transaction);
            if (!makingAccess.FormIsNotSubmit(""))
            {
                base.ShareString = BudgetResMgr.GetResString("OptionData.008");
                return false;
            }
            try
            {
                base.Transaction.Open();
                base.Transaction.Begin();

                //clear other
                using (BgSystemClearRules rules = new BgSystemClearRules(GetLoginData(), Transaction))
                {
                    // The codes combine 1 for the group system, 2 for the custom system and 4 for
                    // budget data; 6 = 2 + 4 clears the custom system and then budget data. Any
                    // other value clears nothing, yet still commits and returns true.
                    switch (iType)
                    {
                        case 1:
                            rules.ClearGroupSystem();
                            break;
                        case 2:
                            rules.ClearCustomSystem();
                            break;
                        case 3:
                            rules.ClearGroupSystem();
                            rules.ClearCustomSystem();
                            break;
                        case 4:
                            ClearBudgetData();
                            break;
                        case 5:
                            rules.ClearGroupSystem();
                            ClearBudgetData();
                            break;
                        case 6:
                            rules.ClearCustomSystem();
                            ClearBudgetData();
                            break;
                        case 7:
                            rules.ClearGroupSystem();
                            rules.ClearCustomSystem();
                            ClearBudgetData();
                            break;
                    }
                    base.Transaction.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the clear steps undoes all of them; the caller gets false and
                // the message in ShareString.
                base.Transaction.RollBack();
                this.ShareString = ex.Message;
                return false;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// Uses its own OptionDataAccess on the same transaction, so the clear is committed or
        /// rolled back together with the others.
        /// </summary>
        private void ClearBudgetData()
        {
            using (OptionDataAccess optionAccess = new OptionDataAccess(GetLoginData(), Transaction))
            {
                optionAccess.ClearDataAccess(3);
            }
        }
    }
}
