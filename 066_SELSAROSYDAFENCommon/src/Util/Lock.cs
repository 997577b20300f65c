/*
 * Keeps an in-process table of function locks so that conflicting functions cannot run on the same
 * data at once. Each lock is a LockInfo record in a static list, and a static map gives, for each
 * function code, the comma-wrapped list of codes it conflicts with. A caller takes a lock with
 * GetSampleLock, which throws CommonException on conflict, and later drops it with
 * ReleaseSampleLock using the same session, function and data. Records older than one hour are
 * dropped by the next conflicting check. The state lives in one process, so separate processes do
 * not see each other's locks.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// One lock record; the caller fills every field, including currentTiem, which the conflict
    /// check compares with DateTime.Now.
    /// </summary>
    public class LockInfo
    {
        public string sessionID;
        public string userName;
        public string hostName;
        public string funcCode;
        public string funcData;
        public string operate;
        /// <summary>
        /// Left at its default DateTime.MinValue, a record counts as older than one hour at once
        /// and is released by the first conflicting check.
        /// </summary>
        public DateTime currentTiem;

        public LockInfo()
        {
        }
    }

    public class Lock
    {
        //返回功能和数据锁互斥关系
        static StringDictionary funcLockInfo = new StringDictionary();
        /// <summary>
        /// Shared by all callers and guarded only by the Synchronized attribute on the methods
        /// below, which lock on the Lock type.
        /// </summary>
        static ArrayList locks = new ArrayList();

        static Lock()
        {
            // Codes are wrapped in commas so IndexOf matches whole names only; paired entries list
            // each other, so EditSample and ModifySampleAttrib on the same data exclude each
            // other.
            funcLockInfo.Add("DefineFormula", ",DefineFormula,DefineSampleDraft,");
            funcLockInfo.Add("DefineSampleDraft", ",DefineFormula,DefineSampleDraft,");
            funcLockInfo.Add("DefineComplexIndex", ",DefineComplexIndex,");
            funcLockInfo.Add("DefineBasicIndex", ",DefineBasicIndex,");
            funcLockInfo.Add("AppendSampleSheet", ",AppendSampleSheet,");
            funcLockInfo.Add("EditSample", ",EditSample,ModifySampleAttrib,");
            funcLockInfo.Add("ModifySampleAttrib", ",EditSample,ModifySampleAttrib,");
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void GetSampleLock(LockInfo userInfo)
        {
            // Both methods synchronize on the Lock type and the monitor is re-entrant, so the
            // check and the add below stay one atomic step.
            IsSampleUsed(userInfo);

            locks.Add(userInfo);
        }

        /// <summary>
        /// The conflict check GetSampleLock runs before it records the lock. On its own it records
        /// nothing when there is no conflict.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void IsSampleUsed(LockInfo userInfo)
        {
            // funcCode must be one of the seven keys above: StringDictionary returns null for an
            // unknown key, and IndexOf on that null throws NullReferenceException once any lock is
            // held. Keys are matched case-insensitively.
            string funcCode = userInfo.funcCode;
            string funcData = userInfo.funcData;

            for (int i = 0; i < locks.Count; i++)
            {
                LockInfo info = (LockInfo)locks[i];
                // The session is not compared, so a second request from the same session for a
                // conflicting function on the same data also fails.
                if (funcLockInfo[funcCode].IndexOf("," + info.funcCode + ",") >= 0 && funcData.Equals(info.funcData))
                {
                    if ((DateTime.Now - info.currentTiem) > new TimeSpan(1, 0, 0))//时间超过一小时就释放
                    {
                        // ReleaseSampleLock removes the first record with the same session,
                        // function and data; stepping i back re-reads the slot the next record
                        // slid into.
                        ReleaseSampleLock(info.sessionID, info.funcCode, info.funcData);
                        i--;
                    }
                    else
                    {
                        SELSARO.SYDAFEN.SystemFramework.UserException.CommonException erorr = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
                        erorr.ErrorTitle = "功能互斥";
                        erorr.ErrorCause = "用户" + info.userName + "在客户端" + info.hostName + "上" + info.operate + "。或者用户进行此操作时没有正常退出。";
                        erorr.ErrorResolve = "请稍后再试！如果用户操作时没有正常退出，请用户" + info.userName + "重新登陆。";
                        throw erorr;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ReleaseSampleLock(string sessionID, string funcCode, string funcData)
        {
            for (int i = 0; i < locks.Count; i++)
            {
                LockInfo info = (LockInfo)locks[i];
                // Only the first matching record is removed, so a lock taken twice needs two
                // releases.
                if (info.sessionID.Equals(sessionID) && info.funcCode.Equals(funcCode) && info.funcData.Equals(funcData))
                {
                    locks.RemoveAt(i);
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ReleaseAll()
        {
            // Drops every lock regardless of session.
            locks.Clear();
        }
    }
}
