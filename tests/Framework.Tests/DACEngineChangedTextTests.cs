/*
 * Checks that the DAC engine renders the latest text given for an SQL id. EvolveSQLFramework turns
 * a query framework into its SQL, using templates from the install folder the constructor
 * registers.
 */
using System;
using System.IO;
using SelsaRo.U8.Framework.DAC.Engine;
using Xunit;

namespace Framework.Tests
{
    /// <summary>SQL frameworks of the DAC engine (part 124) whose template text changed.</summary>
    public class DACEngineChangedTextTests
    {
        public DACEngineChangedTextTests()
        {
            InstallPath.Use();
        }

        /// <summary>
        /// Wraps the unit in a query framework and returns the evolved SQL, trimmed; the framework
        /// goes by ref, so the result is read from the object it leaves there.
        /// </summary>
        private static string Evolve(SQLUnit unit)
        {
            SQLFramework framework = new QuerySQLFramework(unit, "SelsaRo.U8.Framework.DAC.ChangedText", FrameworkUnitType.QUERY);
            DACController.EvolveSQLFramework(ref framework);
            return ((QuerySQLFramework)framework).QuerySQLUnit.SQLText.Trim();
        }

        [Fact]
        public void ChangedTextOfAnSqlIdIsWhatGetsRendered()
        {
            // Deletes the template an earlier run generated for this id.
            File.Delete(Path.Combine(InstallPath.Bin, "Bin", "CodeSmith", "ChangedText.cst"));
            // A fresh value per run makes the expected text unlike that of any earlier run.
            string run = Guid.NewGuid().ToString("N");
            Evolve(new SQLUnit("ChangedText", SQLUnitType.SELECT, "SELECT 1 /*" + run + "*/", new SQLUnitSchema(), "", true));
            Assert.Equal("SELECT 2 /*" + run + "*/",
                Evolve(new SQLUnit("ChangedText", SQLUnitType.SELECT, "SELECT 2 /*" + run + "*/", new SQLUnitSchema(), "", true)));
        }
    }
}
