using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace Framework.Resource.Tests
{
    public class EnumTextTests
    {
        public EnumTextTests()
        {
            ResourceFolder.Use();
        }

        [Fact]
        public void EnumTextsComeFromTheXmlInTheLanguageAskedFor()
        {
            EnumLangService.Instance.Init("enums");

            U8Enum zh = EnumLangService.Instance.GetEnum(typeof(ResCacheStrategy), "zh-CN");
            Assert.Equal("按访问次数淘汰", zh.GetItemByIndex((int)ResCacheStrategy.ACCESSCOUNT).ResString);
            Assert.Equal("按最近访问时间淘汰", zh.GetItemByIndex((int)ResCacheStrategy.LATESTTIME).ResString);

            U8Enum en = EnumLangService.Instance.GetEnum(typeof(ResCacheStrategy), "en-US");
            Assert.Equal("By access count", en.GetItemByIndex(0).ResString);
            Assert.Equal("By latest access time", en.GetItemByIndex(1).ResString);
            Assert.Equal("1", EnumLangService.Instance.GetEnumItem(typeof(ResCacheStrategy), "By latest access time", "en-US").Number);
        }

        [Fact]
        public void RowWithResIdTakesItsTextInTheLanguageTheConfigIsLoadedFor()
        {
            var config = new EnumConfig();
            config.Init("enums", "en-US");

            EnumItem item = config.GetEnumInfo("ResCacheStrategy").GetItemByIndex(1);
            Assert.Equal("en-US", item.LocalID);
            Assert.Equal("By latest access time", item.ResString);
            Assert.Null(config.GetEnumInfo("NoSuchEnum"));
        }
    }
}
