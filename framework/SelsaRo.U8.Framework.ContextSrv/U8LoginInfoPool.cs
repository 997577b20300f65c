using System.Collections;

namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>What the signed-in sessions add to their sign-in, by session token: the database site (remote id) of the account.</summary>
    public static class U8LoginInfoPool
    {
        private static readonly Hashtable __remoteIds = Hashtable.Synchronized(new Hashtable());

        public static void AppendRemoteId(string token, string remoteId)
        {
            if (token != null) __remoteIds[token] = remoteId;
        }
    }
}
