using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>The signed-in user's session as the business code reads it.</summary>
    public class U8LoginInfo
    {
        private readonly UserData data;

        internal U8LoginInfo(UserData data)
        {
            this.data = data;
        }

        public string UserId { get { return data.UserId; } }

        /// <summary>The account the user works in.</summary>
        public string UserAccountId { get { return data.AccID; } }

        public DateTime OperDate { get { return DateTime.Parse(data.operDate); } }

        /// <summary>The account database connection string.</summary>
        public string ConnectionString { get { return data.ConnString; } }

        /// <summary>The workflow auditor acting for the user; empty when no workflow is in control.</summary>
        public string AuditorId { get { return data.Auditor == null ? string.Empty : data.Auditor.AuditorId; } }

        /// <summary>The application server the session runs on.</summary>
        public string RemoteID { get { return data.AppServer; } }
    }
}
