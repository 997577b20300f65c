using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace Common.Tests
{
    public class WorkflowLogSubfolderTests
    {
        [Fact]
        public void WorkflowLogFromASubfolderPageGoesToTheSiteBin()
        {
            string site = Path.Combine(Path.GetTempPath(), "nortatia-sub-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (Type t in new[] { typeof(SubLogHost), typeof(U8Workflow.NORTATIA.LogWriter.LogHelper), typeof(Xunit.Assert) })
                File.Copy(t.Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(t.Assembly.Location)));
            var host = (SubLogHost)ApplicationHost.CreateApplicationHost(typeof(SubLogHost), "/", site);
            host.Write("from sub");
            Assert.Equal("from sub", File.ReadAllText(Path.Combine(site, "bin", "Log.txt")));
        }

        public class SubLogHost : MarshalByRefObject
        {
            public void Write(string msg)
            {
                HttpContext.Current = new HttpContext(new SubfolderRequest());
                U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(msg);
            }
        }

        // A request for /sub/page.aspx (SimpleWorkerRequest reads "sub/page.aspx" as page "sub" plus path info).
        public class SubfolderRequest : SimpleWorkerRequest
        {
            public SubfolderRequest() : base("sub/page.aspx", "", TextWriter.Null) { }
            public override string GetFilePath() { return "/sub/page.aspx"; }
            public override string GetUriPath() { return "/sub/page.aspx"; }
            public override string GetPathInfo() { return ""; }
        }
    }
}
