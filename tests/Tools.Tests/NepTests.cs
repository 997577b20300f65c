/*
 * Covers the expression engine from start to finish. Objects, aliases and functions are registered
 * on an Expression, Parse builds the tree and collects errors, and the To* methods evaluate it, so
 * a value re-added after parsing is seen by the next evaluation. The tests cover precedence, logic
 * and string comparison, statistics, math and date functions, callbacks, member access, error
 * positions and messages, case sensitivity, the static Evaluate, the parser tree and loading a
 * service library from XML.
 */
using System;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Common.Data;
using SelsaRo.U8.Framework.NEP.Functions;
using Xunit;

namespace Tools.Tests
{
    public class NepTests
    {
        /// <summary>
        /// Parses with the full standard library and a variable x = 3.
        /// </summary>
        private static Expression Parsed(string text)
        {
            Expression e = new Expression(StandardLibraryType.All);
            e.AddObject("x", 3);
            e.Parse(text);
            return e;
        }

        [Fact]
        public void EvaluatesFormulaWithVariablesAliasesAndFunctions()
        {
            Expression e = new Expression(StandardLibraryType.All);
            e.AddObject("price", 2.5);
            e.AddObject("qty", 4);
            Assert.True(e.AddAlias("qty", "数量"));
            // price * 数量 = 2.5 * 4 = 10, which meets >= 10, so iif takes sum(10, 1) = 11.
            e.Parse("iif(price * 数量 >= 10, sum(price * 数量, 1), 0)");
            Assert.False(e.HasError());
            Assert.Equal(11m, e.ToDecimal());

            // Re-adding qty changes the value without parsing again: 2.5 * 2 = 5, which is below
            // 10, so the result is 0.
            e.AddObject("qty", 2);
            Assert.Equal(0m, e.ToDecimal());
        }

        /// <summary>
        /// Worked cases: 2 ^ 3 ^ 2 groups to the right as 2 ^ 9 = 512; -2 ^ 2 is -(2 ^ 2) = -4; 10
        /// - 4 - 3 groups to the left as 3; the backslash divides to 3.5; 7 % 3 + mod(8, 3) = 1 +
        /// 2; X folds to x, so 3 * 2 + 3 = 9.
        /// </summary>
        [Theory]
        [InlineData("1 + 2 * 3", 7)]
        [InlineData("(1 + 2) * 3", 9)]
        [InlineData("2 ^ 3 ^ 2", 512)]
        [InlineData("-2 ^ 2", -4)]
        [InlineData("10 - 4 - 3", 3)]
        [InlineData("7 \\ 2", 3.5)]
        [InlineData("7 % 3 + mod(8, 3)", 3)]
        [InlineData("x * 2 + X", 9)]
        public void ArithmeticFollowsPrecedenceAndAssociativity(string text, double expected)
        {
            // Compared to 10 decimal places to absorb floating-point rounding.
            Assert.Equal(expected, Parsed(text).ToDouble(), 10);
        }

        /// <summary>
        /// Worked cases: !(1 &gt; 2) is true, so the || with 0 is true; a single '=' tests
        /// equality; strings can be compared, and '+' joins them.
        /// </summary>
        [Theory]
        [InlineData("10 > 5 && 3 < 2", false)]
        [InlineData("!(1 > 2) || 0", true)]
        [InlineData("x >= 3 && x <= 3 && x = 3 && x != 4", true)]
        [InlineData("\"b\" > \"a\"", true)]
        [InlineData("\"a\" + \"b\" = \"ab\"", true)]
        public void LogicalAndComparisonExpressions(string text, bool expected)
        {
            Assert.Equal(expected, Parsed(text).ToBoolean());
        }

        [Fact]
        public void CollectFunctionsComputeStatistics()
        {
            // sum and avg return decimals, hence the m literals. var divides by n - 1: the mean is
            // 2, the squared deviations 4+1+0+1+4 = 10, and 10 / 4 = 2.5, so stdev = √2.5 ≈
            // 1.5811. varp divides by n: 10 / 5 = 2. avg is 15 / 3 = 5.
            Assert.Equal(6.5m, Parsed("sum(1, 2, 3.5)").ToObject());
            Assert.Equal(2.5m, Parsed("var(0, 1, 2, 3, 4)").ToObject());
            Assert.Equal(1.58113883008419, Parsed("stdev(0, 1, 2, 3, 4)").ToDouble(), 12);
            Assert.Equal(2.0, Parsed("varp(0, 1, 2, 3, 4)").ToDouble(), 12);
            Assert.Equal(5m, Parsed("avg(2, 4, 9)").ToObject());
            Assert.Equal(1.0, Parsed("min(3, 1)").ToDouble());
            Assert.Equal(3.0, Parsed("max(3, 1)").ToDouble());
        }

        [Fact]
        public void TrigonometryAndMathFunctions()
        {
            Assert.Equal(1.0, Parsed("sin(pi / 2)").ToDouble(), 12);
            Assert.Equal(Math.PI / 4, Parsed("atan2(1, 1)").ToDouble(), 12);
            // 3 * 1 * log(1000) / ln(e) = 3 * 3 / 1 = 9, so log is base 10 and ln is natural.
            Assert.Equal(9.0, Parsed("sqrt(9) * abs(-1) * log(1000) / ln(e)").ToDouble(), 12);
        }

