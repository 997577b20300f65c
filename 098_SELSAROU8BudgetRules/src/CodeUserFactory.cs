/*
 * Maps the five base code-scheme keys to the rules object for that archive, giving
 * CodeRuleRules.Update a way to ask whether a scheme is in use.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    public class CodeUserFactory : RulesBase
    {
        public CodeUserFactory(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Keys are compared case-sensitively, and any other key returns null; CodeRuleRules.Update
        /// only calls this for the five base keys.
        /// </summary>
        public CodeUser GetCodeUser(string codeKey)
        {
            if (codeKey.Equals("Organ"))
            {
                return new OrganRules(base.GetLoginData(), base.Transaction);
            }
            else if (codeKey.Equals("ItemType"))
            {
                return new ItemTypeRules(base.GetLoginData(), base.Transaction);
            }
            else if (codeKey.Equals("Genre"))
            {
                return new GenreRules(base.GetLoginData(), base.Transaction);
            }
            else if (codeKey.Equals("Hypothesis"))
            {
                return new HypothesisRules(base.GetLoginData(), base.Transaction);
            }
            else if (codeKey.Equals("Item"))
            {
                return new ItemRules(base.GetLoginData(), base.Transaction);
            }
            else
                return null;
        }
    }
}
