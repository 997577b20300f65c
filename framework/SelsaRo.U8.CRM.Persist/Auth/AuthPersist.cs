using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.Persist.Auth
{
    /// <summary>The CRM's own data permissions: whether a record is among those an authorization string allows.</summary>
    public class AuthPersist : PersistBase
    {
        public AuthPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>Whether the code is one the authorization string (a value list or a subquery of cACCode) allows.</summary>
        public bool ValidateAuth(string authString, string code)
        {
            if (authString == null || authString.Trim().Length == 0)
            {
                return true;
            }
            if (authString.Trim() == "1=2")
            {
                return false;
            }
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM (SELECT @p0 AS cACCode) a WHERE 1=1" + AuthCondition("cACCode", authString), code)) > 0;
        }
    }
}
