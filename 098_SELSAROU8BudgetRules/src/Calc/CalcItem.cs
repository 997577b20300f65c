/*
 * Evaluates one budget formula for a single cell and stores the result in the calculator's calc
 * tree. The cell is identified by version, item, target, up to three caliber key/code pairs,
 * period type and period. Calc and CalcNewValue both first expand the stored expression for this
 * cell's own coordinates. They then replace each budget function found in it by a number fetched
 * through the Calculator, and hand the numeric text to the expression engine held by the login
 * data. Calc keeps one value, while CalcNewValue evaluates the expression twice, with value slots
 * 0 and 1, and stores both.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;
using UFIDA.U8.Framework.Expr;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcItem
	{
		/// <summary>
		/// Coordinates of the cell being calculated; they drive function-key replacement so
		/// functions in Expr resolve relative to this cell, and they form the key path of the node
		/// added to the calc tree.
		/// </summary>
		public string VersionCode;
		/// <summary>
		/// Caliber slots default to empty strings rather than null, so an item using fewer than
		/// three calibers still passes defined values to the replacement and tree calls.
		/// </summary>
		public string CaliberKey1 = "";
		public string CaliberCode1 = "";
		public string CaliberKey2 = "";
		public string CaliberCode2 = "";
		public string CaliberKey3 = "";
		public string CaliberCode3 = "";
		public string ItemCode;
		public string TargetCode;
		public BGEnum.PeriodType PeriodType;
		public int Period;
		/// <summary>
		/// AccountID and YearID filter the functions: a function whose own AccountID or YearID is
		/// set must equal these, otherwise it is left unreplaced in the text.
		/// </summary>
		public string AccountID;
		public string YearID;
		/// <summary>
		/// Formula text before caliber keys and function keys are expanded.
		/// </summary>
		public string Expr;
		public BudgetFormulaParseCollection BudgetFormulaParses;
		/// <summary>
		/// Results of the last Calc or CalcNewValue call; Calc leaves mNewValue untouched and
		/// stores 0 as the second tree value instead.
		/// </summary>
		private decimal mValue;
        private decimal mNewValue;

		public CalcItem()
		{
		}

		/// <summary>
		/// Fills value slot 0 of this cell's tree node. A function value comes from the calculator
		/// itself when BudgetTarget.GetTarget2 returns "1" for the function's target, otherwise
		/// from the fact calculator; both are asked for slot 0.
		/// </summary>
		public void Calc(Calculator objCalc)
		{
			// The caliber-key pass runs on Expr first and its output feeds the function-key pass,
			// which fills in this cell's version, period type, period, calibers, account and year.
			string exprStr = objCalc.GetExprParse().ReplaceFunctionExprKey(objCalc.GetConvertTool().GetCusArcAccess().ReplaceCaliberKey(this.Expr), VersionCode,
				Convert.ToInt16(this.PeriodType), Period, this.CaliberKey1, this.CaliberCode1, this.CaliberKey2, this.CaliberCode2, this.CaliberKey3, this.CaliberCode3, AccountID, YearID);
			BGFunction objF;

			// The function list is taken once from the expanded text, so replacing tokens in
			// exprStr inside the loop does not disturb the iteration.
			foreach (string strF in objCalc.GetExprParse().GetFuncList(exprStr, true))
			{
				objF = objCalc.GetExprParse().GetBGFunction(strF);

                // An empty AccountID or YearID on the function matches any; a function naming
                // another account or year stays in the text as is and reaches the parser
                // unreplaced.
                if (((objF.AccountID == "") || (objF.AccountID == AccountID)) && ((objF.YearID == "") || (objF.YearID == YearID)))
                {
                    decimal varvalue = 0;
                    if (BudgetTarget.GetTarget2(objF.TargetCode) == "1")
                    {
                        varvalue = objCalc.GetValue(objF.VersionCode,
                                              objF.ItemCode,
                                              objF.TargetCode,
                                              objF.CaliberKey1,
                                              objF.CaliberCode1,
                                              objF.CaliberKey2,
                                              objF.CaliberCode2,
                                              objF.CaliberKey3,
                                              objF.CaliberCode3,
                                              BGEnum.ToPeriodType(objF.PeriodType),
                                              Convert.ToInt16(objF.Period), 0);
                    }
                    else
                    {
                        varvalue = objCalc.GetFactCalculator().GetValue(objF.VersionCode,
                                              objF.ItemCode,
                                              objF.TargetCode,
                                              objF.CaliberKey1,
                                              objF.CaliberCode1,
                                              objF.CaliberKey2,
                                              objF.CaliberCode2,
                                              objF.CaliberKey3,
                                              objF.CaliberCode3,
                                              BGEnum.ToPeriodType(objF.PeriodType),
                                              Convert.ToInt16(objF.Period), 0);
                    }
					// Each function's text is replaced by the decimal's ToString form, e.g. a
					// function yielding 1250.5 leaves "1250.5" in the expression.
					exprStr = StringFunction.ReplaceA(exprStr, strF, varvalue.ToString());
				}				
			}

			// The parser is shared through the login data and holds only the latest parsed
			// expression, so the error check and ToDecimal must follow this Parse directly.
			objCalc.GetLoginData().GetExpr().Parse(exprStr);

			if(objCalc.GetLoginData().GetExpr().HasError())
			{
				throw new AppException("计算错误:" + objCalc.GetLoginData().GetExpr().GetErrorInfo());
			}

			mValue = objCalc.GetLoginData().GetExpr().ToDecimal();
            // Only money, property value and sum amount targets go through ConvertMoneyDigit;
            // other target types keep the engine's unrounded decimal.
            switch (BudgetTarget.GetTargetType(this.TargetCode))	
			{
				case BGEnum.TargetType.Money:
				case BGEnum.TargetType.PropertyValue:
				case BGEnum.TargetType.SumAmount:
					mValue = objCalc.ConvertMoneyDigit(mValue);
					break;
			}
            // The tree node receives a two-slot array matching CalcNode.Value; slot 1 is 0 here
            // because only CalcNewValue computes the second value.
            decimal[] newv = new decimal[2] { mValue, 0};

			//计算树用,保存节点
			objCalc.GetDataConvert().AddCalcTreeNode(VersionCode,ItemCode,TargetCode,
					this.CaliberKey1,this.CaliberCode1,this.CaliberKey2,this.CaliberCode2,this.CaliberKey3,this.CaliberCode3,
				Convert.ToInt16(this.PeriodType),Period,newv,null,objCalc.GetCalcTree());
		}
        /// <summary>
        /// Like Calc, but builds two copies of the expanded expression: exprStr0 receives each
        /// matching function's slot-0 value and exprStr its slot-1 value, both taken from the
        /// calculator itself, never the fact calculator.
        /// </summary>
        public void CalcNewValue(Calculator objCalc)
        {

            string exprStr0 = objCalc.GetExprParse().ReplaceFunctionExprKey(objCalc.GetConvertTool().GetCusArcAccess().ReplaceCaliberKey(this.Expr), VersionCode,
                Convert.ToInt16(this.PeriodType), Period, this.CaliberKey1, this.CaliberCode1, this.CaliberKey2, this.CaliberCode2, this.CaliberKey3, this.CaliberCode3, AccountID, YearID);
            // Both copies start from the same expanded text, so each token exists in both and the
            // single function list from exprStr0 can drive replacements in each.
            string exprStr = exprStr0;
            BGFunction objF;

            foreach (string strF in objCalc.GetExprParse().GetFuncList(exprStr0, true))
            {
                objF = objCalc.GetExprParse().GetBGFunction(strF);

                if (((objF.AccountID == "") || (objF.AccountID == AccountID)) && ((objF.YearID == "") || (objF.YearID == YearID)))
                {
                    // For a function that reads 100 in slot 0 and 120 in slot 1, exprStr0 gets
                    // "100" and exprStr gets "120" at that token.
                    decimal varvalue = objCalc.GetValue(objF.VersionCode,
                                          objF.ItemCode,
                                          objF.TargetCode,
                                          objF.CaliberKey1,
                                          objF.CaliberCode1,
                                          objF.CaliberKey2,
                                          objF.CaliberCode2,
                                          objF.CaliberKey3,
                                          objF.CaliberCode3,
                                          BGEnum.ToPeriodType(objF.PeriodType),
                                          Convert.ToInt16(objF.Period), 0);
                    exprStr0 = StringFunction.ReplaceA(exprStr0, strF, varvalue.ToString());
                    varvalue = objCalc.GetValue(objF.VersionCode,
                                          objF.ItemCode,
                                          objF.TargetCode,
                                          objF.CaliberKey1,
                                          objF.CaliberCode1,
                                          objF.CaliberKey2,
                                          objF.CaliberCode2,
                                          objF.CaliberKey3,
                                          objF.CaliberCode3,
                                          BGEnum.ToPeriodType(objF.PeriodType),
                                          Convert.ToInt16(objF.Period), 1);
                    exprStr = StringFunction.ReplaceA(exprStr, strF, varvalue.ToString());
                }
            }

            objCalc.GetLoginData().GetExpr().Parse(exprStr0);

            if (objCalc.GetLoginData().GetExpr().HasError())
            {
                throw new AppException("计算错误:" + objCalc.GetLoginData().GetExpr().GetErrorInfo());
            }

            // mValue must be read before the next Parse, since the shared parser then switches to
            // the second expression.
            mValue = objCalc.GetLoginData().GetExpr().ToDecimal();
            objCalc.GetLoginData().GetExpr().Parse(exprStr);

            if (objCalc.GetLoginData().GetExpr().HasError())
            {
                throw new AppException("计算错误:" + objCalc.GetLoginData().GetExpr().GetErrorInfo());
            }

            mNewValue= objCalc.GetLoginData().GetExpr().ToDecimal();
            // Both results are rounded the same way for money, property value and sum amount
            // targets.
            switch (BudgetTarget.GetTargetType(this.TargetCode))
            {
                case BGEnum.TargetType.Money:
                case BGEnum.TargetType.PropertyValue:
                case BGEnum.TargetType.SumAmount:
                    mValue = objCalc.ConvertMoneyDigit(mValue);
                    mNewValue = objCalc.ConvertMoneyDigit(mNewValue);
                    break;
            }
           


            decimal[] newv = new decimal[2] { mValue, mNewValue };

            //计算树用,保存节点
            objCalc.GetDataConvert().AddCalcTreeNode(VersionCode, ItemCode, TargetCode,
                    this.CaliberKey1, this.CaliberCode1, this.CaliberKey2, this.CaliberCode2, this.CaliberKey3, this.CaliberCode3,
                Convert.ToInt16(this.PeriodType), Period, newv, null, objCalc.GetCalcTree());
        }
	}
}
