/*
 * Builds the same kind of SortedList of permission dimensions as BudgetDataCollectionAuth, but
 * from the columns of one DataRow instead of an object's properties. Caliber columns with a Key
 * part add an entry keyed by the cell's value and valued by the matching Code column; cItemCode
 * and cFormCode add Item and Form entries. The list is filled once in the constructor, and the
 * setRuleHash override can later add or replace the Form entry from the inherited FormCode.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 多张报表数据权限类
    /// </summary>
    public class BudgetDataListCellAuth : BudgetDataAuthRule
    {
        private DataRow CurrentRow;

        /// <summary>
        /// 获取多张报表数据信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="AuthRuleStrs"></param>
        public BudgetDataListCellAuth(DataRow row, string[] AuthRuleStrs)
        {
            authruleStrs = AuthRuleStrs;
            CurrentRow = row;
            RuleHashInfo = new SortedList();
            setAuthData();
        }

        private void setAuthData()
        {
            // Columns are visited in schema order; when two caliber Key columns carry the same
            // value, the first keeps its Code because later ones fail the Contains check.
            foreach (DataColumn Tc in CurrentRow.Table.Columns)
            {
                // Case-sensitive here, unlike the lowercase caliber test used for entity
                // properties.
                if (Tc.ColumnName.IndexOf("Caliber") >= 0)
                {
                    CaliberColumnAdd(Tc.ColumnName);
                }
                else
                {
                    OtherColumnAdd(Tc.ColumnName);
                }
            }
        }

        protected override void setRuleHash()
        {
            // Adds Form only when the row supplied no cFormCode entry.
            if (FormCode != null && !RuleHashInfo.Contains("Form")) RuleHashInfo.Add("Form", FormCode);

            // After the line above this holds whenever FormCode is set, so the row's Form value is
            // replaced by FormCode when BudgetAuthDataManager.Ht contains it as a value: row F01
            // with FormCode F02 found in Ht gives F02, otherwise F01 stays. No isAuthRuleStr check
            // is made on this path.
            if (FormCode != null && RuleHashInfo.Contains("Form"))
            {
                if(BudgetAuthDataManager.Ht.ContainsValue(FormCode))
                {
                    RuleHashInfo["Form"] = FormCode;
                }
            }
        }

        /// <summary>
        /// 添加项目、报表信息
        /// </summary>
        /// <param name="ColumnName"></param>
        private void OtherColumnAdd(string ColumnName)
        {
            if (ColumnName.ToLower().IndexOf("citemcode") >= 0 || ColumnName.ToLower().IndexOf("cformcode") >= 0)
            {
                // A database null comes back as DBNull rather than null, so it passes this test
                // and is stored as an empty string.
                if (CurrentRow[ColumnName] != null && isAuthRuleStr(getAuthColumnName(ColumnName))) RuleHashInfo.Add(getAuthColumnName(ColumnName), CurrentRow[ColumnName].ToString());
            }
        }
        
        /// <summary>
        /// 口径信息添加
        /// </summary>
        /// <param name="ColumnName"></param>
        private void CaliberColumnAdd(string ColumnName)
        {
            // Unlike the property version, a column holding both Key and Name still counts as a
            // key column; the matching Code column must exist or the row indexer throws.
            if (ColumnName.IndexOf("Key") >= 0)
            {
                if (!RuleHashInfo.Contains(CurrentRow[ColumnName].ToString()))
                {
                    if (isAuthRuleStr(CurrentRow[ColumnName].ToString()))
                    {
                        RuleHashInfo.Add(CurrentRow[ColumnName].ToString(), CurrentRow[ColumnName.Replace("Key", "Code")].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 获取权限数据属性名称
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        private string getAuthColumnName(string ColumnName)
        {
            if (ColumnName.Equals("cItemCode")) return "Item";
            else if (ColumnName.Equals("cFormCode")) return "Form";
            return null;
        }
    }
}
