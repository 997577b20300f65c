/*
 * Computes budget values for a list of items from their stored formulas, as part of the
 * FormulaRules partial class. CalcItemFormula expands each formula row into one expression per
 * matching project and period in a scratch table. It then evaluates each expression and binds the
 * result into the caller's data set before moving to the next, and finally runs CalcDefaultFormula
 * for each item. CalcExpression resolves each budget-reference parameter through
 * GetExpressionValueByBudgetData. That method splits the reference into tokens, filters current
 * and saved rows with a DataTable.Select filter partly built by GetCaliberQueryString, and passes
 * them to the year, season or month reader. The two CheckPriceTarget methods return a flag from
 * the counts and contents of matched current and saved rows.
 */
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// 计算项目
        /// </summary>
        /// <param name="data">总表与子表的数据集</param>
        /// <param name="strlst">科目代码列表</param>
        /// <param name="curitemcodelist">项目列表</param>
        /// <param name="strfor">公式列表</param>
        /// <param name="strDepartmentFor">部门代码</param>
        /// <returns>计算完成返回true</returns>
        private bool CalcItemFormula(ref BudgetData data, string strlst, string curitemcodelist, string strfor, string strDepartmentFor)
        {
            try
            {
                // The version code comes from the first row of the first table, so data must hold
                // at least one row there. Every scratch row and every filter in this pass uses
                // this version.
                string sVersionCode = data.Tables[0].Rows[0]["cVersionCode"].ToString();

                // Saved budget rows for the items in curitemcodelist at this version.
                // CalcExpression reads them next to the in-memory data, so a reference can also
                // reach values that exist only in storage.
                BudgetData olddata = GetMakingAccess().GetBudgetDataByItemList(curitemcodelist, sVersionCode, "");

                DataTable bgformdata = GetBgFormAccess().GetFormsProjectGroupData(strlst, strDepartmentFor);
                
                // The shared field is set before any expression is built, and it refers to the
                // same table as the local bgformdata.
                mCurBgFormData = bgformdata;

                // This field is reset at the start of every pass. Nothing else in this file reads
                // or sets it.
                mitemperioddata = null;

                // Formula rows for every item in strlst are loaded once here and filtered per item
                // inside the loop.
                FormulaData bgfordata = mFormulaAccess.GetBgFormulaDataByItemList(strlst);

                // The scratch table collects one row per item, caliber and period. Value_Field
                // stays unset until the evaluation loop after the expansion.
                DataTable temptable = GetCalcTable();


                // Example: "'101','102'" becomes ["101","102"]. Nothing trims the codes, so a
                // space after a comma stays part of the next code.
                string[] itemlist = strlst.Replace("'", "").Split(Convert.ToChar(","));

                //从前到后完成各科目的公式计算，前面科目的计算结果可用于后面科目。
                foreach (string scurItemCode in itemlist)
                {
                    // The sort order decides the order in which rows reach temptable, and that is
                    // also the order in which they are evaluated and bound.
                    DataRow[] rows = bgfordata.Tables[0].Select("cItemCode='" + scurItemCode + "'",
                        "iOrder,cCaliberCode1, cCaliberCode2, cCaliberCode3");

                    // Period rows are looked up for both lists joined by a comma, then narrowed to
                    // the current item.
                    DataTable dataTable = GetItemPeriodDataByItemList(strlst + "," + curitemcodelist);

                    DataRow[] periodrows = dataTable.Select("cItemCode='" + scurItemCode + "'");

                    string speroid;

                    // An item with no period row is treated as monthly.
                    if (periodrows.Length > 0)
                    {
                        speroid = periodrows[0]["cPeriod"].ToString();
                    }
                    else
                    {
                        speroid = "月";
                    }


                    DataRow[] formulardata = bgformdata.Select("cItemCode='" + scurItemCode + "'");

                    string scurtagetcode;
                    // The target code comes from the first project row of the item, or is empty
                    // when the item has no project rows. It is passed to GetBgFormsQueryString on
                    // both paths below.
                    if (formulardata.Length > 0)
                    {
                        scurtagetcode = formulardata[0]["cTargetCode"].ToString();
                    }
                    else
                    {
                        scurtagetcode = "";
                    }

                    foreach (DataRow frow in rows)
                    {
                        // Each of the three nested tests passes when its caliber has no key or
                        // already has a fixed code. Example: cCaliberKey1 "Department" with an
                        // empty cCaliberCode1 fails the first test and falls to the generic
                        // projection at the end of the loop body.
                        if (frow["cCaliberKey1"].ToString() == "" || frow["cCaliberCode1"].ToString() != "")
                        {
                            //定义了口径
                            if (frow["cCaliberKey2"].ToString() == "" || frow["cCaliberCode2"].ToString() != "")
                            {
                                if (frow["cCaliberKey3"].ToString() == "" || frow["cCaliberCode3"].ToString() != "")
                                {
                                    // 从项目数据中取出适合的项目
                                    DataRow[] curprojectrows = bgformdata.Select(GetBgFormsQueryString(frow, scurtagetcode));
                                    // When projects match, the periods come from the project rows;
                                    // otherwise they are generated from the formula row in the
                                    // else branch.
                                    if (curprojectrows.Length > 0)
                                    {
                                        foreach (DataRow prow in curprojectrows)
                                        {
                                            //将项目、公式、周期生成一条表达式记录，并存储在临时表中。
                                            DataRow idrow = temptable.NewRow();
                                            // The project row supplies the item and caliber
                                            // values, while the formula row supplies the target
                                            // code.
                                            idrow["cItemCode"] = prow["cItemCode"].ToString();
                                            idrow["cTargetCode"] = frow["cTargetCode"].ToString();
                                            idrow["cCaliberKey1"] = prow["cCaliberKey1"].ToString();
                                            idrow["cCaliberKey2"] = prow["cCaliberKey2"].ToString();
                                            idrow["cCaliberKey3"] = prow["cCaliberKey3"].ToString();
                                            idrow["cCaliberCode1"] = prow["cCaliberCode1"].ToString();
                                            idrow["cCaliberCode2"] = prow["cCaliberCode2"].ToString();
                                            idrow["cCaliberCode3"] = prow["cCaliberCode3"].ToString();
                                            idrow["cVersionCode"] = sVersionCode;
                                            idrow[PeriodType_Field] = speroid;

                                            // A period type other than 年, 季 or 月 creates the row
                                            // but never adds it, so that project gets no value.
                                            switch (speroid)
                                            {
                                                case "年":
                                                    // A yearly item always uses period 1.
                                                    idrow[Period_Field] = 1;
                                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                                        prow, speroid, 1, sVersionCode);
                                                    temptable.Rows.Add(idrow);
                                                    break;
                                                case "季":
                                                    // The "0" prefix turns an empty period into 0 and
                                                    // keeps a number unchanged: "" gives "0" and 0,
                                                    // while "3" gives "03" and 3.
                                                    idrow[Period_Field] = Convert.ToInt16("0" + prow[Period_Field].ToString());
                                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                                        prow, speroid, Convert.ToInt16("0" + prow[Period_Field].ToString()), sVersionCode);
                                                    temptable.Rows.Add(idrow);
                                                    break;
                                                case "月":
                                                    idrow[Period_Field] = Convert.ToInt16("0" + prow[Period_Field].ToString());
                                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                                        prow, speroid, Convert.ToInt16("0" + prow[Period_Field].ToString()), sVersionCode);
                                                    temptable.Rows.Add(idrow);
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no matching project, the formula row itself becomes
                                        // the source. It produces 1 row for a year, 4 for seasons
                                        // or 12 for months, each with its own period number passed
                                        // to ReplaceExprKey.
                                        switch (speroid)
                                        {
                                            case "年":
                                                DataRow idrow = temptable.NewRow();
                                                idrow["cItemCode"] = frow["cItemCode"].ToString();
                                                idrow["cTargetCode"] = frow["cTargetCode"].ToString();
                                                idrow["cCaliberKey1"] = frow["cCaliberKey1"].ToString();
                                                idrow["cCaliberKey2"] = frow["cCaliberKey2"].ToString();
                                                idrow["cCaliberKey3"] = frow["cCaliberKey3"].ToString();
                                                idrow["cCaliberCode1"] = frow["cCaliberCode1"].ToString();
                                                idrow["cCaliberCode2"] = frow["cCaliberCode2"].ToString();
                                                idrow["cCaliberCode3"] = frow["cCaliberCode3"].ToString();
                                                idrow["cVersionCode"] = sVersionCode;
                                                idrow[PeriodType_Field] = speroid;
                                                idrow[Period_Field] = 1;
                                                idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(), frow, speroid, 1, sVersionCode);
                                                temptable.Rows.Add(idrow);
                                                break;
                                            case "季":
                                                // Seasons are numbered 1 to 4.
                                                for (int i = 1; i <= 4; i++)
                                                {
                                                    idrow = temptable.NewRow();
                                                    idrow["cItemCode"] = frow["cItemCode"].ToString();
                                                    idrow["cTargetCode"] = frow["cTargetCode"].ToString();
                                                    idrow["cCaliberKey1"] = frow["cCaliberKey1"].ToString();
                                                    idrow["cCaliberKey2"] = frow["cCaliberKey2"].ToString();
                                                    idrow["cCaliberKey3"] = frow["cCaliberKey3"].ToString();
                                                    idrow["cCaliberCode1"] = frow["cCaliberCode1"].ToString();
                                                    idrow["cCaliberCode2"] = frow["cCaliberCode2"].ToString();
                                                    idrow["cCaliberCode3"] = frow["cCaliberCode3"].ToString();
                                                    idrow["cVersionCode"] = sVersionCode;
                                                    idrow[PeriodType_Field] = speroid;
                                                    idrow[Period_Field] = i;
                                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                                        frow, speroid, i, sVersionCode);
                                                    temptable.Rows.Add(idrow);
                                                }
                                                break;
                                            case "月":
                                                // Months are numbered 1 to 12.
                                                for (int i = 1; i <= 12; i++)
                                                {
                                                    idrow = temptable.NewRow();
                                                    idrow["cItemCode"] = frow["cItemCode"].ToString();
                                                    idrow["cTargetCode"] = frow["cTargetCode"].ToString();
                                                    idrow["cCaliberKey1"] = frow["cCaliberKey1"].ToString();
                                                    idrow["cCaliberKey2"] = frow["cCaliberKey2"].ToString();
                                                    idrow["cCaliberKey3"] = frow["cCaliberKey3"].ToString();
                                                    idrow["cCaliberCode1"] = frow["cCaliberCode1"].ToString();
                                                    idrow["cCaliberCode2"] = frow["cCaliberCode2"].ToString();
                                                    idrow["cCaliberCode3"] = frow["cCaliberCode3"].ToString();
                                                    idrow["cVersionCode"] = sVersionCode;
                                                    idrow[PeriodType_Field] = speroid;
                                                    idrow[Period_Field] = i;
                                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                                        frow, speroid, i, sVersionCode);
                                                    temptable.Rows.Add(idrow);
                                                }
                                                break;
                                        }

                                    }
                                    // Skipping the generic projection means a fully defined
                                    // formula row never adds a second set of rows for the same
                                    // projects.
                                    continue;
                                }

                            }
                        }
                        //按表达式的口径生成项目列表
                        DataRow[] projectrows = bgformdata.Select(GetBgFormsQueryString(frow, scurtagetcode));
                        foreach (DataRow prow in projectrows)
                        {
                            DataRow idrow = temptable.NewRow();
                            idrow["cItemCode"] = prow["cItemCode"].ToString();
                            idrow["cTargetCode"] = frow["cTargetCode"].ToString();
                            idrow["cCaliberKey1"] = prow["cCaliberKey1"].ToString();
                            idrow["cCaliberKey2"] = prow["cCaliberKey2"].ToString();
                            idrow["cCaliberKey3"] = prow["cCaliberKey3"].ToString();
                            idrow["cCaliberCode1"] = prow["cCaliberCode1"].ToString();
                            idrow["cCaliberCode2"] = prow["cCaliberCode2"].ToString();
                            idrow["cCaliberCode3"] = prow["cCaliberCode3"].ToString();
                            idrow["cVersionCode"] = sVersionCode;
                            idrow[PeriodType_Field] = speroid;

                            // The same period rules as in the matched-project branch apply,
                            // including a dropped row for an unknown period type.
                            switch (speroid)
                            {
                                case "年":
                                    idrow[Period_Field] = 1;
                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                        prow, speroid, 1, sVersionCode);
                                    temptable.Rows.Add(idrow);
                                    break;
                                case "季":
                                    idrow[Period_Field] = Convert.ToInt16("0" + prow[Period_Field].ToString());
                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                        prow, speroid, Convert.ToInt16("0" + prow[Period_Field].ToString()), sVersionCode);
                                    temptable.Rows.Add(idrow);
                                    break;
                                case "月":
                                    idrow[Period_Field] = Convert.ToInt16("0" + prow[Period_Field].ToString());
                                    idrow[Expression_Field] = ReplaceExprKey(frow["cExpression"].ToString(),
                                        prow, speroid, Convert.ToInt16("0" + prow[Period_Field].ToString()), sVersionCode);
                                    temptable.Rows.Add(idrow);
                                    break;
                            }
                        }
                    }
                }


                // Rows are evaluated in insertion order, and BudgetDataBind writes each value into
                // data before the next row is evaluated. This is how CalcExpression, which reads
                // data, sees results bound earlier in the same pass.
                foreach (DataRow tmprow in temptable.Rows)
                {
                    DataTable dt = GetProjectListByExpression(tmprow[Expression_Field].ToString());
                    // Only expressions whose project list is non-empty go through CalcExpression.
                    // The others are evaluated as plain expressions.
                    if (dt.Rows.Count > 0)
                    {
                        tmprow[Value_Field] = CalcExpression(tmprow[Expression_Field].ToString(), data, olddata);
                    }
                    else
                    {
                        // The error code is not checked on this branch, so the converted result is
                        // stored as returned. CalcExpression instead returns 0 on a nonzero code.
                        int error = 0;

                        tmprow[Value_Field] =
                            DataTypeConvert.ConvertToDecimal(GetExpressionValue(tmprow[Expression_Field].ToString(), ref error));
                    }
                    // Binding is passed data by ref, so the caller's data set receives every
                    // computed value.
                    BudgetDataBind(tmprow, ref data);
                }


                // Default formulas run only after all expression rows are bound. They run per item
                // in list order, using the same saved data and formula data.
                foreach (string tmp in itemlist)
                {
                    CalcDefaultFormula(tmp, ref data, olddata, bgfordata);
                }
                // The method only ever returns true; failures surface as exceptions.
                return (true);
            }
            catch (Exception err)
            {
                throw err;
            }

        }



        /// <summary>
        /// 采用公共公式计算项目预算值
        /// </summary>
        private decimal CalcExpression(string sExpr, DataSet data, BudgetData olddata)
        {
            // The expression text is rewritten parameter by parameter into jsexpr, while sExpr
            // stays unchanged for reference.
            ArrayList paramlist = GetFormulaListByExpression(sExpr);

            string jsexpr = sExpr;

            foreach (string sParam in paramlist)
            {
                try
                {
                    // Only parameters recognised as project parameters are replaced; any other
                    // parameter text is left for GetExpressionValue to handle.
                    if (IsExistsProjectParm(sParam))
                    {
                        decimal tmp = GetExpressionValueByBudgetData(sParam, data, olddata);

                        // The parameter text is replaced by the decimal's string. Example: a
                        // parameter worth 150 becomes the literal "150" in jsexpr.
                        jsexpr = ReplaceA(jsexpr, sParam, tmp.ToString(), false);

                    }
                }
                catch (Exception err)
                {
                    // A failing parameter records its message in ShareString and stays unreplaced,
                    // and the loop continues with the next parameter.
                    ShareString = err.Message;
                }
            }
            int j = 0;
            decimal rs = DataTypeConvert.ConvertToDecimal(GetExpressionValue(jsexpr, ref j));
           
            // Any nonzero error code from evaluation yields 0 rather than the converted result.
            if (j != 0)
            {
                return 0;
            }
            else
            {
                return rs;
            }
        }

        /// <summary>
        /// Builds a DataTable.Select filter over the three caliber key and code columns. parms[4]
        /// to parms[6] are the caliber codes from the tokenised reference, and pjdata supplies the
        /// three caliber keys, so parms needs at least seven entries and pjdata must not be null.
        /// For each column slot, a row passes if any of the three parameter slots matches, and all
        /// three column slots must pass.
        /// </summary>
        private string GetCaliberQueryString(string[] parms, DataRow pjdata)
        {
            // The inner quote-comma-quote pairs make this one string expand, inside ('...'), into
            // an IN list of seven values.
            const string sSelGridUsed = "Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort";

            // A slot matches either by prefix or exactly. A prefix match (code LIKE parm%)
            // requires the key to equal pjdata's key and to be in the list above, or to be two
            // characters long with no '@' in the code, or the parameter to be empty. An exact
            // match (code equal to parm) applies to keys outside the list. ISNULL turns a missing
            // code into '', so an empty parameter with the prefix form matches any code for that
            // key. Example: parm "01" with key "Department" matches code "0105".
            string stritemquery =
                "(((isnull(cCaliberCode1,'') like '" + parms[4].Trim() + "%' and  isnull(cCaliberKey1,'') ='"
                + pjdata["cCaliberKey1"].ToString() + "' and ((isnull(cCaliberKey1,'') in ('" + sSelGridUsed + "') or "
           + "( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + parms[4].Trim() + "'=''))"

           + " or (isnull(cCaliberCode1,'') = '" + parms[4].Trim() + "' and  isnull(cCaliberKey1,'') ='"
           + pjdata["cCaliberKey1"].ToString() + "' and isnull(cCaliberKey1,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode1,'') like '" + parms[5].Trim() + "%' and  isnull(cCaliberKey1,'') ='"
                + pjdata["cCaliberKey2"].ToString() + "' and ((isnull(cCaliberKey1,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + parms[5].Trim() + "'=''))"

           + " or (isnull(cCaliberCode1,'') = '" + parms[5].Trim() + "' and  isnull(cCaliberKey1,'') ='"
           + pjdata["cCaliberKey2"].ToString() + "' and isnull(cCaliberKey1,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode1,'') like '" + parms[6].Trim() + "%' and  isnull(cCaliberKey1,'') ='"
                + pjdata["cCaliberKey3"].ToString() + "' and ((isnull(cCaliberKey1,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey1,''))=2 and ( not isnull(cCaliberCode1,'') like '%@%') ))or '" + parms[6].Trim() + "'=''))"

           + " or (isnull(cCaliberCode1,'') = '" + parms[6].Trim() + "' and  isnull(cCaliberKey1,'') ='"
           + pjdata["cCaliberKey3"].ToString() + "' and isnull(cCaliberKey1,'') not in ('" + sSelGridUsed + "'))) ) and "
           + "(((isnull(cCaliberCode2,'') like '" + parms[4].Trim() + "%' and  isnull(cCaliberKey2,'') ='"
                + pjdata["cCaliberKey1"].ToString() + "' and ((isnull(cCaliberKey2,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + parms[4].Trim() + "'=''))"

           + " or (isnull(cCaliberCode2,'') = '" + parms[4].Trim() + "' and  isnull(cCaliberKey2,'') ='"
           + pjdata["cCaliberKey1"].ToString() + "' and isnull(cCaliberKey2,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode2,'') like '" + parms[5].Trim() + "%' and  isnull(cCaliberKey2,'') ='"
            + pjdata["cCaliberKey2"].ToString() + "' and ((isnull(cCaliberKey2,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + parms[5].Trim() + "'=''))"

           + " or (isnull(cCaliberCode2,'') = '" + parms[5].Trim() + "' and  isnull(cCaliberKey2,'') ='"
           + pjdata["cCaliberKey2"].ToString() + "' and isnull(cCaliberKey2,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode2,'') like '" + parms[6].Trim() + "%' and  isnull(cCaliberKey2,'') ='"
                + pjdata["cCaliberKey3"].ToString() + "' and ((isnull(cCaliberKey2,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey2,''))=2 and ( not isnull(cCaliberCode2,'') like '%@%') ))or '" + parms[6].Trim() + "'=''))"

           + " or (isnull(cCaliberCode2,'') = '" + parms[6].Trim() + "' and  isnull(cCaliberKey2,'') ='"
           + pjdata["cCaliberKey3"].ToString() + "' and isnull(cCaliberKey2,'') not in ('" + sSelGridUsed + "'))) ) and "
           + "(((isnull(cCaliberCode3,'') like '" + parms[4].Trim() + "%' and  isnull(cCaliberKey3,'') ='"
                + pjdata["cCaliberKey1"].ToString() + "' and ((isnull(cCaliberKey3,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + parms[4].Trim() + "'=''))"

           + " or (isnull(cCaliberCode3,'') = '" + parms[4].Trim() + "' and  isnull(cCaliberKey3,'') ='"
           + pjdata["cCaliberKey1"].ToString() + "' and isnull(cCaliberKey3,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode3,'') like '" + parms[5].Trim() + "%' and  isnull(cCaliberKey3,'') ='"
            + pjdata["cCaliberKey2"].ToString() + "' and ((isnull(cCaliberKey3,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + parms[5].Trim() + "'=''))"

           + " or (isnull(cCaliberCode3,'') = '" + parms[5].Trim() + "' and  isnull(cCaliberKey3,'') ='"
           + pjdata["cCaliberKey2"].ToString() + "' and isnull(cCaliberKey3,'') not in ('" + sSelGridUsed + "'))) or"

           + "((isnull(cCaliberCode3,'') like '" + parms[6].Trim() + "%' and  isnull(cCaliberKey3,'') ='"
            + pjdata["cCaliberKey3"].ToString() + "' and ((isnull(cCaliberKey3,'') in ('" + sSelGridUsed + "')  or "
           + "( len(isnull(cCaliberKey3,''))=2 and ( not isnull(cCaliberCode3,'') like '%@%') ))or '" + parms[6].Trim() + "'=''))"

           + " or (isnull(cCaliberCode3,'') = '" + parms[6].Trim() + "' and  isnull(cCaliberKey3,'') ='"
           + pjdata["cCaliberKey3"].ToString() + "' and isnull(cCaliberKey3,'') not in ('" + sSelGridUsed + "'))) ) "; ;

            // The filter is returned unchanged, and GetExpressionValueByBudgetData ANDs it after
            // the item, target and version conditions.
            return stritemquery;
        }


        /// <summary>
        /// Resolves one budget reference to a decimal, using both the in-memory data and the saved
        /// rows.
        /// </summary>
        private decimal GetExpressionValueByBudgetData(string sExpr, DataSet data, BudgetData oldData)
        {
            char[] COMMA = { ',' };

            string[] token;
            // Quotes are dropped, "(" becomes a comma and ")" is removed, so F("a","b") becomes
            // F,a,b and splits into ["F","a","b"].
            string sFormulaExp = ReplaceA(sExpr, "\"", "", false);
            sFormulaExp = ReplaceA(sFormulaExp, "(", ",", false);
            sFormulaExp = ReplaceA(sFormulaExp, ")", "", false);
            sFormulaExp = sFormulaExp.Replace("\"", "");
            token = sFormulaExp.Split(COMMA);

            string strttypecode = "";

            // The case-insensitive name in token[0] selects the target code used in the filter. An
            // unrecognised name leaves it empty, and the Substring call below then throws;
            // CalcExpression catches that per parameter.
            switch (token[0].ToUpper())
            {
                case "YSQCJE":
                    strttypecode = "1111";
                    break;
                case "YSQCSL":
                    strttypecode = "1112";
                    break;
                case "YSQCWB":
                    strttypecode = "1113";
                    break;
                case "YSFSJE":
                    strttypecode = "1121";
                    break;
                case "YSFSSL":
                    strttypecode = "1122";
                    break;
                case "YSFSWB":
                    strttypecode = "1123";
                    break;
                case "YSFSJG":
                    strttypecode = "1124";
                    break;
                case "YSLJFSJE":
                    strttypecode = "1131";
                    break;
                case "YSLJFSSL":
                    strttypecode = "1132";
                    break;
                case "YSLJFSWB":
                    strttypecode = "1133";
                    break;
                case "YSQMJE":
                    strttypecode = "1141";
                    break;
                case "YSQMSL":
                    strttypecode = "1142";
                    break;
                case "YSQMWB":
                    strttypecode = "1143";
                    break;

            }




            // The project row for token[1] supplies the caliber keys that GetCaliberQueryString
            // compares against.
            DataRow pjdata = GetProjectByItemCode(token[1].Trim());

            // token[1] is matched as a prefix, so the reference also covers items whose codes
            // start with it. token[9] carries the version, so the split needs at least ten tokens.
            string strpj =
            "cItemCode like '" + token[1].Trim() + "%' and cTargetCode='" + strttypecode + "' and cVersionCode='"
            + token[9].Trim() + "' and " + GetCaliberQueryString(token, pjdata);

            // The same filter runs against the current data and the saved data, and both row sets
            // are passed on together.
            DataRow[] rows = data.Tables[0].Select(strpj);

            DataRow[] oldrows = oldData.Tables[0].Select(strpj);

            DataRow[] periodrows = GetItemPeriodData().Select("cItemCode like '" + token[1].Trim() + "%'");



            // The period check is skipped only for the code mapped from YSFSJG. For the others, a
            // finer reference to a coarser item yields 0.
            if (strttypecode.Substring(2, 2) != "24")
            {
                switch (token[2].Trim())
                {
                    // Example: a monthly reference to an item whose cPeriod is 季 or 年 returns 0 at
                    // once.
                    case c_FormulaMonth:
                        foreach (DataRow row in periodrows)
                        {
                            if (row["cPeriod"].ToString() == "季" || row["cPeriod"].ToString() == "年")
                            {
                                return 0;
                            }
                        }
                        break;
                    // A seasonal reference is rejected only for yearly items; monthly items pass.
                    case c_FormulaSeason:
                        foreach (DataRow row in periodrows)
                        {
                            if (row["cPeriod"].ToString() == "年")
                            {
                                return 0;
                            }
                        }
                        break;
                }
            }


            // The reader runs when either the current or the saved data has matching rows.
            // token[3] is the period number, and a non-numeric value throws in Convert.ToInt16.
            if (rows.Length > 0 || oldrows.Length > 0)
            {
                switch (token[2].Trim())
                {
                    case c_FormulaYear:
                        return GetYearDataByBG(strttypecode, Convert.ToInt16(token[3].Trim()), rows, oldrows);
                    case c_FormulaSeason:
                        return GetSeasonDataByBG(strttypecode, Convert.ToInt16(token[3].Trim()), rows, oldrows);
                    case c_FormulaMonth:
                        return GetMonthDataByBG(strttypecode, Convert.ToInt16(token[3].Trim()), rows, oldrows);
                    // An unknown period kind yields 0, just as no matching rows does.
                    default:
                        return 0;
                }

            }

            return 0;
        }

        /// <summary>
        /// More than one row on either side gives true. One row on one side and none on the other
        /// gives false. One row on each side gives false when isExistsRow finds the saved row among
        /// the current ones, otherwise true. Two empty arrays reach the final return and give true.
        /// </summary>
        private bool CheckPriceTargetIsCollectByBG(DataRow[] rows, DataRow[] oldrows)
        {
            if (rows.Length > 1 || oldrows.Length > 1)
            {
                return true;
            }
            else
            {
                if (rows.Length == 1 && oldrows.Length == 0)
                {
                    return false;
                }
                else if (rows.Length == 0 && oldrows.Length == 1)
                {
                    return false;
                }
                else if (rows.Length == 1 && oldrows.Length == 1)
                {
                    // Example: the saved row and the current row describe the same entry,
                    // isExistsRow finds it, and the result is false.
                    if (isExistsRow(oldrows[0], rows))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// With one row on one side and none on the other, the answer is false. For any other case
        /// rows must not be empty, because rows[0] is read without a check. Rows are compared by
        /// the concatenation of the item code and all caliber keys and codes, and any difference
        /// returns true. Every saved row, from index 0, is compared.
        /// </summary>
        private bool CheckPriceTargetIsCollectByRG(DataRow[] rows, DataRow[] oldrows)
        {

            if (rows.Length == 1 && oldrows.Length == 0)
            {
                return false;
            }
            if (rows.Length == 0 && oldrows.Length == 1)
            {
                return false;
            }

            // The first current row builds the reference key that every other current and saved
            // row is compared with.
            string str1 = rows[0]["cItemCode"].ToString();
            str1 += rows[0]["cCaliberKey1"].ToString();
            str1 += rows[0]["cCaliberKey2"].ToString();
            str1 += rows[0]["cCaliberKey3"].ToString();
            str1 += rows[0]["cCaliberCode1"].ToString();
            str1 += rows[0]["cCaliberCode2"].ToString();
            str1 += rows[0]["cCaliberCode3"].ToString();

            string str2;
            // Current rows start at index 1 because row 0 is the reference itself.
            for (int i = 1; i < rows.Length; i++)
            {
                str2 = rows[i]["cItemCode"].ToString();
                str2 += rows[i]["cCaliberKey1"].ToString();
                str2 += rows[i]["cCaliberKey2"].ToString();
                str2 += rows[i]["cCaliberKey3"].ToString();
                str2 += rows[i]["cCaliberCode1"].ToString();
                str2 += rows[i]["cCaliberCode2"].ToString();
                str2 += rows[i]["cCaliberCode3"].ToString();
                if (str1 != str2)
                {
                    return true;
                }
            }

            for (int i = 0; i < oldrows.Length; i++)
            {
                str2 = oldrows[i]["cItemCode"].ToString();
                str2 += oldrows[i]["cCaliberKey1"].ToString();
                str2 += oldrows[i]["cCaliberKey2"].ToString();
                str2 += oldrows[i]["cCaliberKey3"].ToString();
                str2 += oldrows[i]["cCaliberCode1"].ToString();
                str2 += oldrows[i]["cCaliberCode2"].ToString();
                str2 += oldrows[i]["cCaliberCode3"].ToString();
                if (str1 != str2)
                {
                    return true;
                }
            }
            // Reached only when every current and saved row has the same key as the first current
            // row. Example: two current rows and one saved row with equal keys give false.
            return false;

        }


    }


}
