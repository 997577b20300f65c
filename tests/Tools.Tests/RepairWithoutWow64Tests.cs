using System;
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
            string root = Path.Combine(Path.GetTempPath(), "repair-" + Guid.NewGuid().ToString("N"));
            string wow = Path.Combine(root, "SysWoW64");
            Directory.CreateDirectory(Path.Combine(wow, "UFComsql"));
            Directory.CreateDirectory(Path.Combine(wow, "U8MultiLangFramework"));
            File.WriteAllText(Path.Combine(wow, "Rar.exe"), "rar");
            string oldWindir = Environment.GetEnvironmentVariable("windir");
            string oldRegistry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("windir", root);
            // a machine registry of its own, without the Wow6432Node branch
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            AppDomain domain = AppDomain.CreateDomain("repair-no-wow", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(Repair);
            }
            finally
            {
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("windir", oldWindir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", oldRegistry);
            }
            Assert.Equal("rar", File.ReadAllText(Path.Combine(root, "System32", "Rar.exe")));
            Directory.Delete(root, true);
        }

        private static void Repair()
        {
            new RepairProcessor().Repair();
        }
    }
}
