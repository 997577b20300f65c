/*
 * Builds RuleHashInfo from one row of a control-indicator report table, following the column
 * scheme of BudgetDataListCellAuth but with a t prefix. Columns containing tCaliber and Key yield
 * an entry keyed by the cell value and valued by the matching Code column, while tItemCode and
 * tFormCode yield Item and Form. Everything is filled in the constructor, and setRuleHash only
 * supplies Form from FormCode when the row gave none.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制指标报告表权限验证
    /// </summary>
    public class CtrlReportDataAuth : BudgetDataAuthRule
    {
        private DataRow CurrentRow;

        /// <summary>
        /// 获取控制指标报告表数据信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="AuthRuleStrs"></param>
        public CtrlReportDataAuth(DataRow row, string[] AuthRuleStrs)
        {
            authruleStrs = AuthRuleStrs;
            CurrentRow = row;
            RuleHashInfo = new SortedList();
            setAuthData();
        }

        private void setAuthData()
        {
            foreach (DataColumn Tc in CurrentRow.Table.Columns)
            {
                // Case-sensitive; a caliber column without the t prefix falls through to
                // OtherColumnAdd and is ignored there unless its name contains titemcode or
                // tformcode.
                if(Tc.ColumnName.IndexOf("tCaliber")>=0)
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
            // Never replaces a Form value read from the row and does not consult isAuthRuleStr
            // first.
            if (FormCode != null && !RuleHashInfo.Contains("Form")) RuleHashInfo.Add("Form", FormCode); 
        }
         
        /// <summary>
        /// 添加项目、报表信息
        /// </summary>
        /// <param name="ColumnName"></param>
        private void OtherColumnAdd(string ColumnName)
        {
            if (ColumnName.ToLower().IndexOf("titemcode") >= 0 || ColumnName.ToLower().IndexOf("tformcode") >= 0)
            {
                // A DBNull cell passes the null test and is stored as an empty string.
                if (CurrentRow[ColumnName] != null && isAuthRuleStr(getAuthColumnName(ColumnName)))
                    RuleHashInfo.Add(getAuthColumnName(ColumnName), CurrentRow[ColumnName].ToString());
            }
        }

        /// <summary>
        /// 口径信息添加
        /// </summary>
        /// <param name="ColumnName"></param>
        private void CaliberColumnAdd(string ColumnName)
        {
            // The Code twin column must exist, so tCaliberKey1 requires tCaliberCode1, or the row
            // indexer throws.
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
            if (ColumnName.Equals("tItemCode")) return "Item";
            else if (ColumnName.Equals("tFormCode")) return "Form";
            return null;
        }
    }
}
