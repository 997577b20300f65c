using SELSARO.U8.Budget.SystemFramework;
using UFIDA.U8.Framework.Expr;
using Xunit;

namespace Budget.Tests
{
    // The evaluator the budget sign-in hands out is part 111's engine with its standard functions
    // (the engine's own behaviour is tested with part 111).
    public class FormulaTests
    {
        private static Expression Expr()
        {
            var login = new LoginData();
            login.DataSource = "(default)@001";
            login.YearID = "2024";
            return login.GetExpr();
        }

        [Fact]
        public void FormulaIsCalculatedWithPrecedence()
        {
            Expression expr = Expr();
            expr.Parse("100+20*3-(10-4)/2");
            Assert.False(expr.HasError());
            Assert.Equal(157m, expr.ToDecimal());
        }

        [Fact]
        public void UnbalancedFormulaIsAParseError()
        {
            Expression expr = Expr();
            expr.Parse("(1+2");
            Assert.True(expr.HasError());
            Assert.NotEqual("", expr.GetErrorInfo());
        }
    }
}
