using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>
    /// The client's user context, taken from the sign-in when first used and again on
    /// RefreshContext (after the signed-in user changes).
    /// </summary>
    public class ClientUserContext
    {
        private static ClientUserContext instance;
        private CalledContext context;
        private string userId;
        private DateTime loginDate;

        public static ClientUserContext Instance
        {
            get
            {
                if (instance == null)
                {
                    ClientUserContext created = new ClientUserContext();
                    created.RefreshContext();
                    instance = created;
                }
                return instance;
            }
        }

        /// <summary>The context the client's calls carry: the sign-in token and sub-system.</summary>
        public CalledContext Context
        {
            get { return context; }
        }

        public string UserId
        {
            get { return userId; }
        }

        /// <summary>The operating date the user signed in with.</summary>
        public DateTime LoginDate
        {
            get { return loginDate; }
        }

        public void RefreshContext()
        {
            UserData info = SignInSession.LoginInfo;
            if (info == null)
            {
                throw new InvalidOperationException("No user is signed in.");
            }
            CalledContext cc = new CalledContext();
            cc.token = SignInSession.UserToken;
            cc.subId = info.cSubID;
            context = cc;
            userId = info.UserId;
            loginDate = DateTime.Parse(info.operDate);
        }
    }
}
