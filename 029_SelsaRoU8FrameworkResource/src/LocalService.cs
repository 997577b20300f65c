/*
 * Tracks which culture name resource lookups should use, at process scope and per thread, and
 * caches CultureInfo objects by name. A thread-level value, set by SetThreadLocalID, takes
 * precedence over the process value, set by SetProcessLocalID. The built-in default "zh-CN" is
 * used when neither is set. ResourcePackage.GetString uses GetLocalID when the caller passes no
 * culture, and then uses GetCultureInfo.
 */
using System;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using System.Globalization;

namespace SelsaRo.U8.Framework.Resource {
    [ComVisible(false)]
    public class LocalService {
        private static string __processLocalID = null;
        private static object __processLocalIDCollLock = new object();
        /// <summary>
        /// ThreadStatic gives each thread its own copy, which starts null on every new thread. A
        /// value set on one thread is never seen by another.
        /// </summary>
        [ThreadStatic]
        private static string __threadLocalID;
        /// <summary>
        /// Cache of culture name to CultureInfo, shared by all threads and filled lazily by
        /// GetCultureInfo.
        /// </summary>
        private static Hashtable __cultureInfoTbl = new Hashtable();

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetCurrentThreadId();

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetCurrentProcessId();

        /// <summary>
        /// Rejects null and blank input. It maps "zh-cn", "zh-tw" and "en-us" in any letter case to
        /// their canonical casing, and passes any other name through unchanged.
        /// </summary>
        public static void SetProcessLocalID(string localID) {
            if (localID == null) {
                throw new ArgumentNullException("localID");
            }
            if (localID.Trim().Length == 0) {
                throw new ArgumentException("Parameter \"localID\" length can't for zero", "localID");
            }
            string culName = "";
            if (localID.ToLower() == "zh-cn") {
                culName = "zh-CN";
            } else if (localID.ToLower() == "zh-tw") {
                culName = "zh-TW";
            } else if (localID.ToLower() == "en-us") {
                culName = "en-US";
            } else {
                culName = localID;
            }

            // Clears only the calling thread's override, because the field is ThreadStatic. Other
            // threads that set their own value keep it.
            __threadLocalID = "";
            __processLocalID = culName;
        }

        /// <summary>
        /// 都确保一次，把选中的语言设置线程变量, 多次线程变量就会覆盖上次的线程变量。
        /// </summary>
        /// <param name="localID"></param>
        public static void SetThreadLocalID(string localID) {
            if (localID == null) {
                throw new ArgumentNullException("localID");
            }
            if (localID.Trim().Length == 0) {
                throw new ArgumentException("Parameter \"localID\" length can't for zero", "localID");
            }

            string culName = "";
            if (localID.ToLower() == "zh-cn") {
                culName = "zh-CN";
            } else if (localID.ToLower() == "zh-tw") {
                culName = "zh-TW";
            } else if (localID.ToLower() == "en-us") {
                culName = "en-US";
            } else {
                culName = localID;
            }

            __threadLocalID = culName;
        }

        /// <summary>
        /// Lookup order is the current thread's value, then the process value, then "zh-CN". Blank
        /// strings count as unset at both levels.
        /// </summary>
        public static string GetLocalID() {
            if (__threadLocalID == null || __threadLocalID.Trim().Length == 0) {
                if (__processLocalID == null || __processLocalID.Trim().Length == 0) {
                    return "zh-CN";
                }
                else {
                    return __processLocalID;
                }
            } else {
                return __threadLocalID;
            }
        }

        /// <summary>
        /// Returns null instead of throwing if the lookup fails for any reason.
        /// </summary>
        public static string DefaultCultureName {
            get {
                try {
                    string localId = GetLocalID();
                    if (localId == null || localId.Trim().Length == 0) {
                        return System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                    }
                    return localId;
                }
                catch {
                    return null;
                }
            }
        }

        /// <summary>
        /// Names are case-sensitive keys here, so "zh-cn" and "zh-CN" get separate entries. A null
        /// name makes Hashtable throw ArgumentNullException.
        /// </summary>
        public static CultureInfo GetCultureInfo(string cultureName) {
           
            if (__cultureInfoTbl.ContainsKey(cultureName)) {
                Object obj = __cultureInfoTbl[cultureName];
                if (obj != null) {
                    return (CultureInfo)obj;
                }
            }
            // The second argument asks for user-overridden culture settings. An unknown culture
            // name makes this constructor throw, and nothing is cached for that name.
            CultureInfo cultureInfo = new CultureInfo(cultureName, true);
            __cultureInfoTbl[cultureName] = cultureInfo;
            return cultureInfo;
        }

        public LocalService()
        {
        }
    }
}
