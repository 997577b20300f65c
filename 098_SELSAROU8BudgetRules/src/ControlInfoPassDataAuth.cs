/*
 * Builds RuleHashInfo for one control-indicator record from two fixed dimensions: Organ, taken
 * from the record's OrganCode, and Item, taken from the item code passed in. Each is added only
 * when isAuthRuleStr accepts its name, and both are set during construction.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制指标数据权限验证
    /// </summary>
    public class ControlInfoPassDataAuth : BudgetDataAuthRule
    {
        private SELSARO.U8.Budget.BO.CtrlInfoPassData infopassData;
        private string itemcode;
        public ControlInfoPassDataAuth(CtrlInfoPassData item, string[] AuthRuleStrs,string ItemCode)
        {
            infopassData = item;
            authruleStrs = AuthRuleStrs;
            itemcode = ItemCode;
            RuleHashInfo = new SortedList();
            setAuthData();
        }

        private void setAuthData()
        {
            if (isAuthRuleStr("Organ"))
            {
                // The list was just created empty, so from the constructor the Add branch is
                // taken; the replace branch matters only if an Organ entry already exists.
                if (RuleHashInfo.Contains("Organ"))
                    RuleHashInfo["Organ"] = infopassData.OrganCode;
                else
                    RuleHashInfo.Add("Organ", infopassData.OrganCode);
            }
            if(isAuthRuleStr("Item"))
                RuleHashInfo.Add("Item", itemcode);
        }
    }
}
