/*
 * Runs LoginData's sign-in, task lock and connection-string conversion with no database reachable.
 * The first test lets the sign-in fail at the account database, then checks the connection strings
 * it had already built. The lock test sets two private fields through reflection before calling
 * ApplyTask.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Reflection;
using SelsaRo.U8.Framework.LoginContext;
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
            // Either a SqlException or a NotSupportedException is accepted. If no exception was
            // thrown, the assert fails with the text "no error".
            Assert.True(ex is SqlException || ex is NotSupportedException, ex == null ? "no error" : ex.ToString());
            // The account 001 and the database UFDATA_001_2024 come from the (default)@001 data
            // source and the year 2024, and the server comes from localhost. The system connection
            // names UFSYSTEM.
            Assert.Equal("001", login.AccountID);
            Assert.Contains("server=localhost", login.AccountDatabaseConnectionString);
            Assert.Contains("database=UFDATA_001_2024", login.AccountDatabaseConnectionString);
            Assert.Contains("database=UFSYSTEM", login.SysDatabaseConnectionString);
        }

        [Fact]
        public void SignInWithoutOperatorFailsWithMessage()
        {
            var login = new LoginData();
            // An empty operator makes Login return false and leaves its message in ShareString.
            Assert.False(login.Login("BM", "(default)@001", "2024", "", "", "2024-01-01", "localhost", "", "(default)@001"));
            Assert.Equal("操作员不能为空", login.ShareString);
        }

        [Fact]
        public void TaskLockIsNotGrantedWithoutLicence()
        {
            var login = new LoginData();
            // what a licensed sign-in leaves behind (the module's product context, objLogin) and the
            // view tasks read for the lock flag (none): ApplyTask then asks the licence service for the lock
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(LoginData).GetField("mProductContext", field).SetValue(login, new ProductContext());
            typeof(LoginData).GetField("mQueryTaskList", field).SetValue(login, new ArrayList());
            Assert.False(login.ApplyTask("BM0101"));
            // The refusal names the requested task code in TaskErrDescript.
            Assert.Contains("BM0101", login.TaskErrDescript);
        }

        [Fact]
        public void OleDbConnectionStringBecomesSqlClientStrings()
        {
            var login = new LoginData();
            // The OLE DB keys become SqlClient keys: Data Source becomes server and Initial
            // Catalog becomes database, and Provider is dropped. The quoted password keeps its
            // quotes and semicolon inside the string, while SysPassword holds it without quotes.
            string conn = login.GetSqlConnStr("Provider=SQLOLEDB;Data Source=srv;User ID=sa;Password=\"a;b\";Initial Catalog=UFDATA_001_2020");
            Assert.Equal("Persist Security Info=true;server=srv; User ID=sa; Password=\"a;b\"; database=UFDATA_001_2020", conn);
            Assert.Equal("a;b", login.SysPassword);
            Assert.Equal("srv", login.DbServer);
        }
    }
}
