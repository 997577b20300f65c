/*
 * Checks parser details of the expression engine: commas inside literals versus between arguments,
 * alias replacement on whole names only, number literals that ignore the current culture, and XML
 * comments inside a service library's function list.
 */
using System.Globalization;
using System.Threading;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Common.Data;
using SelsaRo.U8.Framework.NEP.Functions;
using Xunit;

namespace Tools.Tests
{
    public class NepParsingTests
    {
        /// <summary>
        /// Parses text with a join callback whose argument count of -1 accepts any number of
        /// arguments, and returns the result as text.
        /// </summary>
        private static string Joined(string text)
        {
            Expression e = new Expression();
            e.AddFunction("join", new FunctionWrapper(args => string.Join("|", args), -1));
            e.Parse(text);
            return e.ToString();
        }

        [Fact]
        public void DoubleCommaInsideLiteralIsKeptWhileEmptyArgumentsAreFilled()
        {
            // Commas inside a string literal stay in the string. Between arguments, each empty
            // slot becomes an empty argument: '1 ,,2,' gives 1, empty, 2, empty, joined as
            // '1||2|'.
            Assert.Equal("a,,b", Joined("join(\"a,,b\")"));
            Assert.Equal("1||2|", Joined("join(1 ,,2,)"));
        }

        [Fact]
        public void AliasIsNotReplacedInsideLongerName()
        {
            Expression e = new Expression(StandardLibraryType.All);
            e.AddObject("qty", 9);
            e.AddAlias("qty", "Q");
            // Q is replaced by qty only as a whole name, so the Q inside SQRT is untouched and the
            // result is sqrt(9) = 3.
            e.Parse("SQRT(Q)");
            Assert.Equal(3.0, e.ToDouble());
        }

        [Fact]
        public void FloatLiteralDoesNotDependOnCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The German culture uses a comma as the decimal separator, so a culture-bound parse
            // would not read '1.5' as one and a half.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Expression e = new Expression();
                e.Parse("1.5 * 2");
                Assert.Equal(3.0, e.ToDouble());
            }
            finally
            {
                // Restored in finally so later code on this thread keeps its culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LibraryXmlMayCommentItsFunctions()
        {
            ServiceLibrary lib = new ServiceLibrary();
            lib.LoadXml("<Lib><LibName>Fin</LibName><Desc>财务</Desc><NameSpace>N</NameSpace><ClassID>C</ClassID><Type>3</Type>"
                + "<Version>1.0</Version><Culture>neutral</Culture><PublicKeyToken>null</PublicKeyToken><AssemblyName>A</AssemblyName>"
                + "<Funcs><!-- 期末 --><Func><FuncName>qm</FuncName><Alias>期末</Alias><FuncDesc>期末余额</FuncDesc><Format>qm(code)</Format>"
                + "<Method>GetQm</Method><ParmCount>1</ParmCount><ReturnType>0</ReturnType></Func></Funcs></Lib>");
            // The XML comment inside Funcs is skipped, and the Func after it still loads.
            Assert.Equal("GetQm", lib.Funcs["qm"].Method);
        }
    }
}
