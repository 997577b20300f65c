/*
 * Decides whether a formula cell of a budget item takes the default formula, reading the third
 * character of a four-character target code as its column (1 current period, 2 next period, 3 last
 * column, 4 difference). Whenever ItemCode differs from strCurItemCode, it loads the item's target
 * codes from the given DataTable into the shared arrTargetList field. It then tests which of the
 * item's sibling columns exist, starting with all three and going down to single columns. The
 * column and the period then pick the answer. The first group whose switch matches the column
 * returns, and anything left unmatched ends as false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using System.Collections;


namespace SELSARO.U8.Budget.Rules
{
    // <公式规则>
    public partial class FormulaRules : RulesBase
    {
        // <判断是否是默认公式>
        private bool IsDefaultFormula(string ItemCode, string TargetCode, int iPeriod, DataTable dt)
        {
            //若是最后一列 肯定是默认公式
            if (TargetCode.Substring(2, 1) == "3")
                return true;

            //本期公式
            string strTarget1 = TargetCode.Substring(0, 2) + "1" + TargetCode.Substring(3, 1);
            //下期公式
            string strTarget2 = TargetCode.Substring(0, 2) + "2" + TargetCode.Substring(3, 1);
            //差异
            string strTarget3 = TargetCode.Substring(0, 2) + "4" + TargetCode.Substring(3, 1);

            #region <缓存处理>
            // The list is rebuilt only when the item changes. Otherwise the codes already held in
            // arrTargetList from an earlier call are reused, so dt is not read again for the same
            // item.
            if (strCurItemCode != ItemCode)
            {
                //存在记录 从datatable中取得 公式结果
                DataRow[] drTemp = dt.Select("cItemCode='" + ItemCode + "'");

                //不存在记录 则不能使用该行
                if (drTemp.Length <= 0)
                    return false;

                // The list is created on first use and emptied on later rebuilds, so no codes from
                // the previous item stay in it.
                if (arrTargetList == null)
                {
                    arrTargetList = new System.Collections.ArrayList();
                }
                else
                {
                    arrTargetList.RemoveRange(0, arrTargetList.Count);
                }

                // Adds one entry per matching row, duplicates included. Later checks only test
                // membership through IndexOf.
                foreach (DataRow rTemp in drTemp)
                {
                    arrTargetList.Add(rTemp["cTargetCode"].ToString());
                }
            }
            #endregion

            ArrayList arrlist = this.arrTargetList;

            // <三个相同公式>
            if (arrlist.IndexOf(strTarget1) >= 0 &&
                arrlist.IndexOf(strTarget2) >= 0 &&
                arrlist.IndexOf(strTarget3) >= 0)
            {
                // Example: TargetCode "AB1C" gives strTarget1 "AB1C", strTarget2 "AB2C" and
                // strTarget3 "AB4C". With all three listed, iPeriod 1 makes the current column not
                // default, while any other period makes it default.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                    case "2":
                        return false;
                    case "4":
                        return true;
                }
            }
            // 去掉最后1列 
            if (arrlist.IndexOf(strTarget1) >= 0 &&
                arrlist.IndexOf(strTarget2) >= 0)
            {
                // Reached when the current and next columns exist without a difference column. The
                // answers match the three-column case above.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                    case "2":
                        return false;
                    case "4":
                        return true;
                }
            }

            //第2列公式完全相同
            if (arrlist.IndexOf(strTarget1) >= 0 &&
                arrlist.IndexOf(strTarget3) >= 0)
            {
                // Current and difference columns without a next column. Here the next column
                // counts as default and the difference column does not.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                    case "2":
                        return true;
                    case "4":
                        return false;
                }
            }

            //第3列公式完全相同
            if (arrlist.IndexOf(strTarget2) >= 0 &&
                arrlist.IndexOf(strTarget3) >= 0)
            {
                // Next and difference columns without a current column. The current column is
                // default, and the period decides for the difference column.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        return true;
                    case "2":
                        return false;
                    case "4":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                }
            }

            //两两相同 （第 1列与第2列相同）
            if (arrlist.IndexOf(strTarget2) >= 0)
            {
                // Only the next column is present among the three. The outcome is the same as in
                // the current-and-next case.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                    case "2":
                        return false;
                    case "4":
                        return true;
                }
            }

            // 去掉最后2列
            if (arrlist.IndexOf(strTarget1) >= 0)
            { 
                // Only the current column is present. The current and next columns are not
                // default, and the difference column is.
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        return false;
                    case "2":
                        return false;
                    case "4":
                        return true;
                }
            }

            // Only the difference column is present. The period decides for the current column,
            // and the next column is default.
            if (arrlist.IndexOf(strTarget3) >= 0)
            {
                switch (TargetCode.Substring(2, 1))
                {
                    case "1":
                        if (iPeriod == 1)
                            return false;
                        else
                            return true;
                    case "2":
                        return true;
                    case "4":
                        return false;
                }
            }

            // Reached when none of the three codes is in the list, or when the column character is
            // not 1, 2 or 4, because then no switch returns.
            return false;
        }
    }
    // </公式规则>
}
