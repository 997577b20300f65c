/*
 * Builds RuleHashInfo for one organization from two dimensions: Organ, taken from the Organ's
 * OrganCode, and Item, read from the Code attribute of the XmlNode's Item child element; each is
 * added only when isAuthRuleStr accepts its name.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 组织权限类
    /// </summary>
    public class OrganDataAuthRule : BudgetDataAuthRule
    {
        private XmlNode currentnode;
        private Organ currentOragan;

        /// <summary>
        /// 获取组织数据权限信息
        /// </summary>
        /// <param name="organ"></param>
        /// <param name="node"></param>
        /// <param name="AuthRuleStrs"></param>
        public OrganDataAuthRule(Organ organ, XmlNode node, string[] AuthRuleStrs)
        {
            authruleStrs = AuthRuleStrs;
            currentOragan = organ;
            currentnode = node;
            RuleHashInfo = new SortedList();
            setAuthData();
        }

        /// <summary>
        /// 初始化规则信息
        /// </summary>
        private void setAuthData()
        {
            // Both values are read before any rule check, so the node must have an Item child with
            // a Code attribute even when neither Organ nor Item is enabled; otherwise a
            // NullReferenceException is thrown.
            string OrganValue = currentOragan.OrganCode;
            //精确到项目
            string ItemValue = currentnode.SelectSingleNode("Item").Attributes["Code"].Value;

            if (isAuthRuleStr("Organ"))
            {
                if (RuleHashInfo.Contains("Organ"))
                    RuleHashInfo["Organ"] = OrganValue;
                else
                    RuleHashInfo.Add("Organ", OrganValue);
            }
            if (isAuthRuleStr("Item")) RuleHashInfo.Add("Item", ItemValue);
        }
    }
}
