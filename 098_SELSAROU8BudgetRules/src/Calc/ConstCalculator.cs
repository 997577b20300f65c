/*
 * Marks budget cells in a data set as editable or read-only, and recomputes constant-formula
 * cells. SetReadOnly adds a cExpr column and clears every row's bConst flag. It then sets
 * bReadOnly from the row's bInput flag, the parts of its target code and, for some codes, a rule
 * generated for the item and target group. Calc walks the first table and evaluates cExpr for each
 * row whose bConst is true, writing the result to fPeriod. Because SetReadOnly sets bConst false
 * on every row, Calc only has work for rows whose bConst is set true after that.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules.Calc
{
    /// <summary>
    /// 公式计算-常量公式-Calculator
    /// </summary>
    public class ConstCalculator : Calculator
    {
        /// <summary>
        /// Both arguments go straight to the base Calculator constructor, and objTrans may be left
        /// null.
        /// </summary>
        public ConstCalculator(LoginData objLogin, TransactionWrapper objTrans = null)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// 设置只读属性
        /// 使得一部分单元格的高亮显示
        /// </summary>
        /// <param name="data"></param>
        public void SetReadOnly(DataSet data)
        {
            // Columns.Add throws if the first table already has a cExpr column, so a second call
            // on the same data set fails; existing rows get DBNull in the new column.
            data.Tables[0].Columns.Add("cExpr", typeof(string));

            foreach (DataRow db in data.Tables[0].Rows)
            {
                // Every row starts as non-constant, so Calc evaluates only rows whose bConst is
                // set true later.
                db["bConst"] = false;
                // 不可输入单元格设置
                if (Convert.ToBoolean(db["bInput"]))
                {
                    // The checks run in a fixed order. A MoneyUnit target whose second part is "1"
                    // stays editable. Otherwise a "2" in part one or two locks the cell. Otherwise
                    // part three chooses between rule-based, formula-row and locked handling.
                    string targetCode = db["cTargetCode"].ToString();

                    // 是亿元指标 && 是合计位置 则该单元格可输入
                    if ((BudgetTarget.GetTargetType(targetCode) == SELSARO.U8.Budget.BO.BGEnum.TargetType.MoneyUnit) && (BudgetTarget.GetTarget2(targetCode) == "1"))
                    {
                        db["bReadOnly"] = false;
                    }
                    // 在数据单元格输入时，不能录入内置公式和先进先出的单元格内容
                    else if (BudgetTarget.GetTarget1(targetCode) == "2" || BudgetTarget.GetTarget2(targetCode) == "2")
                    {
                        db["bReadOnly"] = true;
                    }
                    else if (BudgetTarget.GetTarget3(targetCode) != "3")
                    {
                        // When part three is neither "3" nor "5", a rule decides. If GenerateRule
                        // returns null, bReadOnly keeps whatever value the row already had.
                        if (BudgetTarget.GetTarget3(targetCode) != "5")
                        {
                            // 根据itemCode和targetType生成规则
                            RuleBase rule = GetConvertTool().GetRuleGenerator().GenerateRule(db["cItemCode"].ToString(), BudgetTarget.GetTargetGroupCode(db["cTargetCode"].ToString()));
                            if (rule != null)
                            {
                                // The rule locks the cell when the target is a formula for this
                                // iPeriod. If the rule leaves it editable, IsFormulaRow can still
                                // lock it.
                                db["bReadOnly"] = rule.IsTargetFormula(db["cTargetCode"].ToString(), DataTypeConvert.ConvertToInt16(db["iPeriod"]));
                                if (!DataTypeConvert.ConvertToBoolean(db["bReadOnly"]))
                                {
                                    if (IsFormulaRow(db))
                                    {
                                        db["bReadOnly"] = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When part three is "5", no rule is consulted: the cell is editable
                            // unless IsFormulaRow reports a formula row.
                            if (!IsFormulaRow(db))
                            {
                                db["bReadOnly"] = false;
                            }
                            else
                            {
                                db["bReadOnly"] = true;
                            }
                        }
                    }
                    else
                    {
                        // When part three is "3", the cell is always locked.
                        db["bReadOnly"] = true;
                    }          
                }
                else
                {
                    // Rows with bInput false are locked whatever their target code.
                    db["bReadOnly"] = true;
                }               
            }            
        }

        /// <summary>
        /// 计算常量公式
        /// </summary>
        /// <param name="data"></param>
        public void Calc(DataSet data, string versionCode, string organCode)
        {
            foreach (DataRow dr in data.Tables[0].Rows)
            {
                if (Convert.ToBoolean(dr["bConst"]))
                {
                    // Caliber keys in cExpr are replaced first. Value-function keys are replaced
                    // next, using the row's period type, period, three caliber key/code pairs,
                    // versionCode and the login's account and year.
                    string result = GetConvertTool().GetCusArcAccess().ReplaceCaliberKey(DataTypeConvert.ConvertToString(dr["cExpr"]));

                    // 替换常量公式中的取值函数变量
                    result = GetExprParse().ReplaceFunctionExprKey(result, versionCode, DataTypeConvert.ConvertToInt16(dr["iPeriodType"]), DataTypeConvert.ConvertToInt16(dr["iPeriod"]), DataTypeConvert.ConvertToString(dr["cCaliberKey1"]), DataTypeConvert.ConvertToString(dr["cCaliberCode1"]), DataTypeConvert.ConvertToString(dr["cCaliberKey2"]), DataTypeConvert.ConvertToString(dr["cCaliberCode2"]), DataTypeConvert.ConvertToString(dr["cCaliberKey3"]), DataTypeConvert.ConvertToString(dr["cCaliberCode3"]), GetLoginData().AccountID, GetLoginData().YearID);

                    // The parser is shared through the login data, so Parse, HasError and
                    // ToDecimal must run in this order on the same text. An error throws
                    // AppException with code 0 and stops the loop, leaving earlier rows already
                    // changed.
                    GetLoginData().GetExpr().Parse(result);
                    if (GetLoginData().GetExpr().HasError())
                    {
                        throw new AppException(GetLoginData().GetExpr().GetErrorInfo(), 0);
                    }

                    decimal value = GetLoginData().GetExpr().ToDecimal();
                    // A result equal to the stored fPeriod clears bConst, so the row reads as
                    // unchanged. Otherwise fPeriod is overwritten and bConst stays true; for
                    // example, stored 100 and result 120 give fPeriod 120 with bConst true.
                    if (value == DataTypeConvert.ConvertToDecimal(dr["fPeriod"]))
                    {
                        dr["bConst"] = false;
                    }
                    else
                    {
                        dr["fPeriod"] = value;
                    }
                }
            }           
        }
    }

}
