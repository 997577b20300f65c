/*
 * Computes year, quarter and month totals for one formula cell by combining adjusted rows, which
 * hold a new value per period, with opening rows, which hold twelve period columns fPeriod1 to
 * fPeriod12. Each GetXxxDataByRg method makes two passes. The first pass adds the new values of
 * adjusted rows whose period falls in the requested span. The second pass adds opening values,
 * either skipping keys that already have an adjusted row or adding the stored column and
 * subtracting it back for each adjusted row of the same key in that period. isExistsRowByRegulate
 * supplies the eight-field key match used for this, and the characters of TargetCode from index 2
 * decide whether a span is represented by its first period, its last period, or the sum of all its
 * periods. RegulateDataBind upserts one calculated cell into Tables[1] of a RegulateData, while
 * the two Convert methods rewrite caliber keys in Tables[0] of a FormulaData in place.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
        #region 按照集团调整汇总公式运算全年数据

        // 计算周期
        // 目标编码
        // rows 当前子集的非期初期
        // oldrows 子集的期初数据
        private decimal GetYearDataByRg(string TargetCode, int iPeriod, DataRow[] rows, DataRow[] oldrows)
        {
            //如果是价格调整这里取所有的数据
            //20070927 添加用于避免WFE提示价格调整单只能有一行数据的BUG
            if (TargetCode.Substring(2, 2) == "24" && this.CheckPriceTargetIsCollectByRG(rows, oldrows))
                return 0;
            


            // Year total for one cell: rows are the adjusted entries, with fNewValue and a period
            // in Period_Field, and oldrows are the opening entries with columns fPeriod1 to
            // fPeriod12. TargetCode must have at least four characters, or the Substring calls
            // throw ArgumentOutOfRangeException.
            decimal Calcuresult = 0;
            // First pass, over new values. The character at index 2 of TargetCode picks the
            // representative period. '1', and the code 24 (tested in the same branch, ahead of
            // '3'/'4'), take only period 1; '3' or '4' take only the last period; any other code
            // sums every period. Rows whose type is not year, quarter or month add nothing.
            foreach (DataRow row in rows)
            {
                string strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                switch (strPeriodType)
                {
                    // Year-type items have a single value, so every adjusted row of this type
                    // counts whatever its period.
                    case "年":
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        break;
                    case "季":
                        // For example, a target with '1' at index 2 counts only adjusted quarter
                        // 1, one with '4' only quarter 4, and one with '5' all four quarters.
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {
                            //如果是1,12个月的汇总,取其中季度类型的科目的第一个季度的值汇总

                            if (Convert.ToInt16(row[Period_Field]) != 1) continue;

                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {
                            //如果是4,3季度的,取第4个季度的值汇总
                            if (Convert.ToInt16(row[Period_Field]) != 4) continue;

                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        else
                        {
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        break;
                    case "月":
                        // Same selection for month items: month 1 for '1'/24, month 12 for
                        // '3'/'4', and all twelve months otherwise.
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {
                            //如果是1,12个月的汇总,取其中月度类型的科目的第一个月的值汇总

                            if (Convert.ToInt16(row[Period_Field]) == 1)
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {
                            //如果是4,3季度的,取第12个月的值汇总
                            if (Convert.ToInt16(row[Period_Field]) == 12)
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        else
                        {
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        }
                        break;
                }
            }
            // Second pass, over opening values. The pattern is to add the stored column(s), then
            // subtract the column again for each adjusted row with the same eight-field key in a
            // counted period, so that period is taken only from the first pass and not counted
            // twice.
            foreach (DataRow row in oldrows)
            {
                string strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                switch (strPeriodType)
                {
                    case "年":
                        // A year-type opening value lives in fPeriod1 and is skipped whenever any
                        // adjusted row shares its key; the period is not compared, because the
                        // first pass already supplied the year value.
                        if (isExistsRowByRegulate(row, rows)) continue;
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);
                        break;
                    case "季":
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {

                            // Quarter values sit in the column of the quarter's first month:
                            // quarter p is fPeriod(p*3-2), so quarter 1 is fPeriod1 and quarter 4
                            // is fPeriod10.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == 1)
                                {
                                    // With period 1 the index is 1*3-2 = 1, so this removes the
                                    // fPeriod1 just added and the adjusted new value stands in its
                                    // place.
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field]) * 3 - 2).Trim()]);
                                }
                            }
                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {

                            // Last-quarter targets read quarter 4 from its first-month column,
                            // fPeriod10.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod10"]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == 4)
                                {
                                    // Period 4 gives 4*3-2 = 10, cancelling the fPeriod10 added
                                    // above when the key has an adjusted quarter 4.
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field]) * 3 - 2).Trim()]);
                                }
                            }
                        }
                        else
                        {
                            // All four quarter columns are summed for other targets; below, each
                            // adjusted row of the same key removes its own quarter's column, e.g.
                            // an adjusted quarter 3 removes fPeriod7.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]) + DataTypeConvert.ConvertToDecimal(row["fPeriod4"]) + DataTypeConvert.ConvertToDecimal(row["fPeriod7"]) + DataTypeConvert.ConvertToDecimal(row["fPeriod10"]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                                {
                                    // No period condition here, since every quarter was added
                                    // above.
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field]) * 3 - 2).Trim()]);
                                }
                            }
                        }
                        break;
                    case "月":
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);//2005－10－17 修改高级筛选重新截取数据汇总全年数据不计算（期初）以后修改上面为步加

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == 1)
                                {
                                    // For month items the column index is the period itself, with
                                    // no quarter mapping, so this is fPeriod1.
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field])).Trim()]);
                                }
                            }
                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {
                            // Month 12 opening value for the '3'/'4' targets, cancelled below if
                            // the key has an adjusted month 12.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod12"]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == 12)
                                {
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field])).Trim()]);
                                }
                            }
                        }
                        else
                        {
                            // Full year for other targets: add fPeriod1 to fPeriod12, then
                            // subtract the month column of each adjusted row of the same key; e.g.
                            // an adjusted month 5 removes fPeriod5.
                            for (int i = 1; i <= 12; i++)
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod" + i.ToString().Trim()]);
                            }
                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                                {
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(Convert.ToInt16(led_row[Period_Field])).Trim()]);
                                }
                            }
                        }
                        break;
                }
            }

            // When both arrays are empty, the result is 0.
            return Calcuresult;

        }
        #endregion

        #region 按照集团调整汇总公式运算季度数据
        /// <summary>
        /// Quarter total for quarter iPeriod (1 to 4), built with the same two passes. It throws
        /// AppException when an opening row's key has adjustments but no adjusted row fell in the
        /// requested quarter, and it returns 0 for year-type items unless the target is 24.
        /// </summary>
        private decimal GetSeasonDataByRg(string TargetCode, int iPeriod, DataRow[] rows, DataRow[] oldrows)
        {
            //如果是价格调整这里取所有的数据
            //20070927 添加用于避免WFE提示价格调整单只能有一行数据的BUG
            if (TargetCode.Substring(2, 2) == "24" && CheckPriceTargetIsCollectByRG(rows, oldrows))
                return 0;

            string strPeriodType;

            decimal Calcuresult = 0;

            // One flag for all keys, not one per key. A single adjusted row landing in the
            // requested quarter suppresses the second-pass exceptions for every key.
            bool bExistPeriod = false;//是否存在所要计算周期的值,解决期初无数据时,引起的bug

            foreach (DataRow row in rows)
            {
                strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                switch (strPeriodType)
                {
                    // Year-type items count only under target 24, where the value of period 1
                    // stands for the quarter. Under any other target, the first year-type row
                    // makes the whole method return 0 at once.
                    case "年":
                        switch (TargetCode.Substring(2, 2))
                        {
                            case "24":
                                // This continue moves on to the next row of the foreach, leaving
                                // both switches.
                                if (Convert.ToInt16(row[Period_Field]) != 1) continue;

                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);

                                bExistPeriod = true;
                                break;
                            default:
                                return 0;
                        }
                        break;
                    // Quarter rows count only when their period equals iPeriod, whatever the
                    // target.
                    case "季":
                        //如果是所要的季度,则加上
                        if (Convert.ToInt16(row[Period_Field]) != iPeriod) continue;
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                        break;
                    case "月":
                        // Month rows: '1'/24 take the quarter's first month (quarter 2 -> month
                        // 4), '3'/'4' the last month (quarter 2 -> month 6), and any other target
                        // all three months (4, 5 and 6).
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {

                            if (Convert.ToInt16(row[Period_Field]) == (iPeriod * 3 - 2))
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                                bExistPeriod = true;
                            }

                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {
                            if (Convert.ToInt16(row[Period_Field]) == (iPeriod * 3))
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                                bExistPeriod = true;
                            }
                        }
                        else
                        {
                            // The row's period is compared with each of the three months; at most
                            // one can match, so a row adds at most once.
                            for (int i = iPeriod * 3 - 2; i <= iPeriod * 3; i++)
                            {
                                if (Convert.ToInt16(row[Period_Field]) == i)
                                {
                                    Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                                    bExistPeriod = true;
                                }
                            }
                        }
                        break;
                }
            }
            // Second pass over opening values for the requested quarter.
            foreach (DataRow row in oldrows)
            {
                strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                switch (strPeriodType)
                {
                    case "年":
                        switch (TargetCode.Substring(2, 2))
                        {
                            // Under 24, an unadjusted key contributes its fPeriod1. An adjusted
                            // key contributes nothing here, because its value came from the first
                            // pass, but it throws when no adjusted row matched the quarter.
                            case "24":
                                //进行判断,以查看所要汇总的行中是否有年度类型的科目
                                if (!isExistsRowByRegulate(row, rows))
                                {
                                    //肯定有1个以上所要取值的月度科目
                                    Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);
                                }
                                else
                                {
                                    if (!bExistPeriod)
                                    {
                                        // The message reads "this period was not found"; the
                                        // AppException replaces any partial sum.
                                        throw new AppException("没有找到此周期");
                                    }
                                }
                                break;

                            default:
                                // Same rule as in the first pass: year items outside target 24
                                // yield 0.
                                return 0;
                        }
                        break;
                    case "季":

                        // An unadjusted key adds the requested quarter's column, e.g. quarter 3 ->
                        // fPeriod7. An adjusted key adds nothing, because its new value is already
                        // in the sum.
                        if (!isExistsRowByRegulate(row, rows))
                        {
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(iPeriod * 3 - 2).Trim()]);
                        }
                        else
                        {
                            if (!bExistPeriod)
                            {
                                throw new AppException("没有找到此周期");
                            }
                        }
                        break;
                    case "月":
                        // For month items, the check runs before the column sums. A month-type
                        // opening row whose key was adjusted throws when no adjusted row matched
                        // the requested quarter.
                        if (!bExistPeriod && isExistsRowByRegulate(row, rows))
                        {
                            throw new AppException("没有找到此周期");
                        }
                        // After the check, the add-then-cancel pattern of the year method is
                        // applied, limited to this quarter's months.
                        if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                        {

                            // First month of the quarter, e.g. quarter 4 -> fPeriod10; cancelled
                            // below when an adjusted row of the key has that month.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(iPeriod * 3 - 2).Trim()]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == (iPeriod * 3 - 2))
                                {
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(iPeriod * 3 - 2).Trim()]);
                                }
                            }
                        }
                        else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                        {
                            // Last month of the quarter, e.g. quarter 4 -> fPeriod12.
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(iPeriod * 3).Trim()]);

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString()
                                    && Convert.ToInt16(led_row[Period_Field]) == (iPeriod * 3))
                                {
                                    Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + Convert.ToString(iPeriod * 3).Trim()]);
                                }
                            }
                        }
                        else
                        {
                            //其他情况将季度计算改由自己来实现

                            for (int i = iPeriod * 3 - 2; i <= iPeriod * 3; i++)
                            {
                                // Sums the three month columns, e.g. quarter 2 -> fPeriod4 +
                                // fPeriod5 + fPeriod6.
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod" + i.ToString().Trim()]);
                            }

                            foreach (DataRow led_row in rows)
                            {
                                if (led_row["cItemCode"].ToString() == row["cItemCode"].ToString()
                                    && led_row["cTargetCode"].ToString() == row["cTargetCode"].ToString()
                                    && led_row["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString()
                                    && led_row["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString()
                                    && led_row["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString()
                                    && led_row["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString()
                                    && led_row["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString()
                                    && led_row["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                                {
                                    // Only adjusted months inside the quarter are subtracted, so
                                    // an adjusted month 8 leaves a quarter-2 sum unchanged.
                                    for (int i = iPeriod * 3 - 2; i <= iPeriod * 3; i++)
                                    {
                                        if (Convert.ToInt16(led_row[Period_Field]) == i)
                                        {
                                            Calcuresult -= DataTypeConvert.ConvertToDecimal(row["fPeriod" + i.ToString().Trim()]);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }

            // Returns the combined quarter value, or 0 when both arrays are empty.
            return Calcuresult;

        }
        #endregion

        #region 按照集团调整汇总公式运算月度数据
        /// <summary>
        /// Month total for month iPeriod (1 to 12). Quarter and year items are accepted only under
        /// target 24, where they map to the quarter containing the month or to the year value. It
        /// throws AppException under the same shared-flag rule as the quarter method.
        /// </summary>
        private decimal GetMonthDataByRg(string TargetCode, int iPeriod, DataRow[] rows, DataRow[] oldrows)
        {
            //如果是价格调整这里取所有的数据
            //20070927 添加用于避免WFE提示价格调整单只能有一行数据的BUG
            if (TargetCode.Substring(2, 2) == "24" && this.CheckPriceTargetIsCollectByRG(rows, oldrows))
                return 0;

            decimal Calcuresult = 0;

            string strPeriodType;

            // Set once any adjusted row hits the requested month; shared by all keys.
            bool bExistPeriod = false;
            // Any row that is not month-type, and is not a quarter- or year-type row under target
            // 24, ends the method with 0 at once.
            foreach (DataRow row in rows)
            {
                strPeriodType = strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                // Maps the month to its quarter: months 1-3 -> quarter 1, 4-6 -> 2, 7-9 -> 3,
                // 10-12 -> 4. For iPeriod 8, only quarter-3 rows add. The ranges don't overlap, so
                // a row adds at most once.
                if (strPeriodType == "季" && TargetCode.Substring(2, 2) == "24")
                {
                    if (iPeriod >= 1 && iPeriod <= 3 && Convert.ToInt16(row[Period_Field]) == 1)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }

                    if (iPeriod >= 4 && iPeriod <= 6 && Convert.ToInt16(row[Period_Field]) == 2)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }

                    if (iPeriod >= 7 && iPeriod <= 9 && Convert.ToInt16(row[Period_Field]) == 3)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }

                    if (iPeriod >= 10 && iPeriod <= 12 && Convert.ToInt16(row[Period_Field]) == 4)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }
                }
                else if (strPeriodType == "年" && TargetCode.Substring(2, 2) == "24")
                {
                    // Year rows under 24 carry their value in period 1.
                    if (Convert.ToInt16(row[Period_Field]) == 1)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }
                }
                else if (strPeriodType == "月")
                {
                    // Month rows must match the requested month exactly.
                    if (Convert.ToInt16(row[Period_Field]) == iPeriod)
                    {
                        Calcuresult += DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                        bExistPeriod = true;
                    }
                }
                else return 0;

            }
            foreach (DataRow row in oldrows)
            {
                strPeriodType = GetPeriodTypeByItemCode(row["cItemCode"].ToString());
                // Month-type opening rows contribute here, and under target 24 so do quarter- and
                // year-type rows. Rows of other types from the opening data are ignored.
                if (strPeriodType == "月" || ((strPeriodType == "季" || strPeriodType == "年") && TargetCode.Substring(2, 2) == "24"))
                {
                    // Adjusted keys add nothing from the opening data; their value comes only from
                    // the first pass.
                    if (!isExistsRowByRegulate(row, rows))
                    {
                        if (strPeriodType == "季" && TargetCode.Substring(2, 2) == "24")
                        {
                            // Quarter columns follow the same ranges: iPeriod 8 reads fPeriod7,
                            // iPeriod 12 reads fPeriod10.
                            if (iPeriod >= 1 && iPeriod <= 3)
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);
                            }
                            if (iPeriod >= 4 && iPeriod <= 6)
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod4"]);
                            }
                            if (iPeriod >= 7 && iPeriod <= 9)
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod7"]);
                            }
                            if (iPeriod >= 10 && iPeriod <= 12)
                            {
                                Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod10"]);
                            }
                        }
                        else if (strPeriodType == "年" && TargetCode.Substring(2, 2) == "24")
                        {
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1"]);
                        }
                        else if (strPeriodType == "月")
                        {
                            // Builds the column name by replacing the single '1' in "fPeriod1", so
                            // iPeriod 7 gives "fPeriod7" and iPeriod 11 gives "fPeriod11".
                            Calcuresult += DataTypeConvert.ConvertToDecimal(row["fPeriod1".Replace("1", iPeriod.ToString().Trim())]);
                        }
                    }
                    else
                    {
                        // The key was adjusted, but no adjusted row of any key hit this month, so
                        // the period is reported missing.
                        if (!bExistPeriod)
                        {
                            throw new AppException("没有找到此周期");
                        }
                    }

                }

            }

            // Returns the combined month value, or 0 when both arrays are empty.
            return Calcuresult;

        }
        #endregion

        /// <summary>
        /// True when some row in rows has the same item, target and three caliber key/code pairs as
        /// nrow. Fields are compared as strings, so a DBNull value equals an empty string. The
        /// period is not compared, so any period of the key matches. An empty array gives false.
        /// Both sides must have all eight columns.
        /// </summary>
        private bool isExistsRowByRegulate(DataRow nrow, DataRow[] rows)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i]["cItemCode"].ToString() == nrow["cItemCode"].ToString()
                    && rows[i]["cTargetCode"].ToString() == nrow["cTargetCode"].ToString()
                    && rows[i]["cCaliberKey1"].ToString() == nrow["cCaliberKey1"].ToString()
                    && rows[i]["cCaliberCode1"].ToString() == nrow["cCaliberCode1"].ToString()
                    && rows[i]["cCaliberKey2"].ToString() == nrow["cCaliberKey2"].ToString()
                    && rows[i]["cCaliberCode2"].ToString() == nrow["cCaliberCode2"].ToString()
                    && rows[i]["cCaliberKey3"].ToString() == nrow["cCaliberKey3"].ToString()
                    && rows[i]["cCaliberCode3"].ToString() == nrow["cCaliberCode3"].ToString())
                {

                    return true;
                }
            }
            return false;
        }

        #region 数据绑定

        /// <summary>
        /// Writes one calculated cell into Tables[1] of data, updating the entry for the same key
        /// and period or adding a new one. Target codes 14, 15, 34, 35, 44 and 45 (at index 2)
        /// return before any lookup.
        /// </summary>
        private void RegulateDataBind(DataRow calcrow, ref RegulateData data)
        {
            //暂不更新储备金数据 2007-8-13
            if (calcrow["cTargetCode"].ToString().Substring(2, 2) == "14" || calcrow["cTargetCode"].ToString().Substring(2, 2) == "15" || calcrow["cTargetCode"].ToString().Substring(2, 2) == "34" || calcrow["cTargetCode"].ToString().Substring(2, 2) == "35" || calcrow["cTargetCode"].ToString().Substring(2, 2) == "44" || calcrow["cTargetCode"].ToString().Substring(2, 2) == "45")
                return;

            // DataTable.Select filter on the eight key fields plus the iPeriod column. Values are
            // placed between single quotes as they stand, and the period is unquoted, so it must
            // be numeric text.
            string strSelect = "cItemCode=" + "'" + calcrow["cItemCode"].ToString() + "' and cTargetCode=" + "'" + calcrow["cTargetCode"].ToString() + "' and cCaliberCode1=" + "'" + calcrow["cCaliberCode1"].ToString() + "' and cCaliberCode2=" + "'" + calcrow["cCaliberCode2"].ToString() + "' and cCaliberCode3=" + "'" + calcrow["cCaliberCode3"].ToString() + "' and cCaliberKey1=" + "'" + calcrow["cCaliberKey1"].ToString() + "' and cCaliberKey2=" + "'" + calcrow["cCaliberKey2"].ToString() + "' and cCaliberKey3=" + "'" + calcrow["cCaliberKey3"].ToString() + "' and iPeriod=" + calcrow[Period_Field].ToString() + "";

            DataRow[] rows = data.Tables[1].Select(strSelect);
            // Only the first matching row is updated. Key fields are written back with the values
            // they were matched on; positions, period, fOldValue (from Value_Field) and fNewValue
            // (from NewValue_Field) are refreshed.
            if (rows.Length > 0)
            {
                rows[0]["cItemCode"] = calcrow["cItemCode"].ToString();
                rows[0]["cTargetCode"] = calcrow["cTargetCode"].ToString();
                rows[0]["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
                rows[0]["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
                rows[0]["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
                rows[0]["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
                rows[0]["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
                rows[0]["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
                rows[0][IYPOS] = calcrow[IYPOS];
                rows[0][IXPOS] = calcrow[IXPOS];
                rows[0][Period_Field] = calcrow[Period_Field].ToString();
                rows[0]["fOldValue"] = calcrow[Value_Field].ToString();
                rows[0]["fNewValue"] = calcrow[NewValue_Field].ToString();
                // Returning here keeps the table at one row per key and period.
                return;
            }

            // No entry exists yet, so a new row with the same columns is filled and appended.
            DataRow rowUpd = data.Tables[1].NewRow();
            rowUpd["cItemCode"] = calcrow["cItemCode"].ToString();
            rowUpd["cTargetCode"] = calcrow["cTargetCode"].ToString();
            rowUpd["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
            rowUpd["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
            rowUpd["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
            rowUpd["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
            rowUpd["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
            rowUpd["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
            rowUpd[IYPOS] = calcrow[IYPOS];
            rowUpd[IXPOS] = calcrow[IXPOS];
            rowUpd[Period_Field] = calcrow[Period_Field].ToString();
            rowUpd["fOldValue"] = calcrow[Value_Field].ToString();
            rowUpd["fNewValue"] = calcrow[NewValue_Field].ToString();
            data.Tables[1].Rows.Add(rowUpd);
        }
        #endregion

        #region 数据操作



        #region 公式数据操作
        /// <summary>
        /// Returns a new, empty FormulaData on each call; the catch only rethrows.
        /// </summary>
        public FormulaData ExportFormulaData()
        {
            try
            {
                return new FormulaData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites Tables[0] in place: any caliber key equal to the Department organization code
        /// becomes the MainDepartment code, and cExpression is rewritten by ReplaceA. Returns true
        /// whenever it finishes without an exception.
        /// </summary>
        private bool ConvertDepartmentCaliber(ref FormulaData data)
        {
            // Both organization codes are fetched once, before the loop, through an ArchiveRules
            // built on AccountSqlConnectionString.
            ArchiveRules ar = new ArchiveRules(AccountSqlConnectionString);
            string c_mainDepartMent = ar.GetDrawUpOrganization(BGEnum.DrawUpOrganizationEnum.MainDepartment);
            string c_Department = ar.GetDrawUpOrganization(BGEnum.DrawUpOrganizationEnum.Department);
            foreach (DataRow row in data.Tables[0].Rows)
            {
                //把专属口径部门转成有口径部门
                if (row["cCaliberKey1"].ToString() == c_Department)//专属部门
                    row["cCaliberKey1"] = c_mainDepartMent;
                // Each of the three caliber slots is checked on its own, so a row can have several
                // slots converted.
                if (row["cCaliberKey2"].ToString() == c_Department)
                    row["cCaliberKey2"] = c_mainDepartMent;
                if (row["cCaliberKey3"].ToString() == c_Department)
                    row["cCaliberKey3"] = c_mainDepartMent;


                // ReplaceA is called with the members c_Organ and c_DepartMent, which differ in
                // case from the locals read above.
                row["cExpression"] = this.ReplaceA(row["cExpression"].ToString(), c_Organ, c_DepartMent, true);
            }
            return true;
        }

        /// <summary>
        /// Maps each caliber key in Tables[0] to its counterpart from the contrast table, in place,
        /// using an ArchiveAccess built on the caller's SqlCommand. Returns true when done; any
        /// error is rethrown.
        /// </summary>
        private bool ConvertCaliber(ref FormulaData data, SqlCommand sqlComm)
        {
            try
            {
                ArchiveAccess ar = new ArchiveAccess(sqlComm);


                //查有转化值且有效的对照单位
                DataTable tempTable = ar.GetItemBigSortContra();
                // The contrast table is read once, before the loop. Each row's three keys are
                // looked up as cParentCode and replaced by the cChildCode of the first match.
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    //转换口径
                    DataRow[] rows = tempTable.Select("cParentCode='" + row["cCaliberKey1"].ToString() + "'");
                    // A key with no matching parent is left as it is.
                    if (rows.Length > 0)
                    {
                        row["cCaliberKey1"] = rows[0]["cChildCode"].ToString();
                    }
                    rows = tempTable.Select("cParentCode='" + row["cCaliberKey2"].ToString() + "'");
                    if (rows.Length > 0)
                    {
                        row["cCaliberKey2"] = rows[0]["cChildCode"].ToString();
                    }
                    rows = tempTable.Select("cParentCode='" + row["cCaliberKey3"].ToString() + "'");
                    if (rows.Length > 0)
                    {
                        row["cCaliberKey3"] = rows[0]["cChildCode"].ToString();
                    }
                }
                // Reached only after every row of Tables[0] has been processed.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion

    }
}
