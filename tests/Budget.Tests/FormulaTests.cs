using SELSARO.U8.Budget.SystemFramework;
using UFIDA.U8.Framework.Expr;
using Xunit;

namespace Budget.Tests
{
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
        public void CheckFormulaComparesAndBranches()
        {
            Expression expr = Expr();
            expr.Parse("IIF(120>=100 and 3<>4, ROUND(2.345,2), 0) = 2.35");
            Assert.True(expr.ToBoolean());
        }

        [Fact]
        public void DivisionByZeroIsReportedAsError()
        {
            Expression expr = Expr();
            expr.Parse("5/(2-2)");
            Assert.Equal(0m, expr.ToDecimal());
            Assert.True(expr.HasError());
        }

        [Fact]
        public void UnbalancedFormulaIsAParseError()
        {
            Expression expr = Expr();
            expr.Parse("(1+2");
            Assert.True(expr.HasError());
            Assert.NotEqual("", expr.GetErrorInfo());
        }

        [Fact]
        public void FetchFunctionKeepsItsArgumentsLastFirstInTheTree()
        {
            Expression expr = Expr();
            expr.Parse("FS(\"1001\",月,借)+1");
            var sum = expr.GetParserTree().Nodes[0];
            var fs = sum.Nodes[1];
            Assert.Equal("FS", fs.Name);
            Assert.Equal("1001", fs.Nodes[fs.Nodes.Count - 1].Name);
            Assert.Equal("借", fs.Nodes[0].Name);
            Assert.Equal(4, (int)fs.Nodes[0].Type);
        }
    }
}
