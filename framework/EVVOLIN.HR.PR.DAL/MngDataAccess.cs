using System;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The sign-in (a U8Login.clsLogin) and the ADODB connection of the process, handed in by the COM
    /// caller; every data access class works through them.
    /// </summary>
    public class MngDataAccess
    {
        public static object U8Login;
        public static ADODB.Connection U8Cnn;

        private static U8Login.clsLogin Login
        {
            get
            {
                if (U8Login == null)
                    throw new InvalidOperationException("没有设置登录对象。");
                return (U8Login.clsLogin)U8Login;
            }
        }

        public static string GetCurrentUserID()
        {
            return Login.cUserId;
        }

        public static string AccountID
        {
            get { return Login.cAcc_Id; }
        }

        public static string Year
        {
            get { return Login.cIYear; }
        }
    }
}
