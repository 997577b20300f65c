using UFIDA.U8.HR.Framework.DbAccess;
using Xunit;

namespace Common.Tests
{
    public class HRUnpagedSelectTests
    {
        const string Conn = "Data Source=127.0.0.1,1;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=;Connect Timeout=2";

        [Fact]
        public void UnpagedSelectsWithoutOrderHaveNoOrderByClause()
        {
            IDbSession session = DbSessionFactory.CreateDbSession(Conn, false);
            var e = Assert.Throws<DbAccessException>(() => session.GetDataTable("*", "hr_hi_person", "1=1", "cPsn_Num", "", 0, 0));
            Assert.Contains("（select * from hr_hi_person where 1=1）", e.Message);
            e = Assert.Throws<DbAccessException>(() => session.GetDataTable("", "", "*", "hr_hi_person", "1=1", "cPsn_Num", "", 0, 0));
            Assert.Contains("（select * from hr_hi_person where 1=1）", e.Message);
        }
    }
}
