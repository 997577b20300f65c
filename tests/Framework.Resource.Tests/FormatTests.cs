/*
 * Checks how resource texts are formatted. ResourceFormatter fills a message's placeholders from a
 * CResource's arguments in a given language, and ResourceHelper and TradeVariableFormatter replace
 * {@...} trade variables from a trade glossary. GenerateLangTxtFileWrapper expands macros in a
 * template file, and ResSrvCommon doubles quotes for SQL. xUnit builds a new instance for each
 * test, so the constructor points the static resource path at the shipped folder before every
 * test.
 */
using System.IO;
using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace Framework.Resource.Tests
{
    public class FormatTests
    {
        public FormatTests()
        {
            ResourceFolder.Use();
        }

        [Fact]
        public void MessageIsFormattedWithItsArguments()
        {
            // CreateResource pairs a resource id with its arguments; 0 and 100 fill {0} and {1} in
            // order.
            CResource rs = CResource.CreateResource("U8.BAS.1020109", new object[] { 0, 100 });
            Assert.Equal("The usage rate must be greater than 0 and not greater than 100.", ResourceFormatter.Format(rs, "en-US"));
            // GetString formats straight from an id, and string arguments give the same text as
            // the numbers above.
            Assert.Equal("使用率必须大于0且不大于100。", ResourceFormatter.GetString("U8.BAS.1020109", new object[] { "0", "100" }, "zh-CN"));
        }

        [Fact]
        public void FormattingRules()
        {
            // a nested resource is formatted in the same language; a "resid:" argument is looked up
            var nested = new CResource("U8.BAS.1020109", new CResource("U8.BAS.1020109", 1, 2), "resid:SelsaRo.U8.Framework.Exceptions.UFNoDataException");
            // Traced: the inner resource renders as a full sentence with 1 and 2 and becomes {0}
            // of the outer text. The resid: argument is replaced by that exception's own text, "No
            // data.", so the result ends with two full stops.
            Assert.Equal("The usage rate must be greater than The usage rate must be greater than 1 and not greater than 2. and not greater than No data..",
                ResourceFormatter.Format(nested, "en-US"));
            // too few arguments: the text comes back unformatted
            Assert.Equal("The usage rate must be greater than {0} and not greater than {1}.", ResourceFormatter.Format(new CResource("U8.BAS.1020109", 5), "en-US"));
            // A string wrapped as a resource comes back as the literal, with no lookup by id.
            Assert.Equal("literal", ResourceFormatter.Format(CResource.CreateStringAsResource("literal"), "en-US"));
            // Failures come back as bracketed "[ResErr:...]" text, not exceptions: here a null
            // resource, and on the next line a null argument array.
            Assert.Equal("[ResErr:Format:Param rs is null]", ResourceFormatter.Format(null, "en-US"));
            Assert.Equal("[ResErr:ResourceFormatter.GetString key = U8.BAS.1020109]", ResourceFormatter.GetString("U8.BAS.1020109", null, "en-US"));
        }

        [Fact]
        public void TradeVariablesInAResourceAreReplacedFromTheTradeGlossary()
        {
            // Trade id "001" selects the glossary whose UnitName value fills {@UnitName}, in both
            // languages.
            TradeInfoService.TradeID = "001";
            Assert.Equal("Company: Sample Company", ResourceHelper.GetString("UnitTitle", "en-US"));
            Assert.Equal("单位：示例公司", ResourceHelper.GetString("UnitTitle", "zh-CN"));
            // a lookup that is not for trade resources keeps the variable for the client to replace
            Assert.Equal("Company: {@UnitName}", ResourceHelper.GetString("UnitTitle", "en-US", false));
            // A trade id with no glossary entry leaves the variable unchanged.
            Assert.Equal("Company: {@UnitName}", new TradeVariableReplaceWrapper().ReplaceByTradeID("Company: {@UnitName}", "999"));
        }

        [Fact]
        public void UnknownTradeVariableAndOtherBracesAreLeftAsTheyAre()
        {
            // Only known {@...} variables are replaced; {@NoSuch} and the positional {0} pass
            // through as written.
            Assert.Equal("{@NoSuch} of {0}: Sample Company", new TradeVariableFormatter().Format("{@NoSuch} of {0}: {@UnitName}", "001", "en-US"));
        }

        [Fact]
        public void LanguageFileIsGeneratedFromATemplateByReplacingItsMacros()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Framework.Resource.Tests");
            Directory.CreateDirectory(dir);
            string template = Path.Combine(dir, "page.htm"), langFile = Path.Combine(dir, "page.en-US.htm");
            File.WriteAllText(template, "<p lang=\"{localid:}\">{resid:U8.BAS.1020109}</p><script>if (a) {b();}</script>");
            // Removes any output an earlier run left, so the language file is absent when
            // generation starts.
            File.Delete(langFile);

            // The lower-case "en-us" comes back as "en-US" in {localid:}. {resid:...} becomes the
            // unformatted text, and the script's braces, which hold no macro, stay.
            string content = new GenerateLangTxtFileWrapper().GetLangFileContent(template, langFile, "en-us");

            Assert.Equal("<p lang=\"en-US\">The usage rate must be greater than {0} and not greater than {1}.</p><script>if (a) {b();}</script>", content);
        }

        [Fact]
        public void EveryQuoteOfATextForSqlIsDoubled()
        {
            // Each single quote is doubled, so runs of two and three quotes become four and six.
            Assert.Equal("it''s", ResSrvCommon.ReplaceSymbolForSQLScript("it's"));
            Assert.Equal("say ''''hi'''' ''''''", ResSrvCommon.ReplaceSymbolForSQLScript("say ''hi'' '''"));
        }
    }
}
