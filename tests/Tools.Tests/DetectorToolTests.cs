using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using UFida.U8.PUB.DetectorTool;
using Xunit;

namespace Tools.Tests
{
    public class DetectorToolTests
    {
        /// <summary>
        /// Returns the first report line that begins with title. The report is split on
        /// Environment.NewLine, and First throws if no line matches, which fails the calling test.
        /// </summary>
        private static string Line(string report, string title)
        {
            return report.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(l => l.StartsWith(title));
        }

        [Fact]
        public void ChecksTheClientAndBuildsReport()
        {
            // the report service's port (9023) answers on this machine; the application server's (11520) does not
            TcpListener report = new TcpListener(IPAddress.Loopback, 9023);
            report.Start();
            try
            {
                SystemChecks checks = new SystemChecks();
                // Set before the category is chosen, so the checks that take a host name dial
                // 127.0.0.1.
                checks.AppSrvHostName = "127.0.0.1";
                checks.SetInstalledCateCategory(Category.Client);
                List<ICheck> todo = checks.GetTodoList();
                int completed = 0;
                checks.CheckCompleteEvent += delegate { completed++; };
                checks.CheckAll();
                string text = checks.GetReportText();

                Assert.Equal(todo.Count, completed);
                Assert.Contains("连接成功", Line(text, "报表服务"));
                // A successful connection line has no '说明' part, unlike the line for a missing
                // server in ReportPadsTitlesByDisplayWidth.
                Assert.DoesNotContain("说明", Line(text, "报表服务"));
                // The failing application server line also names the port it tried.
                string app = Line(text, "应用服务器");
                Assert.Contains("连接失败", app);
                Assert.Contains("11520", app);
                // The DNS line shows the host name and the address it resolved to, joined by '='.
                Assert.Contains("127.0.0.1=127.0.0.1", Line(text, "DNS解析"));
            }
            finally
            {
                // Stopped in finally so port 9023 is released even when an assertion throws.
                report.Stop();
            }
        }

        [Fact]
        public void TodoListFollowsInstalledCategory()
        {
            SystemChecks checks = new SystemChecks();
            checks.SetInstalledCateCategory(Category.AppSrv);
            // Each SetInstalledCateCategory call changes what GetTodoList returns. The app server
            // and client lists differ in the IIS port and report service checks, both hold the
            // local folder permission check, and Category.None gives an empty list.
            List<string> appSrv = checks.GetTodoList().Select(c => c.Title).ToList();
            checks.SetInstalledCateCategory(Category.Client);
            List<string> client = checks.GetTodoList().Select(c => c.Title).ToList();
            checks.SetInstalledCateCategory(Category.None);

            Assert.Contains("IIS端口", appSrv);
            Assert.DoesNotContain("报表服务", appSrv);
            Assert.Contains("报表服务", client);
            Assert.DoesNotContain("IIS端口", client);
            Assert.Contains("本地目录权限", appSrv);
            Assert.Contains("本地目录权限", client);
            Assert.Empty(checks.GetTodoList());
        }

        [Fact]
        public void HostNamesReachMarkedPropertiesOnly()
        {
            SystemChecks checks = new SystemChecks();
            checks.AppSrvHostName = "appsrv";
            checks.SetInstalledCateCategory(Category.Common);
            List<ICheck> todo = checks.GetTodoList();
            Assert.Equal("appsrv", ((RemotingCheck)todo.First(c => c is RemotingCheck)).AppSrvHostName);
            Assert.Equal("appsrv", ((ReportServiceCheck)todo.First(c => c is ReportServiceCheck)).AppSrvHostName);

            // an empty host name leaves the one the remoting check had
            checks.AppSrvHostName = "";
            // After the name is cleared, the remoting check still reports 'appsrv', so an empty
            // value is not copied over.
            RemotingCheck remoting = (RemotingCheck)checks.GetTodoList().First(c => c is RemotingCheck);
            Assert.Equal("appsrv", remoting.AppSrvHostName);
        }

        [Fact]
        public void ReportPadsTitlesByDisplayWidth()
        {
            SystemChecks checks = new SystemChecks();
            checks.SetInstalledCateCategory(Category.Client);
            // Builds the client list with no host name set before CheckAll runs it.
            checks.GetTodoList();
            checks.CheckAll();
            string line = Line(checks.GetReportText(), "报表服务");
            // 4 CJK characters are 8 columns wide, so 7 spaces pad the title to 15
            Assert.StartsWith("报表服务       检测结果:", line);
            // With no host name, the report service line explains that no server was given.
            Assert.Contains("说明:  没有指定服务器", line);
        }

        [Fact]
        public void DatabaseCheckStopsAtTheConnection()
        {
            SystemChecks checks = new SystemChecks();
            checks.DataBaseSrvHostName = "127.0.0.1";
            checks.SetInstalledCateCategory(Category.AppSrv);
            // The app server category holds the database check, which is run here directly without
            // CheckAll.
            ICheck db = checks.GetTodoList().First(c => c is DatabaseCheck);
            db.Check();
            Assert.False(db.IsConform);
            Assert.Contains("sa口令", db.TodoString);
        }

        [Fact]
        public void MissingDatabasesAreReportedTogether()
        {
            SQLCheck check = new SQLCheck();
            check.Check();
            Assert.False(check.IsConform);
            Assert.Equal("没有安装数据库", check.ResultString);
            Assert.Equal("安装 SQL Server 2000或安装 SQL Server 2005", check.TodoString);
        }

