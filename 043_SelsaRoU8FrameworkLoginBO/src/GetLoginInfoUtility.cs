/*
 * Reads a user record from a public static field of a type found by name in another assembly,
 * caching that type after the first lookup.
 */
using System;
using System.Reflection;
using System.Threading;

using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.BO
{
    internal static class GetLoginInfoUtility
    {
        private static Type tCache;

        public static UserData GetLoginInfo()
        {
            if (tCache == null)
            {
                Type t = Assembly.Load("SelsaRo.U8.Framework.Login.UI")
                    .GetType("SelsaRo.U8.Framework.Login.UI.Cryptography");
                // Only the first store wins; a racing thread's lookup of the same type is simply
                // dropped.
                Interlocked.CompareExchange(ref tCache, t, null);
            }

            FieldInfo fi = tCache.GetField("LoginInfo",
                BindingFlags.Public | BindingFlags.Static);

            // Returns null when the field's value is not a UserData.
            return fi.GetValue(null) as UserData;
        }
    }
}
