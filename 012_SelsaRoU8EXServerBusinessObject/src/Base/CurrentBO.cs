// Written for this build: the business objects' view of the call they serve, missing from the shipped part.
using System.Runtime.Remoting.Messaging;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.InvokeService;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>The call a business object serves: the sign-in the client put in the call context ("UserContext").</summary>
    public class CurrentBO
    {
        /// <summary>The calling user's login; null outside a call that carries one.</summary>
        public LoginService GetLoginContext()
        {
            LogicalContext context = CallContext.GetData("UserContext") as LogicalContext;
            if (context == null || context.UserContext == null || context.UserContext.calledContext == null)
            {
                return null;
            }
            return new LoginService(context.UserContext.calledContext);
        }
    }
}
