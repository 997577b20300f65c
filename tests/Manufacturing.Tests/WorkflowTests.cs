/*
 * Checks that ParseArgs.GetVariable pulls a named value out of a KeySet XML string, and that
 * asking for a key the set lacks throws an exception whose message names that key.
 */
using System;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>The workflow helpers (121) the audit plug-ins read their arguments with.</summary>
    public class WorkflowTests
    {
        [Fact]
        public void PlugInReadsAVariableOfTheKeySetAndAMissingOneIsAnError()
        {
            string keySet = "<KeySet><Key name=\"VoucherType\" value=\"MO21\"/><Key name=\"VoucherId\" value=\"12\"/></KeySet>";
            Assert.Equal("12", ParseArgs.GetVariable(keySet, "VoucherId"));
            // Assert.Throws matches the exact type Exception, so a subclass thrown for the missing
            // key would fail here.
            Exception e = Assert.Throws<Exception>(() => ParseArgs.GetVariable(keySet, "DocCode"));
            Assert.Contains("DocCode", e.Message);
        }
    }
}
