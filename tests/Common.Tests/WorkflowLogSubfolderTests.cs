/*
 * Checks that a log write from a SubLogHost, obtained together with the log file path from
 * SmallLibrariesTests.LogSite, leaves exactly the message in that file while the current HTTP
 * context is a request for a page in a subfolder.
 */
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
            string log;
            var host = SmallLibrariesTests.LogSite<SubLogHost>(out log);
            host.Write("from sub");
            Assert.Equal("from sub", File.ReadAllText(log));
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
            /// <summary>
            /// These overrides give the whole page path as both file path and URI path, with empty
            /// path info, in place of the split that the base constructor makes.
            /// </summary>
            public override string GetFilePath() { return "/sub/page.aspx"; }
            public override string GetUriPath() { return "/sub/page.aspx"; }
            public override string GetPathInfo() { return ""; }
        }
    }
}
