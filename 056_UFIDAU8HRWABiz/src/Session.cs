/*
 * Wraps a login object and exposes its user, date, year, month and locale, and builds database
 * connections from its OLE DB connection string. GetSession keeps one shared instance, so the
 * login given on the first call serves every caller. The ADO connection is opened on first request
 * and cached, while each DbSession request creates a new session from a SqlClient-style string.
 * GetSqlConnStr produces that string by slicing key values out of the OLE DB string, using InStrA
 * so that semicolons inside double quotes are not taken as separators.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using ADODB;


using UFIDA.U8.HR.COMMON;

namespace UFIDA.U8.HR.WA.Biz
{
    public class Session
    {
        private object _login;

        /// <summary>
        /// Static, so the first login passed to GetSession is kept for the life of the process.
        /// </summary>
        private static Session _session = null;
        private Connection _adocnn;

        public Session(object login)
        {
            _login = login;
        }

        /// <summary>
        /// Later calls return the existing instance and ignore their login argument.
        /// </summary>
        public static Session GetSession(object login)
        {
            if (_session == null) _session = new Session(login);
            return _session;
        }

        public U8Login.clsLogin  GetLogin()
        {
            // A direct cast: a login of another type throws InvalidCastException, whereas the `as`
            // casts below would fail with a NullReferenceException.
            return (U8Login.clsLogin )_login;
        }

        #region 获得数据库连接，并打开

        /// <summary>
        /// 内部使用
        /// </summary>
        /// <returns></returns>
        internal string GetConnectStrDotNet()
        {
            return GetSqlConnStr((_login as U8Login.clsLogin).UfDbName);
        }

        internal string GetConnectStrAdo()
        {
            return (_login as U8Login.clsLogin).UfDbName;
        }

        /// <summary>
        /// 外部开发人员使用
        /// </summary>
        /// <returns></returns>
        public string GetLoginUserId()
        {
            return (_login as U8Login.clsLogin).cUserId;
        }

        public DateTime GetLoginCurDate()
        {
            return (_login as U8Login.clsLogin).CurDate;
        }

        public string GetLoginYear()
        {
            return (_login as U8Login.clsLogin).cIYear;
        }
        public string GetLocaleid()
        {
            return (_login as U8Login.clsLogin).LanguageRegion;
        }

        public short GetLoginMonth()
        {
            return (_login as U8Login.clsLogin).iMonth;
        }

        public ADODB.Connection GetAdoConnection()
        {
            // Opened once per instance and then reused; setting the client-side cursor applies to
            // recordsets opened on it afterwards.
            if (_adocnn == null)
            {
                ADODB.Connection cnn = new ADODB.Connection();
                cnn.Open(GetConnectStrAdo(), "", "", 0);
                cnn.CursorLocation = CursorLocationEnum.adUseClient;
                _adocnn = cnn;
            }
            return _adocnn;
        }

        public UFIDA.U8.HR.Framework.DbAccess.IDbSession GetDbSession()
        {

            // Each call creates a new session; this differs from GetSimpleDbSession only in the
            // boolean passed to the factory.
            return DbSessionFactory.CreateDbSession(GetConnectStrDotNet(), true);

        }

        public UFIDA.U8.HR.Framework.DbAccess.IDbSession GetSimpleDbSession()
        {

            return DbSessionFactory.CreateDbSession(GetConnectStrDotNet(), false);

        }

        /// <summary>
        /// Keys are searched in an upper-cased copy, so "Data Source" and "DATA SOURCE" both match,
        /// but values are cut from the original so case in passwords is kept. For example,
        /// "Provider=SQLOLEDB;Data Source=srv;User ID=sa;Password=x;Initial Catalog=db" becomes
        /// "Persist Security Info=true;server=srv; User ID=sa; Password=x; database=db;Connection
        /// Reset=FALSE".
        /// </summary>
        private string GetSqlConnStr(string OLEDBConnStr)
        {
            string OLEDBConnStrTMP = OLEDBConnStr;

            OLEDBConnStr = OLEDBConnStr.ToUpper();

            string SqlConnStr;

            SqlConnStr = string.Empty;

            string server, UserId, Password, DB;

            SqlConnStr = string.Empty;

            int i1, i2;

            // The key length (7 for "SOURCE=") is added to IndexOf so the slice starts at the
            // value.
            i1 = OLEDBConnStr.IndexOf("SOURCE=", 1) + 7;
            i2 = OLEDBConnStr.IndexOf(";", i1);
            server = OLEDBConnStrTMP.Substring(i1, i2 - i1);


            i1 = OLEDBConnStr.IndexOf("USER ID=", 1) + 8;
            // InStrA skips semicolons inside a quoted user ID or password.
            i2 = InStrA(OLEDBConnStr, ";", i1);
            UserId = OLEDBConnStrTMP.Substring(i1, i2 - i1);

            i1 = OLEDBConnStr.IndexOf("PASSWORD=", 1) + 9;
            i2 = InStrA(OLEDBConnStr, ";", i1);
            Password = OLEDBConnStrTMP.Substring(i1, i2 - i1);

            i1 = OLEDBConnStr.IndexOf("CATALOG=", 1) + 8;
            // The catalog value runs to the end of the string, so Initial Catalog is expected to
            // be the last key.
            i2 = OLEDBConnStr.Length;
            DB = OLEDBConnStrTMP.Substring(i1, i2 - i1);

            SqlConnStr = "Persist Security Info=true;server=" + server;
            SqlConnStr = SqlConnStr + "; User ID=" + UserId;
            SqlConnStr = SqlConnStr + "; Password=" + Password;
            SqlConnStr = SqlConnStr + "; database=" + DB + @";Connection Reset=FALSE";


            // An optional language setting is copied as its full key=value text.
            i1 = OLEDBConnStr.IndexOf("CURRENT LANGUAGE=");
            if (i1 >= 0)
            {
                i2 = InStrA(OLEDBConnStr, ";", i1);
                // With no later separator, the setting runs to the end of the string.
                if (i2 == -1) i2 = OLEDBConnStr.Length;

                string LocName = OLEDBConnStrTMP.Substring(i1, i2 - i1);
                SqlConnStr = SqlConnStr + "; " + LocName;


            }


            return SqlConnStr;
        }

        /// <summary>
        /// Scans forward from Start, counting double quotes, and returns the first position of find
        /// where an even number of quotes has been passed, meaning outside quoted text. For
        /// example, in PASSWORD="a;b";DATA=1 with Start 9, the semicolon at 11 is inside quotes and
        /// the one at 14 is returned. Any exception gives -1.
        /// </summary>
        public int InStrA(string Expression, string find, int Start)
        {
            // Instring function via "
            try
            {
                // Returns -1 at once when find appears nowhere in the string.
                if (Expression.IndexOf(find) < 0)
                {
                    return -1;
                }


                int iC, i;

                iC = 0;
                i = Start;
                while (i < Expression.Length)
                {
                    if (Expression.Substring(i, 1) == "\"")
                    {
                        iC = iC + 1;
                    }
                    else
                    {
                        if (i + find.Length >= Expression.Length - 1) return -1;
                        if (Expression.Substring(i, find.Length) == find)
                        {
                            if (iC % 2 == 0)
                            {
                                return i;
                            }
                        }
                    }


                    i++;
                }

                return -1;
            }
            catch
            {
                return -1;
            }

        }


        #endregion


    }
}
