using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// Hands the call context of a business layer object on to the object it calls (BF to BO, BO to
    /// DAC); an instance is the user of a call context: the signed-in session that holds it.
    /// </summary>
    public sealed class UserContextHelper
    {
        private readonly CalledContext __calledContext;

        public UserContextHelper(CalledContext calledContext)
        {
            __calledContext = calledContext;
        }

        public CalledContext CalledContext { get { return __calledContext; } }

        public string UserId { get { return UserContextGetter.U8LoginInfo.UserId; } }

        public string ConnectionString { get { return UserContextGetter.U8LoginInfo.ConnectionString; } }

        public DateTime OperDate { get { return UserContextGetter.U8LoginInfo.OperDate; } }

        /// <summary>The workflow auditor acting for the user; empty when none.</summary>
        public string AuditorId { get { return UserContextGetter.U8LoginInfo.AuditorId; } }

        public static void TransUserContext(IContextContainer from, IContextContainer to)
        {
            to.context = from.context;
        }
    }
}
