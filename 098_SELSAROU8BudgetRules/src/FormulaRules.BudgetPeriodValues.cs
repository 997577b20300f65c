/*
 * Works out budget totals and runs budget formulas for the FormulaRules rules class. Three private
 * helpers add up the year, quarter or month value of a target from two sets of item rows: the
 * current rows and any old-version rows with no match among them. Each row's period columns are
 * chosen from the item's period type and from the third and fourth characters of the target code.
 * CalcBudgetDataFormulaByBudgetData first runs default formulas for each item, then item formulas
 * for each item and for linked source items, and stops with false at the first step that fails.
 * CalcBudgetDataInnerFormulaByBudgetData adds a flag column, builds the query strings and hands
 * off to CalcItemInnerFormula.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Common;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
		#region 获取设置值

        #region 根据预算明细表获取其项目全年的预算值
            /// <summary>
            /// 根据预算明细表获取其项目全年的预算值
            /// </summary>
            /// <param name="TargetCode">指标代码</param>
            /// <param name="iPeriod">当前期间</param>
            /// <param name="rows">预算项目列表</param>
            /// <param name="oldrows">旧版本预算数据集合</param>
            /// <returns></returns>
            private decimal GetYearDataByBG(string TargetCode, int iPeriod, DataRow[] rows,DataRow[] oldrows)
            {
                //该行可供采购物资成本
                if (TargetCode.Substring(2, 2) == "24")
                {
                    // TargetCode must be at least four characters long, or Substring throws. For
                    // targets whose third and fourth characters are "24", a true result from
                    // CheckPriceTargetIsCollectByBG returns 0 before any row is read.
                    if (CheckPriceTargetIsCollectByBG(rows,oldrows))
                    {
                        return 0;
                    }
                }

                // Holds the period type of the row being read; GetPeriodTypeByItemCode sets it
                // fresh for every row.
                string periodType;
                // Running total over current rows plus old-only rows. With both arrays empty the
                // method returns 0.
                decimal fyear = 0;

                foreach (DataRow drItemRow in rows)
                {
                    // FillData runs before any period column of the current row is read, so the
                    // sums below use the row as it stands after that call. Old-only rows in the
                    // second loop do not go through it.
                    FillData(drItemRow, oldrows);//获取原数据

                    periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                    // The switch has three cases. A period type other than year, quarter or month
                    // adds nothing for that row.
                    switch (periodType)
                    {
                        case "年":
                            // A yearly item keeps its value in fPeriod1 alone, whatever the target
                            // code.
                            fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                            break;
                        case "季":
                            // For a quarterly item, a target whose third character is "1", or
                            // whose third and fourth are "24", takes only fPeriod1. "3" or "4"
                            // takes fPeriod10. Any other target adds fPeriod1, 4, 7 and 10.
                            // Example: with 10, 20, 30 and 40 in those columns, a "1" target gives
                            // 10, a "3" target gives 40 and a "2" target gives 100.
                            if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                            {
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                            }
                            else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                            {
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                            }
                            else
                            {
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"])
                                        + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod4"])
                                        + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod7"])
                                        + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                            }
                            break;
                        case "月":
                            // Monthly items follow the same split over twelve columns: "1" or "24"
                            // takes fPeriod1, "3" or "4" takes fPeriod12, and any other target
                            // adds fPeriod1 through fPeriod12.
                            if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                            {
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                            }
                            else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                            {
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod12"]);
                            }
                            else
                            {
                                for (int i = 1; i <= 12; i++)
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + i.ToString().Trim()]);
                                }
                            }
                            break;
                    }
                }
                // Adds old-version rows that isExistsRow finds nowhere in rows, using the same
                // column rules. An item present only in the old version still counts, and one
                // present in both is counted once, from the current row.
                foreach (DataRow drItemRow in oldrows)
                {
                    if (!isExistsRow(drItemRow, rows))
                    {
                        periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                        switch (periodType)
                        {
                            case "年":
                                fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                                break;
                            case "季":
                                if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                                }
                                else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                                }
                                else
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"])
                                            + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod4"])
                                            + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod7"])
                                            + DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                                }
                                break;
                            case "月":
                                if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                                }
                                else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                                {
                                    fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod12"]);
                                }
                                else
                                {
                                    for (int i = 1; i <= 12; i++)
                                    {
                                        fyear += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + i.ToString().Trim()]);
                                    }
                                }
                                break;
                        }
                    }
                }
                // The total of both passes, in the units stored in the fPeriod columns.
                return fyear;
            }

            /// <summary>
            /// 获取项目类型期间（根据ItemCode）
            /// </summary>
            /// <param name="ItemCode"></param>
            /// <returns></returns>
            private string GetPeriodTypeByItemCode(string ItemCode)
            {
                // Looks up the item in the item-period table and uses only the first match's
                // cPeriod value.
                DataRow[] dritems = GetItemPeriodData().Select("cItemCode = '" + ItemCode + "'");
                if (dritems.Length > 0)
                {
                    return dritems[0]["cPeriod"].ToString();
                }
                else
                {
                    // An item with no entry in the item-period table is treated as monthly.
                    return "月";
                }
            }

        #endregion

        #region 根据预算明细表获取其项目季度的预算值
            /// <summary>
            /// 根据预算明细表获取其项目季度的预算值
            /// </summary>
            /// <param name="TargetCode">指标代码</param>
            /// <param name="iPeriod">当前期间</param>
            /// <param name="rows">预算项目列表</param>
            /// <param name="oldrows">旧版本预算数据集合</param>
            /// <returns></returns>
            private decimal GetSeasonDataByBG(string TargetCode, int iPeriod, DataRow[] rows,DataRow[] oldrows)
            {
                //该行可供采购物资成本
                if (TargetCode.Substring(2, 2) == "24")
                {
                    // As in the yearly method, a "24" target whose check returns true yields 0 at
                    // once.
                    if (CheckPriceTargetIsCollectByBG(rows,oldrows))
                    {
                        return 0;
                    }
                }

                string periodType;
                // Running quarter total. Here iPeriod is a quarter number; 1 to 4 maps to columns
                // fPeriod1 to fPeriod12.
                decimal fYearSeason = 0;

                foreach (DataRow drItemRow in rows)
                {
                    // FillData again runs before the current row's columns are read.
                    FillData(drItemRow, oldrows);//获取原数据

                    periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                    switch (periodType)
                    {
                        case "年":
                            // A yearly item adds its fPeriod1 only for "24" targets. For any other
                            // target, one yearly item ends the method with 0 and drops what was
                            // summed so far.
                            if (TargetCode.Substring(2, 2) == "24")
                            {
                                fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                            }
                            else
                            {
                                //季度预算中年度预算以年度第一期为基础。并置以其余为0
                                return 0;
                            }
                            break;
                        case "季":
                            // A quarterly item keeps each quarter at that quarter's first-month
                            // column, (iPeriod - 1) * 3 + 1. Example: iPeriod 3 reads fPeriod7.
                            fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 1).Trim()]);
                            break;
                        case "月":
                            // For a monthly item, "1" or "24" targets take the first month of the
                            // quarter and "3" or "4" targets take the last month, (iPeriod - 1) *
                            // 3 + 3. Other targets add all three months. Example: iPeriod 2 gives
                            // fPeriod4, fPeriod6, or fPeriod4 + fPeriod5 + fPeriod6.
                            if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                            {
                                fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 1).Trim()]);
                            }
                            else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                            {
                                fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 3).Trim()]);
                            }
                            else
                            {
                                // Loops over exactly the three month columns of the quarter;
                                // iPeriod 4 covers 10 to 12.
                                for (int i = (iPeriod - 1) * 3 + 1; i <= ((iPeriod - 1) * 3 + 3); i++)
                                {
                                    fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + i.ToString().Trim()]);
                                }
                            }
                            break;
                    }
                }
                // Old-only rows are added by the same rules, including the early return of 0 when
                // a yearly item meets a target other than "24".
                foreach (DataRow drItemRow in oldrows)
                {
                    if (!isExistsRow(drItemRow, rows))
                    {
                        periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                        switch (periodType)
                        {
                            case "年":
                                if (TargetCode.Substring(2, 2) == "24")
                                {
                                    fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                                }
                                else
                                {
                                    //季度预算中年度预算以年度第一期为基础。并置以其余为0
                                    return 0;
                                }
                                break;
                            case "季":
                                fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 1).Trim()]);
                                break;
                            case "月":
                                if (TargetCode.Substring(2, 1) == "1" || TargetCode.Substring(2, 2) == "24")
                                {
                                    fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 1).Trim()]);
                                }
                                else if (TargetCode.Substring(2, 1) == "4" || TargetCode.Substring(2, 1) == "3")
                                {
                                    fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + Convert.ToString((iPeriod - 1) * 3 + 3).Trim()]);
                                }
                                else
                                {
                                    for (int i = (iPeriod - 1) * 3 + 1; i <= ((iPeriod - 1) * 3 + 3); i++)
                                    {
                                        fYearSeason += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + i.ToString().Trim()]);
                                    }
                                }
                                break;
                        }
                    }
                }
                // Total for the quarter, or 0 if an early return was taken.
                return fYearSeason;
            }
        #endregion

        #region 根据预算明细表获取其项目月的预算值
            /// <summary>
            /// 根据预算明细表获取其项目月的预算值
            /// </summary>
            /// <param name="TargetCode">指标代码</param>
            /// <param name="iPeriod">当前期间</param>
            /// <param name="rows">预算项目列表</param>
            /// <param name="oldrows">旧版本预算数据集合</param>
            /// <returns></returns>
            private decimal GetMonthDataByBG(string TargetCode, int iPeriod, DataRow[] rows,DataRow[] oldrows)
            {
                //该行可供采购物资成本
                if (TargetCode.Substring(2, 2) == "24")
                {
                    // As in the other two helpers, "24" targets whose check returns true give 0
                    // without reading rows.
                    if (CheckPriceTargetIsCollectByBG(rows,oldrows))
                    {
                        return 0;
                    }
                }

                // Running month total. Here iPeriod is a month number from 1 to 12.
                decimal fMonth = 0;
                string periodType;
                foreach (DataRow drItemRow in rows)
                {
                    FillData(drItemRow, oldrows);//获取原数据

                    periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                    // A quarterly item under a "24" target takes the column of the quarter that
                    // holds the month. Months 1–3 read fPeriod1, 4–6 fPeriod4, 7–9 fPeriod7 and
                    // 10–12 fPeriod10. Example: iPeriod 8 reads fPeriod7. A month outside 1–12
                    // matches no range and adds nothing.
                    if (periodType == "季" && TargetCode.Substring(2, 2) == "24")//项目类型季度 行业指标取季度各期末值
                    {
                        if (iPeriod >= 1 && iPeriod <= 3)
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                        }
                        if (iPeriod >= 4 && iPeriod <= 6)
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod4"]);
                        }
                        if (iPeriod >= 7 && iPeriod <= 9)
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod7"]);
                        }
                        if (iPeriod >= 10 && iPeriod <= 12)
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                        }

                    }
                    else if (periodType == "年" && TargetCode.Substring(2, 2) == "24")//项目类型年度 行业指标取年度合计值
                    {
                        // A yearly item under a "24" target adds fPeriod1 for every month.
                        fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                    }
                    else if (periodType == "月")//项目类型月 取相应期间值
                    {
                        // A monthly item adds the column named after the month. Example: iPeriod 5
                        // reads fPeriod5.
                        fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + iPeriod.ToString().Trim()]);
                    }
                    else //季度预算中年度预算以第一个月为基础。
                    {
                        // Any other mix of period type and target ends the whole calculation with
                        // 0. That covers a quarterly or yearly item under a target other than
                        // "24", and an unknown type.
                        return 0;
                    }
                }

                // For old-only rows the same three cases apply, but an unmatched mix is skipped
                // rather than ending the method with 0.
                foreach (DataRow drItemRow in oldrows)
                {
                    if (!isExistsRow(drItemRow, rows))
                    {
                        periodType = GetPeriodTypeByItemCode(drItemRow["cItemCode"].ToString());
                        if (periodType == "季" && TargetCode.Substring(2, 2) == "24")//项目类型季度 行业指标取季度各期末值
                        {
                            if (iPeriod >= 1 && iPeriod <= 3)
                            {
                                fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                            }
                            if (iPeriod >= 4 && iPeriod <= 6)
                            {
                                fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod4"]);
                            }
                            if (iPeriod >= 7 && iPeriod <= 9)
                            {
                                fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod7"]);
                            }
                            if (iPeriod >= 10 && iPeriod <= 12)
                            {
                                fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod10"]);
                            }

                        }
                        else if (periodType == "年" && TargetCode.Substring(2, 2) == "24")//项目类型年度 行业指标取年度合计值
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod1"]);
                        }
                        else if (periodType == "月")//项目类型月 取相应期间值
                        {
                            fMonth += DataTypeConvert.ConvertToDecimal(drItemRow["fPeriod" + iPeriod.ToString().Trim()]);
                        }
                    }
                }
                // Sum of current and old-only contributions for the month.
                return fMonth;
            }
        #endregion

		#endregion

		/// <summary>
		/// Runs formula calculation for the items in data. It passes data by ref to
		/// CalcDefaultFormula and CalcItemFormula and returns false as soon as any step reports
		/// failure.
		/// </summary>
		public bool CalcBudgetDataFormulaByBudgetData(ref BudgetData data)
        {
            try
            {
                // itemlist gets the item list and itemsql the shared query condition, both filled
                // by BindQueryString. itemselectSql is rebuilt for each item as a quoted,
                // comma-separated list of related item codes.
                string itemlist = "";
                string itemsql = "";
                string itemselectSql = "";
                // If BindQueryString fails, nothing has been calculated yet when false is
                // returned.
                if (!BindQueryString(data.Tables[0], ref itemlist, ref itemsql))//获取查询条件
                {
                    return false;
                }
                // Quotes are stripped here so each entry can be handed to GetSourceList and
                // re-quoted singly below.
                string[] itemarray = itemlist.Replace("'", "").Split(',');

                //1.1 先根据公式取出目标项目
                ////第一步 根据项目ID得到地方项目，如果对应的地方项目为△，则取相对于地方项目；如果对应的地方项目的代码为具体编码，则取绝对地方项目
                ProjectRelationData relationdata = mFormulaAccess.GetProjectRelationData();
                // GetSourceList appends to this string through ref once per item. Its trailing
                // character is removed before use further down.
                string sourceproject = "";//对应的地方项目可能有对应多个行业项目、地方项目。而地方项目在计算时可能需要两次计算

                foreach (string itemcode in itemarray)
                {
                    GetSourceList(itemcode, relationdata, ref sourceproject);
                }

                // The version code comes from the first row of the first table, so that table
                // needs at least one row.
                string sNewVer = data.Tables[0].Rows[0]["cVersionCode"].ToString();
                // Default formulas run for every item before any item formula. Each item gets its
                // own formula data and its existing budget for this version, and the first failure
                // returns false without undoing earlier items.
                foreach (string item in itemarray)
                {
                    FormulaData formuladata = mFormulaAccess.GetBgFormulaDataByItemList("'" + item + "'");
                    BudgetData oldBudget = GetMakingAccess().GetBudgetDataByItemList("'" + item + "'", sNewVer, "");
                    if (!CalcDefaultFormula(item, ref data, oldBudget, formuladata))
                    {
                        return false;
                    }
                }
                // Re-split without stripping quotes, so each entry can go straight into the "in
                // (...)" filters and calls below.
                itemarray = itemlist.Split(',');
                //1.计算行业项目对应的地方（1对1）
                foreach (string item in itemarray)
                {
                    // Finds the relation rows whose source item is this item, then gathers the
                    // item codes that GetProjectListByItemCode returns for each related item.
                    DataRow[] bgrelationrows = relationdata.Tables[0].Select("cSourceItem in (" + item + ")");
                    itemselectSql = "";
                    //对应的地方项目集合
                    foreach (DataRow bgrelationrow in bgrelationrows)//查询预算小结数据
                    {
                        DataRow[] localtargetrelation = GetProjectListByItemCode(bgrelationrow["cRelationItem"].ToString());
                        foreach (DataRow rrow in localtargetrelation)
                        {
                            // The IndexOf test on the quoted code with its trailing comma keeps
                            // each code once in the list.
                            if (itemselectSql.IndexOf("'" + rrow["cItemCode"].ToString() + "',") <= -1)
                            {
                                itemselectSql = itemselectSql + "'" + rrow["cItemCode"].ToString() + "',";
                            }
                        }
                    }

                    // For an item that ItemIsDown reports as true, the departments from
                    // AlreadyDownItemDept are left out. A "not in" test on cCaliberCode1 is added
                    // both to the shared condition and as a separate filter argument.
                    if (GetMakingAccess().ItemIsDown(item))
                    {
                        string depts = GetMakingAccess().AlreadyDownItemDept(item);
                        // Drops the trailing comma. When no related codes were found, the item
                        // itself is used as the list.
                        if (itemselectSql.Length > 0)
                        {
                            itemselectSql = itemselectSql.Remove(itemselectSql.Length - 1, 1);
                        }
                        else
                        {
                            itemselectSql = item;
                        }
                        // A false result from CalcItemFormula stops the whole run with false.
                        if (!CalcItemFormula(ref data, item, itemselectSql, itemsql + " and isnull(cCaliberCode1,'') not in (" + depts + ")", " and isnull(cCaliberCode1,'') not in (" + depts + ")"))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Same trimming or fallback to the item itself as above, for items not yet
                        // issued.
                        if (itemselectSql.Length > 0)
                        {
                            itemselectSql = itemselectSql.Remove(itemselectSql.Length - 1, 1);
                        }
                        else
                        {
                            itemselectSql = item;
                        }
                        // Items not yet issued use the plain condition with no department filter.
                        if (!CalcItemFormula(ref data, item, itemselectSql, itemsql, ""))
                        {
                            return false;
                        }
                    }

                }
                //2.计算地方项目对应的行业（多对1）
                //2.1先计算源地方预算小结，包括未下达的。
                if (sourceproject.Length > 0)
                {
                    // Second stage: after the trailing character is trimmed, the source-project
                    // list fetches a second relation set. Every distinct source item in it is then
                    // calculated the same way.
                    sourceproject = sourceproject.Remove(sourceproject.Length - 1, 1);
                    relationdata = mFormulaAccess.GetProjectRelationDataBySourceProjectID(sourceproject);
                    itemselectSql = "";
                    // Collects each distinct cSourceItem once as a quoted entry.
                    foreach (DataRow row in relationdata.Tables[0].Rows)
                    {
                        if (itemselectSql.IndexOf("'" + row["cSourceItem"].ToString() + "',") <= -1)
                        {
                            itemselectSql = itemselectSql + "'" + row["cSourceItem"].ToString() + "',";
                        }
                    }
                    // The separator is always trimmed here, so the relation query is expected to
                    // return at least one row.
                    itemselectSql = itemselectSql.Remove(itemselectSql.Length - 1, 1);
                    itemarray = itemselectSql.Split(',');
                    foreach (string item in itemarray)
                    {
                        // item keeps its quotes from the list built above, so it slots into the
                        // "in (...)" filter as it is.
                        DataRow[] bgrelationrows = relationdata.Tables[0].Select("cSourceItem in (" + item + ")");
                        itemselectSql = "";
                        //对应的地方项目集合
                        foreach (DataRow bgrelationrow in bgrelationrows)//查询预算小结数据
                        {
                            DataRow[] localtargetrelation = GetProjectListByItemCode(bgrelationrow["cRelationItem"].ToString());
                            foreach (DataRow rrow in localtargetrelation)
                            {
                                if (itemselectSql.IndexOf("'" + rrow["cItemCode"].ToString() + "',") <= -1)
                                {
                                    itemselectSql = itemselectSql + "'" + rrow["cItemCode"].ToString() + "',";
                                }
                            }
                        }
                        // Trim or fall back to the source item itself, exactly as in the first
                        // stage.
                        if (itemselectSql.Length > 0)
                        {
                            itemselectSql = itemselectSql.Remove(itemselectSql.Length - 1, 1);
                        }
                        else
                        {
                            itemselectSql = item;
                        }
                        // Same branch as the first stage: issued items leave out departments
                        // already issued, and others use the plain condition.
                        if (GetMakingAccess().ItemIsDown(item))
                        {
                            string depts = GetMakingAccess().AlreadyDownItemDept(item);
                            if (!CalcItemFormula(ref data, item, itemselectSql, itemsql + " and isnull(cCaliberCode1,'') not in (" + depts + ")", " and isnull(cCaliberCode1,'') not in (" + depts + ")"))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (!CalcItemFormula(ref data, item, itemselectSql, itemsql, ""))
                            {
                                return false;
                            }
                        }
                    }
                }
                // Reached only when every default formula and item formula call succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are not handled here; they reach the caller, while rule failures come
                // back as false.
                throw ex;
            }
        }

        /// <summary>
        /// 实现支出预算表、机构对方科目安排表及部门预算执行情况统计表 内部公式的计算逻辑
        /// 计算支出预算表及部门预算执行情况统计表内部公式，并实现二者的表间取数（先计算支出项目，再取数）
        /// 另外将机构对方科目安排表的预算金额在其中设置项目中合并到支出项目预算表中
        /// </summary>
        /// <param name="data">需要计算内部公式的预算数据集（主要包括预算金额和预算外金额）</param>
        /// <param name="sVer">该预算数据集对应的版本号</param>
        /// <returns></returns>
        public bool CalcBudgetDataInnerFormulaByBudgetData(ref DataSet data,string sVer)
        {
            try
            {
                // Adds the bConst_Field flag column to the first table. DataColumnCollection.Add
                // throws if a column of that name exists, so the same DataSet cannot be passed
                // twice.
                data.Tables[0].Columns.Add(FormulaRules.bConst_Field, typeof(bool));

                // strwhere receives the item selection and itemsql the version, period and
                // fund-type condition, both from BindQueryString.
                string strwhere = "";//项目Id
                string itemsql = "";//版本、期间、资金性质组合
                if (!BindQueryString(data.Tables[0], ref strwhere, ref itemsql))//获取查询条件
                {
                    return false;
                }
                // An empty item selection sets ShareString to an error message for the caller and
                // returns false before any calculation.
                if (strwhere.Length == 0)
                {
                    ShareString = "传入的预算数据为空";
                    return false;
                }
                // The result of CalcItemInnerFormula, run over the same DataSet and version, is
                // the result of this method.
                return CalcItemInnerFormula(ref data,strwhere,sVer, itemsql);
            }
            catch (Exception ex)
            {
                // As above, exceptions go on to the caller.
                throw ex;
            }
        }
	}
}
