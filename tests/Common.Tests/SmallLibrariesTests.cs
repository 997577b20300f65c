/*
 * Tests three small shared libraries. One is a reflection binding that reads, writes and calls
 * members of an object by name. Another turns a database connection string into the UNC path of
 * the server's hidden share. The last is a workflow log writer that appends to a file in the web
 * site's bin folder. The log test runs its code in a separate ASP.NET application domain built in
 * a temporary folder, and it sets an HTTP context before each write.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using EVVOLIN.HR.PR.Reflection;
using Xunit;

namespace Common.Tests
{
    public class SmallLibrariesTests
    {
        /// <summary>
        /// A target with a field, a property, an indexer, a method that returns a result and one
        /// with a ref parameter, covering each kind of call the binding makes.
        /// </summary>
        public class Salary
        {
            public string Code = "F_1";
            public decimal Amount { get; set; }
            /// <summary>
            /// The indexer multiplies Amount by its argument, so with Amount 100, index 3 gives
            /// 300. Reflection sees the indexer as the property named Item.
            /// </summary>
            public decimal this[int month] { get { return Amount * month; } }
            public decimal Add(decimal a, decimal b) { return a + b; }
            public void Double(ref decimal v) { v = v * 2; }
        }

        // The binding is handed its object as the program does with a sign-in: made without an instance for a ProgID no
        // class carries, then given the object as ClassValue, whose type it takes.
        static ReflectionBinding Attach(object target)
        {
            var binding = new ReflectionBinding("U8login.clsLogin", false);
            binding.ClassValue = target;
            return binding;
        }

        [Fact]
        public void ReflectionBindingCallsMembersByName()
        {
            var salary = new Salary();
            ReflectionBinding binding = Attach(salary);

            binding.SetProperty("Amount", 100m);
            Assert.Equal(100m, binding.GetProperty("Amount"));
            Assert.Equal(300m, binding.GetProperty("Item", new object[] { 3 }));
            Assert.Equal(7m, binding.InvokeMethod("Add", new object[] { 3m, 4m }));
            binding.SetField("Code", "F_2");
            Assert.Equal("F_2", binding.GetField("Code", null));

            object[] args = { 5m };
            // Ref arguments come back through the array, so 5 doubled leaves 10 in args[0].
            binding.InvokeMethodVoid("Double", ref args);
            Assert.Equal(10m, args[0]);

            // An unknown member name raises MissingMethodException rather than returning null.
            Assert.Throws<MissingMethodException>(() => binding.InvokeMethod("Missing", new object[0]));
        }

        [Fact]
        public void SharedPathOfARemoteServerIsItsHiddenShare()
        {
            // Each string names the host a different way: Data Source with an instance and port,
            // Server in braces, lower-case keys, and spaces around the equals sign. All must give
            // the lower-cased host followed by the share name with a dollar sign.
            Assert.Equal(@"\\dbhost\UFDATA$", GetPath.Program.GetSharedPath("Data Source=DBHost\\SQL2008,1433;Initial Catalog=UFSystem;User ID=sa", "UFDATA"));
            Assert.Equal(@"\\dbhost\UFDATA$", GetPath.Program.GetSharedPath("Provider=SQLOLEDB;Server={dbhost};Database=x", "UFDATA"));
            Assert.Equal(@"\\dbhost\UFDATA$", GetPath.Program.GetSharedPath("data source=dbhost", "UFDATA"));
            Assert.Equal(@"\\dbhost\UFDATA$", GetPath.Program.GetSharedPath("Server = DBHost;Database=x;User ID=sa", "UFDATA"));
        }

        [Fact]
        public void SharedPathOfThisMachineAsksTheServerForItsFiles()
        {
            // This machine's SQL Server does not answer, so no file path comes back: an error, not "\UFDATA".
            string conn = "Data Source=" + System.Net.Dns.GetHostName() + ",1;User ID=sa;Connect Timeout=2";
            // Port 1 with a two-second timeout leaves the server unreachable, so the thrown
            // message must begin with the err prefix shown.
            Assert.StartsWith("err|||||", Assert.Throws<Exception>(() => GetPath.Program.GetSharedPath(conn, "UFDATA")).Message);
        }

        // A new site whose bin holds the log writer and this test dll, and a T made in its domain; log is where the writer's log goes.
        internal static T LogSite<T>(out string log) where T : MarshalByRefObject
        {
            // A new folder per call keeps each run's log apart.
            string site = Path.Combine(Path.GetTempPath(), "nortatia-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            // Copies the host type's, the log writer's and the xunit assemblies into bin so the
            // new domain can load all three.
            foreach (Type t in new[] { typeof(T), typeof(U8Workflow.NORTATIA.LogWriter.LogHelper), typeof(Xunit.Assert) })
                File.Copy(t.Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(t.Assembly.Location)));
            log = Path.Combine(site, "bin", "Log.txt");
            return (T)ApplicationHost.CreateApplicationHost(typeof(T), "/", site);
        }

        [Fact]
        public void WorkflowLogIsAppendedInTheSiteBin()
        {
            string log;
            var host = LogSite<LogHost>(out log);
            host.Write("first;");
            host.Write("second");
            // Two writes with no separator come back joined, so the writer appends to the file
            // rather than replacing it.
            Assert.Equal("first;second", File.ReadAllText(log));
        }

        public class LogHost : MarshalByRefObject
        {
            public void Write(string msg)
            {
                // Sets a stub request for default.aspx with its output discarded as the current
                // context before the writer runs.
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", TextWriter.Null));
                U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(msg);
            }
        }
    }
}
