/*
 * Runs the IM workflow audit entry points as the workflow engine calls them. AuditService.Audit
 * and UnAudit read their log folder from a registry install path that the test points at a
 * temporary folder. The test then checks in the log that each call reached the plug-in and left no
 * stack trace. AuditPlugin is also called directly with key sets built by KeySet and with the
 * shared Context. Voucher types that have a flow reach the sign-in, which refuses the token. IM90
 * is refused by name.
 */
using System;
using System.IO;
using Microsoft.Win32;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.WorkFlow.Services;
using SelsaRo.U8.IM.WorkFlowPlugins;
using Xunit;

namespace IM.Tests
{
    /// <summary>The IM audit service (114) as the workflow engine calls it, and its plug-in (115).</summary>
    public class WorkflowTests
    {
        /// <summary>
        /// One shared context for every call; its token is the one the sign-in refuses.
        /// </summary>
        private static readonly CalledContext Context = new CalledContext { token = "im-token", subId = "IM", TaskID = "0" };

        /// <summary>
        /// Builds the key set from a voucher type and id, with Ufts left empty.
        /// </summary>
        private static string KeySet(string voucherType, int id)
        {
            return "<KeySet><Key name=\"VoucherType\" value=\"" + voucherType + "\"/><Key name=\"VoucherId\" value=\"" + id
                + "\"/><Key name=\"Ufts\" value=\"\"/></KeySet>";
        }

        [Fact]
        public void AuditService_HandsTheStepToThePluginWhichStopsAtTheSignIn()
        {
            // the service logs to Logs\SCMIMWorkFlow.log under the install folder, as the installer leaves it
            string install = Path.Combine(Path.GetTempPath(), "im-install");
            // The Logs folder is created first because the service writes its log there.
            Directory.CreateDirectory(Path.Combine(install, "Logs"));
            // CreateSubKey opens the key or creates it, under LocalMachine, so the test needs
            // write access to that hive; its default value is saved so that it can be restored.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath"))
            {
                string previous = key.GetValue("") as string;
                key.SetValue("", install);
                try
                {
                    string log = install + @"\Logs\SCMIMWorkFlow.log";
                    // File.Delete does not throw when the file is absent, as long as the folder
                    // exists, which the step above ensures.
                    File.Delete(log);
                    // Both calls return false because the plug-in stops at the sign-in; the log
                    // must show that UnAudit carried IM28.
                    Assert.False(new AuditService().Audit(Context, "", KeySet("IM23", 5)));
                    Assert.False(new AuditService().UnAudit(Context, "", KeySet("IM28", 5)));
                    // both reached the plug-in, which answered without an exception escaping to the service
                    string written = File.ReadAllText(log);
                    Assert.Contains("value=\"IM28\"", written);
                    // A stack trace would contain " at ", so its absence shows that no exception
                    // was logged.
                    Assert.DoesNotContain(" at ", written);
                }
                finally
                {
                    // An empty string is written back when there was no previous value.
                    key.SetValue("", previous ?? string.Empty);
                }
            }
        }

        [Fact]
        public void Plugin_AgreeAndUndoOnOrdersAndCreditsReachTheSignIn()
        {
            string keySet = KeySet("IM28", 7), bizData = "", errMsg = "";
            Assert.False(new AuditPlugin().DoAudition(ref keySet, "1", ref bizData, Context, ref errMsg));
            Assert.Contains("usertoken is not valid", errMsg);
            // The lower-case type im23 must still reach the sign-in, so the voucher type is
            // matched regardless of case.
            keySet = KeySet("im23", 7);
            errMsg = "";
            // The Reject action is passed as extra data to UndoAudition.
            Assert.False(new AuditPlugin().UndoAudition(ref keySet, "<Key name=\"Action\" value=\"Reject\"/>", ref bizData, Context, ref errMsg));
            Assert.Contains("usertoken is not valid", errMsg);
        }

        [Fact]
        public void Plugin_RefusesVoucherTypesWithoutAFlow()
        {
            string keySet = KeySet("IM90", 7), bizData = "", errMsg = "";
            Assert.False(new AuditPlugin().DoAudition(ref keySet, "", ref bizData, Context, ref errMsg));
            // IM90 has no flow, and the plug-in refuses it with a message that names the type.
            Assert.Equal("The Class IM90 is not implemented.", errMsg);
            // An object that is not a CalledContext, passed as the context, must also give false.
            Assert.False(new AuditPlugin().DoAudition(ref keySet, "", ref bizData, "not a context", ref errMsg));
        }
    }
}
