using System;
using System.IO;
using SelsaRo.U8.Framework.DAC.Engine;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Issue 44: SQL frameworks of the DAC engine (part 124) whose template text changed.</summary>
    public class Issue44DACEngineTests
    {
        public Issue44DACEngineTests()
        {
            InstallPath.Use();
        }

        private static string Evolve(SQLUnit unit)
        {
            SQLFramework framework = new QuerySQLFramework(unit, "SelsaRo.U8.Framework.DAC.Issue44", FrameworkUnitType.QUERY);
            DACController.EvolveSQLFramework(ref framework);
            return ((QuerySQLFramework)framework).QuerySQLUnit.SQLText.Trim();
        }

        [Fact]
        public void ChangedTextOfAnSqlIdIsWhatGetsRendered()
        {
            File.Delete(Path.Combine(InstallPath.Bin, "Bin", "CodeSmith", "Issue44ChangedText.cst"));
            string run = Guid.NewGuid().ToString("N");
            Evolve(new SQLUnit("Issue44ChangedText", SQLUnitType.SELECT, "SELECT 1 /*" + run + "*/", new SQLUnitSchema(), "", true));
            Assert.Equal("SELECT 2 /*" + run + "*/",
                Evolve(new SQLUnit("Issue44ChangedText", SQLUnitType.SELECT, "SELECT 2 /*" + run + "*/", new SQLUnitSchema(), "", true)));
        }
    }
}
