using System;
using System.Collections.Generic;
using System.Collections;

namespace UFIDA.U8.HR.Framework.Biz
{
    /// <summary>
    /// ICache over a single in-process Hashtable. Its contents are lost with the process and are
    /// not shared with DbCache.
    /// </summary>
    public class MemoryCache : ICache
    {
        // Made once by the type initializer, which the runtime runs only once, so concurrent
        // first calls to Instance() all get this one cache.
        private static readonly MemoryCache cache = new MemoryCache();
        private Hashtable hash = new Hashtable();

        /// <summary>
        /// Public, so separate caches can be made apart from the shared Instance().
        /// </summary>
        public MemoryCache()
        {
            
        }

        public static MemoryCache Instance()
        {
            return cache;
        }

        #region ICache

        public void Add(string key, object value)
        {
            // Hashtable.Add throws for a key that already exists. Update overwrites or inserts.
            hash.Add(key, value);
        }

        public void Update(string key, object value)
        {
            hash[key] = value;
        }

        public void Remove(string key)
        {
            hash.Remove(key);
        }

        /// <summary>
        /// Returns null for a missing key, the same as for a stored null.
        /// </summary>
        public object GetValue(string key)
        {
            return hash[key];
        }

        public bool Contains(string key)
        {
            return hash.Contains(key);
        }

        public void Clear()
        {
            hash.Clear();
        }

        #endregion
    }
}
