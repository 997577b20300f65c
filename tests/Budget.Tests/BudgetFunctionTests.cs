/*
 * Runs ExpressionParse on strings held in memory. It fills the keywords of one cell into a budget
 * formula, lists the innermost calls in an expression, splits a budget call into its fields, and
 * evaluates the result with the Expression the sign-in hands out. Only the first test builds a
 * LoginData. The others pass null to ExpressionParse, so listing, splitting and keyword filling
 * are expected to work without an evaluator.
 */
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using UFIDA.U8.Framework.Expr;
using Xunit;

namespace Budget.Tests
{
    // The budget formula rules the calculators run before evaluating a formula: keywords filled in
    // for the cell, budget functions found and read, each replaced by its value.
    public class BudgetFunctionTests
    {
        /// <summary>
        /// The bare words are keywords that ReplaceFunctionExprKey fills in. Quoted arguments such
        /// as "6601" and "cDepCode" are kept as written, and only the bare cDepCode receives a
        /// caliber code.
        /// </summary>
        private const string Formula =
            "GETBG(预算版本号,\"6601\",\"1121001\",周期类型,预算周期,\"cDepCode\",cDepCode,\"\",\"\",\"\",\"\",账套号,账套年度)*1.1+ABS(-5)";

        private static LoginData Login()
        {
            var login = new LoginData();
            login.DataSource = "(default)@001";
            login.YearID = "2024";
            return login;
        }

        [Fact]
        public void BudgetFormulaIsFilledReadAndCalculated()
        {
            LoginData login = Login();
            var parse = new ExpressionParse(login.GetExpr());
            // After the formula the arguments are version 01, period type 1, period 3, the pair
            // cDepCode/0102, two empty caliber pairs, account 001 and year 2024. The asserts below
            // show period type 1 read back as 季度 and the bare cDepCode filled with 0102.
            string expr = parse.ReplaceFunctionExprKey(Formula, "01", 1, 3, "cDepCode", "0102", "", "", "", "", "001", "2024");

            // With the budget-only flag the ABS(-5) call is left out, so only the GETBG call
            // remains.
            ArrayList functions = parse.GetFuncList(expr, true);
            Assert.Single(functions);
            BGFunction f = parse.GetBGFunction((string)functions[0]);
            Assert.Equal("01", f.VersionCode);
            Assert.Equal("6601", f.ItemCode);
            Assert.Equal("1121001", f.TargetCode);
            Assert.Equal("季度", f.PeriodType);
            Assert.Equal("3", f.Period);
            Assert.Equal("cDepCode", f.CaliberKey1);
            Assert.Equal("0102", f.CaliberCode1);
            Assert.Equal("001", f.AccountID);
            Assert.Equal("2024", f.YearID);

            // Putting the value 200 in place of the GETBG text leaves 200*1.1+ABS(-5), which is
            // 220 + 5 = 225.
            expr = StringFunction.ReplaceA(expr, (string)functions[0], "200");
            login.GetExpr().Parse(expr);
            Assert.False(login.GetExpr().HasError());
            Assert.Equal(225m, login.GetExpr().ToDecimal());
        }

        [Fact]
        public void OnlyInnermostCallsAreListedAndBudgetOnlyDropsOthers()
        {
            var parse = new ExpressionParse(null);
            string expr = "MAX(A(1,2), B(\"x(y)\")) + C( 3 )";
            // Only calls with no call inside them are listed. MAX is skipped because it wraps A
            // and B, the bracket inside the quoted x(y) does not end B, and the spaces in C( 3 )
            // are dropped.
            Assert.Equal(new object[] { "A(1,2)", "B(\"x(y)\")", "C(3)" }, parse.GetFuncList(expr, false).ToArray());
            Assert.Empty(parse.GetFuncList(expr, true));
            Assert.Equal(new[] { "B", "\"x(y)\"" }, parse.SplitExpr("B(\"x(y)\")"));
        }

        [Fact]
        public void KeywordsInsideQuotesOrWordsStay()
        {
            var parse = new ExpressionParse(null);
            // 预算周期 is replaced only as a whole bare word. The quoted one and the one inside 预算周期X
            // stay, and the middle one becomes the period argument 7.
            string expr = parse.ReplaceFunctionExprKey("F(\"预算周期\",预算周期,预算周期X)", "01", 0, 7, "", "", "", "", "", "", "", "");
            Assert.Equal("F(\"预算周期\",7,预算周期X)", expr);
        }

        [Fact]
        public void ShortCallIsNoBudgetFunction()
        {
            var parse = new ExpressionParse(null);
            // A GETBG call with only two arguments cannot fill the budget function's fields and is
            // rejected with FormatException. A bracket that never closes is rejected the same way.
            Assert.Throws<System.FormatException>(() => parse.GetBGFunction("GETBG(\"01\",\"6601\")"));
            Assert.Throws<System.FormatException>(() => parse.GetFuncList("A(1", false));
        }

        [Fact]
        public void AlertItemsComeOnlyFromControlFunctions()
        {
            var parse = new ExpressionParse(null);
            string js = "YSKZSJS(\"01\",\"6601\",\"1121001\",\"月份\",1,\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\")";
            Assert.Equal("6601", parse.GetItemCodeByFunctionExpressionForYSKZSJS(js));
            Assert.Equal("1121001", parse.GetTargetCodeByFunctionExpressionForYSKZSJS(js));
            // Item and target are read from the second and third arguments of a YSKZSJS call only;
            // the same call under the name GETBG gives an empty item code.
            Assert.Equal("", parse.GetItemCodeByFunctionExpressionForYSKZSJS(js.Replace("YSKZSJS", "GETBG")));
        }
    }
}
