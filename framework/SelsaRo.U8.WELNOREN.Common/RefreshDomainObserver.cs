using System;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The caches of the current thread, by key; refreshing or clearing the observer passes the
    /// call on to every attached cache. Like the caches it holds, there is one observer per thread.
    /// </summary>
    public sealed class RefreshDomainObserver : IRefreshDomainService, IRefreshDomain
    {
        [ThreadStatic]
        private static RefreshDomainObserver __instance;

        private readonly Hashtable __domains = new Hashtable();

        private RefreshDomainObserver() { }

        public static RefreshDomainObserver Instance
        {
            get
            {
                if (__instance == null) { __instance = new RefreshDomainObserver(); }
                return __instance;
            }
        }

        /// <summary>Attaching under a key already in use replaces the cache held under it.</summary>
        public void Attach(string key, IRefreshDomain domain)
        {
            __domains[key] = domain;
        }

        public void Detach(string key)
        {
            __domains.Remove(key);
        }

        /// <summary>Null when nothing is attached under the key.</summary>
        public IRefreshDomain GetDomain(string key)
        {
            return (IRefreshDomain)__domains[key];
        }

        public void RefreshUserContext()
        {
            foreach (IRefreshDomain domain in __Domains()) { domain.RefreshUserContext(); }
        }

        public void RefreshDataBaseData()
        {
            foreach (IRefreshDomain domain in __Domains()) { domain.RefreshDataBaseData(); }
        }

        public void ClearData()
        {
            foreach (IRefreshDomain domain in __Domains()) { domain.ClearData(); }
        }

        // a copy, so that a cache may attach or detach while it is refreshed
        private ArrayList __Domains()
        {
            return new ArrayList(__domains.Values);
        }
    }
}
