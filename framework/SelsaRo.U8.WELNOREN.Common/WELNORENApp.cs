using System;

namespace SelsaRo.U8.WELNOREN
{
    /// <summary>The client application of the manufacturing modules: its events ("Relogin", ...) that the UI proxies listen to.</summary>
    public sealed class WELNORENApp
    {
        private static readonly WELNORENApp __instance = new WELNORENApp();
        private readonly WELNORENAppEvents __appEvents = new WELNORENAppEvents();

        private WELNORENApp() { }

        public static WELNORENApp Instance { get { return __instance; } }

        public WELNORENAppEvents AppEvents { get { return __appEvents; } }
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
}
