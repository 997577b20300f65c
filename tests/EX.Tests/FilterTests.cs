/*
 * Tests the licence check and the connection-string conversion of the filter tools. The first test
 * places sign-in data and a token in static fields, builds a login from that token, and expects
 * ApplyAuth to throw the NoAuth key. The second feeds a login whose database name is an OLE DB
 * string and checks the SQL connection string built from it.
 */
using System;
using SelsaRo.U8.Ex.Filter;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX filters and query tools (094).</summary>
    [Collection("SignIn")]
    public class FilterTests
    {
        [Fact]
        public void ToolLicenceSeat_IsRefusedWithoutALicenceServer()
        {
            SelsaRo.U8.Framework.Login.UI.Cryptography.LoginInfo = new SelsaRo.U8.Framework.LoginContext.UserData
            {
                UserId = "demo", AccID = "001", iYear = "2024", operDate = "2024-05-01", ConnString = "Data Source=localhost;"
            };
            SelsaRo.U8.Framework.Login.UI.Cryptography.m_userToken = "token-ex";
            U8Login.clsLoginClass login = new U8Login.clsLoginClass();
            Assert.True(login.ConstructLogin("token-ex"));
            ToolAuthManager auth = new ToolAuthManager(login, "EX0301");
            Exception e = Assert.Throws<Exception>(() => auth.ApplyAuth());
            Assert.Equal("SelsaRo.U8.Ex.Resource.NoAuth", e.Message);
        }

        [Fact]
        public void ConnString_KeepsTheSqlKeysOfTheLoginConnection()
        {
            string conn = ConnStringServer.GetConnString(new LoginWith(
                "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=UFDATA_001_2024;User ID=sa;password=p;Connect Timeout=30;"));
            // Provider is dropped, password becomes Password, and Connect Timeout 30 becomes 600.
            // The other keys keep their order.
            Assert.Equal("Data Source=localhost;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=p;Connect Timeout=600", conn);
        }

        private class LoginWith : U8Login.clsLoginClass, U8Login.clsLogin
        {
            private readonly string conn;
            public LoginWith(string conn) { this.conn = conn; }
            /// <summary>
            /// Only UfDbName is replaced, through explicit interface implementation, so
            /// GetConnString sees this string when it reads through clsLogin.
            /// </summary>
            string U8Login.clsLogin.UfDbName { get { return conn; } }
        }
    }
}
