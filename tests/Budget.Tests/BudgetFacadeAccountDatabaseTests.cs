using System.Data.SqlClient;
using SELSARO.U8.Budget.Facade;
using Xunit;

namespace Budget.Tests
{
    // Facade jobs that go on to the account database (on this machine, where no SQL Server runs).
    public class BudgetFacadeAccountDatabaseTests
    {
        [Fact]
        public void GroupHypothesisValuesWithoutCalibersAreLookedUpInTheAccountDatabase()
        {
            string hyps = "<root><Hyp id=\"H01\" period=\"1\"><row value=\"2\"/><col value=\"3\"/></Hyp></root>";
            var facade = new BgFormFacade("server=127.0.0.1;database=UFDATA_001_2024;user id=sa;password=;Connect Timeout=1");
            Assert.ThrowsAny<SqlException>(() => facade.GetBgHypData(hyps, "", "2024", false, "元", true));
        }
    }
}
