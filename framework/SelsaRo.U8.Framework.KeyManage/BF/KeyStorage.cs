using System;
using System.Collections;
using System.Security.Cryptography;

namespace SelsaRo.U8.Framework.KeyManage.BF
{
    /// <summary>
    /// Keeps, per session uuid, the session's symmetric key and IV (TripleDES, made when the
    /// session's key is first asked for) for as long as the session lives in this process.
    /// </summary>
    public class KeyStorage
    {
        private readonly Hashtable keys = Hashtable.Synchronized(new Hashtable());

        /// <summary>The session's key and IV as Base64; false when the session has none.</summary>
        public bool GetSymmProvider(string uuid, string hash, ref string key, ref string iv)
        {
            byte[][] pair = (byte[][])keys[uuid];
            if (pair == null)
            {
                return false;
            }
            key = Convert.ToBase64String(pair[0]);
            iv = Convert.ToBase64String(pair[1]);
            return true;
        }

        /// <summary>Makes the session's key and IV unless it has them.</summary>
        public bool extractSymmetricKey(string uuid, string key, string iv)
        {
            lock (keys.SyncRoot)
            {
                if (!keys.ContainsKey(uuid))
                {
                    using (TripleDES des = TripleDES.Create())
                    {
                        keys[uuid] = new byte[][] { des.Key, des.IV };
                    }
                }
            }
            return true;
        }
    }
}
