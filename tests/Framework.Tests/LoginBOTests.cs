/*
 * Drives CreditIdentity's sign-in as a client does. The client gets a session key for its uuid and
 * encrypts user and passwords with it, then calls Authenticate, SubAuthenticate or
 * GetConfigFromMem. The install folder is registered first because the service reads its settings
 * and data sources from there. Refusals arrive as CustomError carrying a resource id and argument.
 * A key made by extractSymmetricKey is what GetSymmProvider later reports, and DeleteSymmProvider
 * removes it.
 */
using System;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;
using selsaro.VariousTech.securityAndCreditIdentity;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Job: sign-in through the application server's sign-in service (part 043, CreditIdentity).</summary>
    public class LoginBOTests
    {
        private readonly CreditIdentity service = new CreditIdentity();

        public LoginBOTests()
        {
            InstallPath.Use();
        }

        /// <summary>A client's sign-in: a session key from the service, user and passwords encrypted with it.</summary>
        private UserData Client(string uuid, string dataSource, string user, string password, ref CommonParameters paras, bool makeKey = true)
        {
            UserData data = new UserData();
            data.uuid = uuid;
            if (makeKey)
            {
                // The uuid has a key only if extractSymmetricKey runs first; makeKey false leaves
                // the session without one.
                service.extractSymmetricKey(data, ref paras);
            }
            service.GetSymmProvider(data, ref paras);
            SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
            // Para2 tells whether the service holds a key for the uuid; Para1 and Para3 then carry
            // the base64 key and IV.
            if (paras.Para2)
            {
                crypto.Key = Convert.FromBase64String(paras.Para1);
                crypto.IV = Convert.FromBase64String((string)paras.Para3);
            }
            else
            {
                // Without a session key, the client encrypts with a throwaway key; the test then
                // expects an Expired refusal.
                crypto.Key = System.Security.Cryptography.TripleDES.Create().Key;
                crypto.IV = new byte[8];
            }
            data.UserId = crypto.EncryptString(user);
            data.Password = crypto.EncryptString(password);
            data.DataSource = dataSource;
            data.operDate = "2024-03-15";
            data.LanguageID = "zh-CN";
            data.cSubID = "DP";
            LoginedDataHead head = new LoginedDataHead();
            head.NewPassword = crypto.EncryptString("");
            // Para3 is reused: after carrying the IV, it now carries the head holding the
            // encrypted empty new password.
            paras.Para3 = head;
            return data;
        }

        [Fact]
        public void SignInReachesTheDatabaseServerOfTheDataSource()
        {
            CommonParameters paras = new CommonParameters();
            UserData data = Client(Guid.NewGuid().ToString(), "local@001", "demo", "secret", ref paras);

            // Sign-in gets as far as resolving the data source's server, then fails to connect,
            // having filled the connection details checked below.
            CustomError e = Assert.Throws<CustomError>(() => service.Authenticate(data, ref paras));

            Assert.Equal("U8.AA.LoginBO.NotConnectDBServer", e.ResourceID);
            Assert.Equal("127.0.0.1", e.ResourceArg);
            // "local@001" names the data source and account; the catalog combines that account
            // with the year.
            Assert.Contains("data source=127.0.0.1;initial catalog=UFDATA_001_2024;", data.ConnString);
            Assert.Equal("001", data.AccID);
            Assert.Equal("2024", data.iYear);
            // Authenticate leaves the decrypted user id on the data.
            Assert.Equal("demo", data.UserId);
        }

        [Fact]
        public void SignInIsRefusedForAnUnknownDataSourceOrASessionWithoutKey()
        {
            CommonParameters paras = new CommonParameters();
            UserData data = Client(Guid.NewGuid().ToString(), "elsewhere@001", "demo", "secret", ref paras);
            // A data source the settings do not list is refused before any connection.
            Assert.Equal("U8.AA.LoginBO.NotExistDataSource", Assert.Throws<CustomError>(() => service.Authenticate(data, ref paras)).ResourceID);

            paras = new CommonParameters();
            data = Client(Guid.NewGuid().ToString(), "local@001", "demo", "secret", ref paras, makeKey: false);
            Assert.Contains("Expired", Assert.Throws<CustomError>(() => service.Authenticate(data, ref paras)).Message);
        }

        [Fact]
        public void LicenceIsRefused()
        {
            string uuid = Guid.NewGuid().ToString();
            CommonParameters paras = new CommonParameters();
            UserData data = Client(uuid, "local@001", "demo", "secret", ref paras);
            selsaroSecurityToken token = new selsaroSecurityToken(data.UserId, uuid);
            // The token is built like the service's own: the user, the uuid and the CreditIdentity
            // type GUID, signed for that type.
            token.hashValue = typeof(CreditIdentity).GUID.ToString();
            string userToken = TokenCreator.CreateSignedToken(token, typeof(CreditIdentity));

            // Even with a well-formed token, the licence check refuses with reason Other.
            Assert.Contains("Other", Assert.Throws<CustomError>(() => service.GetConfigFromMem(userToken)).Message);

            paras.Para1 = "workstation";
            paras.Para3 = "DP";
            Assert.Contains("Other", Assert.Throws<CustomError>(() => service.SubAuthenticate(data, ref paras)).Message);
            // A string that is no token is refused as Malformed.
            Assert.Contains("Malformed", Assert.Throws<CustomError>(() => service.GetConfigFromMem("no token")).Message);
        }

        [Fact]
        public void SignOutDropsTheSessionKey()
        {
            UserData data = new UserData();
            data.uuid = Guid.NewGuid().ToString();
            data.cSubID = "AA";
            CommonParameters paras = new CommonParameters();
            service.extractSymmetricKey(data, ref paras);

            // Para2 is true when a key was dropped; GetSymmProvider afterwards finds none.
            service.DeleteSymmProvider(data, ref paras);
            Assert.True(paras.Para2);
            service.GetSymmProvider(data, ref paras);
            Assert.False(paras.Para2);
        }
    }
}
