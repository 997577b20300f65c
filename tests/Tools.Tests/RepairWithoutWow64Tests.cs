using System.IO;
using UFida.U8.PUB.DetectorTool;
using Xunit;

namespace Tools.Tests
{
    public class RepairWithoutWow64Tests
    {
        [Fact]
        public void RepairWithoutWow64BranchStillCopiesSystemFiles()
        {
            // the machine's registry is its own and Repair adds no Wow6432Node branch to it
            string root = DetectorToolTests.InTemporaryMachine(Repair, domain => { });
            Assert.Equal("rar", File.ReadAllText(Path.Combine(root, "System32", "Rar.exe")));
            Directory.Delete(root, true);
        }

        private static void Repair()
        {
            new RepairProcessor().Repair();
        }
    }
}
