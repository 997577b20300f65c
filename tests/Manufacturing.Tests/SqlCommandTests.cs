using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using Xunit;

namespace Manufacturing.Tests
{
    public class SqlCommandTests
    {
        [Fact]
        public void NamedCommandIsFoundAndCarriesItsSqlAndParameters()
        {
            // DACSystem.GetUserName names its command ("WELNOREN", "SQLCSystem", "GetUserName")
            SqlCmdCollection commands = SqlCmdCollection.Create("WELNOREN", "SQLCSystem");
            SqlCommand cmd = commands.GetCommand("GetUserName");

            Assert.Equal("SELECT cUser_Name As UserName FROM UFSystem..UA_User WHERE cUser_Id = @UserId", cmd.CommandText);
            SqlParameter userId = cmd.Parameters["@UserId"];
            Assert.Equal(SqlDbType.NVarChar, userId.SqlDbType);
            Assert.Equal(20, userId.Size);
            // each request builds its own command, so one DAC call's values never reach another
            Assert.NotSame(cmd, commands.GetCommand("GetUserName"));
        }

        [Fact]
        public void CommandWrittenForDataPermissionsGetsTheControlParameters()
        {
            // DACMOrder runs ("MO", "SQLCMOrder", "GetMoId") with the permission filter
            SqlCommand cmd = SqlCmdCollection.Create("MO", "SQLCMOrder").GetCommand("GetMoId", new Hashtable());

            Assert.Equal("exec Usp_MO_GetMoId", cmd.CommandText);
            Assert.True(cmd.Parameters.Contains("@v_MoId"));
            Assert.True(cmd.Parameters.Contains("@v_str1"));
            Assert.True(cmd.Parameters.Contains("@v_str2"));
        }

        [Fact]
        public void CommandNamesCompareIgnoringCaseAsSqlNamesDo()
        {
            // DACRemOrder asks for "SelectMoAllocateSubs_All"; SQLCMom writes it "SelectMoallocateSubs_All"
            SqlCmdCollection commands = SqlCmdCollection.Create("MO", "SQLCMom");
            Assert.True(commands.HasCommand("SelectMoAllocateSubs_All"));
            Assert.Contains("mom_moallocatesub", commands.GetCommand("SelectMoAllocateSubs_All").CommandText, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void OrderLineSubmitAndUnSubmitMatchTheLineTimestampTheyAreGiven()
        {
            // DACMom passes the line's ufts to both; a line changed since it was read then matches no row
            foreach (string step in new string[] { "Submit", "UnSubmit" })
            {
                SqlCommand cmd = SqlCmdCollection.Create("MO", "SQLCMom").GetCommand(step);
                Assert.True(cmd.Parameters.Contains("@ufts"), step);
                Assert.Equal(SqlDbType.Timestamp, cmd.Parameters["@ufts"].SqlDbType);
                Assert.Contains("ufts = @ufts", cmd.CommandText, StringComparison.OrdinalIgnoreCase);
            }
        }

        [Fact]
        public void UnknownCommandOrCollectionIsRefused()
        {
            Assert.Throws<ArgumentException>(() => SqlCmdCollection.Create("WELNOREN", "SQLCSystem").GetCommand("NoSuchCommand"));
            Assert.Throws<ArgumentException>(() => SqlCmdCollection.Create("MO", "SQLCNoSuchCollection"));
            // CommonCMDParameters is a helper of the collections, not a collection
            Assert.Throws<ArgumentException>(() => SqlCmdCollection.Create("WELNOREN", "SQLStatements"));
        }
    }
}