        [Fact]
        public void DialogChecksAndReports()
        {
            string report = null;
            // A Windows Forms timer ticks on the UI thread's message loop, so it fires while the
            // modal Show below is blocking.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Stopped first so the handler runs only once, even if clicking and closing take
                // longer than the interval.
                timer.Stop();
                Form form = MainForm.GetForm();
                // Clicks '检测' on the open dialog, then reads the multiline report box after the
                // click returns.
                form.Controls.OfType<Button>().First(b => b.Text == "检测").PerformClick();
                report = form.Controls.OfType<TextBox>().First(t => t.Multiline).Text;
                // Closing the form ends the modal loop, and Show then returns Cancel.
                form.Close();
            };
            timer.Start();
            int result = new MainForm().Show();
            Assert.Equal((int)DialogResult.Cancel, result);
            Assert.Contains("本地目录权限", report);
        }

        [Fact]
        public void CredentialPromptReturnsWhatWasTyped()
        {
            using (AuthForm form = new AuthForm())
            {
                form.Show();
                // The text boxes and buttons sit inside the form's first child control, so they
                // are looked up there by Name.
                Control[] boxes = form.Controls[0].Controls.OfType<TextBox>().Cast<Control>().ToArray();
                boxes.First(b => b.Name == "userNameTB").Text = "admin";
                boxes.First(b => b.Name == "pwdTB").Text = "secret";
                // After the confirm click, UserName and Password return what the boxes held.
                form.Controls[0].Controls.OfType<Button>().First(b => b.Name == "confBT").PerformClick();
                Assert.Equal("admin", form.UserName);
                Assert.Equal("secret", form.Password);
            }
        }

        // A temporary machine: windir is a new folder whose SysWoW64 holds UFComsql\a.xml, U8MultiLangFramework\zh-CN\b.txt
        // and Rar.exe, and the machine registry (MONO_REGISTRY_PATH) is an empty one under it. Runs repair in a domain of
        // its own there, hands that domain to check before unloading it, and returns the machine's windir.
        internal static string InTemporaryMachine(CrossAppDomainDelegate repair, Action<AppDomain> check)
        {
            // A new folder for each call, named with a GUID so repeated runs don't share files.
            string root = Path.Combine(Path.GetTempPath(), "repair-" + Guid.NewGuid().ToString("N"));
            string wow = Path.Combine(root, "SysWoW64");
            Directory.CreateDirectory(Path.Combine(wow, "UFComsql"));
            Directory.CreateDirectory(Path.Combine(wow, "U8MultiLangFramework", "zh-CN"));
            File.WriteAllText(Path.Combine(wow, "UFComsql", "a.xml"), "a");
            File.WriteAllText(Path.Combine(wow, "U8MultiLangFramework", "zh-CN", "b.txt"), "b");
            File.WriteAllText(Path.Combine(wow, "Rar.exe"), "rar");
            // The previous values are kept so the finally block can restore this process's
            // environment.
            string oldWindir = Environment.GetEnvironmentVariable("windir");
            string oldRegistry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("windir", root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            // The domain reuses the current setup information, so it loads the test and tool
            // assemblies from the same base folder.
            AppDomain domain = AppDomain.CreateDomain("repair", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs repair inside the new domain. check runs here, but it can read
                // what repair stored with SetData.
                domain.DoCallBack(repair);
                check(domain);
            }
            finally
            {
                // The domain is unloaded before the variables are restored. The folder stays for
                // the caller to inspect and delete.
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("windir", oldWindir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", oldRegistry);
            }
            return root;
        }

        [Fact]
        public void RepairCopiesWow64BranchInTemporaryMachine()
        {
            // A static method carries no captured state across the domain boundary, which
            // DoCallBack needs.
            string root = InTemporaryMachine(RepairInOwnRegistry, domain =>
            {
                // These values come from the repair domain's SetData calls, because its assertions
                // cannot pass data back here.
                Assert.Equal("8.700", domain.GetData("version"));
                Assert.Equal("/opt/u8", domain.GetData("path"));
            });
            // Repair copies the SysWoW64 files into System32 under the temporary windir. Matching
            // contents show that each file arrived, including the nested folders.
            string sys = Path.Combine(root, "System32");
            Assert.Equal("a", File.ReadAllText(Path.Combine(sys, "UFComsql", "a.xml")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(sys, "U8MultiLangFramework", "zh-CN", "b.txt")));
            Assert.Equal("rar", File.ReadAllText(Path.Combine(sys, "Rar.exe")));
            Directory.Delete(root, true);
        }

        // runs in a domain of its own, whose registry is the temporary one MONO_REGISTRY_PATH names
        private static void RepairInOwnRegistry()
        {
            // Only the Wow6432Node branch holds the install path, stored as the key's default
            // value.
            RegistryKey wow = Registry.LocalMachine.CreateSubKey(@"Software\Wow6432Node\SelsaRo\WF\V8.700\Install\CurrentInstPath");
            wow.SetValue("", "/opt/u8");
            wow.Close();
            // Before repair, the version lookup throws, so it does not read the Wow6432Node branch
            // by itself.
            Assert.Throws<U870NotInstallingException>(() => U8Version.GetCurrentInstalledVersion());
            new RepairProcessor().Repair();
            // After repair, the lookup finds version 8.700 at '/opt/u8', and the caller checks
            // both through the domain data.
            U8Version version = U8Version.GetCurrentInstalledVersion();
            AppDomain.CurrentDomain.SetData("version", version.Version);
            AppDomain.CurrentDomain.SetData("path", version.U8softpath);
        }
    }
}
