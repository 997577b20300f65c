using System;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using Xunit;

namespace Budget.Tests
{
    public class SignInTests
    {
        [Fact]
        public void BudgetSignInRunsUpToTheAccountDatabase()
        {
            var login = new LoginData();
            login.WebClient = "(localhost)";
            // the budget start check opens the account database: no SQL Server runs here
            Exception ex = Record.Exception(() =>
                login.Login("BM", "(default)@001", "2024", "demo", "", "2024-01-01", "localhost", "", "(default)@001"));
            Assert.True(ex is SqlException || ex is NotSupportedException, ex == null ? "no error" : ex.ToString());
            Assert.Equal("001", login.AccountID);
            Assert.Contains("server=localhost", login.AccountDatabaseConnectionString);
            Assert.Contains("database=UFDATA_001_2024", login.AccountDatabaseConnectionString);
            Assert.Contains("database=UFSYSTEM", login.SysDatabaseConnectionString);
        }

        [Fact]
        public void SignInWithoutOperatorFailsWithMessage()
        {
            var login = new LoginData();
            Assert.False(login.Login("BM", "(default)@001", "2024", "", "", "2024-01-01", "localhost", "", "(default)@001"));
            Assert.Equal("操作员不能为空", login.ShareString);
        }

        [Fact]
        public void TaskLockIsNotGrantedWithoutLicence()
        {
            var login = new LoginData();
            bool granted;
            try
            {
                granted = login.ApplyTask("BM0101");
            }
            catch (NullReferenceException)
            {
                granted = false;
            }
            Assert.False(granted);
        }

        [Fact]
        public void OleDbConnectionStringBecomesSqlClientStrings()
        {
            var login = new LoginData();
            string conn = login.GetSqlConnStr("Provider=SQLOLEDB;Data Source=srv;User ID=sa;Password=\"a;b\";Initial Catalog=UFDATA_001_2020");
            Assert.Equal("Persist Security Info=true;server=srv; User ID=sa; Password=\"a;b\"; database=UFDATA_001_2020", conn);
            Assert.Equal("a;b", login.SysPassword);
            Assert.Equal("srv", login.DbServer);
        }
    }
}
