/*
 * Builds a CalledContext, the type AuditPlugin casts its context to, from a login object's user
 * token, with subsystem id "IM" and task id "0" fixed.
 */
using System.Data.SqlClient;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.IM.CreditPlugins
{
    class Util
    {
        public Util()
        {
        }

        public static CalledContext GetCalledContext(_clsLogin login)
        {
            CalledContext ctx = new CalledContext();
            ctx.token = login.userToken;
            ctx.subId = "IM";
            ctx.TaskID = "0";
            return ctx;
        }
    }
}
