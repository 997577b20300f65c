/*
 * Builds and evaluates the formula rows for an adjustment document (RegulateData) and writes the
 * results back into it. CalcRegulateFormula loads the budget data, the form's item grouping rows
 * and the formula definitions. For each item code it adds rows to a table from GetCalcTable: one
 * per period when the form has no matching row, otherwise one per matching form row. Every row is
 * then evaluated twice, by CalcExpression1 against the document plus the budget data and by
 * CalcExpression against the budget data alone, and bound back; CalcDefaultFormula then runs per
 * item. CalcExpression1 resolves each project term through GetExpressionValueByRegulateData, which
 * filters document and budget rows and dispatches by period kind.
 */
using System;
using System.Data;
using ADODB;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算计算规则
    /// </summary>
    public partial class FormulaRules : RulesBase
    {
        #region 规则成员
        /// <summary>
        /// 调整单公式计算
        /// </summary>
        /// <param name="data">调整单对象</param>
        /// <param name="strlst">科目代码列表</param>
        /// <param name="curitemcodelist">非科目代码列表</param>
        /// <param name="strfor">归口单位编码</param>
        /// <param name="strDepartmentFor">报表上下文归口</param>
        /// <returns></returns>
        private bool CalcRegulateFormula(ref RegulateData data, string strlst, string curitemcodelist,string strfor,string strDepartmentFor)
        {
            try
            {
                // The version code is read from the first row of the first table, so the document
                // must hold at least one row there or the indexer throws.
                string cVersionCode = data.Tables[0].Rows[0]["cVersionCode"].ToString();    //预算方案编码
                //取预算数据
                BudgetData OldData = GetMakingAccess().GetBudgetDataByItemList(curitemcodelist,cVersionCode,"");
                //取报表项目归口数据
                DataTable formsgroupdata = this.GetBgFormAccess().GetFormsProjectGroupData(strlst,strDepartmentFor);
                // The grouping table is also stored in the mCurBgFormData field, so members other
                // than this method can reach it during the calculation below.
                mCurBgFormData = formsgroupdata; 
                DataTable olditemperioddata = null ;                             
                
                mitemperioddata = olditemperioddata;

                FormulaData formuladata = this.mFormulaAccess.GetBgFormulaDataByItemList(strlst);
                DataTable datacalcont = GetCalcTable();
           
                // strlst holds quoted, comma-separated codes; quotes are stripped before
                // splitting, e.g. "'A01','A02'" gives A01 and A02. A space after a comma stays in
                // the code.
                string[] emitemcodecollection = strlst.Replace("'","").Split(',');    //科目编码数组，此公式需要重新取值

                foreach (string strItemCode in emitemcodecollection)            //按科目编码按单配置的公式
                {                    
                    // Sorting by iOrder and then the three caliber codes fixes the order in which
                    // calc rows are added and later evaluated.
                    DataRow[] FormSelectRow = formuladata.Tables[0].Select("cItemCode='" + strItemCode + "'","iOrder,cCaliberCode1, cCaliberCode2, cCaliberCode3");   //取公式内容

                    //取科目期间类型
                    DataTable itemperioddata = this.GetItemPeriodDataByItemList(strlst + "," + curitemcodelist);
                    DataRow[] periodrows = itemperioddata.Select("cItemCode='" + strItemCode + "'");
                    string cPeriodType;
                    if (periodrows.Length > 0)
                    {
                        cPeriodType = periodrows[0]["cPeriod"].ToString();
                    }
                    else
                    {
                        cPeriodType = "月";
                    }

                    //取科目在报表中的指标
                    DataRow[] grouprows = formsgroupdata.Select("cItemCode='" + strItemCode + "'");
                    string cItemTargetCode;
                    // The item's own form target is the fallback query target when a formula's
                    // target is not on the form; it stays empty if the item has no grouping row.
                    if (grouprows.Length > 0)
                    {
                        cItemTargetCode = grouprows[0]["cTargetCode"].ToString();
                    }
                    else
                    {
                        cItemTargetCode = "";
                    }

                    // Targets that this single item has on the form, used below to decide whether
                    // the formula's target is a form target.
                    DataTable itemtargetdata = this.GetBgFormAccess().GetFormsDataItemAndTargetByItemList("'" + strItemCode + "'");

                    foreach (DataRow formularow in FormSelectRow)
                    {
                        DataTable projectlist = this.GetProjectListByExpression(formularow["cExpression"].ToString());
                        // A formula whose expression references no projects produces no calc rows.
                        if (projectlist.Rows.Count <= 0)
                        {
                            continue;
                        }

                        string strExpression = formularow["cExpression"].ToString();
                        string cTargetCode = formularow["cTargetCode"].ToString();
                        bool isFormTarget = itemtargetdata.Select("cTargetCode='" + cTargetCode + "'").Length > 0;
                        // A form target is queried as is; otherwise the item's form target is
                        // used, and such rows later get no cell position.
                        string cQueryTargetCode = isFormTarget ? cTargetCode : cItemTargetCode;

                        // Each of the three caliber levels counts as complete when it has no key
                        // or has a code, e.g. key1 set with code1 empty makes the whole formula
                        // incomplete.
                        bool isCaliberComplete =
                            (formularow["cCaliberKey1"].ToString() == "" || formularow["cCaliberCode1"].ToString() != "") &&
                            (formularow["cCaliberKey2"].ToString() == "" || formularow["cCaliberCode2"].ToString() != "") &&
                            (formularow["cCaliberKey3"].ToString() == "" || formularow["cCaliberCode3"].ToString() != "");

                        DataRow[] formrows = formsgroupdata.Select(this.GetBgFormsQueryString(formularow, cQueryTargetCode));

                        // Only a complete formula with no matching form rows gets per-period rows;
                        // an incomplete one with no form rows goes to the else branch and, having
                        // nothing to loop over, adds no rows.
                        if (isCaliberComplete && formrows.Length <= 0)
                        {
                            //报表中没有对应项目，按期间类型生成计算行
                            int iPeriodCount;
                            // Year gives 1 row, quarter 4 and month 12; any other period type
                            // gives 0, so no rows are added.
                            switch (cPeriodType)
                            {
                                case "年":
                                    iPeriodCount = 1;
                                    break;
                                case "季":
                                    iPeriodCount = 4;
                                    break;
                                case "月":
                                    iPeriodCount = 12;
                                    break;
                                default:
                                    iPeriodCount = 0;
                                    break;
                            }

                            for (int iPeriod = 1; iPeriod <= iPeriodCount; iPeriod++)
                            {
                                DataRow calcrow = this.CreateRegulateCalcRow(datacalcont, formularow, cTargetCode, cVersionCode, cPeriodType);
                                // Position -1 on both axes marks a row that is not tied to a form
                                // cell.
                                calcrow[IYPOS] = -1;
                                calcrow[IXPOS] = -1;
                                calcrow[Period_Field] = iPeriod;
                                // The expression keys are filled in with this period number and
                                // the version code, so each of the generated rows calculates its
                                // own period.
                                calcrow[Expression_Field] = this.ReplaceExprKey(strExpression, formularow, cPeriodType, iPeriod, cVersionCode);
                                calcrow[NewExpression_Field] = this.ReplaceExprKey(strExpression, formularow, cPeriodType, iPeriod, cVersionCode);
                                datacalcont.Rows.Add(calcrow);
                            }
                        }
                        else
                        {
                            //按报表项目生成计算行
                            foreach (DataRow formrow in formrows)
                            {
                                int iPeriod;
                                switch (cPeriodType)
                                {
                                    case "年":
                                        iPeriod = 1;
                                        break;
                                    case "季":
                                    case "月":
                                        // Prefixing "0" lets an empty period field convert to 0,
                                        // while "3" becomes "03" and converts to 3.
                                        iPeriod = Convert.ToInt16("0" + formrow[Period_Field].ToString());
                                        break;
                                    default:
                                        // This continue leaves the switch and moves to the next
                                        // form row, so an unknown period type adds no row.
                                        continue;
                                }

                                // The form row is the source here, so item and caliber values come
                                // from the form rather than from the formula.
                                DataRow calcrow = this.CreateRegulateCalcRow(datacalcont, formrow, cTargetCode, cVersionCode, cPeriodType);
                                if (isFormTarget)
                                {
                                    // Form targets keep the form cell's row and column so the
                                    // result can be placed in that cell.
                                    calcrow[IYPOS] = formrow["iRowPos"];
                                    calcrow[IXPOS] = formrow["iColPos"];
                                }
                                else
                                {
                                    calcrow[IYPOS] = -1;
                                    calcrow[IXPOS] = -1;
                                }
                                calcrow[Period_Field] = iPeriod;
                                calcrow[Expression_Field] = this.ReplaceExprKey(strExpression, formrow, cPeriodType, iPeriod, cVersionCode);
                                calcrow[NewExpression_Field] = this.ReplaceExprKey(strExpression, formrow, cPeriodType, iPeriod, cVersionCode);
                                datacalcont.Rows.Add(calcrow);
                            }
                        }
                    }
                }

                //计算所有行列的公式
                foreach (DataRow datarow in datacalcont.Rows)
                {
                    try
                    {
                        // The new value uses the document together with the budget data, while the
                        // old value uses the budget data for both arguments. If either step or the
                        // binding throws, that row is not bound and the loop continues with the
                        // next row.
                        datarow[NewValue_Field] = this.CalcExpression1(datarow[NewExpression_Field].ToString(), data, OldData);
                        datarow[Value_Field] = this.CalcExpression(datarow[Expression_Field].ToString(), OldData, OldData);
                        this.RegulateDataBind(datarow, ref data);
                    }
                    catch
                    {
                    }
                }

                //循环计算科目公式
                foreach (string strItemCode in emitemcodecollection)
                {
                    // Default formulas run only after every calc row has been bound into the
                    // document, reusing the same formula table.
                    this.CalcDefaultFormula(strItemCode, ref data, OldData, formuladata);                                        
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 生成一条计算行
        /// </summary>
        /// <param name="datacalcont">计算表</param>
        /// <param name="source">项目及口径来源行</param>
        /// <param name="cTargetCode">指标编码</param>
        /// <param name="cVersionCode">预算方案编码</param>
        /// <param name="cPeriodType">期间类型</param>
        /// <returns>新的计算行</returns>
        private DataRow CreateRegulateCalcRow(DataTable datacalcont, DataRow source, string cTargetCode, string cVersionCode, string cPeriodType)
        {
            // The source may be a formula row or a form row, so both must carry the item and the
            // three caliber key and code columns.
            DataRow calcrow = datacalcont.NewRow();
            calcrow["cItemCode"] = source["cItemCode"].ToString();
            calcrow["cTargetCode"] = cTargetCode;
            calcrow["cCaliberKey1"] = source["cCaliberKey1"].ToString();
            calcrow["cCaliberKey2"] = source["cCaliberKey2"].ToString();
            calcrow["cCaliberKey3"] = source["cCaliberKey3"].ToString();
            calcrow["cCaliberCode1"] = source["cCaliberCode1"].ToString();
            calcrow["cCaliberCode2"] = source["cCaliberCode2"].ToString();
            calcrow["cCaliberCode3"] = source["cCaliberCode3"].ToString();
            calcrow["cVersionCode"] = cVersionCode;
            calcrow[PeriodType_Field] = cPeriodType;
            return calcrow;
        }

        #endregion
        #region 规则辅助方法
        /// <summary>
        /// 预算公式计算，根据调整单和预算数据
        /// </summary>
        /// <param name="sExpr">公式</param>
        /// <param name="data">调整单</param>
        /// <param name="olddata">原始数据</param>
        /// <returns>计算结果</returns>
        private decimal CalcExpression1(string sExpr, RegulateData data, BudgetData olddata)
        {
            // The expression is split into its terms; the result is calculated on a copy in which
            // terms are replaced by values.
            ArrayList lst = GetFormulaListByExpression(sExpr);
            bool isExistsRegulateData = false;
            string sTempFormula = sExpr;

            foreach (string str in lst)
            {
                try
                {
                    // Only project-parameter terms are replaced, using the decimal's default
                    // string form.
                    if (this.IsExistsProjectParm(str))
                    {
                        decimal dRet = this.GetExpressionValueByRegulateData(str, data, olddata);
                        sTempFormula = ReplaceA(sTempFormula,str, dRet.ToString(),false);
                    }
                    // The flag is set after each term that did not throw, parameter or not. A term
                    // that throws only records its message in ShareString.
                    isExistsRegulateData = true;
                }
                catch (Exception e)
                {
                    ShareString = e.Message;
                }
            }

            // With no terms, or with every term throwing, there is nothing from the document to
            // calculate, so an exception is raised.
            if (!isExistsRegulateData)
            {
                //如果调整单中没有针对此公式的数据计算，就抛出没有数据异常
                throw new AppException("数据中没有此公式的数据");
            }

            // GetExpressionValue reports its status through the ref argument; any nonzero status
            // is turned into an exception naming the formula.
            int mForMulaRe = 0;
            decimal res = DataTypeConvert.ConvertToDecimal(GetExpressionValue(sTempFormula, ref mForMulaRe));

            if (mForMulaRe != 0)
            {
                AppException ex = new AppException("公式:" + sExpr + "计算错误");
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// 根据项目类型，项目，期间类型，期间，校准项目编码类型，校准项目编码返回表达式结果
        /// 调整单中的
        /// </summary>
        /// <param name="sExpr">表达式</param>
        /// <returns>结果值</returns>
        private decimal GetExpressionValueByRegulateData(string sExpr, RegulateData data, BudgetData olddata)
        {
            try
            {
                char[] tempFormula = { ',' };
                #region 公式解析
                // The term is reduced to comma-separated fields: quotes and the closing
                // parenthesis are dropped and the opening one becomes a comma, e.g. X("a","b")
                // becomes X,a,b. Field 0 is the function, 1 the item, 2 the period kind, 3 the
                // period number and 9 the version.
                string sTemp1 = this.ReplaceA(sExpr, "\"", "",false);
                sTemp1 = this.ReplaceA(sTemp1, "(", ",",false);
                sTemp1 = this.ReplaceA(sTemp1, ")", "",false);
                //去掉替换可能产生多余的空项
                sTemp1 = sTemp1.Replace("\"", "");
                string[] strTemp1 = sTemp1.Split(tempFormula);
                string cTargetCode = "";

                // The function name is matched case-insensitively to a target code; an unmatched
                // name leaves the code empty.
                switch (strTemp1[0].ToUpper())
                {
                    case "YSQCJE": 
                        cTargetCode = "1111";
                        break;
                    case "YSQCSL":  
                        cTargetCode = "1112";
                        break;
                    case "YSQCWB":  
                        cTargetCode = "1113";
                        break;
                    case "YSFSJE":  
                        cTargetCode = "1121";
                        break;
                    case "YSFSSL":  
                        cTargetCode = "1122";
                        break;
                    case "YSFSWB": 
                        cTargetCode = "1123";
                        break;
                    case "YSFSJG":
                        cTargetCode = "1124";
                        break;
                    case "YSLJFSJE": 
                        cTargetCode = "1131";
                        break;
                    case "YSLJFSSL": 
                        cTargetCode = "1132";
                        break;
                    case "YSLJFSWB":
                        cTargetCode = "1133";
                        break;
                    case "YSQMJE": 
                        cTargetCode = "1141";
                        break;
                    case "YSQMSL": 
                        cTargetCode = "1142";
                        break;
                    case "YSQMWB": 
                        cTargetCode = "1143";
                        break;                    
                }

                // The item's project row supplies the caliber part of both queries.
                DataRow dr = this.GetProjectByItemCode(strTemp1[1].Trim());
                #endregion
                // The like clause with % matches the item and every code that starts with it. The
                // document query has no version filter, while the budget query adds the version
                // from field 9.
                string queryCal = "cItemCode like '" + strTemp1[1].Trim() + "%'" + " and cTargetCode='" + cTargetCode + "'" + " and " +
                    GetCaliberQueryString(strTemp1, dr);
                string queryOrign = "cItemCode like '" + strTemp1[1].Trim() + "%'" + " and cTargetCode='" + cTargetCode + "'" + 
                    " and cVersionCode='" + strTemp1[9].Trim() + "'" + " and " + GetCaliberQueryString(strTemp1, dr);
                
                DataRow[] reCal = data.Tables["RegulateContentTable"].Select(queryCal);
                DataRow[] reOring = olddata.Tables[0].Select(queryOrign);

                // Period types are read for every item matched by the same prefix.
                DataRow[] datarow = this.GetItemPeriodData().Select("cItemCode like '" + strTemp1[1].Trim() + "%'");

                bool encounterErr = false; ;
                // Among the mapped codes only 1124 has 24 at positions 2 and 3, so YSFSJG skips
                // this check. For the others, a monthly request fails if any matched item is
                // quarterly or yearly, and a quarterly request fails if any is yearly.
                if (cTargetCode.Substring(2, 2) != "24")
                {
                    if (strTemp1[2].Trim() == c_FormulaMonth)
                    {
                        foreach (DataRow dr1 in datarow)
                        {
                            if ((dr1["cPeriod"].ToString() == "季") || (dr1["cPeriod"].ToString() == "年"))
                            {
                                encounterErr = true;
                                break;
                            }
                        }
                    }
                    else if (strTemp1[2].Trim() == c_FormulaSeason)
                    {
                        foreach (DataRow dr1 in datarow)
                        {
                            if (dr1["cPeriod"].ToString() == "年")
                            {
                                encounterErr = true;
                                break;
                            }
                        }
                    }
                }
                // A failed period check, or no rows in either the document or the budget data,
                // makes the term worth 0.
                if (!encounterErr)
                {
                    if ((reCal.Length > 0) || (reOring.Length > 0))    
                    {
                        //从调整单取数
                        switch (strTemp1[2].Trim())
                        {
                            case c_FormulaYear:
                                return this.GetYearDataByRg(cTargetCode, Convert.ToInt16(strTemp1[3].Trim()), reCal, reOring);
                            case c_FormulaSeason:
                                return this.GetSeasonDataByRg(cTargetCode, Convert.ToInt16(strTemp1[3].Trim()), reCal, reOring);
                            case c_FormulaMonth:
                                return this.GetMonthDataByRg(cTargetCode, Convert.ToInt16(strTemp1[3].Trim()), reCal, reOring);
                        }
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
