/*
 * Evaluates budget formulas for a list of items, and spreads the effect of a budget adjustment
 * form to the items related to it. CalcItemInnerFormula first turns each formula row into one or
 * more calculation rows in a shared working table. It makes one row per matching project-group row
 * or, when none match, one row per year, quarter or month period. Only after every item is
 * expanded does it evaluate the expressions and hand each result to BudgetDataBind.
 * BudgetInnerDataBind merges one calculated row into the first table of a DataSet and keeps its
 * bConst flag up to date. CalcBudgetDataFormulaByRegulateForm runs default formulas per item, then
 * CalcRegulateFormula over related items in two passes, and finally drops adjustment rows whose
 * value did not change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.SystemFramework;
using System.Data.SqlClient;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// 根据项目组合过滤条件计算公式
        /// </summary>
        /// <param name="data"></param>
        /// <param name="strlst"></param>
        /// <returns></returns>
        private bool CalcItemInnerFormula(ref SELSARO.U8.Budget.Common.Data.BudgetData data, string strlst, string sVer,string strfor)
        {
            // The result is true both when there is nothing to calculate and when every row has
            // been bound. Evaluation errors surface as an AppException rather than as false, so
            // the shown paths never return false.
            try
            {
                // strlst is a comma-separated item list; the quote stripping below implies it
                // holds quoted codes. If there are no formula rows for these items, there is
                // nothing to expand or bind.
                FormulaData formulaData = mFormulaAccess.GetBgFormulaDataByItemList(strlst);
                if (formulaData.Tables[0].Rows.Count <= 0)
                {
                    return true;
                }
                string strVersionCode;
                strVersionCode = sVer;

                DataTable projectlimit = new DataTable();

                // projectlimit holds the forms' project-group rows for these items, filtered by
                // strfor. It supplies each item's target code and the caliber combinations that a
                // formula expands into.
                projectlimit = GetBgFormAccess().GetFormsProjectGroupData(strlst, strfor);

                // Clears the shared field mitemperioddata before GetItemPeriodDataByItemList is
                // called inside the item loop.
                mitemperioddata = null;

                // curcalctable collects every calculation row for all items. Nothing is evaluated
                // until the expansion loop has finished.
                DataTable curcalctable = GetCalcTable();

                // Example: "'A01','A02'" becomes the keys "A01" and "A02", which are used unquoted
                // in the Select filters below.
                string[] items = strlst.Replace("'", "").Split(',');
                int i = 0;

                DataTable formulalst = mFormulaAccess.GetBgFormulaItemAndTargetByItemList(strlst);
                BgFormAccess formsacces = new BgFormAccess(AccountSqlConnectionString);
                DataTable formsdata = formsacces.GetFormsDataItemAndTargetByItemList(strlst);

                // targetlist is consulted in the final loop to decide whether a row's item, target
                // and period fall under a default formula and should be skipped.
                DataTable targetlist = GetTargetListByFormsAndFormula(formulalst, formsdata);

                foreach (string stem in items)
                {
                    // The formula rows of one item are sorted by iOrder and then by caliber codes,
                    // so calculation rows are added, and later bound, in that order.
                    DataRow[] showtable = (formulaData.Tables[0].Select("cItemCode='" + stem + "'", "iOrder,cCaliberCode1, cCaliberCode2, cCaliberCode3"));
                    DataTable dtitemperiod = GetItemPeriodDataByItemList(strlst);
                    // Period type of the item: "年" (year) gives period 1, "季" (quarter) gives
                    // periods 1–4, and "月" (month) gives periods 1–12. The type defaults to month
                    // when the item has no period row. Any other value matches no switch case
                    // below, so no rows are added.
                    DataRow[] periodlist = dtitemperiod.Select("cItemCode='" + stem + "'");
                    string sPeroid;
                    if (periodlist.Length > 0)
                    {
                        sPeroid = periodlist[0]["cPeriod"].ToString();
                    }
                    else
                    {
                        sPeroid = "月";
                    }
                    // The target comes from the item's first project-group row. It is empty when
                    // there is none, so the conditions below then select only group rows whose
                    // target is empty.
                    DataRow[] grouplimit = projectlimit.Select("cItemCode='" + stem + "'");
                    string target;
                    if (grouplimit.Length > 0)
                    {
                        target = grouplimit[0]["cTargetCode"].ToString();
                    }
                    else
                    {
                        target = "";
                    }
                    foreach (DataRow drf in showtable)
                    {
                        // Only formulas for which GetProjectListByExpression returns no rows are
                        // expanded here; any other formula adds no calculation rows in this
                        // method.
                        DataTable tmpkeyproject = GetProjectListByExpression(drf["cExpression"].ToString());
                        if (tmpkeyproject.Rows.Count <= 0)
                        {
                            DataRow metrow, metrow2;
                            string condition;
                            DataRow[] revealleaf;

                            // Each of the formula's three caliber slots must be either unused
                            // (empty key) or fully given (both key and code). A slot with a key
                            // but an empty code sends the formula to the path at 188 instead,
                            // which has no per-period fallback.
                            if ((drf["cCaliberKey1"].ToString() == "" || drf["cCaliberCode1"].ToString() != "") &&
                                (drf["cCaliberKey2"].ToString() == "" || drf["cCaliberCode2"].ToString() != "") &&
                                (drf["cCaliberKey3"].ToString() == "" || drf["cCaliberCode3"].ToString() != ""))
                            {
                                // Each of the group row's three caliber slots must match one of
                                // the formula's three key/code pairs, with the formula code
                                // matched as a prefix through LIKE. Example: formula key1 'D' with
                                // code1 '01' lets a group row with cCaliberKey2 'D' and
                                // cCaliberCode2 '0105' satisfy the second clause. An unused
                                // formula slot (empty key, LIKE '%') matches group slots whose key
                                // is empty or null.
                                condition = "cItemCode='" + drf["cItemCode"].ToString() + "' and cTargetCode='" + target + "'" + " and ((isnull(cCaliberKey1,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey1,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey1,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode3"].ToString() + "%')) " + "and ((isnull(cCaliberKey2,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey2,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey2,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode3"].ToString() + "%')) " + "and ((isnull(cCaliberKey3,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey3,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey3,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode3"].ToString() + "%')) ";
                                revealleaf = projectlimit.Select(condition);
                                if (revealleaf.Length > 0)
                                {
                                    foreach (DataRow drt in revealleaf)
                                    {
                                        // One calculation row is made per matching group row. The
                                        // calibers come from the group row, while the target comes
                                        // from the formula row rather than from the group's
                                        // target.
                                        metrow = curcalctable.NewRow();
                                        metrow["cItemCode"] = drt["cItemCode"].ToString();
                                        metrow["cTargetCode"] = drf["cTargetCode"].ToString();
                                        metrow["cCaliberKey1"] = drt["cCaliberKey1"].ToString();
                                        metrow["cCaliberKey2"] = drt["cCaliberKey2"].ToString();
                                        metrow["cCaliberKey3"] = drt["cCaliberKey3"].ToString();
                                        metrow["cCaliberCode1"] = drt["cCaliberCode1"].ToString();
                                        metrow["cCaliberCode2"] = drt["cCaliberCode2"].ToString();
                                        metrow["cCaliberCode3"] = drt["cCaliberCode3"].ToString();
                                        metrow["cVersionCode"] = strVersionCode;
                                        metrow[PeriodType_Field] = sPeroid;
                                        switch (sPeroid)
                                        {
                                            case "年":
                                                metrow[Period_Field] = 1;
                                                metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, 1, strVersionCode);
                                                curcalctable.Rows.Add(metrow);
                                                break;
                                            case "季":
                                                // The period is taken from the group row. The "0"
                                                // prefix makes an empty value parse as 0 and "3"
                                                // parse as 3 ("03"), while a year formula always
                                                // uses period 1.
                                                metrow[Period_Field] = Convert.ToInt16(("0" + drt[Period_Field].ToString()));
                                                metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, Convert.ToInt16(("0" + drt[Period_Field].ToString())), strVersionCode);
                                                curcalctable.Rows.Add(metrow);
                                                break;
                                            case "月":
                                                metrow[Period_Field] = Convert.ToInt16(("0" + drt[Period_Field].ToString()));
                                                metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, Convert.ToInt16(("0" + drt[Period_Field].ToString())), strVersionCode);
                                                curcalctable.Rows.Add(metrow);
                                                break;
                                        }
                                    }
                                    // continue skips the code at 188, which would otherwise build
                                    // the same leaf rows a second time.
                                    continue;
                                }
                                else
                                {
                                    // No group row matched, so rows are built from the formula's
                                    // own calibers, one for each period of the item's period type.
                                    switch (sPeroid)
                                    {
                                        case "年":
                                            metrow = curcalctable.NewRow();
                                            metrow["cItemCode"] = drf["cItemCode"].ToString();
                                            metrow["cTargetCode"] = drf["cTargetCode"].ToString();
                                            metrow["cCaliberKey1"] = drf["cCaliberKey1"].ToString();
                                            metrow["cCaliberKey2"] = drf["cCaliberKey2"].ToString();
                                            metrow["cCaliberKey3"] = drf["cCaliberKey3"].ToString();
                                            metrow["cCaliberCode1"] = drf["cCaliberCode1"].ToString();
                                            metrow["cCaliberCode2"] = drf["cCaliberCode2"].ToString();
                                            metrow["cCaliberCode3"] = drf["cCaliberCode3"].ToString();
                                            metrow["cVersionCode"] = strVersionCode;
                                            metrow[PeriodType_Field] = sPeroid;
                                            metrow[Period_Field] = 1;
                                            metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drf, sPeroid, 1, strVersionCode);
                                            curcalctable.Rows.Add(metrow);
                                            break;
                                        case "季":
                                            // Example: a quarter item gets four rows with periods
                                            // 1, 2, 3 and 4, and ReplaceExprKey is given each
                                            // period number in turn.
                                            for (i = 1; i <= 4; i++)
                                            {
                                                metrow = curcalctable.NewRow();
                                                metrow["cItemCode"] = drf["cItemCode"].ToString();
                                                metrow["cTargetCode"] = drf["cTargetCode"].ToString();
                                                metrow["cCaliberKey1"] = drf["cCaliberKey1"].ToString();
                                                metrow["cCaliberKey2"] = drf["cCaliberKey2"].ToString();
                                                metrow["cCaliberKey3"] = drf["cCaliberKey3"].ToString();
                                                metrow["cCaliberCode1"] = drf["cCaliberCode1"].ToString();
                                                metrow["cCaliberCode2"] = drf["cCaliberCode2"].ToString();
                                                metrow["cCaliberCode3"] = drf["cCaliberCode3"].ToString();
                                                metrow["cVersionCode"] = strVersionCode;
                                                metrow[PeriodType_Field] = sPeroid;
                                                metrow[Period_Field] = i;
                                                metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drf, sPeroid, i, strVersionCode);
                                                curcalctable.Rows.Add(metrow);
                                            }
                                            break;
                                        case "月":
                                            for (i = 1; i <= 12; i++)
                                            {
                                                metrow = curcalctable.NewRow();
                                                metrow["cItemCode"] = drf["cItemCode"].ToString();
                                                metrow["cTargetCode"] = drf["cTargetCode"].ToString();
                                                metrow["cCaliberKey1"] = drf["cCaliberKey1"].ToString();
                                                metrow["cCaliberKey2"] = drf["cCaliberKey2"].ToString();
                                                metrow["cCaliberKey3"] = drf["cCaliberKey3"].ToString();
                                                metrow["cCaliberCode1"] = drf["cCaliberCode1"].ToString();
                                                metrow["cCaliberCode2"] = drf["cCaliberCode2"].ToString();
                                                metrow["cCaliberCode3"] = drf["cCaliberCode3"].ToString();
                                                metrow["cVersionCode"] = strVersionCode;
                                                metrow[PeriodType_Field] = sPeroid;
                                                metrow[Period_Field] = i;
                                                metrow[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drf, sPeroid, i, strVersionCode);
                                                curcalctable.Rows.Add(metrow);
                                            }
                                            break;
                                    }
                                    // This continue also leaves the path at 188 to formulas that
                                    // failed the caliber check at 83.
                                    continue;
                                }
                            }

                            // Reached only when some caliber slot has a key but an empty code. The
                            // empty code becomes LIKE '%', so any code under that key matches; the
                            // condition is otherwise built exactly as at 87.
                            condition = "cItemCode='" + drf["cItemCode"].ToString() + "' and cTargetCode='" + target + "'" + " and ((isnull(cCaliberKey1,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey1,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey1,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode1,'') like '" + drf["cCaliberCode3"].ToString() + "%')) " + "and ((isnull(cCaliberKey2,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey2,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey2,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode2,'') like '" + drf["cCaliberCode3"].ToString() + "%')) " + "and ((isnull(cCaliberKey3,'')='" + drf["cCaliberKey1"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode1"].ToString() + "%') or " + "(isnull(cCaliberKey3,'')='" + drf["cCaliberKey2"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode2"].ToString() + "%') or " + "(isnull(cCaliberKey3,'')='" + drf["cCaliberKey3"].ToString() + "' and  isnull(cCaliberCode3,'') like '" + drf["cCaliberCode3"].ToString() + "%')) ";
                            revealleaf = projectlimit.Select(condition);

                            // Unlike the path at 127, there is no fallback here: if no group row
                            // matches, this formula adds no rows.
                            foreach (DataRow drt in revealleaf)
                            {
                                metrow2 = curcalctable.NewRow();
                                metrow2["cItemCode"] = drt["cItemCode"].ToString();
                                metrow2["cTargetCode"] = drf["cTargetCode"].ToString();
                                metrow2["cCaliberKey1"] = drt["cCaliberKey1"].ToString();
                                metrow2["cCaliberKey2"] = drt["cCaliberKey2"].ToString();
                                metrow2["cCaliberKey3"] = drt["cCaliberKey3"].ToString();
                                metrow2["cCaliberCode1"] = drt["cCaliberCode1"].ToString();
                                metrow2["cCaliberCode2"] = drt["cCaliberCode2"].ToString();
                                metrow2["cCaliberCode3"] = drt["cCaliberCode3"].ToString();
                                metrow2["cVersionCode"] = strVersionCode;
                                metrow2[PeriodType_Field] = sPeroid;
                                switch (sPeroid)
                                {
                                    case "年":
                                        metrow2[Period_Field] = 1;
                                        metrow2[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, 1, strVersionCode);
                                        curcalctable.Rows.Add(metrow2);
                                        break;
                                    case "季":
                                        metrow2[Period_Field] = Convert.ToInt16(("0" + drt[Period_Field].ToString()));
                                        metrow2[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, Convert.ToInt16(("0" + drt[Period_Field].ToString())), strVersionCode);
                                        curcalctable.Rows.Add(metrow2);
                                        break;
                                    case "月":
                                        metrow2[Period_Field] = Convert.ToInt16(("0" + drt[Period_Field].ToString()));
                                        metrow2[Expression_Field] = ReplaceExprKey(drf["cExpression"].ToString(), drt, sPeroid, Convert.ToInt16(("0" + drt[Period_Field].ToString())), strVersionCode);
                                        curcalctable.Rows.Add(metrow2);
                                        break;
                                }
                            }
                        }
                    }
                }

                // Each row is evaluated unless IsDefaultFormula reports its item, target and
                // period against targetlist; rows it reports are neither evaluated nor bound.
                foreach (DataRow drv in curcalctable.Rows)
                {
                    if (!IsDefaultFormula(drv["cItemCode"].ToString(), drv["cTargetCode"].ToString(), SELSARO.U8.Budget.Common.DataTypeConvert.ConvertToInt16(drv[Period_Field]), targetlist))
                    {
                        int err = 0;
                        // GetExpressionValue reports failure through err. A nonzero err aborts the
                        // whole calculation with an AppException naming the expression, while rows
                        // already bound earlier in the loop stay in data.
                        drv[Value_Field] = SELSARO.U8.Budget.Common.DataTypeConvert.ConvertToDecimal(GetExpressionValue(drv[Expression_Field].ToString(), ref err));
                        if (err != 0)
                        {
                            AppException apex = new AppException("公式:" + drv[Expression_Field].ToString() + "计算错误");
                            throw apex;
                        }

                        // BudgetDataBind merges the evaluated row into data, one row at a time in
                        // curcalctable order.
                        BudgetDataBind(drv, ref data);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 组织绑定数据
        /// </summary>
        /// <param name="data"></param>
        private void BudgetInnerDataBind(DataRow calcrow, ref DataSet data)
        {
            // Finds the row of data.Tables[0] with the same item, target and period whose caliber
            // columns are null or equal to calcrow's. It updates that row's value and bConst flag,
            // or adds a new row when none exists.
            string srowfilter;
            DataRow[] srow;
            DataRow drrow;
            // Null caliber columns in data act as wildcards. calcrow values are compared as
            // strings, so an empty caliber in calcrow matches only null or ''. The period goes
            // through Int16: "03" becomes 3, and an empty or non-numeric period throws
            // FormatException.
            srowfilter = "cItemCode='" + calcrow["cItemCode"].ToString() +
                         "' and cTargetCode='" + calcrow["cTargetCode"].ToString() + "'" +
                         " and iPeriod=" + Convert.ToString(Convert.ToInt16(calcrow[Period_Field].ToString())) +
                         " and (cCaliberCode1 is null or cCaliberCode1='" + calcrow["cCaliberCode1"].ToString() + "')" +
                         " and (cCaliberCode2 is null or cCaliberCode2='" + calcrow["cCaliberCode2"].ToString() + "')" +
                         " and (cCaliberCode3 is null or cCaliberCode3='" + calcrow["cCaliberCode3"].ToString() + "')" +
                         " and (cCaliberKey1 is null or cCaliberKey1='" + calcrow["cCaliberKey1"].ToString() + "')" +
                         " and (cCaliberKey2 is null or cCaliberKey2='" + calcrow["cCaliberKey2"].ToString() + "')" +
                         " and (cCaliberKey3 is null or cCaliberKey3='" + calcrow["cCaliberKey3"].ToString() + "') ";
            srow = data.Tables[0].Select(srowfilter);
            drrow = null;

            // When several rows fit the filter, only the first one is updated.
            if (srow.Length > 0)
            {
                srow[0]["cItemCode"] = calcrow["cItemCode"].ToString();
                srow[0]["cTargetCode"] = calcrow["cTargetCode"].ToString();
                srow[0]["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
                srow[0]["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
                srow[0]["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
                srow[0]["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
                srow[0]["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
                srow[0]["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
                if (srow[0]["fPeriod"].ToString() != "")
                {
                    // If the stored value differs from calcrow's "Value" column, this row is
                    // flagged true. So is every row with the same item, target and calibers,
                    // across all periods. Example: stored 100 against a calculated 120 flags all
                    // those periods.
                    if (SELSARO.U8.Budget.Common.DataTypeConvert.ConvertToDecimal(srow[0]["fPeriod"]) != SELSARO.U8.Budget.Common.DataTypeConvert.ConvertToDecimal(calcrow["Value"]))
                    {
                        srow[0][bConst_Field] = true;
                        // This is the same filter without the iPeriod clause, so it spans every
                        // period of the combination.
                        srowfilter = "cItemCode='" + calcrow["cItemCode"].ToString() +
                                         "' and cTargetCode='" + calcrow["cTargetCode"].ToString() + "'" +
                                         " and (cCaliberCode1 is null or cCaliberCode1='" + calcrow["cCaliberCode1"].ToString() + "')" +
                                         " and (cCaliberCode2 is null or cCaliberCode2='" + calcrow["cCaliberCode2"].ToString() + "')" +
                                         " and (cCaliberCode3 is null or cCaliberCode3='" + calcrow["cCaliberCode3"].ToString() + "')" +
                                         " and (cCaliberKey1 is null or cCaliberKey1='" + calcrow["cCaliberKey1"].ToString() + "')" +
                                         " and (cCaliberKey2 is null or cCaliberKey2='" + calcrow["cCaliberKey2"].ToString() + "')" +
                                         " and (cCaliberKey3 is null or cCaliberKey3='" + calcrow["cCaliberKey3"].ToString() + "') ";
                        DataRow[] clrows = data.Tables[0].Select(srowfilter);
                        foreach (DataRow clrow in clrows)
                        {
                            clrow[bConst_Field] = true;
                        }
                    }
                    else if (srow[0][bConst_Field].ToString() == "")
                    {
                        srow[0][bConst_Field] = false;
                    }
                }
                else
                {
                    // With no stored value, the flag becomes true unless it already holds a value.
                    if (srow[0][bConst_Field].ToString() == "")
                    {
                        srow[0][bConst_Field] = true;
                    }
                }
                // "fPeriod1" with its last character removed is "fPeriod", so this writes the same
                // column that was compared above.
                srow[0]["fPeriod1".Remove(("fPeriod1".Length - 1), 1)] = calcrow[Value_Field];
            }
            else
            {
                // With no matching row, a new row is added with the calculated value, bConst set
                // to true and the period parsed as Int16.
                drrow = data.Tables[0].NewRow();
                drrow["cItemCode"] = calcrow["cItemCode"].ToString();
                drrow["cTargetCode"] = calcrow["cTargetCode"].ToString();
                drrow["cCaliberCode1"] = calcrow["cCaliberCode1"].ToString();
                drrow["cCaliberCode2"] = calcrow["cCaliberCode2"].ToString();
                drrow["cCaliberCode3"] = calcrow["cCaliberCode3"].ToString();
                drrow["cCaliberKey1"] = calcrow["cCaliberKey1"].ToString();
                drrow["cCaliberKey2"] = calcrow["cCaliberKey2"].ToString();
                drrow["cCaliberKey3"] = calcrow["cCaliberKey3"].ToString();
                drrow["fPeriod1".Remove(("fPeriod1".Length - 1), 1)] = calcrow[Value_Field];
                drrow[bConst_Field] = true;
                drrow[Period_Field] = Convert.ToInt16(calcrow[Period_Field].ToString());
                data.Tables[0].Rows.Add(drrow);
            }
        }

        #region 预算调整单公式处理

        public DataSet CalcBudgetDataFormulaByRegulateForm(RegulateData data)
        {
            // tmardata refers to the same object as data, so the caller's form is changed in place
            // and returned. Tables[1] supplies the item condition, and the first row of Tables[0]
            // supplies the version.
            try
            {
                RegulateData tmardata = data;
                string strcondition, strgroup, strrelavant;
                strcondition = "";
                strgroup = "";
                strrelavant = "";
                // BindQueryString fills strcondition with the comma-separated item list and
                // strgroup with a group filter. When it returns false, the form is returned
                // unchanged.
                if (!BindQueryString(data.Tables[1], ref strcondition, ref strgroup))
                {
                    return tmardata;
                }
                string[] items = strcondition.Replace("'", "").Split(',');
                // tempbasic holds the relation rows that link a cSourceItem to a cRelationItem;
                // the first pass selects from it.
                ProjectRelationData tempbasic = mFormulaAccess.GetProjectRelationData();
                string strsaveitem = "";
                // GetSourceList appends to strsaveitem for each item. The last character of the
                // result is trimmed at 414 before it is used.
                foreach (string citem in items)
                {
                    GetSourceList(citem, tempbasic, ref strsaveitem);
                }
                // Tables[0] must have at least one row. Every item uses the version code of that
                // first row.
                string strVersionCodes = data.Tables[0].Rows[0]["cVersionCode"].ToString();
                // Pass one runs default formulas for each item, using that single item's formulas
                // and current budget data, before any related items are recalculated.
                foreach (string citem in items)
                {
                    FormulaData formulaData = mFormulaAccess.GetBgFormulaDataByItemList("'" + citem + "'");
                    BudgetData curdata = GetMakingAccess().GetBudgetDataByItemList("'" + citem + "'", strVersionCodes, "");
                    CalcDefaultFormula(citem, ref tmardata, curdata, formulaData);
                }
                // This split keeps the quotes, so each citem (for example "'A01'") can go straight
                // into the "in (...)" filter and the calls below.
                items = strcondition.Split(',');
                foreach (string citem in items)
                {
                    DataRow[] lstrow = tempbasic.Tables[0].Select("cSourceItem in (" + citem + ")");
                    //1. 取主题来源
                    strrelavant = "";
                    foreach (DataRow drv in lstrow)
                    {
                        DataRow[] secrow = GetProjectListByItemCode(drv["cRelationItem"].ToString());
                        foreach (DataRow dd in secrow)
                        {
                            // Related item codes are collected without duplicates. Example: with
                            // "'A','B'," collected, code B finds "'B'," and is skipped.
                            if (strrelavant.IndexOf("'" + dd["cItemCode"].ToString() + "',") <= -1)
                            {
                                strrelavant += "'" + dd["cItemCode"].ToString() + "',";
                            }
                        }
                    }
                    //2.取下级所有相关主体
                    if (GetMakingAccess().ItemIsDown(citem))
                    {
                        // Caliber codes returned by AlreadyDownItemDept are excluded through a
                        // "not in" filter on cCaliberCode1. This filter is appended to strgroup
                        // and also passed alone as the last argument.
                        string strUsed = GetMakingAccess().AlreadyDownItemDept(citem);
                        // The trailing comma is trimmed. When no related item was found, the item
                        // itself becomes the only item recalculated.
                        if (strrelavant.Length > 0)
                        {
                            strrelavant=strrelavant.Remove(strrelavant.Length - 1, 1);
                        }
                        else
                        {
                            strrelavant = citem;
                        }
                        if (!CalcRegulateFormula(ref tmardata, citem, strrelavant, strgroup + " and isnull(cCaliberCode1,'') not in (" + strUsed + ")",
                            " and isnull(cCaliberCode1,'') not in (" + strUsed + ")"))
                        {
                            // A false result from CalcRegulateFormula for any item aborts the
                            // whole form with an AppException.
                            throw new AppException("调整单相关影响计算出错");
                        }
                    }
                    else
                    {
                        if (strrelavant.Length > 0)
                        {
                            strrelavant=strrelavant.Remove(strrelavant.Length - 1, 1);
                        }
                        else
                        {
                            strrelavant = citem;
                        }
                        if (!CalcRegulateFormula(ref tmardata, citem, strrelavant, strgroup, ""))
                        {
                            throw new AppException("调整单相关影响计算出错");
                        }
                    }
                }
                // The second pass covers the items gathered by GetSourceList and is skipped when
                // none were gathered.
                if (strsaveitem.Length > 0)
                {
                    strsaveitem = strsaveitem.Remove(strsaveitem.Length - 1, 1);
                    // tempbasic is replaced with the relation rows whose source is in strsaveitem;
                    // the loop below selects from these rows.
                    tempbasic = mFormulaAccess.GetProjectRelationDataBySourceProjectID(strsaveitem);
                    //1. 取主题来源

                    strrelavant = "";
                    foreach (DataRow drv in tempbasic.Tables[0].Rows)
                    {
                        if (strrelavant.IndexOf("'" + drv["cSourceItem"].ToString() + "',") <= -1)
                        {
                            strrelavant += "'" + drv["cSourceItem"].ToString() + "',";
                        }
                    }
                    // This assumes the lookup returned at least one row. With none, strrelavant is
                    // empty here and Remove throws ArgumentOutOfRangeException.
                    strrelavant = strrelavant.Remove(strrelavant.Length - 1, 1);
                    // Each element keeps its quotes, such as "'B01'", so the Select below can use
                    // it directly in "in (...)".
                    items = strrelavant.Split(',');
                    foreach (string citem in items)
                    {
                        DataRow[] lstrow = tempbasic.Tables[0].Select("cSourceItem in (" + citem + ")");
                        strrelavant = "";
                        foreach (DataRow drv in lstrow)
                        {
                            DataRow[] secrow = GetProjectListByItemCode(drv["cRelationItem"].ToString());
                            foreach (DataRow dd in secrow)
                            {
                                if (strrelavant.IndexOf("'" + dd["cItemCode"].ToString() + "',") <= -1)
                                {
                                    strrelavant += "'" + dd["cItemCode"].ToString() + "',";
                                }
                            }
                        }
                        // The same trimming and fallback to the item itself as in the first pass
                        // apply, here before the ItemIsDown check.
                        if (strrelavant.Length > 0)
                        {
                            strrelavant = strrelavant.Remove(strrelavant.Length - 1, 1);
                        }
                        else
                        {
                            strrelavant = citem;
                        }
                        if (GetMakingAccess().ItemIsDown(citem))
                        {
                            //判断是否是上级已经下达的部门,如果是则不做相关数据处理
                            string strUsed = GetMakingAccess().AlreadyDownItemDept(citem);

                            // This uses the same cCaliberCode1 exclusion as the first pass, built
                            // from strUsed.
                            if (!CalcRegulateFormula(ref tmardata, citem, strrelavant, strgroup + " and isnull(cCaliberCode1,'') not in (" + strUsed + ")",
                                " and isnull(cCaliberCode1,'') not in (" + strUsed + ")"))
                            {
                                throw new AppException("调整单相关影响计算出错");
                            }

                        }
                        else
                        {
                            if (!CalcRegulateFormula(ref tmardata, citem, strrelavant, strgroup, ""))
                            {
                                throw new AppException("调整单相关影响计算出错");
                            }
                        }

                    }

                }

                // Adjustment rows with no net change are dropped, treating null as 0; for example,
                // fOldValue null with fNewValue 0 is removed. Select returns an array, so rows can
                // be removed from the table while looping over it.
                DataRow[] eliminarelation = tmardata.Tables[1].Select("isnull(fOldValue,0)=isnull(fNewValue,0)");
                foreach (DataRow dre in eliminarelation)
                {
                    tmardata.Tables[1].Rows.Remove(dre);
                }
                return tmardata;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
