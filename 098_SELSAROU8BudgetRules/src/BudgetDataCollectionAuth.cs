/*
 * Builds a SortedList of permission dimensions for one arbitrary entity by reflecting over its
 * public properties. Caliber properties with a Key part add an entry keyed by that Key's value and
 * valued by the matching Code property, while ItemCode and FormCode add Item and Form entries.
 * Only names that isAuthRuleStr accepts are added, and the whole list is filled once inside the
 * constructor.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Reflection;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 现金流量表权限类
    /// </summary>
    public class BudgetDataCollectionAuth : BudgetDataAuthRule
    {
        /// <summary>
        /// Any object works here; only its public properties, found by reflection on the runtime
        /// type, decide what goes into RuleHashInfo.
        /// </summary>
        private object entity;

        /// <summary>
        /// 获取现金流量表数据信息
        /// </summary>
        /// <param name="Entity"></param>
        /// <param name="AuthRuleStrs"></param>
        public BudgetDataCollectionAuth(object Entity, string[] AuthRuleStrs)
        {
            authruleStrs = AuthRuleStrs;
            entity = Entity;
            // Each instance gets its own list, filled entirely by setAuthData before the
            // constructor returns, so the object is ready for checks as soon as it is built.
            RuleHashInfo = new SortedList();

            setAuthData();
        }

        private void setAuthData()
        {
            // GetProperties returns no guaranteed order, so when two caliber Key properties hold
            // the same value, which Code is kept depends on which property comes first.
            foreach (PropertyInfo property in entity.GetType().GetProperties())
            {
                // The caliber test ignores case, while the Key and Name tests in
                // CaliberPropertyAdd are case-sensitive.
                if (property.Name.ToLower().IndexOf("caliber") >= 0)
                {
                    CaliberPropertyAdd(property.Name);
                }
                else
                {
                    OtherPropertyAdd(property.Name);
                }
            }
        }

        /// <summary>
        /// 口径信息添加
        /// </summary>
        /// <param name="PropertyName"></param>
        private void CaliberPropertyAdd(string PropertyName)
        {
            // Accepts names containing Key where Name is absent or sits at the very start;
            // CaliberKey1 passes, CaliberKeyName is skipped. The Key property must hold a non-null
            // value, and a twin property named with Key replaced by Code must exist.
            if (PropertyName.IndexOf("Key") >= 0 && PropertyName.IndexOf("Name") <= 0)
            {
                string key = entity.GetType().GetProperty(PropertyName).GetValue(entity, null).ToString();
                if (!RuleHashInfo.Contains(key))
                {
                    if (isAuthRuleStr(key))
                    {
                        // With CaliberKey1 holding Dept and CaliberCode1 holding D01, the entry
                        // added is Dept mapped to D01.
                        RuleHashInfo.Add(key, entity.GetType().GetProperty(
                            PropertyName.Replace("Key", "Code")).GetValue(entity, null).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 添加项目、报表的权限信息
        /// </summary>
        /// <param name="PropertyName"></param>
        private void OtherPropertyAdd(string PropertyName)
        {
            object value = entity.GetType().GetProperty(PropertyName).GetValue(entity, null);
            // The substring test ignores case, but getAuthName maps only the exact names ItemCode
            // and FormCode to Item and Form and returns null for anything else, such as a property
            // named itemcode.
            if (PropertyName.ToLower().IndexOf("itemcode") >= 0 || PropertyName.ToLower().IndexOf("formcode") >= 0)
            {
                if (value != null)
                {
                    if (isAuthRuleStr(getAuthName(PropertyName))) RuleHashInfo.Add(getAuthName(PropertyName), value.ToString());
                }
            }
        }

        /// <summary>
        /// 获取权限数据属性名称
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        private string getAuthName(string PropertyName)
        {
            if (PropertyName.Equals("ItemCode")) return "Item";
            else if (PropertyName.Equals("FormCode")) return "Form";
            return null;
        }
    }
}
