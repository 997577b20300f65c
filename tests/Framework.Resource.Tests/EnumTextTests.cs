/*
 * Tests that enum display texts load from XML files under the enum resource folder.
 * EnumLangService gives an enum per language from one shared instance, while EnumConfig loads
 * texts for the one language chosen at Init. Each test first points the resource root at the test
 * folder. The subfolder test moves the root to a temporary folder and restores it in finally.
 */
using System;
using System.IO;
using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace Framework.Resource.Tests
{
    public class EnumTextTests
    {
        public EnumTextTests()
        {
            // Runs before each test, so a root changed by one test is reset for the next.
            ResourceFolder.Use();
        }

        [Fact]
        public void EnumTextsComeFromTheXmlInTheLanguageAskedFor()
        {
            EnumLangService.Instance.Init("enums");

            U8Enum zh = EnumLangService.Instance.GetEnum(typeof(ResCacheStrategy), "zh-CN");
            // Items are fetched using the integer value of the enum member as the index.
            Assert.Equal("按访问次数淘汰", zh.GetItemByIndex((int)ResCacheStrategy.ACCESSCOUNT).ResString);
            Assert.Equal("按最近访问时间淘汰", zh.GetItemByIndex((int)ResCacheStrategy.LATESTTIME).ResString);

            U8Enum en = EnumLangService.Instance.GetEnum(typeof(ResCacheStrategy), "en-US");
            Assert.Equal("By access count", en.GetItemByIndex(0).ResString);
            Assert.Equal("By latest access time", en.GetItemByIndex(1).ResString);
            // Looking up by display text gives the item's Number as a string: "1" for the
            // latest-access-time item.
            Assert.Equal("1", EnumLangService.Instance.GetEnumItem(typeof(ResCacheStrategy), "By latest access time", "en-US").Number);
            // taking the en-US enum leaves the zh-CN one held above as it was
            Assert.Equal("按访问次数淘汰", zh.GetItemByIndex(0).ResString);
        }

        [Fact]
        public void RowWithResIdTakesItsTextInTheLanguageTheConfigIsLoadedFor()
        {
            var config = new EnumConfig();
            config.Init("enums", "en-US");

            // The item records the language it was loaded in. An unknown enum name gives null
            // rather than throwing.
            EnumItem item = config.GetEnumInfo("ResCacheStrategy").GetItemByIndex(1);
            Assert.Equal("en-US", item.LocalID);
            Assert.Equal("By latest access time", item.ResString);
            Assert.Null(config.GetEnumInfo("NoSuchEnum"));
        }

        [Fact]
        public void EnumTextsAreFoundInSubfoldersOfTheEnumFolder()
        {
            // an enum whose file sits in a subfolder of the enum folder
            string root = Path.Combine(Path.GetTempPath(), "enums-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "enums", "bom"));
            // The file and folder names differ from the enum name, which comes from the
            // DisplayType Name inside the file.
            File.WriteAllText(Path.Combine(root, "enums", "bom", "enum.bom.xml"),
                "<DisplayTypes><DisplayType Name=\"BomKind\"><Rows><Row Index=\"0\" Number=\"0\" ResId=\"\"><Locals>"
                + "<Local Id=\"zh-CN\" Value=\"标准\" /><Local Id=\"en-US\" Value=\"Standard\" /></Locals></Row></Rows></DisplayType></DisplayTypes>");
            try
            {
                ResSrvCommon.ResourcePath = root;
                EnumConfig config = new EnumConfig();
                config.Init("enums", "zh-CN");
                Assert.Equal("标准", config.GetEnumInfo("BomKind").GetItemByIndex(0).ResString);
                // GetRsByLocalID reads another language's text for the same row even though the
                // config was loaded for zh-CN.
                Assert.Equal("Standard", config.GetRsByLocalID("BomKind", 0, "en-US"));
            }
            finally
            {
                // The test root is restored before the temporary folder is deleted.
                ResourceFolder.Use();
                Directory.Delete(root, true);
            }
        }
    }
}
