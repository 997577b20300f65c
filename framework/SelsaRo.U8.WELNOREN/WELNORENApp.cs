using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN
{
    /// <summary>
    /// The client application of the manufacturing modules: its events ("Relogin", ...) that the UI
    /// proxies listen to, and the system context of the signed-in account.
    /// </summary>
    public sealed class WELNORENApp : IContextContainer
    {
        private static readonly WELNORENApp __instance = new WELNORENApp();
        private readonly WELNORENAppEvents __appEvents = new WELNORENAppEvents();
        private readonly WELNORENSystemContext __systemContext;

        private WELNORENApp()
        {
            __systemContext = new WELNORENSystemContext(this);
        }

        public static WELNORENApp Instance { get { return __instance; } }

        public WELNORENAppEvents AppEvents { get { return __appEvents; } }

        public WELNORENSystemContext SystemContext { get { return __systemContext; } }

        /// <summary>The user context of the running side, which the application's facade calls carry.</summary>
        public Context context
        {
            get { return UserContextGetter.UserContext; }
            set { }
        }
    }

    /// <summary>Application events by name.</summary>
    public sealed class WELNORENAppEvents
    {
        /// <summary>Raised with the event's name.</summary>
        public event Action<string> EventFired;

        public void FireEvent(string eventName)
        {
            Action<string> handler = EventFired;
            if (handler != null) handler(eventName);
        }
    }

    /// <summary>The system context of the signed-in account.</summary>
    public sealed class WELNORENSystemContext
    {
        private readonly WELNORENDateSettings __dateSettings;

        internal WELNORENSystemContext(IContextContainer app)
        {
            __dateSettings = new WELNORENDateSettings(app);
        }

        public WELNORENDateSettings DateSettings { get { return __dateSettings; } }
    }

    /// <summary>
    /// The dates the account allows, from its database through the common facade (kept by the
    /// dispatcher once read): a document date lies between MinSystemDate and MaxSystemDate.
    /// </summary>
    public sealed class WELNORENDateSettings
    {
        private readonly IContextContainer __app;

        internal WELNORENDateSettings(IContextContainer app)
        {
            __app = app;
        }

        public DateTime MinSystemDate
        {
            get { return WELNORENCommonExecutor.BFSystem_GetMinSystemDate(__app); }
        }

        public DateTime MaxSystemDate
        {
            get { return WELNORENCommonExecutor.BFSystem_GetMaxSystemDate(__app); }
        }
    }
}
