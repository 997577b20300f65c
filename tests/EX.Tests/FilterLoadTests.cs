/*
 * Checks that filter loads running behind a progress window pass a database failure back to their
 * caller. Unreachable points the shared connection string at port 1 on the local host with a
 * two-second timeout and expects SqlException from the load. It restores the original string in
 * finally so later tests see it unchanged.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.Filter;
using Xunit;

namespace EX.Tests
{
    /// <summary>The filter tools (094) load on a pool thread behind a progress window; no database runs here.</summary>
    [Collection("SignIn")]
    public class FilterLoadTests
    {
        private static void Unreachable(Action load)
        {
            string conn = IDataDictionary.ConnString;
            IDataDictionary.ConnString = "Data Source=127.0.0.1,1;Initial Catalog=UFDATA_001_2024;User ID=sa;Connect Timeout=2";
            try
            {
                Assert.Throws<SqlException>(() => load());
            }
            finally
            {
                IDataDictionary.ConnString = conn;
            }
        }

        [Fact]
        public void AFilterThatCannotLoadReportsTheErrorToItsCaller()
        {
            Unreachable(() => new FilterModel(Guid.NewGuid()).LoadData());
        }

        [Fact]
        public void TheFilterAndQueryDefinitionWindowsReportAFailedLoad()
        {
            Unreachable(() => IDataDictionary.OpenFilterDefinitionWindow(""));
            Unreachable(() => IDataDictionary.OpenQueryDefinitionWindow(""));
        }
    }
}
