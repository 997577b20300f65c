/*
 * Tests the HR database sessions against an address where no server answers, so each statement
 * fails. The failure's message shows the SQL the session built. Plain sessions wrap failures in
 * DbAccessException with the statement text. The transactional session surfaces the SqlException
 * from Open. Both kinds reject non-SQL commands.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.DbAccess;
using Xunit;

namespace Common.Tests
{
    public class HRDbAccessTests
    {
        // SQL Server does not run here: the sessions are pointed at this machine, where nothing answers.
        const string Conn = "Data Source=127.0.0.1,1;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=;Connect Timeout=2";

        [Fact]
        public void PlainSessionConnectsToTheServerItIsGivenForEachStatement()
        {
            IDbSession session = DbSessionFactory.CreateDbSession(Conn, false);
            // The exception message carries the failing statement.
            var e = Assert.Throws<DbAccessException>(() => session.Exec("update hr_hi_person set vstatus1='1'"));
            Assert.Contains("update hr_hi_person set vstatus1='1'", e.Message);
            // BeginTransaction on a plain session also fails with DbAccessException, since it
            // needs the connection.
            Assert.Throws<DbAccessException>(() => session.BeginTransaction());
        }

        [Fact]
        public void TransactionalSessionOpensTheGivenConnection()
        {
            IDbSession session = DbSessionFactory.CreateDbSession(Conn);
            Assert.IsType<SqlDbSession>(session);
            // The SqlException from Open is not wrapped.
            Assert.Throws<SqlException>(() => session.Open());
        }

        [Fact]
        public void PagedSelectSkipsEarlierPagesByKey()
        {
            IDbSession session = DbSessionFactory.CreateDbSession(Conn, false);
            var e = Assert.Throws<DbAccessException>(() =>
                session.GetDataTable("cPsn_Num,cPsn_Name", "hr_hi_person", "cDept_num='01'", "cPsn_Num", "", 10, 3));
            // Page 3 at 10 rows skips the first 10 × (3 − 1) = 20 keys. With no sort column given,
            // rows are ordered by the key descending.
            Assert.Contains("SELECT TOP 10 cPsn_Num,cPsn_Name FROM hr_hi_person WHERE cPsn_Num NOT IN (SELECT TOP 20 cPsn_Num FROM hr_hi_person WHERE cDept_num='01' ORDER BY cPsn_Num DESC) AND (cDept_num='01') ORDER BY cPsn_Num DESC", e.Message);

            e = Assert.Throws<DbAccessException>(() =>
                session.GetDataTable("set nocount on", "drop table #t", "*", "hr_hi_person", "", "cPsn_Num", "cPsn_Name", 5, 1));
            // The prefix and suffix statements are joined around the select with ";". Page 1 gives
            // TOP 0, and the order-by column is used in place of the key order.
            Assert.Contains("set nocount on;SELECT TOP 5 * FROM hr_hi_person WHERE cPsn_Num NOT IN (SELECT TOP 0 cPsn_Num FROM hr_hi_person  ORDER BY cPsn_Name)  ORDER BY cPsn_Name;drop table #t", e.Message);
        }

        [Fact]
        public void UnpagedSelectsWithoutOrderHaveNoOrderByClause()
        {
            IDbSession session = DbSessionFactory.CreateDbSession(Conn, false);
            var e = Assert.Throws<DbAccessException>(() => session.GetDataTable("*", "hr_hi_person", "1=1", "cPsn_Num", "", 0, 0));
            // A page size of 0 gives a plain select, without ORDER BY.
            Assert.Contains("（select * from hr_hi_person where 1=1）", e.Message);
            e = Assert.Throws<DbAccessException>(() => session.GetDataTable("", "", "*", "hr_hi_person", "1=1", "cPsn_Num", "", 0, 0));
            Assert.Contains("（select * from hr_hi_person where 1=1）", e.Message);
        }

        [Fact]
        public void OnlySqlCommandsFillDataSets()
        {
            foreach (IDbSession session in new[] { DbSessionFactory.CreateDbSession(Conn, true), DbSessionFactory.CreateDbSession(Conn, false) })
            {
                // An OdbcCommand is refused with ParameterValidException by both session kinds.
                Assert.Throws<ParameterValidException>(() => session.GetDataSet(new OdbcCommand("select 1")));
            }
        }
    }
}
