/*
 * Checks MngMultiLan against the locale service. A locale id set in lower case reads back
 * normalized, and an id with no string comes back unchanged. LoadFormat fills the {0} and {1}
 * placeholders by position, taking an int and a string alike.
 */
using EVVOLIN.HR.PR.MultiLan;
using SelsaRo.U8.Framework.Resource;
using Xunit;

namespace HR.Tests
{
    public class MultiLanTests
    {
        [Fact]
        public void StringsComeByIdInTheLocaleSetAndFormatsAreFilled()
        {
            MngMultiLan.SetLocalID("en-us");
            Assert.Equal("en-US", LocalService.GetLocalID());
            MngMultiLan.SetLocalID("zh-CN");

            // an id with no string stands for itself
            Assert.Equal("U8.HR.NoSuch.Id", MngMultiLan.LoadID("U8.HR.NoSuch.Id"));
            Assert.Equal("第{0}页，共{1}页", MngMultiLan.LoadID("第{0}页，共{1}页"));
            Assert.Equal("第2页，共9页", MngMultiLan.LoadFormat("第{0}页，共{1}页", 2, "9"));
        }
    }
}
