/*
 * Process-wide named lock kept in the shared MemoryCache. Lock claims an id and returns false if
 * it is already held; UnLock releases it. syncRoot makes the check and the add one step across
 * threads. An id stays claimed until UnLock is called.
 */
namespace UFIDA.U8.HR.Framework.Biz
{
    using System;
    using System.Collections.Generic;

    public static class Locker
    {
        private static readonly object syncRoot = new object();

        public static bool Lock(string enventId)
        {
            lock (syncRoot)
            {
                ICache cache = MemoryCache.Instance();
                if (cache.Contains(enventId))
                {
                    return false;
                }
                else
                {
                    cache.Add(enventId, enventId);
                    return true;
                }
            }
        }

        public static void UnLock(string enventId)
        {
            lock (syncRoot)
            {
                ICache cache = MemoryCache.Instance();
                cache.Remove(enventId);
            }
        }
    }
}
