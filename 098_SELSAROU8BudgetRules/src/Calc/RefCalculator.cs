/*
 * Applies reference formulas to budget data rows, computing each matching editable row's period
 * value from an expression. The formulas are loaded once per instance and filtered by item and
 * target group. IsRefFormulaRow picks the formula for a row and writes its expression into that
 * row. Calc rewrites the expression with the row's version, period and caliber context, evaluates
 * it through the login's expression engine and stores the result.
 */
namespace SELSARO.U8.Budget.Rules.Calc
{
    using System;
    using System.Collections;
    using System.Data;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.BO.MakingData;
    using SFUtility = SELSARO.U8.Budget.SystemFramework.Utility;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.SystemFramework.Utility;

    /// <summary>
    /// RefCalculator 的摘要说明。
    /// </summary>
    public class RefCalculator : Calculator
    {
        private RefFormulaCollection mRefFormulas;

        public RefCalculator(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Loaded on first use and reused for the object's lifetime, so formulas changed afterwards
        /// are not seen by this instance.
        /// </summary>
        private RefFormulaCollection GetRefFormulas()
        {
            if (this.mRefFormulas == null)
            {
                this.mRefFormulas = new RefFormulaRules(base.GetLoginData(), base.Transaction).GetRefFormulas();
            }
            return this.mRefFormulas;
        }

        public RefFormulaCollection GetRefFormulasByItemTargetGroup(string itemCode, string targetGroupCode)
        {
            RefFormulaCollection refFormulas = new RefFormulaCollection();
            foreach (RefFormula formula in this.GetRefFormulas())
            {
                // A formula matches on the exact item code but only on the target group, so
                // callers still have to check the exact target.
                if ((formula.ItemCode != itemCode) || (BudgetTarget.GetTargetGroupCode(formula.TargetCode) != targetGroupCode))
                {
                    continue;
                }
                refFormulas.Add(formula);
            }
            return refFormulas;
        }

        private bool IsRefFormulaRow(DataRow row)
        {
            string key = base.GetDataConvert().GetKey(row);

            RefFormulaCollection refFormulas = this.GetRefFormulasByItemTargetGroup(row["cItemCode"].ToString(), BudgetTarget.GetTargetGroupCode(row["cTargetCode"].ToString()));
            if (refFormulas.Count > 0)
            {
                // Scanning from the end means that, among formulas matching the same row, the one
                // latest in the collection is used.
                for (int i = refFormulas.Count - 1; i >= 0; i--)
                {
                    RefFormula formula = refFormulas[i];
                    if (formula.TargetCode != row["cTargetCode"].ToString())
                    {
                        continue;
                    }
                    FormCaliber caliber = new FormCaliber();
                    // Each caliber slot filled on the row is checked against all three caliber
                    // slots of the formula, and every one of those comparisons must pass; empty
                    // row slots are not checked.
                    if (row["cCaliberKey1"].ToString() != "")
                    {
                        caliber.CaliberKey = row["cCaliberKey1"].ToString();
                        caliber.CaliberCode = row["cCaliberCode1"].ToString();
                        if (!this.CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1) || !this.CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2) || !this.CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                        {
                            continue;
                        }
                    }
                    if (row["cCaliberKey2"].ToString() != "")
                    {
                        caliber.CaliberKey = row["cCaliberKey2"].ToString();
                        caliber.CaliberCode = row["cCaliberCode2"].ToString();
                        if (!this.CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1) || !this.CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2) || !this.CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                        {
                            continue;
                        }
                    }
                    if (row["cCaliberKey3"].ToString() != "")
                    {
                        caliber.CaliberKey = row["cCaliberKey3"].ToString();
                        caliber.CaliberCode = row["cCaliberCode3"].ToString();
                        if (!this.CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1) || !this.CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2) || !this.CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                        {
                            continue;
                        }
                    }
                   
                    // Matching has a side effect: the chosen expression is written into the row's
                    // cExpr column, which Calc reads next.
                    row["cExpr"] = formula.Expr;
                    return true;
                }
            }
            return false;
        }

        public void Calc(BudgetDataCell data, string versionCode, string organCode)
        {
            // Adding the column throws if the table already has it, so Calc runs once per data
            // set.
            data.Tables[0].Columns.Add("bRefFormula", typeof(string));
            ArrayList list = new ArrayList();
            foreach (DataRow row in data.Tables[0].Rows)
            {
                // Read-only rows keep their stored value and are never matched against formulas.
                if (Convert.ToBoolean(row["bReadOnly"]))
                {
                    continue;
                }
                if (this.IsRefFormulaRow(row))
                {
                    string caliberKey = DataTypeConvert.ConvertToString(row["cCaliberKey1"]);
                    string str2 = DataTypeConvert.ConvertToString(row["cCaliberKey2"]);
                    string str3 = DataTypeConvert.ConvertToString(row["cCaliberKey3"]);
                    string formulaString = DataTypeConvert.ConvertToString(row["cExpr"]);
                    // Before parsing, caliber keys and function keys in the expression are
                    // replaced, using the row's period type, period and calibers together with the
                    // login's account and year.
                    formulaString = base.GetConvertTool().GetCusArcAccess().ReplaceCaliberKey(formulaString);
                    formulaString = base.GetExprParse().ReplaceFunctionExprKey(formulaString, versionCode, DataTypeConvert.ConvertToInt16(row["iPeriodType"]), DataTypeConvert.ConvertToInt16(row["iPeriod"]), DataTypeConvert.ConvertToString(row["cCaliberKey1"]), DataTypeConvert.ConvertToString(row["cCaliberCode1"]), DataTypeConvert.ConvertToString(row["cCaliberKey2"]), DataTypeConvert.ConvertToString(row["cCaliberCode2"]), DataTypeConvert.ConvertToString(row["cCaliberKey3"]), DataTypeConvert.ConvertToString(row["cCaliberCode3"]), base.GetLoginData().AccountID, base.GetLoginData().YearID);
                    base.GetLoginData().GetExpr().Parse(formulaString);
                    if (base.GetLoginData().GetExpr().HasError())
                    {
                        // A parse error aborts the whole loop, and rows already processed keep
                        // their new values.
                        throw new AppException(base.GetLoginData().GetExpr().GetErrorInfo(), 0);
                    }
                    decimal num = base.GetLoginData().GetExpr().ToDecimal();
                    // Only matched rows get a computed fPeriod and the bRefFormula mark; other
                    // rows keep their values and an empty flag.
                    row["fPeriod"] = num;
                    row["bRefFormula"] = true;
                }
            }
        }
    }
}
