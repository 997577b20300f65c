using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using SelsaRo.U8.WELNOREN.DAC;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>The commands of the MPS/MRP layer as the DACs get them: parameters and tables the server must find.</summary>
    public class SqlCommandBindingTests
    {
        [Theory]
        [InlineData("SF", "SQLCResource", "DefaultSelectResException")]     // one exception period by @ExceptionId
        [InlineData("MO", "SQLCMom", "EarlyWarning")]                      // DACMom's early warning
        public void CommandDeclaresEachParameterOnceAndItsTextUsesIt(string module, string collection, string command)
        {
            SqlCommand cmd = SqlCmdCollection.Create(module, collection).GetCommand(command);

            List<string> declared = new List<string>();
            foreach (SqlParameter p in cmd.Parameters)
            {
                Assert.DoesNotContain(p.ParameterName.ToLowerInvariant(), declared);
                declared.Add(p.ParameterName.ToLowerInvariant());
                Assert.Matches(new Regex(p.ParameterName + @"\b", RegexOptions.IgnoreCase), cmd.CommandText);
            }
        }

        [Fact]
        public void SettingsInsertBindsEveryValueItWritesToTheRow()
        {
            // a data adapter saves the row: only parameters bound to its columns get values
            SqlCommand cmd = SqlCmdCollection.Create("CRP", "SQLCCrpParameter").GetCommand("DefaultInsertParameter");
            foreach (Match used in Regex.Matches(cmd.CommandText, @"(?<!@)@\w+"))
            {
                Assert.True(cmd.Parameters.Contains(used.Value), used.Value);
                Assert.Equal(used.Value.Substring(1), cmd.Parameters[used.Value].SourceColumn);
            }
        }

        [Theory]
        [InlineData("SQLCTimeFence")]
        [InlineData("SQLCTimeBucket")]
        public void NavigationReadsTheHeadTableWhosePermissionColumnItNames(string collection)
        {
            // the DAC limits the rows on the column the command names, e.g. mps_timefence.CreateUser
            foreach (string step in new string[] { "FirstId", "PrevId", "NextId", "LastId" })
            {
                Hashtable control = new Hashtable();
                SqlCommand cmd = SqlCmdCollection.Create("MPS", collection).GetCommand(step, control);
                string table = ((string)control["KeyUser"]).Split('.')[0];
                Assert.Matches(new Regex(@"\bFROM " + table + @"\b", RegexOptions.IgnoreCase), cmd.CommandText);
            }
        }
    }
}
