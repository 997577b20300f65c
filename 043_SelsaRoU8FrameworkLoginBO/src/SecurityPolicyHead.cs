/*
 * Holds a data source's password policy as plain public fields, marked serializable so it can
 * travel as a copied value.
 */
using System;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>The password policy of a data source (UA_Password).</summary>
    [Serializable]
    public class SecurityPolicyHead
    {
        /// <summary>
        /// Nothing here checks ranges; unset fields keep the defaults zero and false.
        /// </summary>
        public int MinLen;
        public int MaxDay;
        public int MaxCount;
        public int SecurityLevel;
        public int PWCount;
        public bool ModPwdFirstLogin;
        public int MinDay;
        public bool RefusedModify;
    }
}
