/*
 * Chooses a calculation rule for one budget item and target group from the kinds of target present
 * for that pair. GetRule reads target codes that are either on a form row marked bInput=1 or
 * defined in bg_budgetformula. It reduces each code with BudgetTarget.GetTarget3, drops "3", then
 * sorts and concatenates the rest and maps that string to one of Rule1 to Rule6. The choice is
 * cached per instance, so the query inside the opened Transaction runs once per pair, and
 * GenerateRule is the public entry point.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;

using System.Data.SqlClient;
using SELSARO.U8.Budget.BO;


namespace SELSARO.U8.Budget.Rules.Calc
{
    public class RuleGenerator:RulesBase
    {
        /// <summary>
        /// Cache from the "item#group" key to the chosen RuleBase; it is created on first use and
        /// can hold null for combinations that match no rule.
        /// </summary>
        Hashtable mTargetRules;
        public RuleGenerator(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
		{
		}
        private RuleBase GetRule(String itemCode,String targetGroupCode)
        {
            

            if (mTargetRules == null)
            {
                mTargetRules = new Hashtable();

            }

            // The "#" separator joins the pair into one key, e.g. item "A1" and group "101" give
            // "A1#101".
            String strKey = itemCode + "#" + targetGroupCode;

            // Contains is true even for a cached null, so a pair with no rule is not queried
            // again.
            if (mTargetRules.Contains(strKey))
            {
                return (RuleBase)(mTargetRules[strKey]);
            }
            // The transaction is opened only on a cache miss and is closed in the finally block,
            // also when the query throws.
            Transaction.Open();
            try
            {
                // Both halves of the union keep only codes whose last three characters equal the
                // group code, whose first character is not '2', whose second is '1' and whose
                // third is not '5'; the union also removes duplicate codes.
                string sql = "select cTargetCode from dbo.BG_FormItemTarget "
                + " where cFormCode in( select cFormCode from dbo.BG_FormItemTargetGroup "
                + " where cItemCode =@ItemCode and cTargetGroup=@TargetGroup and bInput=1 ) "

                + " and cItemCode =@ItemCode and right(cTargetCode,3)=@TargetGroup and left(cTargetCode,1)<>'2' and "
                + " substring(cTargetCode,2,1)='1' and substring(cTargetCode,3,1)<>'5' "
                 
                + " union "
                 
                + " select cTargetCode from bg_budgetformula "
                + "   where cItemCode=@ItemCode and right(cTargetCode,3)=@TargetGroup and left(cTargetCode,1)<>'2' and "
                + " substring(cTargetCode,2,1)='1' and substring(cTargetCode,3,1)<>'5' ";
 

                SqlCommand cmd = Transaction.NewCommand();
                cmd.CommandText = sql;
                // A null item or group code is sent as an empty string.
                cmd.Parameters.AddWithValue("@ItemCode", itemCode ?? "");
                cmd.Parameters.AddWithValue("@TargetGroup", targetGroupCode ?? "");
  
                ArrayList items = new ArrayList();

                SqlDataReader objRead = cmd.ExecuteReader();
                while (objRead.Read())
                {                
                    String strCode=BudgetTarget.GetTarget3(objRead[0].ToString());
                    //如果不是本期累计，则使用公式。
                    if (strCode != "3")
                        items.Add(strCode);
                }
                objRead.Close();
                // Sorting makes the combined code independent of row order: reduced codes "4",
                // "1", "2" become "124".
                items.Sort();

                string sCode="";
                foreach (String aa in items)
                {
                    sCode += aa;
                }

                RuleBase rule= null;
                // Any string not listed, including "" when no row survives, leaves rule null; "12"
                // and "124" both map to Rule1.
                switch(sCode)
                {
                    case "124":
                    case "12":
                        rule =new Rule1();
                        break;
                    case "14":
                        rule = new Rule2();
                        break;
                    case "24":
                        rule = new Rule3();
                        break;
                    case "2":
                        rule = new Rule4();
                        break;
                    case "1":
                        rule = new Rule5();
                        break;
                    case "4":
                        rule = new Rule6();
                        break;
                }

                // Null results are cached too; the key cannot already exist because of the
                // Contains check above.
                mTargetRules.Add(strKey, rule);
                return rule;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Transaction.Close();
            }


            
        }

        /// <summary>
        /// Callers get the cached rule, or null when no case matched.
        /// </summary>
        public RuleBase GenerateRule(String itemCode, String targetGroupCode)
        {
            return GetRule(itemCode, targetGroupCode);
        }
        
    }
}
