using System.Runtime.Remoting.Messaging;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>
    /// The user context of the code running now. On the server a call's dispatcher puts the
    /// caller's Context in the logical call context slot "UserContext"; without it the code runs
    /// on the client, under the client's sign-in.
    /// </summary>
    public class UserContextGetter
    {
        public const string SlotName = "UserContext";

        public static bool IsRunAtServer
        {
            get { return CallContext.LogicalGetData(SlotName) is Context; }
        }

        public static Context UserContext
        {
            get
            {
                Context server = CallContext.LogicalGetData(SlotName) as Context;
                if (server != null)
                {
                    return server;
                }
                Context client = new Context();
                client.calledContext = ClientUserContext.Instance.Context;
                return client;
            }
        }

        public static string UserToken
        {
            get { return UserContext.calledContext.token; }
        }

        /// <summary>The client's signed-in session.</summary>
        public static U8LoginInfo U8LoginInfo
        {
            get { return new U8LoginInfo(SignInSession.LoginInfo); }
        }
    }
}
