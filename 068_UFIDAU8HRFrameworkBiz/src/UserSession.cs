/*
 * Carries a logged-in user's context for the business classes: connection string, account, date,
 * year, user, operator, language and login objects. Three static GetUserSession overloads build it
 * from a context token, a login object or a UI login. They share one field mapping and strip a
 * fixed provider prefix from UfDbName to get ConnectionString. GetU8Login, GetADOConnection and
 * GetCalledContext each create their object on first call and keep it in a private field, so later
 * calls return the same instance.
 */
using System;
using SelsaRo.U8.Framework.Login;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class UserSession
    {
        private string _ConnectionString;
        private string _User;
        private string _Operator;
        private string _OperatorName;
        private string _Year;
        private string _Language;
        private string _Date;
        private string _Account;
        private string _Pwd;
        private string _Server;
        private string _UserToken;
        private bool _IsDataManager;
        /// <summary>
        /// No GetUserSession overload sets Period, IsDataManager or UserToken, so they stay at
        /// their defaults unless a caller assigns them.
        /// </summary>
        private int _Period;

        private U8Login.clsLogin _CsLogin;
        private SelsaRo.U8.Framework.Login.UI.clsLogin _BsLogin;
        private ADODB.Connection _AdoCn;
        private SelsaRo.U8.Framework.LoginContext.CalledContext _CalledContext;

        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        public string UserToken
        {
            get { return _UserToken; }
            set { _UserToken = value; }
        }

        public bool IsDataManager
        {
            get { return _IsDataManager; }
            set { _IsDataManager = value; }
        }

        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        public string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }
        
        public string OperatorName
        {
            get { return _OperatorName; }
            set { _OperatorName = value; }
        }

        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public int Period
        {
            get { return _Period; }
            set { _Period = value; }
        }

        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        public string Pwd
        {
            get { return _Pwd; }
            set { _Pwd = value; }
        }

        public string Server
        {
            get { return _Server; }
            set { _Server = value; }
        }

        public SelsaRo.U8.Framework.Login.UI.clsLogin BsLogin
        {
            get { return _BsLogin; }
            set { _BsLogin = value; }
        }

        /// <summary>
        /// When no login is cached, this builds one from BsLogin's token, so BsLogin must be set.
        /// Any failure, including a null BsLogin, is rethrown as a plain Exception carrying only
        /// the original message, not the original exception.
        /// </summary>
        public U8Login.clsLogin GetU8Login()
        {
            try
            {
                if (_CsLogin == null)
                {
                    U8Login.clsLogin login = new U8Login.clsLoginClass();
                    login.ConstructLogin(_BsLogin.userToken);
                    _CsLogin = login;
                }

                return _CsLogin;
            }
            catch (Exception err)
            {
                throw new Exception("获取U8Login对象出错 " + err.Message);
            }
        }

        public U8Login.clsLogin CsLogin
        {
            get { return _CsLogin; }
            set { _CsLogin = value; }
        }

        /// <summary>
        /// Puts a provider prefix back in front of the stored ConnectionString, which the
        /// GetUserSession overloads saved without one. The opened connection is cached in _AdoCn
        /// and every later call returns it, so all callers share that one connection.
        /// </summary>
        public ADODB.Connection GetADOConnection()
        {
            if (_AdoCn == null)
            {
                ADODB.Connection adocn = new ADODB.ConnectionClass();
                adocn.Open("Provider=SQLOLEDB.1;" + _ConnectionString, "", "", 0);
                adocn.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                _AdoCn = adocn;
            }

            return _AdoCn;
        }

        /// <summary>
        /// Needs BsLogin to be set. The fixed "SS" is used both as subId and for the task id
        /// lookup.
        /// </summary>
        public SelsaRo.U8.Framework.LoginContext.CalledContext GetCalledContext()
        {
            if (_CalledContext == null)
            {
                _CalledContext = new SelsaRo.U8.Framework.LoginContext.CalledContext();
                _CalledContext.subId = "SS";
                _CalledContext.TaskID = _BsLogin.GetTaskID("SS");
                _CalledContext.token = _BsLogin.userToken;
            }
            return _CalledContext;
        }

        /// <summary>
        /// Returns null for a null context. ConnectionString is assigned before the employee-id
        /// lookup below, because PsnInfo needs it to open a session.
        /// </summary>
        public static UserSession GetUserSession(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            if (context != null)
            {
                U8Login.clsLogin login = new U8Login.clsLoginClass();
                login.ConstructLogin(context.token);

                UserSession session = new UserSession();
                // Cuts off the 18 characters of "Provider=SQLOLEDB;", so "Provider=SQLOLEDB;Data
                // Source=x" becomes "Data Source=x"; the characters themselves are not checked.
                session.ConnectionString = login.UfDbName.Substring("Provider=SQLOLEDB;".Length);
                session.Account = login.cAcc_Id;
                // ToShortDateString uses the current culture's format, and SysServer compares this
                // string to the period dates in SQL.
                session.Date = login.CurDate.ToShortDateString();
                session.Year = login.cIYear;
                session.User = login.cEmployeeId;
                // A blank employee id falls back to the person number mapped to the auditor's id.
                if (session.User.Trim() == "")
                {
                    PsnInfo psn = new PsnInfo();
                    psn.UserSession = session;
                    session.User = psn.GetEmployeeId(login.cAuditor.AuditorId);
                }
                session.Operator = login.cUserId;
                session.OperatorName = login.cUserName;
                session.Server = login.dbServerName;
                session.Pwd = login.cUserPassWord;
                session.Language = login.LanguageRegion;
                session.CsLogin = login;
                return session;
            }
            return null;
        }

        /// <summary>
        /// Same mapping as above but without the employee-id fallback, so User can stay blank.
        /// </summary>
        public static UserSession GetUserSession(U8Login.clsLogin csLogin)
        {
            if (csLogin != null)
            {
                UserSession session = new UserSession();
                session.ConnectionString = csLogin.UfDbName.Substring("Provider=SQLOLEDB;".Length);
                session.Account = csLogin.cAcc_Id;
                session.Date = csLogin.CurDate.ToShortDateString();
                session.Year = csLogin.cIYear;
                session.User = csLogin.cEmployeeId;
                session.Operator = csLogin.cUserId;
                session.OperatorName = csLogin.cUserName;
                session.Server = csLogin.dbServerName;
                session.Pwd = csLogin.cUserPassWord;
                session.Language = csLogin.LanguageRegion;
                session.CsLogin = csLogin;
                return session;
            }
            return null;
        }

        /// <summary>
        /// Builds a login from the UI login's token and reuses the overload above, then keeps the
        /// UI login in BsLogin so GetU8Login and GetCalledContext can use it.
        /// </summary>
        public static UserSession GetUserSession(SelsaRo.U8.Framework.Login.UI.clsLogin login)
        {
            if (login != null)
            {
                U8Login.clsLogin csLogin = new U8Login.clsLoginClass();
                csLogin.ConstructLogin(login.userToken);
                UserSession session = GetUserSession(csLogin);
                session.BsLogin = login;
                return session;
            }
            return null;
        }
    }
}
