using Xunit;

namespace Common.Tests
{
    public class GetPathServerTests
    {
        [Fact]
        public void SharedPathTakesThePlainServerKeyword()
        {
            Assert.Equal(@"\\dbhost\UFDATA$", GetPath.Program.GetSharedPath("Server = DBHost;Database=x;User ID=sa", "UFDATA"));
        }
    }
}
