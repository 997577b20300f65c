using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace ECN.Tests
{
    /// <summary>The changed-routing card as the UI engine opens it.</summary>
    public class RoutingCardTests
    {
        public RoutingCardTests()
        {
            JobTests.SignIn();
        }

        [Fact]
        public void NewRoutingBuildsItsHeadWithTheVersionOfTheRouting()
        {
            // the routing's version item stands on the routing's own row, not on its part row
            TaskResult result = JobTests.Run("EC03002", new Task("New"))[1];
            Assert.Equal(TaskResultCode.OK, result.State);
            Assert.Contains("<z:row PRoutingId=\"0\"", (string)result["HeadXml"]);
            Assert.Contains(" Version=\"\"", (string)result["HeadXml"]);
        }
    }
}