        [Fact]
        public void WhileReevaluatesConditionThroughCallback()
        {
            Expression e = new Expression(StandardLibraryType.All);
            int n = 0;
            e.AddObject("n", n);
            // The callback raises n and re-adds it, so the while condition sees the new value.
            // After five calls n is 5, and the last body value, 50, is the result.
            e.AddFunction("inc", new FunctionWrapper(args => { n++; e.AddObject("n", n); return n * 10; }, 0));
            e.Parse("while(n < 5, inc())");
            Assert.Equal(50.0, e.ToDouble());
            Assert.Equal(5, n);
        }

        [Fact]
        public void CallbackReceivesArgumentsInFormulaOrder()
        {
            Expression e = new Expression();
            e.AddFunction("join", new FunctionWrapper(args => string.Join("|", args), -1));
            // Arguments reach the callback already evaluated and in written order, so 1 + 1
            // arrives as 2.
            e.Parse("join(\"a\", 1 + 1, \"c\")");
            Assert.Equal("a|2|c", e.ToString());
        }

        [Fact]
        public void DateFunctionsAddAndDiff()
        {
            // dateadd with "d" adds three days. datediff counts 30 days between dates a month
            // apart and returns a long.
            Assert.Equal(new DateTime(2003, 12, 29).ToString(), Parsed("dateadd(\"d\", 3, \"2003/12/26\")").ToString());
            Assert.Equal(30L, Parsed("datediff(\"d\", \"2003/11/26\", \"2003/12/26\")").ToObject());
        }

        [Fact]
        public void MemberAccessReadsPropertyOfVariable()
        {
            Expression e = new Expression();
            e.AddObject("name", "hello");
            // A dot reads a public member of the registered object: 'hello'.Length is 5, plus 1
            // gives 6.
            e.Parse("name.Length + 1");
            Assert.Equal(6.0, e.ToDouble());
        }

        [Fact]
        public void SyntaxErrorReportsLineAndColumn()
        {
            Expression e = Parsed("1 + (2 * ");
            Assert.True(e.HasError());
            Assert.Null(e.ToObject());
            Assert.Equal(1, e.GetErrorLine());
            Assert.Equal(5, e.GetErrorColumn());
            Assert.Contains("<EOF>", e.GetErrorInfo());
        }

        /// <summary>
        /// An undefined variable, an unknown function, a wrong argument count for sin and empty
        /// input each leave their message in GetErrorInfo.
        /// </summary>
        [Theory]
        [InlineData("y + 1", "不可识别的符号 \"y\"")]
        [InlineData("foo(1)", "不可识别的函数标识 \"foo\"")]
        [InlineData("sin(1, 2)", "函数 \"sin\" 需要 1 个参数")]
        [InlineData("", "表达式输入为空")]
        public void SemanticErrorsAreCollected(string text, string message)
        {
            Expression e = Parsed(text);
            Assert.True(e.HasError());
            Assert.Contains(message, e.GetErrorInfo());
        }

        [Fact]
        public void CaseSensitiveExpressionDoesNotFoldNames()
        {
            // The true argument makes names case-sensitive, so X no longer matches x and parsing
            // reports an error.
            Expression e = new Expression(true);
            e.AddObject("x", 1);
            e.Parse("X + 1");
            Assert.True(e.HasError());
        }

        [Fact]
        public void EvaluationFailureGivesNoValue()
        {
            // A sample variance of one value and a string times a number both fail during
            // evaluation, and ToObject then gives null instead of throwing.
            Assert.Null(Parsed("var(1)").ToObject());
            Assert.Null(Parsed("\"a\" * 2").ToObject());
        }

        [Fact]
        public void StaticEvaluateThrowsOnError()
        {
            // Unlike the instance methods, the static Evaluate throws ParseException on bad input.
            Assert.Equal(8.0, Convert.ToDouble(Expression.Evaluate("2 ^ 3")));
            Assert.Throws<ParseException>(() => Expression.Evaluate("2 +"));
        }

        [Fact]
        public void ParserTreeListsNodesWithTypes()
        {
            // The sum node has two children: a constant at index 0 and the variable x at index 1,
            // as the assertions require.
            ParserTree tree = Parsed("sum(x, 1)").GetParserTree();
            ParserTreeNode fn = tree.Nodes[0];
            Assert.Equal("sum", fn.Name);
            Assert.Equal(TreeNodeType.FunctionNode, fn.Type);
            Assert.Equal(2, fn.Nodes.Count);
            Assert.Equal(TreeNodeType.ConstantNode, fn.Nodes[0].Type);
            Assert.Equal("x", fn.Nodes[1].Name);
            Assert.Equal(TreeNodeType.VariableNode, fn.Nodes[1].Type);
        }

        [Fact]
        public void ServiceLibraryLoadsFunctionsFromXml()
        {
            ServiceLibrary lib = new ServiceLibrary();
            lib.LoadXml("<Lib><LibName>Fin</LibName><Desc>财务</Desc><NameSpace>N</NameSpace><ClassID>C</ClassID><Type>3</Type>"
                + "<Version>1.0</Version><Culture>neutral</Culture><PublicKeyToken>null</PublicKeyToken><AssemblyName>A</AssemblyName>"
                + "<Funcs><Func><FuncName>qm</FuncName><Alias>期末</Alias><FuncDesc>期末余额</FuncDesc><Format>qm(code)</Format>"
                + "<Method>GetQm</Method><ParmCount>1</ParmCount><ReturnType>0</ReturnType></Func></Funcs></Lib>");
            // Type 3 in the XML maps to LibraryType.Service, and Funcs finds 'qm' under 'QM' as
            // well.
            Assert.Equal(LibraryType.Service, lib.Type);
            Assert.Equal("GetQm", lib.Funcs["QM"].Method);
            Assert.Equal(1, lib.Funcs["qm"].ParmCount);
        }
    }
}
