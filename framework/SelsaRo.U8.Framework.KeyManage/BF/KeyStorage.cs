using System;
using System.Collections;
using System.Security.Cryptography;

namespace SelsaRo.U8.Framework.KeyManage.BF
{
    /// <summary>
    /// Keeps, per session uuid, the session's symmetric key and IV (TripleDES, made when the
    /// session's key is first asked for) and the session's encrypted data (the user's and each
    /// signed-in sub-system's) for as long as the session lives in this process.
    /// </summary>
    public class KeyStorage
    {
        private readonly Hashtable keys = Hashtable.Synchronized(new Hashtable());
        private readonly Hashtable data = Hashtable.Synchronized(new Hashtable());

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

        /// <summary>Drops the session: its key and all its data. False when the session had no key.</summary>
        public bool DeleteSymmProvider(string uuid)
        {
            lock (keys.SyncRoot)
            {
                ArrayList owned = new ArrayList();
                foreach (string name in data.Keys)
                {
                    if (name == uuid || name.StartsWith(uuid + "@"))
                    {
                        owned.Add(name);
                    }
                }
                foreach (string name in owned)
                {
                    data.Remove(name);
                }
                bool had = keys.ContainsKey(uuid);
                keys.Remove(uuid);
                return had;
            }
        }

        public void SetUserData(string uuid, string userData)
        {
            data[uuid] = userData;
        }

        /// <summary>The session's user data, "" when there is none.</summary>
        public string GetUserData(string uuid)
        {
            return (string)data[uuid] ?? "";
        }

        public void AddSubSystemData(string uuid, string subId, string subSystemData)
        {
            data[uuid + "@" + subId] = subSystemData;
        }

        /// <summary>The data of the session's sign-in to a sub-system, "" when there is none.</summary>
        public string GetSubSystemData(string uuid, string subId)
        {
            return (string)data[uuid + "@" + subId] ?? "";
        }

        public void DeleteSubSystemData(string uuid, string subId)
        {
            data.Remove(uuid + "@" + subId);
        }
    }
}
