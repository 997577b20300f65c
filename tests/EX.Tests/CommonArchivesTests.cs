/*
 * Checks that the enum-data proxy asks the application server named in the sign-in data instead of
 * answering locally. With the server set to localhost and TCP port 1, the call ends in a socket or
 * remoting exception.
 */
using System;
using System.Collections;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace EX.Tests
{
    /// <summary>The client proxies of the common archives (109): they reach the application server the sign-in names.</summary>
    [Collection("SignIn")]
    public class CommonArchivesTests
    {
        [Fact]
        public void EnumData_IsAskedOfTheSignedInApplicationServer()
        {
            Hashtable ports = new Hashtable();
            ports["TCP"] = "1";
            Cryptography.LoginInfo = new UserData { UserId = "demo", AppServer = "localhost", ProtocolPort = ports };
            EnumDataqueryBF bf = new EnumDataqueryBF();
            Exception e = Assert.ThrowsAny<Exception>(() => bf.GetEnumData(0, "EX_Incoterms"));
            Assert.True(e is System.Net.Sockets.SocketException || e is System.Runtime.Remoting.RemotingException, e.ToString());
        }
    }
}
