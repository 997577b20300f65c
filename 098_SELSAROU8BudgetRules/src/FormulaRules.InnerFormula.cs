/*
 * Works out a budget table's inner formulas, meaning formulas whose expression references no other
 * project, and writes their results back into the budget data. The public entry point adds a
 * Boolean column and builds a quoted, comma-separated item list from the first table. It then
 * hands that list to CalcItemInnerFormula. That method loads each item's formulas, period type and
 * form rows, and expands every formula into one calculation row per matching caliber combination
 * and period. After all items are expanded, it evaluates every calculation row that
 * IsDefaultFormula does not exclude and passes it to BudgetInnerDataBind to update the caller's
 * data set.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common;


namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算公式引用类
    /// </summary>
    /// <remarks>选择方案
    /// 实现对预算公式库的增删改查操作。
    /// </remarks>
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// 根据传入的二维表预算数据公式及参数，计算项目的内部数据
        /// </summary>
        /// <param name="data">传入的厚表预算数据</param>
        /// <param name="strlst">预算项目查询条件</param>
        private bool CalcItemInnerFormula(ref DataSet data, string strlst, string sVer, string strfor)
        {
            try
            {
                // Loads the formula rows for every item in the quoted list; a later Select per
                // item keeps only that item's rows, ordered by iOrder and then by the three
                // caliber codes.
                FormulaData formval = mFormulaAccess.GetBgFormulaDataByItemList(strlst);

                //记录数为0退出.
                if (formval.Tables[0].Rows.Count <= 0)
                {
                    // No formulas for any listed item means there is nothing to do, so the data is
                    // left as it was and the call counts as a success.
                    return true;
                }

                // Stamped into cVersionCode of every calculation row built below.
                string ver = sVer;

                // Form rows for the listed items, narrowed by strfor; they supply each item's
                // default target code and the caliber combinations that formulas are matched
                // against.
                DataTable formtable = GetBgFormAccess().GetFormsProjectGroupData(strlst, strfor);

                
                //计算中做为参数利用
                mitemperioddata = null;

                //计算的结果集表
                DataTable calctable = this.GetCalcTable();


                //处理SQL特殊字符，以,分割项目
                string temp = strlst.Replace("'", "");
                // The list arrives quoted for the access calls, so quotes are stripped before
                // splitting; for example "'A01','A02'" becomes "A01,A02" and then the items A01
                // and A02.
                char[] sp = { ',' };
                string[] items = temp.Split(sp);

                // Shared counter for the quarter and month fallback loops below; it is reset by
                // each loop's own initializer, so its starting value is never read.
                int i = 0;
                // Item and target pairs taken from the formula library.
                DataTable TItemAndCaliberData = mFormulaAccess.GetBgFormulaItemAndTargetByItemList(strlst);
                // Item and target pairs taken from the forms, read through a separate access
                // object opened on AccountSqlConnectionString.
                DataTable FormsItemAndCaliberData = new BgFormAccess(AccountSqlConnectionString).GetFormsDataItemAndTargetByItemList(strlst);


                // Merged item/target list that IsDefaultFormula consults in the evaluation pass to
                // decide which calculation rows are skipped.
                DataTable itemtarvertable = GetTargetListByFormsAndFormula(TItemAndCaliberData, FormsItemAndCaliberData); 


                // Each item is expanded on its own, and its calculation rows are appended after
                // those of earlier items, so the evaluation pass follows item order and then
                // formula order.
                foreach (string item in items)
                {
                    //过滤出当前需要的公式,按顺序执行
                    DataRow[] rows = formval.Tables[0].Select("cItemCode='" + item + "'", "iOrder,cCaliberCode1, cCaliberCode2, cCaliberCode3");

                    //参照时间类型
                    DataTable timedimdata = GetItemPeriodDataByItemList(strlst);

                    // The period settings are reloaded for the whole item list on every pass, and
                    // this filter keeps only the current item's row.
                    DataRow[] timedimrows = timedimdata.Select("cItemCode='" + item + "'");

                    //期度表示方法
                    string periodtype;

                    // An item with no period setting is treated as monthly, which in the fallback
                    // path produces 12 rows per formula.
                    periodtype = "月";

                    if (timedimrows.Length > 0)
                    {
                        // Only the first matching row is read; its cPeriod text must be exactly
                        // one of the three values the switches test, or no calculation rows are
                        // produced for the item.
                        periodtype = timedimrows[0]["cPeriod"].ToString();
                    }

                    //默认指标
                    DataRow[] defrow = formtable.Select("cItemCode='" + item + "'");
                    // The item's first form row gives the default target code; project lines are
                    // matched on that target, while each calculation row is stamped with the
                    // formula's own target.
                    string originaltartcode;
                    if (defrow.Length > 0)
                    {
                        //原始默认指标代码
                        originaltartcode = defrow[0]["cTargetCode"].ToString();
                    }
                    else
                    {
                        // With no form row the filter below asks for cTargetCode='', so only form
                        // rows with an empty target could match.
                        originaltartcode = "";
                    }

                    // Formulas are visited in iOrder, and that order carries into calctable, so a
                    // formula listed earlier is evaluated and bound before a later one.
                    foreach (DataRow rowformval in rows)
                    {
                        // Lists the projects named in the expression; a formula that references
                        // any other project is not handled here, because only an empty list passes
                        // the next test.
                        DataTable calcproject = GetProjectListByExpression(rowformval["cExpression"].ToString());

                        // The inner condition splits formulas in two. If every caliber slot that
                        // has a key also has a code, the first branch runs and can fall back to
                        // defaults. If any slot has a key but an empty code, the second branch
                        // runs, and the match covers every code under that key.
                        if (calcproject.Rows.Count <= 0)
                        {

                            //原参照类型
                            if ((rowformval["cCaliberKey1"].ToString() == "" || rowformval["cCaliberCode1"].ToString() != "") && (rowformval["cCaliberKey2"].ToString() == "" || rowformval["cCaliberCode2"].ToString() != "") && (rowformval["cCaliberKey3"].ToString() == "" || rowformval["cCaliberCode3"].ToString() != ""))
                            {
                                // Each of the form row's three caliber columns must equal one of
                                // the formula's three key/code-prefix pairs. For example, a pair
                                // DEPT/01 accepts a column holding DEPT with 0102, because LIKE
                                // '01%' matches it. An unused pair, with an empty key and an empty
                                // code, accepts only an empty column, and an empty code alone
                                // becomes LIKE '%', which matches any code.
                                string selectstr = "cItemCode='" + rowformval["cItemCode"].ToString() + "'" +
                                                    " and cTargetCode='" + originaltartcode + "'" +
                                                    " and ((isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode3"].ToString() + "%'))" +
                                                    " and ((isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode3"].ToString() + "%'))" +
                                                    " and ((isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode3"].ToString() + "%')) ";

                                // Matching is done in memory on the form table through
                                // DataTable.Select, which supports IsNull and trailing-wildcard
                                // LIKE.
                                DataRow[] rowsprojectline = formtable.Select(selectstr);

                                //有匹配的行
                                if (rowsprojectline.Length > 0)
                                {
                                    foreach (DataRow rowproject in rowsprojectline)
                                    {
                                        // One calculation row per matched form line: caliber keys
                                        // and codes come from the form line, the target comes from
                                        // the formula, and the version comes from the caller.
                                        DataRow calcrow = calctable.NewRow();
                                        calcrow["cItemCode"] = rowproject["cItemCode"].ToString();
                                        calcrow["cTargetCode"] = rowformval["cTargetCode"].ToString();

                                        //引用表格的维度
                                        calcrow["cCaliberKey1"] = rowproject["cCaliberKey1"].ToString();
                                        calcrow["cCaliberKey2"] = rowproject["cCaliberKey2"].ToString();
                                        calcrow["cCaliberKey3"] = rowproject["cCaliberKey3"].ToString();
                                        calcrow["cCaliberCode1"] = rowproject["cCaliberCode1"].ToString();
                                        calcrow["cCaliberCode2"] = rowproject["cCaliberCode2"].ToString();
                                        calcrow["cCaliberCode3"] = rowproject["cCaliberCode3"].ToString();
                                        calcrow["cVersionCode"] = ver;

                                        // The period type is kept on the row so that the later
                                        // binding step can tell year, quarter and month results
                                        // apart.
                                        calcrow[PeriodType_Field] = periodtype;

                                        // The switch has no default case, so a period type other
                                        // than year, quarter or month builds the row but never
                                        // adds it to calctable.
                                        switch (periodtype)
                                        {
                                            case "年":
                                                // A yearly item has a single period, numbered 1.
                                                calcrow[Period_Field] = 1;
                                                //替换寄存器
                                                calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, 1, ver);
                                                //外面全部按月数据计算
                                                calctable.Rows.Add(calcrow);
                                                break;
                                            case "季":
                                                // Prefixing "0" makes an empty period parse to 0
                                                // rather than throw; "3" becomes "03" and parses to
                                                // 3. A non-numeric value or one beyond the Int16
                                                // range still throws and ends the whole calculation.
                                                calcrow[Period_Field] = Convert.ToInt16("0" + rowproject[Period_Field].ToString());
                                                //替换寄存器
                                                calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, Convert.ToInt16("0" + rowproject[Period_Field].ToString()), ver);
                                                calctable.Rows.Add(calcrow);
                                                break;
                                            case "月":
                                                calcrow[Period_Field] = Convert.ToInt16("0" + rowproject[Period_Field].ToString());
                                                //替换寄存器
                                                calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, Convert.ToInt16("0" + rowproject[Period_Field].ToString()), ver);
                                                calctable.Rows.Add(calcrow);
                                                break;
                                        }
                                    }
                                }

                                //没有匹配的行，则用默认指标代替
                                else
                                {
                                    // When no form line matches, the formula's own calibers are
                                    // used and one row is generated per period of the item's
                                    // period type, so every period is filled from the default
                                    // reference.
                                    switch (periodtype)
                                    {
                                        case "年":
                                            // This variable is declared in the year section, and
                                            // its scope is the whole switch block, so the quarter
                                            // and month sections reuse it after assigning a fresh
                                            // row.
                                            DataRow calcrow = calctable.NewRow();
                                            calcrow["cItemCode"] = rowformval["cItemCode"].ToString();
                                            calcrow["cTargetCode"] = rowformval["cTargetCode"].ToString();

                                            //引用表格的维度
                                            calcrow["cCaliberKey1"] = rowformval["cCaliberKey1"].ToString();
                                            calcrow["cCaliberKey2"] = rowformval["cCaliberKey2"].ToString();
                                            calcrow["cCaliberKey3"] = rowformval["cCaliberKey3"].ToString();
                                            calcrow["cCaliberCode1"] = rowformval["cCaliberCode1"].ToString();
                                            calcrow["cCaliberCode2"] = rowformval["cCaliberCode2"].ToString();
                                            calcrow["cCaliberCode3"] = rowformval["cCaliberCode3"].ToString();
                                            calcrow["cVersionCode"] = ver;

                                            calcrow[PeriodType_Field] = periodtype;

                                            calcrow[Period_Field] = 1;
                                            //替换寄存器
                                            calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowformval, periodtype, 1, ver);
                                            //外面全部按月数据计算
                                            calctable.Rows.Add(calcrow);



                                            break;
                                        // Quarterly fallback: four rows, for periods 1 to 4, each
                                        // with the same calibers and its own substituted
                                        // expression.
                                        case "季":
                                            //四个季度都用默认的
                                            for (i = 1; i <= 4; i++)
                                            {
                                                calcrow = calctable.NewRow();
                                                calcrow["cItemCode"] = rowformval["cItemCode"].ToString();
                                                calcrow["cTargetCode"] = rowformval["cTargetCode"].ToString();

                                                //引用表格的维度
                                                calcrow["cCaliberKey1"] = rowformval["cCaliberKey1"].ToString();
                                                calcrow["cCaliberKey2"] = rowformval["cCaliberKey2"].ToString();
                                                calcrow["cCaliberKey3"] = rowformval["cCaliberKey3"].ToString();
                                                calcrow["cCaliberCode1"] = rowformval["cCaliberCode1"].ToString();
                                                calcrow["cCaliberCode2"] = rowformval["cCaliberCode2"].ToString();
                                                calcrow["cCaliberCode3"] = rowformval["cCaliberCode3"].ToString();
                                                calcrow["cVersionCode"] = ver;

                                                calcrow[PeriodType_Field] = periodtype;

                                                // Here the period number is the loop counter,
                                                // whereas the matched path reads it from the form
                                                // line.
                                                calcrow[Period_Field] = i;
                                                //计利用默认参照代替
                                                calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowformval, periodtype, i, ver);
                                                //外面全部按月数据计算
                                                calctable.Rows.Add(calcrow);
                                            }

                                            break;
                                        // Monthly fallback: twelve rows, for periods 1 to 12.
                                        case "月":
                                            //全部按默认的计算
                                            for (i = 1; i <= 12; i++)
                                            {
                                                calcrow = calctable.NewRow();
                                                calcrow["cItemCode"] = rowformval["cItemCode"].ToString();
                                                calcrow["cTargetCode"] = rowformval["cTargetCode"].ToString();

                                                //引用表格的维度
                                                calcrow["cCaliberKey1"] = rowformval["cCaliberKey1"].ToString();
                                                calcrow["cCaliberKey2"] = rowformval["cCaliberKey2"].ToString();
                                                calcrow["cCaliberKey3"] = rowformval["cCaliberKey3"].ToString();
                                                calcrow["cCaliberCode1"] = rowformval["cCaliberCode1"].ToString();
                                                calcrow["cCaliberCode2"] = rowformval["cCaliberCode2"].ToString();
                                                calcrow["cCaliberCode3"] = rowformval["cCaliberCode3"].ToString();
                                                calcrow["cVersionCode"] = ver;

                                                calcrow[PeriodType_Field] = periodtype;

                                                calcrow[Period_Field] = i;
                                                //替换寄存器
                                                calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowformval, periodtype, i, ver);
                                                //外面全部按月数据计算
                                                calctable.Rows.Add(calcrow);
                                            }
                                            break;
                                    }
                                }
                            }
                            //任意参照类型::数据按表格中存在的参照类型组合计算
                            //按全维来算，只需要为每个维度列(最多3个)添加条件即可，如果没有该维度，为了不影响计算结果，
                            //可以设置为和交叉条件表中任意参照相同(即相同的参照类型，相同的维度代码)。
                            else
                            {
                                // The filter is identical to the first branch, but there is no
                                // fallback: if nothing matches, the formula adds no rows at all.
                                string selectstr = "cItemCode='" + rowformval["cItemCode"].ToString() + "'" +
                                                    " and cTargetCode='" + originaltartcode + "'" +
                                                    " and ((isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey1,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode1,'') like '" + rowformval["cCaliberCode3"].ToString() + "%'))" +
                                                    " and ((isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey2,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode2,'') like '" + rowformval["cCaliberCode3"].ToString() + "%'))" +
                                                    " and ((isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey1"].ToString() + "'" +
                                                   " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode1"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey2"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode2"].ToString() + "%')" +
                                                     " or (isnull(cCaliberKey3,'')='" + rowformval["cCaliberKey3"].ToString() + "'" +
                                                    " and  isnull(cCaliberCode3,'') like '" + rowformval["cCaliberCode3"].ToString() + "%')) ";
                                // Every form line whose caliber combination fits, including any
                                // code under a key whose formula code is empty, becomes its own
                                // calculation row.
                                DataRow[] rowsprojectline = formtable.Select(selectstr);

                                //有匹配的行
                                foreach (DataRow rowproject in rowsprojectline)
                                {
                                    // Filled the same way as the matched rows in the first branch:
                                    // calibers from the form line, the target from the formula.
                                    DataRow calcrow = calctable.NewRow();
                                    calcrow["cItemCode"] = rowproject["cItemCode"].ToString();
                                    calcrow["cTargetCode"] = rowformval["cTargetCode"].ToString();
                                    //引用表格的维度
                                    calcrow["cCaliberKey1"] = rowproject["cCaliberKey1"].ToString();
                                    calcrow["cCaliberKey2"] = rowproject["cCaliberKey2"].ToString();
                                    calcrow["cCaliberKey3"] = rowproject["cCaliberKey3"].ToString();
                                    calcrow["cCaliberCode1"] = rowproject["cCaliberCode1"].ToString();
                                    calcrow["cCaliberCode2"] = rowproject["cCaliberCode2"].ToString();
                                    calcrow["cCaliberCode3"] = rowproject["cCaliberCode3"].ToString();
                                    calcrow["cVersionCode"] = ver;

                                    calcrow[PeriodType_Field] = periodtype;

                                    switch (periodtype)
                                    {
                                        case "年":
                                            // A yearly row always gets period 1, whatever period
                                            // the form line holds.
                                            calcrow[Period_Field] = 1;
                                            //替换寄存器
                                            calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, 1, ver);
                                            calctable.Rows.Add(calcrow);
                                            break;
                                        case "季":
                                            // The same "0" prefix guard as above, so an empty
                                            // period becomes 0.
                                            calcrow[Period_Field] = Convert.ToInt16("0" + rowproject[Period_Field].ToString());
                                            //替换寄存器
                                            calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, Convert.ToInt16("0" + rowproject[Period_Field].ToString()), ver);
                                            calctable.Rows.Add(calcrow);
                                            break;
                                        case "月":
                                            calcrow[Period_Field] = Convert.ToInt16("0" + rowproject[Period_Field].ToString());
                                            //替换寄存器
                                            calcrow[Expression_Field] = ReplaceExprKey(rowformval["cExpression"].ToString(), rowproject, periodtype, Convert.ToInt16("0" + rowproject[Period_Field].ToString()), ver);
                                            calctable.Rows.Add(calcrow);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                //级联参数替换结束
                //计算每个表达式结果,并用结果去更新表中公式对应的取数出处.                 

                foreach (DataRow row in calctable.Rows)
                {
                    // Rows that IsDefaultFormula flags for their item, target and period against
                    // the merged target list are neither evaluated nor written back.
                    if (!IsDefaultFormula(row["cItemCode"].ToString(),
                        row["cTargetCode"].ToString(), DataTypeConvert.ConvertToInt16(row[Period_Field]), itemtarvertable))
                    {
                        // GetExpressionValue reports failure through this code rather than by
                        // throwing, so the code must be checked after each call.
                        int errcode = 0;
                        //替换结果集
                        row[Value_Field] = DataTypeConvert.ConvertToDecimal(GetExpressionValue(row[Expression_Field].ToString(), ref errcode));
                        if (errcode != 0)
                        {
                            // A failed expression stops the whole run with its text in the
                            // message; rows bound before it have already been written into data.
                            // Each successful row is passed to BudgetInnerDataBind, which writes
                            // its result into the caller's data set, in calctable order.
                            AppException ex = new AppException("公式:" + row[Expression_Field].ToString() + "计算错误");
                            throw ex;
                        }
                        //内外数据转换
                        BudgetInnerDataBind(row, ref data);
                    }
                }

                // Both return points give true, so a caller learns of failure only through an
                // exception.
                return true;
            }

            catch (Exception ex)
            {
                // Any exception from loading, matching, parsing or evaluation is thrown again to
                // the caller.
                throw ex;
            }


        }

        #region "－－－－－－－－－－－－公共方法预算二维表方案实现－－－－－－－－－－－－－－－－"

        /// <summary>
        /// Public entry for a two-dimensional budget table. It returns false when no query list can
        /// be built from the first table, and otherwise returns the result of the formula
        /// calculation, which throws on error.
        /// </summary>
        public bool CalcBudgetDataInnerFormulaByBudgetData(ref BudgetData data, string sVer)
        {
            try
            {
                // The first table gains the bConst_Field Boolean column. DataColumnCollection.Add
                // throws if a column of that name already exists, so the same table cannot go
                // through this method twice.
                data.Tables[0].Columns.Add(bConst_Field, Type.GetType("System.Boolean"));

                string strlst = "";
                string strfor = "";
                // Fills strlst with the quoted item list, and strfor as well, from the rows of the
                // first table; if that fails, nothing is calculated.
                if (!BindQueryString(data.Tables[0], ref strlst, ref strfor))
                {
                    return false;
                }
                // An empty item list means the table gave no items. The reason is left in
                // ShareString for the caller, and the method returns false.
                if (strlst.Length == 0)
                {
                    ShareString = "传入的预算数据为空";
                    return false;
                }

                // Runs the calculation for the listed items with an empty form filter; its results
                // are written back into data by reference.
                return CalcItemInnerFormula(ref data, strlst, sVer, "");
            }
            catch (Exception ex)
            {
                // Exceptions from the calculation or the column add pass through unchanged to the
                // caller.
                throw ex;
            }
        }


        #endregion
    }


}
