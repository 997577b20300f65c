using System;
using System.Collections;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using U8RowAuthsvr;

namespace SelsaRo.U8.WELNOREN.AuthSrv.AuthImpl
{
    /// <summary>
    /// Reads a caller's data permissions for one kind of operation (authType: "DataLeaf", "MomAuth",
    /// ...) from the row permission service of the sign-in, opened on the signed-in account. The
    /// service answers each permission kind with the condition it puts on the rows: none means every
    /// row; a list of values ("... in ('a','b')") the rows of those values; any other condition is
    /// not a list of values and leaves no row.
    /// </summary>
    public class AuthAnalyze
    {
        private static readonly Regex __inList = new Regex(@"\bin\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
        private readonly Hashtable __infos = new Hashtable();
        private clsRowAuthClass __rowAuth;
        private string __authType;
        private string __subId;

        public void Init(UserContextHelper user, string authType, EnumAuthResultType resultType)
        {
            __subId = user.CalledContext == null ? null : user.CalledContext.subId;
            __authType = authType;
            __rowAuth = new clsRowAuthClass();
            U8LoginInfo login = UserContextGetter.U8LoginInfo;
            if (!__rowAuth.Init(login.ConnectionString, login.UserId, true, __subId))
            {
                throw new ApplicationException("The data permission service could not open the account database of user " + login.UserId + ".");
            }
            __infos.Clear();
        }

        /// <summary>Whether any permission kind limits the caller's rows.</summary>
        public bool UseDataAuthControl
        {
            get
            {
                foreach (EnumAuthCatalog catalog in Enum.GetValues(typeof(EnumAuthCatalog)))
                {
                    if (GetAuthControlInfo(catalog).ControlState != EnumAuthState.All) return true;
                }
                return false;
            }
        }

        public AuthControlInfo GetAuthControlInfo(EnumAuthCatalog catalog)
        {
            AuthControlInfo info = (AuthControlInfo)__infos[catalog];
            if (info != null) return info;
            string condition = __rowAuth.GetAuthStringEx(catalog.ToString(), __authType, __subId);
            if (condition == null || condition.Trim().Length == 0)
            {
                info = new AuthControlInfo(EnumAuthState.All, null);
            }
            else
            {
                Match list = __inList.Match(condition);
                if (!list.Success)
                {
                    info = new AuthControlInfo(EnumAuthState.NegativeAll, null);
                }
                else
                {
                    ArrayList values = new ArrayList();
                    foreach (string value in list.Groups[1].Value.Split(','))
                    {
                        string v = value.Trim().Trim('\'');
                        if (v.Length > 0) values.Add(v);
                    }
                    info = new AuthControlInfo(EnumAuthState.Normal, (string[])values.ToArray(typeof(string)));
                }
            }
            __infos[catalog] = info;
            return info;
        }
    }
}
