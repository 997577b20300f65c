/*
 * Derives default regulation values for one budget item whose target codes come in families of
 * four that differ only in their third character. CalcDefaultFormula loads the item's form and
 * formula targets, its regulation rows (data.Tables[1]) and its budget rows (olddata.Tables[0]).
 * For each family it runs one case, chosen by which members are in the target list, builds derived
 * rows and hands each one to RegulateDataBind. Members are tied by previous-period carry-overs and
 * by sums or differences of two members in one period. CalcDefaultTargetValueForRg adds up each
 * value from a matching regulation row, or else from the budget row's fPeriod column, and
 * GetQueryStringForRgDefaultFormula builds the filters for every lookup in two StringBuilders that
 * are cleared and reused.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using System.Collections;
using System.Text;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// Fills strCmd with a filter for data.Tables[1] and strCmd1 with one for
        /// olddata.Tables[0]. Both match sItemCode, a target code and the six caliber columns of
        /// row, and a null caliber column in the table matches any value in row. Only strCmd
        /// restricts iPeriod, because CalcDefaultTargetValueForRg reads budget rows through
        /// fPeriodN columns chosen by the period. Every caller passes the same code as TargetCode1
        /// and TargetCode2, so both filters name one target.
        /// </summary>
        private void GetQueryStringForRgDefaultFormula(ref StringBuilder strCmd, ref StringBuilder strCmd1, string sItemCode, string TargetCode1, string TargetCode2, int iPeriod, string CurVersion, DataRow row)
        {
            // Both builders are shared across many calls in CalcDefaultFormula, so they are
            // emptied first; without this the new clauses would be appended to the previous filter
            // and the Select calls would get a broken expression.
            strCmd.Remove(0, strCmd.Length);
            strCmd1.Remove(0, strCmd1.Length);
            // Example: item code I01, target 1143 and period 3 give cItemCode='I01' and
            // cTargetCode='1143' and the six caliber clauses and iPeriod=3, each caliber value
            // being row's field as text.
            strCmd.Append("cItemCode='" + sItemCode + "' and cTargetCode='" + TargetCode1 + "' and (cCaliberCode1 is null or cCaliberCode1 = '" + row["cCaliberCode1"].ToString()
    + "') and (cCaliberCode2 is null or cCaliberCode2 = '" + row["cCaliberCode2"].ToString()
        + "') and (cCaliberCode3 is null or cCaliberCode3 = '" + row["cCaliberCode3"].ToString()
            + "') and (cCaliberKey1 is null or cCaliberKey1='" + row["cCaliberKey1"].ToString()
                + "') and (cCaliberKey2 is null or cCaliberKey2='" + row["cCaliberKey2"].ToString()
                    + "') and (cCaliberKey3 is null or cCaliberKey3='" + row["cCaliberKey3"].ToString()
                        + "') and iPeriod=" + Convert.ToString(iPeriod)
                        + "");
            // No iPeriod term here, so every budget row of this item, target and caliber set
            // matches whatever the period is.
            strCmd1.Append("cItemCode='" + sItemCode + "' and cTargetCode='" + TargetCode2 + "' and (cCaliberCode1 is null or cCaliberCode1 = '" + row["cCaliberCode1"].ToString()
                                    + "') and (cCaliberCode2 is null or cCaliberCode2 = '" + row["cCaliberCode2"].ToString()
                                        + "') and (cCaliberCode3 is null or cCaliberCode3 = '" + row["cCaliberCode3"].ToString()
                                            + "') and (cCaliberKey1 is null or cCaliberKey1='" + row["cCaliberKey1"].ToString()
                                                + "') and (cCaliberKey2 is null or cCaliberKey2='" + row["cCaliberKey2"].ToString()
                                                    + "') and (cCaliberKey3 is null or cCaliberKey3='" + row["cCaliberKey3"].ToString()
                                                        + "') ");


        }


        /// <summary>
        /// Adds one target's value for one period onto both running totals without resetting them.
        /// Two calls in a row therefore sum two targets, and a call into fresh locals gives a value
        /// the caller can subtract. fNewValue prefers a regulation row and falls back to the budget
        /// row. fValue comes only from the budget row.
        /// </summary>
        private void CalcDefaultTargetValueForRg(ref decimal fNewValue, ref decimal fValue, DataRow[] rows, DataRow[] oldrows,
            int iPeriod, string sPeriodType)
        {
            // Only rows[0] is read. When several regulation rows match, the others add nothing.
            if (rows.Length > 0)
            {
                // Example: fNewValue 100 and a matching regulation row with fNewValue 30 leave
                // fNewValue at 130.
                fNewValue = fNewValue + DataTypeConvert.ConvertToDecimal(rows[0]["fNewValue"]);
            }
            else if (oldrows.Length > 0 && !isExistsRowByRegulate(oldrows[0], rows))
            {
                // Reached only when no regulation row matched and isExistsRowByRegulate returns
                // false for the first budget row against that empty array. Otherwise fNewValue is
                // left unchanged.
                if (sPeriodType == "季")
                {
                    // Under 季 a period maps to the first of three consecutive columns: period 1
                    // reads fPeriod1, period 2 reads fPeriod4 and period 4 reads fPeriod10.
                    // Periods above 4 add nothing.
                    if (iPeriod <= 4)
                        fNewValue = fNewValue + DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(iPeriod * 3 - 2).Trim()]);
                }
                else
                {
                    // Under any other period type the period number is the column number, so
                    // period 7 reads fPeriod7. Periods above 12 add nothing.
                    if (iPeriod <= 12)
                        fNewValue = fNewValue + DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(iPeriod).Trim()]);
                }
            }
            // fValue does not depend on the regulation rows. It gains the budget figure for the
            // period whenever a budget row matched, and stays unchanged when none did.
            if (oldrows.Length > 0)
            {
                if (sPeriodType == "季")
                {
                    if (iPeriod <= 4)
                    {
                        // Same column mapping as for fNewValue above, so both totals read the same
                        // budget column for a given period.
                        fValue = fValue + DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(iPeriod * 3 - 2).Trim()]);
                    }
                }
                else
                {
                    // Example: period 12 under 月 adds fPeriod12, while period 13 adds nothing to
                    // either total.
                    if (iPeriod <= 12)
                        fValue = fValue + DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(iPeriod).Trim()]); ;
                }
            }
        }

        /// <summary>
        /// 计算维度的默认公式
        /// </summary>
        /// <returns></returns>
        public bool CalcDefaultFormula(string sItemCode, ref RegulateData data, BudgetData olddata, FormulaData fordata)
        {
            mCurBgFormData = null;
            // Every derived row below is created from dtCalc, either by NewRow or through
            // CreateNewRowForRg.
            DataTable dtCalc = GetCalcTable();

            string strfilter = "";
            string strfilter1 = "";
            // strfilter1, built by BindQueryString1 from the regulation rows, is appended to both
            // loads below so the form rows and the budget rows carry the same extra restriction.
            BindQueryString1(data.Tables[1], ref strfilter, ref strfilter1, sItemCode);
            // Form targets are limited to codes starting with 11 and not ending in 5. The item
            // code is passed wrapped in quotes, as a list with a single entry.
            DataTable sourcedt = this.GetBgFormAccess().GetFormsProjectGroupData("'" + sItemCode + "'", " and (cTargetCode like '11%'  and cTargetCode not like '%5')" + strfilter1);
            // The version comes from the first row of data.Tables[0], so that table must hold at
            // least one row. The value is passed to every CreateNewRowForRg call.
            string version = data.Tables[0].Rows[0]["cVersionCode"].ToString();
            // olddata is replaced by a fresh load for this item and version, so the budget rows
            // searched below come from this query and not from the argument passed in.
            olddata = this.GetMakingAccess().GetBudgetDataByItemList("'" + sItemCode + "'", version, strfilter1);
            this.mitemperioddata = null;
            DataTable itemperioddt = this.GetItemPeriodDataByItemList("'" + sItemCode + "'");

            string strForPrdType;
            // The period type comes from the item's cPeriod. With no period row the item is
            // treated as 月, so CalcDefaultTargetValueForRg uses period numbers directly as fPeriod
            // column numbers.
            DataRow[] rowPrdType = itemperioddt.Select("cItemCode='" + sItemCode + "'");
            if (rowPrdType.Length > 0)
            {
                strForPrdType = rowPrdType[0]["cPeriod"].ToString();
            }
            else
            {
                strForPrdType = "月";
            }
            // sourcedt is passed by ref together with the formula data and the period type.
            // FlushList and every row selection below use sourcedt as it stands after this call.
            this.MergeFormsAndFormula(strForPrdType, sItemCode, ref sourcedt, fordata);

            // FlushList holds target code strings. Whether each family member is in this list
            // decides which case below runs for the family.
            ArrayList FlushList = GetTargetListByItemCode(sourcedt);
            // newrow starts as a blank dtCalc row, so CalcLJFSByRg receives a row even before any
            // derived row has been built. After that it holds whichever row was built last.
            DataRow newrow = dtCalc.NewRow();
            DataRow[] rows;
            DataRow[] oldrows;
            string TargetCode1;
            string TargetCode2;
            string TargetCode3;
            string TargetCode4;
            StringBuilder strCmd = new StringBuilder();
            StringBuilder strCmd1 = new StringBuilder();
            // hasbeenprocessed stores TargetCode1 for each family already done. Other members of
            // the same family met later in FlushList derive the same TargetCode1 and are skipped.
            ArrayList hasbeenprocessed = new ArrayList();
            DataRow[] sourcerows;
            int i = 0;

            decimal fValue;
            decimal fNewValue;
            // bRange is set by whichever case runs first, and each later case requires it to be
            // false, so at most one case runs per family.
            bool bRange = false;
            decimal a;
            decimal b;
            decimal c;
            decimal d;
            decimal m;
            decimal n;
            decimal p;
            decimal q;
            foreach (string stemp in FlushList)
            {

                // Example: stemp 1123 gives TargetCode1 1113, TargetCode2 1123, TargetCode3 1133
                // and TargetCode4 1143. Characters after the fourth are dropped, and a code
                // shorter than four characters makes Substring throw.
                TargetCode1 = stemp.Substring(0, 2) + "1" + stemp.Substring(3, 1);
                if (hasbeenprocessed.IndexOf(TargetCode1) <= -1)//标识符如果已经计算过则不做处理
                {
                    TargetCode2 = stemp.Substring(0, 2) + "2" + stemp.Substring(3, 1);
                    TargetCode3 = stemp.Substring(0, 2) + "3" + stemp.Substring(3, 1);
                    TargetCode4 = stemp.Substring(0, 2) + "4" + stemp.Substring(3, 1);
                    // The family is marked before any case runs, so later entries of it are
                    // skipped even when no case below applies.
                    hasbeenprocessed.Add(TargetCode1);
                    // bRange is reset for each family, so a case that ran for the previous family
                    // does not block this one.
                    bRange = false;
                    // Members 1, 2 and 4 all present. Member 1 is carried over from member 4 of
                    // the previous period, member 4 is rebuilt as member 1 plus member 2 of the
                    // same period, and member 3 rows go to CalcLJFSByRg. Member 2 rows are not
                    // selected, so member 2 is only read here.
                    if (FlushList.IndexOf(TargetCode1) >= 0 && FlushList.IndexOf(TargetCode2) >= 0 && FlushList.IndexOf(TargetCode4) >= 0)
                    {
                        bRange = true;
                        // strCmd still holds the last lookup filter from the previous family, so
                        // it is cleared before being reused for this source selection.
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("(cTargetCode ='" + TargetCode1 + "' or "
                            + "cTargetCode='" + TargetCode4 + "' or "
                                + "cTargetCode='" + TargetCode3 + "')");

                        // Rows come sorted by Period_Field, so within this loop period i-1 is
                        // handled before period i looks back at it.
                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            // i is the source row's period. Convert.ToInt16 throws if the field is
                            // null or not numeric.
                            i = Convert.ToInt16(row[Period_Field]);
                            // Period 1 has no previous period, so member 1 is not carried over for
                            // it. Example: i = 3 makes member 1 at period 3 equal member 4 at
                            // period 2.
                            if (row["cTargetCode"].ToString() == TargetCode1 && i != 1)
                            {
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                fValue = 0;
                                fNewValue = 0;
                                // Both target arguments are TargetCode4 and the period is i - 1.
                                // The budget filter ignores the period, which
                                // CalcDefaultTargetValueForRg then applies by column.
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                // The totals were just reset, so the new row holds only member 4's
                                // values for the previous period.
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            // Member 4 is the sum of two lookups at period i. The first call puts
                            // member 1 into the totals and the second adds member 2. Example:
                            // member 1 new 100 and member 2 new 30 give member 4 new 130.
                            if (row["cTargetCode"].ToString() == TargetCode4)
                            {
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode4);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                // The builders are rebuilt for member 2, so rows and oldrows must
                                // be selected again before the second call adds to the totals.
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode2, TargetCode2, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);

                                newrow[Value_Field] = fValue;
                                newrow[NewValue_Field] = fNewValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                // The row passed here is whatever this loop built last, or the
                                // blank initial row. CalcLJFSByRg also gets data by ref and the
                                // freshly loaded olddata.
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            // When TargetCode3's index in FlushList is not above zero,
                            // CalcLJFSByRg is also run from the member 1 row. That sourcedt row's
                            // positions are set to -1 first, and the change stays in sourcedt.
                            if (row["cTargetCode"].ToString() == TargetCode1 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }
                    // Members 1 and 2 present without 4. Member 1 is carried over from member 4 of
                    // period i-1 as in the case above, and member 4 is derived for every period as
                    // member 1 plus member 2.
                    if (FlushList.IndexOf(TargetCode1) >= 0 && FlushList.IndexOf(TargetCode2) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("(cTargetCode ='" + TargetCode1 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");

                        // Member 2 rows are not selected, so they are only read through lookups,
                        // and the member 1 rows drive both derived rows.
                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            if (row["cTargetCode"].ToString() == TargetCode1 && i != 1)
                            {
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                fValue = 0;
                                fNewValue = 0;
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            // Unlike the block above, this one also runs for period 1, so member 4
                            // is derived for every period. Within a period it comes after the
                            // member 1 row has been passed to RegulateDataBind.
                            if (row["cTargetCode"].ToString() == TargetCode1)
                            {
                                // iRowPos and iColPos are changed on the sourcedt row itself
                                // before CreateNewRowForRg sees it, so every later use of that row
                                // in this loop sees -1.
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode4);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode2, TargetCode2, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);

                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode1 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }
                    // Members 1 and 4 present without 2. Member 1 is carried over as before, and
                    // member 2 is derived for each period as member 4 minus member 1.
                    if (FlushList.IndexOf(TargetCode1) >= 0 && FlushList.IndexOf(TargetCode4) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("(cTargetCode ='" + TargetCode1 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");

                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            if (row["cTargetCode"].ToString() == TargetCode1 && i != 1)
                            {
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                fValue = 0;
                                fNewValue = 0;
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode1)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                // The member 2 row is built from the member 1 source row, so it
                                // takes that row's period and caliber values.
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode2);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                // The first call puts member 4 at period i into the totals, and
                                // the member 1 values that follow are subtracted from it.
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                // a and b take member 1 on its own so it can be subtracted.
                                // Example: member 4 new 150 and member 1 new 100 give member 2 new
                                // 50, and the old values are handled the same way.
                                a = 0;
                                b = 0;
                                CalcDefaultTargetValueForRg(ref a, ref b, rows, oldrows, i, strForPrdType);


                                fNewValue = fNewValue - a;
                                fValue = fValue - b;
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode1 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }

                    // Members 4 and 2 present without 1. Member 1 is derived from the member 2
                    // rows, member 4 is rebuilt as member 1 plus member 2 for periods after 1, and
                    // member 3 goes to CalcLJFSByRg.
                    if (FlushList.IndexOf(TargetCode4) >= 0 && FlushList.IndexOf(TargetCode2) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("(cTargetCode ='" + TargetCode4 + "' or "
                                        + "cTargetCode ='" + TargetCode2 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");

                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            // Period 1 cannot look back, so member 1 for period 1 is computed
                            // within that period in the else branch, while later periods carry it
                            // over from period i-1.
                            if (i != 1)
                            {
                                if (row["cTargetCode"].ToString() == TargetCode2)
                                {
                                    row["iRowPos"] = -1;
                                    row["iColPos"] = -1;
                                    // The row is created with stemp as its target, which may be
                                    // any member of this family. Its cTargetCode is then
                                    // overwritten with TargetCode1 before binding.
                                    newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, stemp);
                                    fValue = 0;
                                    fNewValue = 0;
                                    GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                    rows = data.Tables[1].Select(strCmd.ToString());
                                    oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                    fValue = 0;
                                    fNewValue = 0;
                                    CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                    newrow[NewValue_Field] = fNewValue;
                                    newrow[Value_Field] = fValue;
                                    newrow["cTargetCode"] = TargetCode1;
                                    RegulateDataBind(newrow, ref data);
                                }
                                // Member 4 is summed only for periods after 1. At period 1 it is
                                // read by the else branch and not rebuilt.
                                if (row["cTargetCode"].ToString() == TargetCode4)
                                {
                                    newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode4);
                                    GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                    rows = data.Tables[1].Select(strCmd.ToString());
                                    oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                    fValue = 0;
                                    fNewValue = 0;
                                    CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                    GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode2, TargetCode2, i, version, row);
                                    rows = data.Tables[1].Select(strCmd.ToString());
                                    oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                    CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);

                                    newrow[NewValue_Field] = fNewValue;
                                    newrow[Value_Field] = fValue;
                                    RegulateDataBind(newrow, ref data);
                                }
                            }
                            else if (row["cTargetCode"].ToString() == TargetCode2)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode2, TargetCode2, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                m = 0;
                                n = 0;
                                CalcDefaultTargetValueForRg(ref m, ref n, rows, oldrows, i, strForPrdType);


                                fNewValue = fNewValue - m;
                                fValue = fValue - n;
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            // Here the CalcLJFSByRg fallback is driven by member 2 rows, because
                            // only member 4, 2 and 3 rows are selected in this case.
                            if (row["cTargetCode"].ToString() == TargetCode2 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }

                        }
                    }

                    // Reached with member 2 present only when members 1 and 4 are both absent,
                    // since otherwise an earlier case would have set bRange. Member 1 is carried
                    // over from member 4 of period i-1, and member 4 is derived for every period
                    // as member 1 plus member 2.
                    if (FlushList.IndexOf(TargetCode2) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("( cTargetCode ='" + TargetCode2 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");

                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            // Example: i = 4 makes member 1 at period 4 equal member 4 at period
                            // 3, built from the member 2 source row.
                            if (i != 1 && row["cTargetCode"].ToString() == TargetCode2)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                fValue = 0;
                                fNewValue = 0;
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            // Runs for period 1 too, so member 4 exists for every period that has
                            // a member 2 row.
                            if (row["cTargetCode"].ToString() == TargetCode2)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode4);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode2, TargetCode2, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode2 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }
                    // Reached with member 1 present only when members 2 and 4 are both absent.
                    // Member 4 at period i is taken from member 1 at period i + 1, then member 2
                    // at period i is member 4 minus member 1.
                    if (FlushList.IndexOf(TargetCode1) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("(cTargetCode ='" + TargetCode1 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");

                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            // This block has no period-1 check, because it looks forward rather
                            // than back.
                            if (row["cTargetCode"].ToString() == TargetCode1)
                            {

                                fNewValue = 0;
                                fValue = 0;
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode4);
                                // Example: i = 5 under 月 gives member 4 at period 5 from member 1
                                // at period 6. For i = 12 under 月, or i = 4 under 季, the budget
                                // row adds nothing, and only a regulation row at the next period
                                // can contribute.
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i + 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i + 1, strForPrdType);
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode1)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                // Member 2 then reads member 4 at period i, which the block above
                                // has just passed to RegulateDataBind for this period.
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode2);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                // c and d hold member 1 at period i on its own. Example: member 4
                                // new 80 and member 1 new 60 give member 2 new 20.
                                c = 0;
                                d = 0;
                                CalcDefaultTargetValueForRg(ref c, ref d, rows, oldrows, i, strForPrdType);


                                fNewValue = fNewValue - c;
                                fValue = fValue - d;
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode1 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }
                    // Reached with member 4 present only when members 1 and 2 are both absent.
                    // Member 1 is carried over from member 4 of period i-1 for periods after 1,
                    // and member 2 is derived for every period as member 4 minus member 1.
                    if (FlushList.IndexOf(TargetCode4) >= 0 && !bRange)
                    {
                        bRange = true;
                        strCmd.Remove(0, strCmd.Length);
                        strCmd.Append("( cTargetCode ='" + TargetCode4 + "' or "
                                        + "cTargetCode='" + TargetCode3 + "')");
                        sourcerows = sourcedt.Select(strCmd.ToString(), Period_Field);
                        foreach (DataRow row in sourcerows)
                        {
                            i = Convert.ToInt16(row[Period_Field]);
                            if (row["cTargetCode"].ToString() == TargetCode4 && i != 1)
                            {
                                fNewValue = 0;
                                fValue = 0;
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                // Example: i = 2 makes member 1 at period 2 equal member 4 at
                                // period 1 from the regulation or budget rows.
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode1);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i - 1, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i - 1, strForPrdType);
                                newrow[Value_Field] = fValue;
                                newrow[NewValue_Field] = fNewValue;
                                newrow["cTargetCode"] = TargetCode1;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode4)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                // Runs for period 1 too. In that period member 1 has not been
                                // derived, so only existing regulation or budget values for it are
                                // subtracted.
                                newrow = CreateNewRowForRg(dtCalc, row, i, strForPrdType, version, TargetCode2);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode4, TargetCode4, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                fValue = 0;
                                fNewValue = 0;
                                CalcDefaultTargetValueForRg(ref fNewValue, ref fValue, rows, oldrows, i, strForPrdType);
                                GetQueryStringForRgDefaultFormula(ref strCmd, ref strCmd1, sItemCode, TargetCode1, TargetCode1, i, version, row);
                                rows = data.Tables[1].Select(strCmd.ToString());
                                oldrows = olddata.Tables[0].Select(strCmd1.ToString());
                                // p and q take member 1 separately. Example: member 4 new 90 and
                                // member 1 new 90 give member 2 new 0.
                                p = 0;
                                q = 0;
                                CalcDefaultTargetValueForRg(ref p, ref q, rows, oldrows, i, strForPrdType);


                                fNewValue = fNewValue - p;
                                fValue = fValue - q;
                                newrow[NewValue_Field] = fNewValue;
                                newrow[Value_Field] = fValue;
                                RegulateDataBind(newrow, ref data);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode3)
                            {
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                            if (row["cTargetCode"].ToString() == TargetCode4 && FlushList.IndexOf(TargetCode3) <= 0)
                            {
                                row["iRowPos"] = -1;
                                row["iColPos"] = -1;
                                CalcLJFSByRg(dtCalc, sItemCode, newrow, TargetCode3, row, strForPrdType, version, i, TargetCode2, ref data, olddata);
                            }
                        }
                    }
                }
            }

            // The only return value is true. Derived values reach the caller through data, which
            // each RegulateDataBind call receives by ref.
            return true;
        }

        /// <summary>
        /// Returns a copy of formsdt plus every formula row whose item and target pair is not
        /// already in it, leaving formsdt unchanged.
        /// </summary>
        private DataTable GetTargetListByFormsAndFormula(DataTable formuladt, DataTable formsdt)
        {
            DataTable newdt = formsdt.Copy();
            string strSQL;
            DataRow[] rows;
            foreach (DataRow row in formuladt.Rows)
            {
                // Presence is checked on cItemCode and cTargetCode only, so a formula row that
                // differs from a forms row in other columns is still skipped.
                strSQL = "cItemCode='" + row["cItemCode"].ToString() + "' and cTargetCode ='" + row["cTargetCode"].ToString() + "'";
                rows = newdt.Select(strSQL);
                if (rows.Length <= 0)
                {
                    // Values are added by position, so formuladt's columns must line up with
                    // formsdt's in order and must not outnumber them. Each added row counts in
                    // later checks, so a pair repeated in formuladt is added only once.
                    newdt.Rows.Add(row.ItemArray);
                }
            }
            return newdt;
        }
    }
}
