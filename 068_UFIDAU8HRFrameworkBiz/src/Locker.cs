namespace UFIDA.U8.HR.Framework.Biz
{
    using System;
    using System.Collections.Generic;

    public static class Locker
    {
        public static bool Lock(string enventId)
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

        public static void UnLock(string enventId)
        {
            ICache cache = MemoryCache.Instance();
            cache.Remove(enventId);
        }
    }
}
