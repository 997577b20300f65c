/*
 * Runs the OS, IIS and SQL Server 2000 checks against the live machine and compares them with
 * fixed expected values. The tests pass only on a machine set up to match, e.g. one reporting
 * exactly "Windows 2003 SP1" and IIS 6.
 */
using NUnit.Framework;

namespace UFida.U8.PUB.DetectorTool.Test
{
	/// <summary>
	/// Summary description for CheckTest.
	/// </summary>
	[TestFixture]
	public class CheckTest
	{

        [Test]
        public void OSCheckTest()
        {
            OSCheck checker = new OSCheck();
            checker.Check();
            string result = checker.ResultString;
            Assert.AreEqual(@"Windows 2003 SP1", result);
        }
        [Test]
        public void IISCheckTest()
        {
            IISCheck checker = new IISCheck();
            checker.Check();
            string result = checker.ResultString;
            Assert.AreEqual(@"IIS 6", result);
            Assert.IsTrue(checker.IsInstalled);
            Assert.IsTrue(checker.IsConform);
            
        }
        [Test]
        public void SQLCheckTest()
        {
            SQL2000Check checker = new SQL2000Check();
            checker.Check();
            string result = checker.ResultString;
            // Expects SQL Server 2000 to be absent, which gives an empty result and no
            // conformance.
            Assert.AreEqual(@"", result);
            Assert.IsFalse(checker.IsInstalled);
            Assert.IsFalse(checker.IsConform);
        }
    }
}
