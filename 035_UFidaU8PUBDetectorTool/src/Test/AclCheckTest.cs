/*
 * Runs AclCheck against this machine's real paths and expects every one to pass, so the outcome
 * depends on the machine.
 */
using NUnit.Framework;


namespace UFida.U8.PUB.DetectorTool.Test
{
    [TestFixture]
    public class AclCheckTest
    {

        [Test]
        public void SimpleTest()
        {
            AclCheck checker = new AclCheck("");
            checker.Check();
            Assert.AreEqual(true, checker.IsConform);
        }
    }
}
