/*
 * Authenticates client logins against a system database or a directory service, then builds a
 * per-session UserData record. Each field of that record is encrypted with a TripleDES key derived
 * from the session uuid and stored as XML in a shared KeyStorage object. Later calls present a
 * signed user token, and the uuid recovered from it regenerates the same key, so the stored record
 * can be read back for sub-system logins and logouts, connection-string lookups and authority
 * queries. The key and IV live in instance fields that each key generation overwrites, so
 * generation must come right before the matching XML write or read. Most storage access is
 * bracketed by OpenContext and CloseContext. Server settings such as authentication mode, right
 * server and ports come from a config file under the install path, with defaults when a value is
 * missing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using SelsaRo.U8.Framework.CryptographyService.BF;
using SelsaRo.U8.Framework.DataSourceConfig.BO;
using SelsaRo.U8.Framework.InvokeService.Context;
using SelsaRo.U8.Framework.KeyManage.BF;
using SelsaRo.U8.Framework.LoginContext;
using selsaro.VariousTech.security.CommonLib;
using selsaro.VariousTech.securityAndCreditIdentity;

namespace SelsaRo.U8.Framework.Login.BO
{
    internal class LoginService
    {
        /// <summary>
        /// Last error text set by whichever method failed on this instance. Nothing here resets it
        /// after a success, so it always describes the most recent failure.
        /// </summary>
        public string ErrDescript
        {
            get { return m_ErrDescript; }
        }
        private string m_ErrDescript;

        /// <summary>
        /// Both overloads forward to InternalTaskExec. The two-argument form passes 0 for the year.
        /// </summary>
        public bool TaskExec(string pAuth_id, int bIsLock, int iYear)
        {
            return InternalTaskExec(pAuth_id, bIsLock, iYear);
        }
        public bool TaskExec(string pAuth_id, int bIsLock)
        {
            return InternalTaskExec(pAuth_id, bIsLock, 0);
        }
        /// <summary>
        /// A nonzero bIsLock makes a reconnect call to the right server named in config. The method
        /// returns true whenever that call does not throw, and iYear plays no part in the result.
        /// </summary>
        private bool InternalTaskExec(string pAuth_id, int bIsLock, int iYear)
        {
            if (bIsLock != 0)
            {
                Common.ReCallConnect(RightServerName(), "build-host.example", "DP", "24310415");
            }
            bool bRet = true;
			return bRet;

        }

        /// <summary>
        /// Set to the authenticated id when Authenticate succeeds, and to an empty string when it
        /// fails.
        /// </summary>
        private string m_UserId;

		/// <summary>
		/// Authenticate overwrites the backing field from configuration on every call, so a value
		/// assigned here beforehand does not survive into a login.
		/// </summary>
		public AuthenticationMode authenMode
		{
			get{return m_authenMode;}
			set{m_authenMode = value;}
		}

		private AuthenticationMode	m_authenMode;

        /// <summary>
        /// 客户端登录验证
        /// </summary>
        internal void Authenticate(UserData userInfo, ref CommonParameters paras)

        {
            // Para3 must arrive holding a LoginedDataHead, which carries the change-password flag
            // and the encrypted new password; any other type makes the cast throw. The same object
            // is filled with results and placed back in Para3 when the login succeeds.
            LoginedDataHead data = (LoginedDataHead)paras.Para3;
            string resid = string.Empty;
            string argvalues = string.Empty;
            
            //获取当前的认证模式
            AuthenticationMode authenmode = default(AuthenticationMode);
			// Only the mode output is kept here; the machine name returned by CreditServerName is
			// discarded. A missing config value yields STATICPASSWORD.
			CreditServerName(out authenmode);
			m_authenMode = authenmode;

            string userid = string.Empty;
            string passw = string.Empty;

            bool IsOk = false;
            string errmessage = string.Empty;

            string newpw = string.Empty;

            // The token is built from the still-encrypted user id and the session uuid, using the
            // GUID of the CreditIdentity type as its hash value. The signed token string kept in
            // errmessage is what Para1 returns to the caller when the login succeeds.
            selsaroSecurityToken svr = new selsaroSecurityToken(userInfo.UserId, userInfo.uuid);
            svr.hashValue = typeof(CreditIdentity).GUID.ToString();

            Cryptography c = new Cryptography();
            errmessage = TokenCreator.CreateSignedToken(svr,typeof(CreditIdentity));

            // A token that fails validation stops the login before anything is decrypted or any
            // database is touched, and the validator's message becomes the error.
            if (!c.ValidateToken(errmessage))
            {
                m_ErrDescript = c.errMsg;
                throw new CustomError(m_ErrDescript);
            }

            U8SystemDB SysDB = null;

            //解密登录用户名,登录用户密码
            userid = c.DecryptString(userInfo.UserId);
            passw = c.DecryptString(userInfo.Password);
            newpw = c.DecryptString(data.NewPassword);
            
			string conn;
            try
            {
                // The lookup uses operDate as received, including any "@" suffix. The suffix is
                // stripped afterwards, so a value "A@B" is stored as "A".
                conn = ConfigFromXML.GetConnectionString(userInfo.DataSource,
                   userInfo.operDate, userInfo.LanguageID);
                if (userInfo.operDate != null && userInfo.operDate.Length != 0)
                {
                    string[] splitdate = userInfo.operDate.Split('@');
                    userInfo.operDate = splitdate[0];
                }

                // A null or empty connection string means the data source is unknown, which is
                // reported with the NotExistDataSource resource key.
                if (conn == null || conn.Length == 0)
                {
                    m_ErrDescript = U8ResService.GetResStringEx("U8.AA.LoginBO.NotExistDataSource");
                    throw new CustomError(m_ErrDescript, "U8.AA.LoginBO.NotExistDataSource");
                }
            }
            catch (CustomError e)
            {
                throw e;
            }
            catch (ApplicationException ex)
            {
                m_ErrDescript = ex.Message;
                throw new CustomError(m_ErrDescript);
            }

            // The database object is created here but only opened after ParseAccAndYear has pulled
            // the server name out of the connection string.
            SysDB = new U8SystemDB(conn);

            userInfo.UserId = userid;
            userInfo.Password = passw;
            userInfo.ConnString = conn;
            userInfo.SecondConnString = new Hashtable();

            // Fills the secondary connection table from the primary string. The table is
            // serialized later into the stored session record.
            Common.GetUserDataSecondConnstring(conn, ref userInfo.SecondConnString);

            //解析帐套信息
            string DBServerName = string.Empty;
            // Sets AccID and iYear on userInfo and DBServerName through ref, and returns the
            // catalog name that ValidateEnvironmentVar needs.
            string CurAccsetInfo = ParseAccAndYear(ref userInfo, ref DBServerName);

            //登陆U8SystemDB数据库
            try
            {
                // Any open failure other than CustomError is wrapped, so callers of Authenticate
                // only see CustomError from this step.
                SysDB.OpenConnection(DBServerName);
            }
            catch (CustomError e)
            {
                throw e;
            }
            catch (Exception exp)
            {
                m_ErrDescript = exp.Message;
                throw new CustomError(m_ErrDescript);
            }
            //用username,password到U8SystemDB验证用户的合法性
            object[] strs = { userid };
            DateTime LastDateTime = DateTime.MinValue;
            bool LastLogFlag = false;

            // Only the two modes below set IsOk. Any other parsed mode leaves IsOk false, and the
            // login fails in the else branch further down.
            switch (m_authenMode)
            {
                case AuthenticationMode.STATICPASSWORD:
                    try
                    {
                        // userid goes by ref and is copied back into userInfo afterwards, so the
                        // form the database call leaves in it is the one used from here on.
                        // UserName, the last login time and the flag are filled the same way.
                        SysDB.isUserValid(ref userid, passw, data.ChangePwd, ref userInfo.UserName, ref LastDateTime, ref LastLogFlag);
                        userInfo.UserId = userid;
                        IsOk = true;
                    }
                    catch (CustomError exp)
                    {
                        m_ErrDescript = exp.Message;
                        resid = exp.ResourceID;
                        argvalues = exp.ResourceArg;
                        IsOk = false;
                        // Only a wrong-password error advances the failure counter and may suspend
                        // the account; every other database error fails the login without
                        // counting.
                        if (resid == "U8.AA.LoginBO.ErrorPassword")
                        {
                            InternalSuspendUser(userInfo, SysDB);
                        }
                    }
                    catch (Exception exp)
                    {
                        m_ErrDescript = exp.Message;
                        IsOk = false;
                    }
                    break;
                case AuthenticationMode.ADPASSWORD:
                    // In directory mode an IIdentityCertificate instance checks the credentials.
                    // No database record supplies a display name or last login here, so success
                    // uses the login id and the current time.
                    IdentityCertificateCreator instanceCreator = new IdentityCertificateCreator();
                    IIdentityCertificate instance = instanceCreator.CreateInstance();

                    switch (instance.isUserValid(userid, passw))
                    {
                        case LoginResult.SUCESS:
                            {
                                userInfo.UserName = userid;
                                LastDateTime = DateTime.Now;
                                LastLogFlag = false;
                                IsOk = true;
                                break;
                            }
                        // Each failure result maps to a resource message formatted with the user
                        // id, and resid keeps the key so the client can localize it. IsOk stays
                        // false, so every case ends in the failure throw.
                        case LoginResult.USERINACTIVE:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserAccountInactive", strs);
                                resid = "U8.AA.LoginBO.UserAccountInactive";
                                break;
                            }
                        case LoginResult.NOTEXIST:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserNotExist", strs);
                                resid = "U8.AA.LoginBO.UserNotExist";
                                break;
                            }
                        case LoginResult.FAIL:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserErrorUnknown", strs);
                                resid = "U8.AA.LoginBO.UserErrorUnknown";
                                break;
                            }
                        case LoginResult.LOCKED:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserAccountLocked", strs);
                                resid = "U8.AA.LoginBO.UserAccountLocked";
                                break;
                            }
                        case LoginResult.PASSWORDWRONG:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserPasswordWrong", strs);
                                resid = "U8.AA.LoginBO.UserPasswordWrong";
                                break;
                            }
                        case LoginResult.SNWRONG:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserSNWrong", strs);
                                resid = "U8.AA.LoginBO.UserSNWrong";
                                break;
                            }
                        case LoginResult.UNBINDSN:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserUnbindSN", strs);
                                resid = "U8.AA.LoginBO.UserUnbindSN";
                                break;
                            }
                        case LoginResult.FILENOTEXIST:
                            {
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserFileNotExist", strs);
                                resid = "U8.AA.LoginBO.UserFileNotExist";
                                break;
                            }
                        // An unrecognized result is treated the same way as FAIL.
                        default:
                            m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UserErrorUnknown", strs);
                            resid = "U8.AA.LoginBO.UserErrorUnknown";
                            break;
                    }
                    break;
            }

            if (IsOk == true)
            {
                //验证环境变量
                try
                {
                    // The comparison ignores case, so "admin" also takes this branch. It only
                    // checks the operator and skips account validation and the reset of the
                    // wrong-password counter.
                    if (userInfo.UserId.ToUpper() == "ADMIN")
                    {
                        U8SystemDB.ValidateOper(userInfo.UserId, userInfo.cSubID);
                    }
                    else
                    {
                        // userInfo goes by ref and may gain fields here that the account database
                        // constructor below then reads.
                        SysDB.ValidateEnvironmentVar(userInfo.AccID, userInfo.iYear,
                            CurAccsetInfo, DBServerName, ref userInfo);
                        U8AccountDB AccDB = new U8AccountDB(userInfo.ConnString, DBServerName, 
                            userInfo.AccID, userInfo.iYear, userInfo.UserId);
                        //add validate
                        AccDB.ValidateAccount(ref userInfo);

                        // The company-version flag goes both into the stored record and into the
                        // head returned to the client.
                        userInfo.IsCompanyVer = AccDB.GetAccIsCompanyVer();
                        data.IsCompanyVer = userInfo.IsCompanyVer;
                        userInfo.EmployeeId = AccDB.GetEmployeeId();
                        AccDB.Dispose();
                        // A successful login resets the counter that InternalSuspendUser
                        // increments, so only consecutive failures lead to suspension.
                        SysDB.SetErrorPasswordCount(userInfo.UserId, 0);
                    }

                    // The password change runs only after every validation has passed, so a failed
                    // account check never alters a password. Afterwards the stored record carries
                    // the new password.
                    if (data.ChangePwd)
                    {
                        switch (m_authenMode)
                        {
                            case AuthenticationMode.STATICPASSWORD:
                                SysDB.SetUserPassword(userid, newpw, passw, LastDateTime, LastLogFlag);
                                break;
                            case AuthenticationMode.ADPASSWORD:
                                // A failed directory change throws ApplicationException, which the
                                // general catch below turns into a failed login.
                                this.ChangeUserPassword(userid, newpw, passw);
                                break;
                        }

                        userInfo.Password = newpw;
                    }

                    IsOk = true;
                }
                catch (CustomError exp)
                {
                    m_ErrDescript = exp.Message;
                    resid = exp.ResourceID;
                    argvalues = exp.ResourceArg;
                    IsOk = false;
                }
                catch (Exception exp)
                {
                    m_ErrDescript = exp.Message;
                    IsOk = false;
                }
            }
            

            if (IsOk == true)
            {
                try
                {
                    // m_UserId is set before the right-server call, so it also holds the id if the
                    // steps below throw.
                    m_UserId = userid;
                    userInfo.RightServer = RightServerName();
                    userInfo.AppServerSerial = GetSerial();
                    userInfo.ProtocolPort = GetProtocolPort();       
                    // userInfo goes by ref, so the right-server registration may update fields
                    // before they are saved. Para2 receives the serial information that the call
                    // returns.
                    paras.Para2 = Common.CallRightSerialNum(userInfo.RightServer, userInfo.WorkStationSerial, ref userInfo);
                    
                    // SaveConfig2Mem takes a snapshot of userInfo, so it must run after every
                    // field is final. The encrypted XML it returns goes back to the client, and
                    // the tick count becomes the task id.
                    data.UserInfo = SaveConfig2Mem(userInfo);
                    data.TaskID = Environment.TickCount.ToString();
                    paras.Para3 = data;

                    LogService.WriteInfo("Login ok!");

                }
                catch (Exception e)
                {
                    m_ErrDescript = e.Message;
                    // Any failure in this phase is logged with its stack trace, closes the system
                    // connection and surfaces as a CustomError.
                    LogService.WriteError(e.StackTrace + "\n" + e.Message);
                    IsOk = false;
                    SysDB.CloseConnection();
                    throw new CustomError(m_ErrDescript);
                }
            }
            else
            {
                // The failure path closes the connection and throws with the resource key and
                // arguments collected above, so the client can show a localized message.
                m_UserId = "";
                errmessage = string.Empty;
                SysDB.CloseConnection();
                throw new CustomError(m_ErrDescript, resid, argvalues);
            }

            // SysDB was assigned before the switch, so on this success path the check always
            // passes and the connection is closed.
            if (SysDB != null)
            {
                SysDB.CloseConnection();
            }
            
            // Para1 carries the signed token back only when the whole login has succeeded.
            paras.Para1 = errmessage;
        }

        /// <summary>
        /// Any result other than CHANGED becomes an ApplicationException. FORBIDCHANGE gets its own
        /// message, and every other result shares the generic one.
        /// </summary>
        private void ChangeUserPassword(string UserId, string NewPassword, string OldPassword)
        {
            //获取当前的认证服务接口的实例
            IdentityCertificateCreator instanceCreator = new IdentityCertificateCreator();
            IIdentityCertificate instance = instanceCreator.CreateInstance();
            string errorMsg = string.Empty;
            ChangePwdResult cpResult = instance.ChangeUserPassword(UserId, NewPassword, OldPassword);
            if (cpResult != ChangePwdResult.CHANGED)
            {
                if (cpResult == ChangePwdResult.FORBIDCHANGE)
                {
                    errorMsg = "Forbid to modify password!";
                }
                else
                {
                    errorMsg = "a error occurs in changing the password!";
                }
            }
            if (errorMsg.Length != 0)
            {
                throw new ApplicationException(errorMsg);
            }
        }
        /// <summary>
        /// 得到域列表
        /// </summary>
        /// <returns></returns>
        public static SortedList GetDomains(AuthenticationMode authenmode)
        {
            // Domains are read through ADClass from the WinNT provider path whatever mode is
            // passed in.
            SortedList result = new SortedList();

            //在cs服务器上获取域列表
            string adpath = "WinNT:";
            result = ADClass.GetDomains(adpath);
            return result;
        }

        /// <summary>
        /// 取得应用服器列表
        /// </summary>
        /// <returns>应用服器列表( uni序列 ; ansi string[])</returns>
        public SortedList GetAppserver()
        {
            // Lists the network servers of every type.
            return NetworkServer.GetServers(NetAPI.SV_101_TYPES.ALL);
        }

        /// <summary>
        /// 取得数据源名称列表[内部函数不需要验证上下文]
        /// </summary>
        /// <returns>数据源名称列表[非空  ArrayList]</returns>
        internal ArrayList GetDataSource()
        {
            // Lookup errors are logged with their stack trace and rethrown as CustomError carrying
            // only the message.
            ArrayList Result = null;
            try
            {
                Result = ConfigFromXML.GetDataSourceCode();
            }
            catch (Exception ex)
            {
                LogService.WriteError(ex.StackTrace + "\n" + ex.Message);
                throw new CustomError(ex.Message);
            }
            return Result;
        }
        /// <summary>
        /// 取得默认数据源[内部函数不需要验证上下文]
        /// </summary>
        /// <returns>默认数据源[null or name]</returns>
        internal string GetDefaultConnstring(string LanguageID)
        {
            string result = string.Empty;
            // "#@#" is passed as the data source name with no operation date. A missing result is
            // returned as text starting with "pass failed:" rather than thrown, so callers must
            // test that prefix.
            result = ConfigFromXML.GetConnectionString("#@#", "", LanguageID);
            if ((result == null) || (result.Length == 0))
            {
                result = "pass failed:" + U8ResService.GetResStringEx("U8.AA.LoginBO.NotSetDatasource");
            }
            else
            {
                // Removes the initial catalog entry. For "data source=S;initial catalog=D;x=1",
                // place is 14 and dest is 31, so the result is "data source=S" + ";x=1". If the
                // lower-case key is absent, place is -1 and an ArgumentOutOfRangeException
                // results.
                int place = 0, dest = 0;
                place = result.IndexOf("initial catalog=");
                dest = result.IndexOf(";", place);
                result = result.Substring(0, place - 1) + result.Substring(dest, result.Length - dest);
            }
            return result;
        }

        /// <summary>
        /// 取得数据源名称列表
        /// </summary>
        /// <param name="IsGetAccInfos">在数据源里要不要返回账套信息</param>
        /// <returns>数据源名称列表[非空  ArrayList]</returns>
        internal ArrayList GetDataSource(bool IsGetAccInfos)
        {
            // Same pattern as the parameterless overload; the flag decides whether account-set
            // details come back with each source.
            ArrayList Result = null;
            try
            {
                Result = ConfigFromXML.GetDataSourceCode(IsGetAccInfos);
            }
            catch (Exception ex)
            {
                LogService.WriteError(
                    ex.StackTrace + "\n" + ex.Message);

                throw new CustomError(ex.Message);
            }
            return Result;
        }

        internal ArrayList GetDataSource(bool IsGetAccInfos, string UserId)
        {
            // Also passes the user id, so the configuration lookup can narrow the list to that
            // user.
            ArrayList Result = null;
            try
            {
                Result = ConfigFromXML.GetDataSourceCode(IsGetAccInfos, UserId);
            }
            catch (Exception ex)
            {
                LogService.WriteError(
                    ex.StackTrace + "\n" + ex.Message);

                throw new CustomError(ex.Message);
            }
            return Result;
        }

        internal void GetDataSource(UserData userInfo, ref CommonParameters paras)
        {
            LogService.WriteInfo("begin GetDataSource");
            // Para2 carries the account-info flag for the lookup arguments.
            DataSourceVerifyArgs args = new DataSourceVerifyArgs();
            args.IsGetAccInfos = paras.Para2;
            args.UserId = userInfo.UserId;
            LogService.WriteInfo("new selsaroSecurityToken");
            // verify token
            selsaroSecurityToken svr = new selsaroSecurityToken(userInfo.UserId, userInfo.uuid);
            svr.hashValue = typeof(CreditIdentity).GUID.ToString();
            LogService.WriteInfo("end selsaroSecurityToken");

            Cryptography c = new Cryptography();
            string errmessage = TokenCreator.CreateSignedToken(svr,typeof(CreditIdentity));
            LogService.WriteInfo("begin ValidateToken");
            if (!c.ValidateToken(errmessage))
            {
                m_ErrDescript = c.errMsg;
                throw new CustomError(m_ErrDescript);
            }
            LogService.WriteInfo("end ValidateToken");
            args.OriPassword = c.DecryptString(userInfo.Password);
            ArrayList Result = null;
            try
            {
                // The decrypted password is kept, and its EnPassWord encoding is handed to the
                // lookup for checking against stored users.
                args.Password = U8SystemDB.EnPassWord(args.OriPassword);
                LogService.WriteInfo("begin GetDataSourceCode");
                Result = ConfigFromXML.GetDataSourceCode(ref args);
                LogService.WriteInfo("end GetDataSourceCode");
            }
            catch (ThreadAbortException tae)
            {
                LogService.WriteInfo("ThreadAbort：" + tae.Message);
            }
            catch (Exception ex)
            {
                LogService.WriteError(ex.StackTrace + "\n" + ex.Message);
                throw new CustomError(ex.Message);
            }
            // An empty result with no error text is not treated as a failure; Para3 then receives
            // the empty or null list.
            if (Result == null || Result.Count == 0)
            {
                if (args.ErrDescript != null && args.ErrDescript.Length != 0)
                {
                    // A wrong password here triggers a failure count on every configured data
                    // source, because no single database is open during this lookup.
                    if (args.ErrDescript == "U8.AA.LoginBO.ErrorPassword")
                    {
                        SuspendUser(userInfo, args);
                    }
                    throw new CustomError(U8ResService.GetResStringEx(args.ErrDescript), args.ErrDescript);
                }
            }

            paras.Para3 = Result;
        }

        internal void GetSecurityPolicy(UserData userInfo, ref CommonParameters paras)
        {
            try
            {
                // Opens the system database of the requested source with no server name and always
                // closes it in finally. Para3 receives the policy.
                string conn = ConfigFromXML.GetConnectionString(userInfo.DataSource,null,userInfo.LanguageID);
                U8SystemDB sysdb = new U8SystemDB(conn);
                try
                {
                    sysdb.OpenConnection("");
                    paras.Para3 = sysdb.GetSecurityPolicy();
                }
                finally
                {
                    sysdb.CloseConnection();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteError(ex.StackTrace + " \n" + ex.Message);
                m_ErrDescript = ex.Message;
                throw new CustomError(m_ErrDescript);
            }
        }

        /// <summary>
        /// 存储服务器配置信息
        /// </summary>
        private string SaveConfig2Mem(UserData data)
        {
            //产生缓存密钥
            StringWriter stringStream = new StringWriter();
            // Derives key3des and iv3des from the uuid before the writer reads them. This order
            // matters because XmlWriteSettings encrypts with whatever the fields hold.
            CommonAPI.GenerateKey(data.uuid, ref key3des, ref iv3des, SymmetricProvider.TripleDES);
            XmlTextWriter xmlUI = XmlWriteSettings(stringStream, data);
            // The XML is captured before the storage call, so the caller still gets it even when
            // storing fails.
            string result = stringStream.ToString();
            OpenContext();
            try
            {
                KeyStorage _ks = CallKeyStorage();
                _ks.SetUserData(data.uuid, stringStream.ToString());
            }

            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
            finally
            {
                this.CloseContext();
            }
            xmlUI.Close();
            stringStream.Close();
            return result;
        }

        /// <summary>
        /// Stores the encrypted demo flag of one sub-system under the session uuid and SubID.
        /// Storage errors are only logged.
        /// </summary>
        private void SaveSubsystemData(string uuid, string SubID, SubSystemDataHead data)
        {
            StringWriter stringStream = new StringWriter();
            CommonAPI.GenerateKey(uuid, ref key3des, ref iv3des, SymmetricProvider.TripleDES);
            XmlTextWriter xmlUI = XmlWriteSettings(stringStream, data);
            OpenContext();
            try
            {
                KeyStorage _ks = CallKeyStorage();
                _ks.AddSubSystemData(uuid, SubID, stringStream.ToString());
            }

            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + "\n" + e.Message);
            }
            finally
            {
                this.CloseContext();
            }
            xmlUI.Close();
            stringStream.Close();
        }

        /// <summary>
        /// Writes one Entry element inside a selsaro root, and each attribute value is
        /// TripleDES-encrypted with the current instance key. These attribute names must match
        /// those read in InternalGetConfigFromMem, including "appServerserial". The caller closes
        /// the writer.
        /// </summary>
        private XmlTextWriter XmlWriteSettings(System.IO.TextWriter stringStream, UserData data)
        {
            XmlTextWriter result = new XmlTextWriter(stringStream);
            // Create an instance of the SymmetricCryptography class, 
            // and supply the key used to encrypt the data.
            SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
            crypto.Key = key3des;
            crypto.IV = iv3des;

            result.WriteStartElement("selsaro");
            // Start Element
            result.WriteStartElement("Entry");

            result.WriteAttributeString("user", crypto.EncryptString(data.UserId));
            result.WriteAttributeString("data", crypto.EncryptString(data.Password));
            result.WriteAttributeString("accid", crypto.EncryptString(data.AccID));
            result.WriteAttributeString("appserver", crypto.EncryptString(data.AppServer));
            result.WriteAttributeString("subid", crypto.EncryptString(data.cSubID));
            result.WriteAttributeString("iyear", crypto.EncryptString(data.iYear));
            result.WriteAttributeString("connstring", crypto.EncryptString(data.ConnString));
            result.WriteAttributeString("operdate", crypto.EncryptString(data.operDate));
            result.WriteAttributeString("datasource", crypto.EncryptString(data.DataSource));
            result.WriteAttributeString("languageid", crypto.EncryptString(data.LanguageID));
            result.WriteAttributeString("workstationserial", crypto.EncryptString(data.WorkStationSerial));
            result.WriteAttributeString("rightserver", crypto.EncryptString(data.RightServer));
            result.WriteAttributeString("iscompanyver", crypto.EncryptString(data.IsCompanyVer.ToString()));
            // The hash table is serialized to text before encryption, and reading it back reverses
            // both steps under the same "Hashtable" type name.
            result.WriteAttributeString("secondconnstring", crypto.EncryptString(Common.Serialize("Hashtable", data.SecondConnString)));
            result.WriteAttributeString("employeeid", crypto.EncryptString(data.EmployeeId));
            result.WriteAttributeString("isadmin", crypto.EncryptString(data.IsAdmin.ToString()));
            result.WriteAttributeString("username", crypto.EncryptString(data.UserName));
            result.WriteAttributeString("accname", crypto.EncryptString(data.AccName));
            result.WriteAttributeString("enttypeid", crypto.EncryptString(data.EntTypeID));
            result.WriteAttributeString("imonth", crypto.EncryptString(data.iMonth.ToString()));
            result.WriteAttributeString("appServerserial", crypto.EncryptString(data.AppServerSerial));
            result.WriteAttributeString("roles", crypto.EncryptString(data.Roles));
            // The port table is serialized under the name "protocolport", which the reader passes
            // again when deserializing.
            result.WriteAttributeString("protocolport", crypto.EncryptString(Common.Serialize("protocolport", data.ProtocolPort)));
            result.WriteAttributeString("barcode", crypto.EncryptString(data.BarCode));
            result.WriteAttributeString("customer", crypto.EncryptString(data.Customer));

            // End Element
            result.WriteEndElement();
            result.WriteEndElement();
            result.Flush();

            return result;
        }

        /// <summary>
        /// The sub-system record holds only the demo flag, stored as "True" or "False" and read
        /// back with Boolean.Parse.
        /// </summary>
        private XmlTextWriter XmlWriteSettings(System.IO.TextWriter stringStream, SubSystemDataHead data)
        {
            XmlTextWriter result = new XmlTextWriter(stringStream);
            // Create an instance of the SymmetricCryptography class, 
            // and supply the key used to encrypt the data.
            SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
            crypto.Key = key3des;
            crypto.IV = iv3des;
            result.WriteStartElement("selsaro");
            result.WriteStartElement("Entry");
            result.WriteAttributeString("IsDemo", crypto.EncryptString(data.IsDemo.ToString()));
            result.WriteEndElement();
            result.WriteEndElement();
            result.Flush();

            return result;
        }

        /// <summary>
        /// Unlike the other overloads, this one overwrites data.AccID and data.iYear from the
        /// catalog name before writing, and it writes only the first ten attributes.
        /// </summary>
        private XmlTextWriter XmlWriteSettings(System.IO.MemoryStream memStream, UserData data)
        {
            XmlTextWriter result = new XmlTextWriter(memStream, null);
            // Create an instance of the SymmetricCryptography class, 
            // and supply the key used to encrypt the data.
            SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
            crypto.Key = key3des;
            crypto.IV = iv3des;

            int place = 0, dest = 0;

            string subs = data.ConnString;

            // The catalog text lies between "initial catalog=" (16 characters) and ";Connect
            // Timeout". For "UFDATA_123_4567", Substring(7, 3) gives "123" and Substring(11, 4)
            // gives "4567".
            place = subs.IndexOf("initial catalog=");
            dest = subs.IndexOf(";Connect Timeout");

            subs = subs.Substring(place + 16, dest - place - 16);

            data.AccID = subs.Substring(7, 3);
            data.iYear = subs.Substring(11, 4);

            result.WriteStartElement("selsaro");
            // Start Element
            result.WriteStartElement("Entry");

            result.WriteAttributeString("user", crypto.EncryptString(data.UserId));
            result.WriteAttributeString("data", crypto.EncryptString(data.Password));
            result.WriteAttributeString("accid", crypto.EncryptString(data.AccID));
            result.WriteAttributeString("appserver", crypto.EncryptString(data.AppServer));
            result.WriteAttributeString("subid", crypto.EncryptString(data.cSubID));
            result.WriteAttributeString("iyear", crypto.EncryptString(data.iYear));
            result.WriteAttributeString("connstring", crypto.EncryptString(data.ConnString));
            result.WriteAttributeString("operdate", crypto.EncryptString(data.operDate));
            result.WriteAttributeString("datasource", crypto.EncryptString(data.DataSource));
            result.WriteAttributeString("languageid", crypto.EncryptString(data.LanguageID));

            // End Element
            result.WriteEndElement();
            result.WriteEndElement();
            result.Flush();
            // The stream is rewound so the caller can read the XML from its start.
            memStream.Position = 0;

            return result;
        }

        /// <summary>
        /// Hashes the UTF-8 key with SHA1 100 times and keeps the Base64 of the final hash as the
        /// result. A PasswordDeriveBytes generator over the key, salted with that hash with SHA512
        /// and 1000 iterations, then fills four byte fields in order: 32, 24, 16 and then 8 bytes.
        /// </summary>
        private string GenerateKey(string key)
        {
            string result;
            byte[] buffer = Encoding.UTF8.GetBytes(key);
            SHA1 hashAlg = new SHA1Managed();
            for (int i = 0; i < 100; i++)
            {
                buffer = hashAlg.ComputeHash(buffer, 0, buffer.Length);
                hashAlg.Initialize();
            }
            result = Convert.ToBase64String(buffer);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(
                key, buffer, "SHA512", 1000);
            Array.Clear(buffer, 0, buffer.Length);
            hashAlg.Clear();
            keyRij = pdb.GetBytes(32);		// 256-bit 密钥
            key3des = pdb.GetBytes(24);		// 192-bit 密钥
            ivRij = pdb.GetBytes(16);		// Rinjdael IV
            iv3des = pdb.GetBytes(8);		// Triple DES IV

            // Base64 output may contain '/', so it is replaced with '@', and backslash is replaced
            // the same way.
            result = result.Replace(@"\", "@");
            result = result.Replace(@"/", "@");
            return result;
        }

        /// <summary>
        /// Asks for the decrypted record, and the result comes back in Para3.
        /// </summary>
        public UserData GetConfigFromMem(string userToken)
        {
            CommonParameters paras = new CommonParameters();
            paras.Para1 = userToken;
            paras.Para2 = true;
            GetConfigFromMem(null, ref paras);
            return (UserData)paras.Para3;
        }

        internal void GetConfigFromMem(UserData userInfo, ref CommonParameters paras)
        {
            TokenValidator tv = new TokenValidator();
            // The token must yield a non-empty uuid; otherwise the validator's failure reason is
            // reported.
            string uuid = tv.ValidateRegistration(paras.Para1);
            if (uuid == null || uuid.Length == 0)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + tv.FailureReason.ToString();
                throw new CustomError(m_ErrDescript);
            }
            // The uuid goes by ref into a check against a system-directory file, and an emptied
            // uuid rejects the request.
            Common.GetSHA1FromFile(ref uuid, Path.Combine(Environment.SystemDirectory, "UFPAClient.dll"));
            if (uuid == null || uuid.Length == 0)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + ValidationFailureReasons.Other.ToString();
                LogService.WriteError("Cannot log in the application server, please check server configuration or view server log1!");
                throw new CustomError(m_ErrDescript);
            }

            // Para1 is replaced with the recovered uuid so the caller can use it for later storage
            // calls.
            paras.Para3 = InternalGetConfigFromMem(uuid, paras.Para2);
            paras.Para1 = uuid;
        }

        public bool IsDemoToSubSystem(string userToken, string SubID)
        {
            // Defaults to true. The result becomes false only when no sub-system record exists or
            // the read fails, and a record that cannot be parsed is logged and leaves it true.
            bool result = true;
            TokenValidator tv = new TokenValidator();
            string uuid = tv.ValidateRegistration(userToken);
            if (uuid == null || uuid.Length == 0)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + tv.FailureReason.ToString();
                throw new CustomError(m_ErrDescript);
            }

            // Regenerates the key from the uuid so the stored demo flag can be decrypted.
            CommonAPI.GenerateKey(uuid, ref key3des, ref iv3des, SymmetricProvider.TripleDES);
            string temp = string.Empty;
            OpenContext();
            try
            {
                KeyStorage _ks = CallKeyStorage();
                temp = _ks.GetSubSystemData(uuid, SubID);
            }
            catch (Exception e)
            {
                temp = "";
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
            finally
            {
                CloseContext();
            }

            if (temp.Length == 0)
            {
                result = false;
            }
            else 
            {
                try
                {
                    StringReader stringStream = new StringReader(temp);
                    XmlTextReader xmlUI = new XmlTextReader(stringStream);
                    // If several Entry elements appear, the last one decides the result.
                    while (xmlUI.Read())
                    {
                        if (xmlUI.NodeType == XmlNodeType.Element && xmlUI.LocalName == "Entry")
                        {
                            SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
                            crypto.Key = key3des;
                            crypto.IV = iv3des;
                            result = Boolean.Parse(crypto.DecryptString(xmlUI.GetAttribute("IsDemo")));
                        }
                    }
                    xmlUI.Close();
                    stringStream.Close();
                }
                catch (Exception e)
                {
                    LogService.WriteError(e.StackTrace + " \n" + e.Message);
                }
            }
            return result;
        }

        private UserData InternalGetConfigFromMem(string uuid, bool isdecrypt)
        {
            // Refuses every read while PersistConnection.IsLegalSoftDog is false.
            if (!PersistConnection.IsLegalSoftDog)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + ValidationFailureReasons.Other.ToString();
                LogService.WriteError("Cannot log in the application server, please check server configuration or view server log2!");
                throw new CustomError(m_ErrDescript);
            }
            // A storage or decrypt error is logged and this empty UserData is returned, so callers
            // detect an expired or missing session by a null UserId.
            UserData userInfo = new UserData();

            CommonAPI.GenerateKey(uuid, ref key3des, ref iv3des, SymmetricProvider.TripleDES);
            OpenContext();
            try
            {
                KeyStorage _ks = CallKeyStorage();
                string uidbuffer1 = _ks.GetUserData(uuid);

                // With isdecrypt false, no XML is parsed, and the uuid field carries the raw
                // stored string instead of the session uuid.
                if (isdecrypt)
                { 
                    if (uidbuffer1.Length != 0)
                    {
                        StringReader stringStream = new StringReader(uidbuffer1);
                        XmlTextReader xmlUI = new XmlTextReader(stringStream);
                        while (xmlUI.Read())
                        {
                            if (xmlUI.NodeType == XmlNodeType.Element && xmlUI.LocalName == "Entry")
                            {
                                SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
                                crypto.Key = key3des;
                                crypto.IV = iv3des;
                                userInfo.UserId = crypto.DecryptString(xmlUI.GetAttribute("user"));
                                userInfo.Password = crypto.DecryptString(xmlUI.GetAttribute("data"));
                                userInfo.AccID = crypto.DecryptString(xmlUI.GetAttribute("accid"));
                                userInfo.AppServer = crypto.DecryptString(xmlUI.GetAttribute("appserver"));
                                userInfo.cSubID = crypto.DecryptString(xmlUI.GetAttribute("subid"));
                                userInfo.iYear = crypto.DecryptString(xmlUI.GetAttribute("iyear"));
                                userInfo.ConnString = crypto.DecryptString(xmlUI.GetAttribute("connstring"));
                                userInfo.operDate = crypto.DecryptString(xmlUI.GetAttribute("operdate"));
                                userInfo.DataSource = crypto.DecryptString(xmlUI.GetAttribute("datasource"));
                                userInfo.LanguageID = crypto.DecryptString(xmlUI.GetAttribute("languageid"));
                                userInfo.WorkStationSerial = crypto.DecryptString(xmlUI.GetAttribute("workstationserial"));
                                userInfo.RightServer = crypto.DecryptString(xmlUI.GetAttribute("rightserver"));
                                // Boolean and integer fields are parsed from their decrypted text,
                                // so a corrupted value throws and lands in the logging catch.
                                userInfo.IsCompanyVer = Boolean.Parse(crypto.DecryptString(xmlUI.GetAttribute("iscompanyver")));
                                userInfo.SecondConnString = (Hashtable)Common.Deserialize(crypto.DecryptString(xmlUI.GetAttribute("secondconnstring")), "Hashtable");
                                userInfo.EmployeeId = crypto.DecryptString(xmlUI.GetAttribute("employeeid"));
                                userInfo.IsAdmin = Boolean.Parse(crypto.DecryptString(xmlUI.GetAttribute("isadmin")));
                                userInfo.UserName = crypto.DecryptString(xmlUI.GetAttribute("username"));
                                userInfo.AccName = crypto.DecryptString(xmlUI.GetAttribute("accname"));
                                userInfo.EntTypeID = crypto.DecryptString(xmlUI.GetAttribute("enttypeid"));
                                userInfo.iMonth = Int32.Parse(crypto.DecryptString(xmlUI.GetAttribute("imonth")));
                                userInfo.AppServerSerial = crypto.DecryptString(xmlUI.GetAttribute("appServerserial"));
                                userInfo.Roles = crypto.DecryptString(xmlUI.GetAttribute("roles"));
                                userInfo.ProtocolPort = (System.Collections.Hashtable)Common.Deserialize(crypto.DecryptString(xmlUI.GetAttribute("protocolport")), "protocolport");
                                userInfo.BarCode = crypto.DecryptString(xmlUI.GetAttribute("barcode"));
                                userInfo.Customer = crypto.DecryptString(xmlUI.GetAttribute("customer"));
                                userInfo.uuid = uuid;
                            }
                        }
                        xmlUI.Close();
                        stringStream.Close();
                    }
                }
                else 
                {
                    userInfo.uuid = uidbuffer1;
                }
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + "\n" + e.Message);
            }
            finally
            {
                this.CloseContext();
            }

            return userInfo;
        }

        /// <summary>
        /// The stored record supplies the connection and culture. In each branch GetOAConnstring
        /// fills both the account id and the result.
        /// </summary>
        public string getAppConnstring(string userToken, string SubID)
        {
            string result = string.Empty;
            string AccID = string.Empty;
            UserData data;
            TokenValidator tv = new TokenValidator();
            string uuid = tv.ValidateRegistration(userToken);
            if (uuid == null || uuid.Length == 0)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + tv.FailureReason.ToString();
                throw new CustomError(m_ErrDescript);
            }
            try
            {
                data = InternalGetConfigFromMem(uuid, true);
                U8CultureInfoX.SetThreadCulture(data.LanguageID);
                U8SystemDB SysDB = new U8SystemDB(data.ConnString);
                try
                {
                    SysDB.OpenConnection("");
                    object[] strs;
                    switch (SubID.ToUpper())
                    {
                        case "OA":
                            SysDB.GetOAConnstring(ref AccID, ref result);
                            // For OA, the configured account must equal the session account, or a
                            // localized NotUsedOA error names the session account.
                            if (AccID.CompareTo(data.AccID) != 0)
                            {
                                strs = new object[] { data.AccID };
                                throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.NotUsedOA", strs),
                                    "U8.AA.LoginBO.NotUsedOA", strs);
                            }
                            break;
                        default:
                            SysDB.GetOAConnstring(ref AccID, ref result);
                            break;
                    }
                }
                finally
                {
                    SysDB.CloseConnection();
                }
            }
            catch (CustomError e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                throw e;
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                m_ErrDescript = e.Message;
                throw new CustomError(m_ErrDescript);
            }
            return result;
        }

        private string CreditServerName(out AuthenticationMode authenmode)
        {
            string RetServer = string.Empty;
            RetServer = Environment.MachineName;
            // Enum.Parse is case-sensitive, so a config value that names no member throws
            // ArgumentException out of Authenticate.
            authenmode = (AuthenticationMode)Enum.Parse(typeof(AuthenticationMode), AuthenticationModeName());
            return RetServer;
        }

        private string RightServerName()
        {
            string RightServer;
            try
            {
                ConfigurationService CurConfig = new ConfigurationService();
                U8SystemInfo u8si = new U8SystemInfo();
                // The config file sits in the AppServer folder of the current install path. An
                // empty key or any failure falls back to this machine's name.
                CurConfig.SetConfigurate(u8si.CurrentInsPath() 
                    + "\\AppServer\\" + "SelsaRo.U8.Framework.Login.BO.config"); 
                RightServer = CurConfig.GetKeyValue("u8appserversettings", "RightServerName");

                if (RightServer == null || RightServer.Length == 0)
                {
                    RightServer = Environment.MachineName;
                }
            }
            catch (Exception)
            {
                RightServer = Environment.MachineName;
            }

            return RightServer;
        }

        private string AuthenticationModeName()
        {
            string result;
            try
            {
                ConfigurationService CurConfig = new ConfigurationService();
                U8SystemInfo u8si = new U8SystemInfo();
                CurConfig.SetConfigurate(u8si.CurrentInsPath()
                    + "\\AppServer\\" + "SelsaRo.U8.Framework.Login.BO.config");
                // An empty value or any read failure gives STATICPASSWORD, and a failure is also
                // logged.
                result = CurConfig.GetKeyValue("u8appserversettings", "AuthenticationMode");

                if (result == null || result.Length == 0)
                {
                    result = "STATICPASSWORD";
                }
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                result = "STATICPASSWORD";
            }

            return result;
        }
        private Hashtable GetProtocolPort()
        {
            // The table keeps HTTP and TCP ports plus report protocol and port. Only HTTP and TCP
            // get defaults, 80 and 11520; after an exception the report entries hold whatever was
            // read before it.
            Hashtable result = new Hashtable();
            try
            {
                ConfigurationService CurConfig = new ConfigurationService();
                U8SystemInfo u8si = new U8SystemInfo();
                CurConfig.SetConfigurate(u8si.CurrentInsPath()
                    + "\\AppServer\\" + "SelsaRo.U8.Framework.Login.BO.config");
                result["HTTP"] = CurConfig.GetKeyValue("u8appserversettings", "IISPort");
                result["TCP"] = CurConfig.GetKeyValue("u8appserversettings", "AppServerPort");
                result["RePr"] = CurConfig.GetKeyValue("u8reportservicesettings", "ReportServiceProtocol");
                result["RePt"] = CurConfig.GetKeyValue("u8reportservicesettings", "ReportServicePort");

                if (result["HTTP"] == null || ((string)result["HTTP"]).Length == 0)
                {
                    result["HTTP"] = "80";
                }
                if (result["TCP"] == null || ((string)result["TCP"]).Length == 0)
                {
                    result["TCP"] = "11520";
                }
            }
            catch (Exception)
            {
                result["HTTP"] = "80";
                result["TCP"] = "11520";
            }

            return result;
        }

        private void WriteLog(string errMsg,EventLogEntryType errType)
        {
            // The event source is registered on first use before entries are written under it.
            if (!EventLog.SourceExists("selsaro_LoginService"))
            {
                EventLog.CreateEventSource("selsaro_LoginService", "selsaroLog");
            }

            EventLog selsaroLog = new EventLog();
            selsaroLog.Source = "selsaro_LoginService";
            selsaroLog.WriteEntry(errMsg, errType);
        }

        /// <summary>
        /// Para3 carries the sub-system id and Para1 the value written to the task log. The session
        /// record is reloaded by uuid, and a null UserId there is reported as a login timeout.
        /// </summary>
        internal void SubAuthenticate(UserData data, ref CommonParameters paras)
        {
            string SubId = (string)paras.Para3;
            LogService.WriteInfo("Begin Sublogin" + SubId);
            data = InternalGetConfigFromMem(data.uuid, true);
            if (data.UserId == null)
            {
                m_ErrDescript = U8ResService.GetResStringEx("U8.AA.LoginBO.TimeoutLogin");
                throw new CustomError(m_ErrDescript, "U8.AA.LoginBO.TimeoutLogin");
            }
            U8CultureInfoX.SetThreadCulture(data.LanguageID);

            string RightServer = data.RightServer;
            string DBServerName = GetDBServerName(data.ConnString);
            // IsDemo starts as true and the task id as empty, so CallLogin's by-ref result decides
            // the branch below.
            SubSystemDataHead dataIsDemo = new SubSystemDataHead();
            dataIsDemo.TaskID = string.Empty;
            dataIsDemo.IsDemo = true;
            try
            {
                Common.CallLogin(RightServer, data.WorkStationSerial, data.operDate, ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial), ref dataIsDemo);
                if (dataIsDemo.IsDemo == true)
                {
                    LogService.WriteInfo("subid:" + ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial) + "--演示版");

                    // "RR".IndexOf is a substring test: ids "R", "RR" and the empty string skip
                    // the demo expiry check, and every other id runs it.
                    if ("RR".IndexOf(SubId.ToUpper()) < 0)
                    {
                        U8AccountDB AccDB = new U8AccountDB(data.ConnString, DBServerName, data.AccID, data.iYear, data.UserId);
                        // An expired demo logs out again at once. The error then depends on the
                        // key count for the converted id: a positive count gives UseupSoftdogNum,
                        // zero gives DemoInvalidate.
                        if (AccDB.DemoInvalidate())
                        {
                            AccDB.Dispose();
                            Common.CallLogout(RightServer, data.WorkStationSerial, ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial), dataIsDemo.TaskID);
                            if (Common.GetSubKeys(RightServer, data.WorkStationSerial, ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial)) > 0)
                            {
                                m_ErrDescript = U8ResService.GetResStringEx("U8.AA.LoginBO.UseupSoftdogNum");
                                throw new CustomError(m_ErrDescript, "U8.AA.LoginBO.UseupSoftdogNum");
                            }
                            else 
                            {
                                object[] strs = { data.AccID, data.iYear };
                                m_ErrDescript = U8ResService.GetResFormatStringEx("U8.AA.LoginBO.DemoInvalidate", strs);
                                throw new CustomError(m_ErrDescript, "U8.AA.LoginBO.DemoInvalidate", strs);
                            }
                        }
                        AccDB.Dispose();
                    }
                }
                else if ("AS,DP,FT,CC,AA,AM,RE,HB".IndexOf(SubId.ToUpper()) < 0 && PersistConnection.m_iHavedSoftdog <= 0)
                {
                    PersistConnection.m_iHavedSoftdog = Common.GetSubKeys(RightServer, data.WorkStationSerial, "RC");
                    if (PersistConnection.m_iHavedSoftdog > 0)
                    {
                        PersistConnection.m_ReadSoftdogCount = 1;
                    }
                    else
                    {
                        m_ErrDescript = "usertoken is not valid, reason is:" + ValidationFailureReasons.Other.ToString();
                        LogService.WriteError("Cannot log in the application server, please check server configuration or view server log3!");
                        throw new CustomError(m_ErrDescript);
                    }
                }
            }
            catch (CustomError e)
            {
                // Every failure releases the right-server login taken above before rethrowing.
                Common.CallLogout(RightServer, data.WorkStationSerial, ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial), dataIsDemo.TaskID);
                throw e;
            }
            catch (Exception e)
            {
                m_ErrDescript = e.Message;
                Common.CallLogout(RightServer, data.WorkStationSerial, ConvertSubID(SubId, data.IsCompanyVer, RightServer, data.WorkStationSerial), dataIsDemo.TaskID);
                throw new CustomError(m_ErrDescript);
            }

            // Ids that are substrings of "OA" skip the system database. Other ids look up the
            // sub-system name and write a task log row keyed by the task id.
            if ("OA".IndexOf(SubId.ToUpper()) < 0)
            {
                U8SystemDB SysDB = new U8SystemDB(data.ConnString);
                try
                {
                    SysDB.OpenConnection(DBServerName);
                    SysDB.GetSubName(SubId.ToUpper(), data.LanguageID, ref dataIsDemo);
                    SysDB.WriteTaskLog(dataIsDemo.TaskID, data.AppServerSerial, paras.Para1, SubId,
                        dataIsDemo.SubName, data);
                }
                catch (CustomError exp)
                {
                    SysDB.CloseConnection();
                    throw exp;
                }
                catch (Exception exp)
                {
                    m_ErrDescript = exp.Message;
                    SysDB.CloseConnection();
                    throw new CustomError(m_ErrDescript);
                }
                finally
                {
                    SysDB.CloseConnection();
                }
            }

            // Only demo sessions get a stored sub-system record, so IsDemoToSubSystem returns
            // false for licensed ones because it finds no record.
            if (dataIsDemo.IsDemo)
            {
                LogService.WriteInfo("begin SaveSubsystemData ");
                SaveSubsystemData(data.uuid, SubId, dataIsDemo);
                LogService.WriteInfo("end SaveSubsystemData ");
            }
            paras.Para3 = dataIsDemo;
            LogService.WriteInfo(SubId + " sublogin ok");
        }


        // Logout Subsystem
        public void SubLogout(string TaskId, string AppServer, string WorkStationSerial, string SubId, string uuid)
        {
            try
            {
                UserData data = InternalGetConfigFromMem(uuid, true);
                if (data.UserId == null || data.UserId.Length == 0)
                {
                    LogService.WriteError("无法获取当前登录信息！");
                    return;
                }
                U8CultureInfoX.SetThreadCulture(data.LanguageID);

                string RightServer = data.RightServer;
                if ("OA".IndexOf(SubId.ToUpper()) < 0)
                {
                    string DBServerName = GetDBServerName(data.ConnString);
                    U8SystemDB SysDB = new U8SystemDB(data.ConnString);
                    SysDB.OpenConnection(DBServerName);
                    // Removes the task log row that SubAuthenticate wrote for this task id.
                    SysDB.ClearTaskLog(TaskId);
                    SysDB.CloseConnection();
                }

                // The id is converted the same way as at login, so the right server releases the
                // same sub-system it granted.
                Common.CallLogout(RightServer, WorkStationSerial, ConvertSubID(SubId, data.IsCompanyVer, RightServer, WorkStationSerial), TaskId);
                OpenContext();
                CallKeyStorage().DeleteSubSystemData(uuid,SubId);
            }
            catch(Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
            finally
            {
                this.CloseContext();
            }
        }

        /// <summary>
        /// 得到帐套号和会计年
        /// </summary>
        /// <param name="data">登录信息</param>
        /// <param name="DBServerName">数据库服务器名</param>
        private string ParseAccAndYear(ref UserData data, ref string DBServerName)
        {
            int p, q;
            string _Account;

            _Account = data.ConnString;
            p = _Account.IndexOf("data source=");
            q = _Account.IndexOf(";", p);
            DBServerName = _Account.Substring(p + 12, q - p - 12);

            p = _Account.IndexOf("initial catalog=");
            q = _Account.IndexOf(";Connect Timeout");
            _Account = _Account.Substring(p + 16, q - p - 16);

            if (_Account.ToUpper().IndexOf("UFDATA") == 0)
            {
                data.AccID = _Account.Substring(7, 3);
                data.iYear = _Account.Substring(11, 4);
            }
            else 
            {
                data.AccID = "";
                data.iYear = "";            
            }
            
            return _Account;
        }

        private string GetDBServerName(string ConnString)
        {
            // An empty string returns empty; otherwise the text between "data source=" and the
            // next ';' is returned.
            if (ConnString.Length == 0)
            {
                return string.Empty;
            }
            int p, q;
            p = ConnString.IndexOf("data source=");
            q = ConnString.IndexOf(";", p);
            return ConnString.Substring(p + 12, q - p - 12);
        }

        /// <summary>
        /// Company versions remap PS, BM and DA to PG, BG and DG. Other versions turn SG into SF
        /// when the right server reports SF keys and into FP otherwise. Any other id keeps its
        /// original casing.
        /// </summary>
        private string ConvertSubID(string SubId, bool IsCompanyVer, string RightServer, string WorkStationSerial)
        {
            string ConvertedSubId = SubId;
            if (IsCompanyVer)
            {
                switch (SubId.ToUpper())
                {
                    case "PS":
                        ConvertedSubId ="PG";
                        break;
                    case "BM":
                        ConvertedSubId ="BG";
                        break;
                    case "DA":
                        ConvertedSubId ="DG";
                        break;
                    default:
                        break;
                }
            }
            else 
            {
                switch (SubId.ToUpper())
                {
                    case "SG":
                        if (Common.GetSubKeys(RightServer, WorkStationSerial, "SF") > 0)
                        {
                            ConvertedSubId = "SF";
                        }
                        else 
                        {
                            ConvertedSubId = "FP";
                        }
                        break;
                    default:
                        break;
                }
            }
            return ConvertedSubId;
        }

        /// <summary>
        /// The workstation GUID becomes the app server serial saved in the session record.
        /// </summary>
        private string GetSerial()
        {
            U8SystemInfo u8si = new U8SystemInfo();
            return u8si.WorkStationGUID();
        }

        /// <summary>
        /// The token-to-record steps match getAppConnstring; the query runs with the stored user,
        /// account and year.
        /// </summary>
        internal string GetEndSubAuthsWithAuthID(string userToken, string AuthId, bool IsAdmin, string SubId)
        {
            string result = string.Empty;
            UserData data;

            TokenValidator tv = new TokenValidator();
            string uuid = tv.ValidateRegistration(userToken);
            if (uuid == null || uuid.Length == 0)
            {
                m_ErrDescript = "usertoken is not valid, reason is:" + tv.FailureReason.ToString();
                throw new CustomError(m_ErrDescript);
            }
            try
            {
                data = InternalGetConfigFromMem(uuid, true);
                U8CultureInfoX.SetThreadCulture(data.LanguageID);
                U8SystemDB SysDB = new U8SystemDB(data.ConnString);
                try
                {
                    SysDB.OpenConnection("");
                    result = SysDB.GetEndSubAuthsWithAuthID(AuthId, data.UserId, IsAdmin, data.AccID, data.iYear);
                }
                finally
                {
                    SysDB.CloseConnection();
                }
            }
            catch (CustomError e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                throw e;
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                m_ErrDescript = e.Message;
                throw new CustomError(m_ErrDescript);
            }
            return result;
        }

        /// <summary>
        /// Applies a failure count to the system database of every configured data source. Each
        /// source's error is logged and the loop goes on to the next.
        /// </summary>
        private void SuspendUser(UserData userInfo, DataSourceVerifyArgs args)
        {
            try
            {
                userInfo.UserId = args.UserId;
                ArrayList Result = ConfigFromXML.GetDataSourceCode(false);
                IEnumerator srcList = Result.GetEnumerator();
                while (srcList.MoveNext())
                {
                    string conn = ConfigFromXML.GetConnectionString(((DataSourceContext)srcList.Current).PhysicsName, 
                                                                     null, userInfo.LanguageID);
                    U8SystemDB SysDB = new U8SystemDB(conn);
                    try
                    {
                        SysDB.OpenConnection("");
                        InternalSuspendUser(userInfo, SysDB);
                    }
                    catch (Exception e)
                    {
                        LogService.WriteError(e.StackTrace + " \n" + e.Message);
                    }
                    finally
                    {
                        SysDB.CloseConnection();
                    }
                }
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
        }

        /// <summary>
        /// A MaxCount of 0 turns counting off. With MaxCount 3 and a stored count of 3, the new
        /// count is 4, 3 &lt; 4 holds, and the user state becomes 1 at the fourth consecutive
        /// failure. Errors are only logged.
        /// </summary>
        private void InternalSuspendUser(UserData userInfo, U8SystemDB systemDB)
        {
            try
            {
                SecurityPolicyHead result = systemDB.GetSecurityPolicy();
                if (result.MaxCount != 0)
                {
                    int pwdCount = systemDB.GetErrorPasswordCount(userInfo.UserId);
                    systemDB.SetErrorPasswordCount(userInfo.UserId, pwdCount + 1);
                    if (result.MaxCount < pwdCount + 1)
                    {
                        systemDB.SetUserState(userInfo.UserId, 1, pwdCount + 1);
                    }
                }
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
        }

        /// <summary>
        /// Each call sets the Login or Logout service option on a new ContextService, so calls must
        /// be paired around storage access.
        /// </summary>
        internal void OpenContext()
        {
            ContextService context = new ContextService();
            context.SetService( ContextServiceOption.Login );
        }

        internal void CloseContext()
        {
            ContextService context = new ContextService();
            context.SetService(ContextServiceOption.Logout);
        }

        internal void DeleteSymmProvider(UserData userInfo, ref CommonParameters paras)
        {
            // Para2 receives the deletion result. An error in this deletion propagates, while
            // errors in the directory session clearing below are swallowed.
            paras.Para2 = (bool)CallKeyStorage().DeleteSymmProvider(userInfo.uuid);
            try 
            {
                // Only a DP logout in directory mode clears the identity service's session for the
                // user.
                if (userInfo.cSubID == "DP") 
                {
                    AuthenticationMode authenmode = (AuthenticationMode)Enum.Parse(typeof(AuthenticationMode), AuthenticationModeName());
                    
                    //如果是活动目录验证模式，则清楚认证服务的Session值
                    switch (authenmode)
                    {
                        case AuthenticationMode.ADPASSWORD:
                            IdentityCertificateCreator instanceCreator = new IdentityCertificateCreator();
                            IIdentityCertificate instance = instanceCreator.CreateInstance();
                            instance.Clear(userInfo.UserId);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        internal void GetSymmProvider(UserData userInfo, ref CommonParameters paras)
        {
            // The RipeMD160 hash of the uuid goes with the uuid itself. Para1 receives the current
            // key, Para2 the success flag and Para3 the account-set text.
            hashCryptography hc = new hashCryptography(HashProvider.RipeMD160);
            string currentkey = string.Empty;
            string accset = string.Empty;
            paras.Para2 = (bool)CallKeyStorage().GetSymmProvider(userInfo.uuid, hc.HashString(userInfo.uuid), ref currentkey, ref accset);
            paras.Para1 = currentkey;
            paras.Para3 = accset;
        }

        internal void extractSymmetricKey(UserData userInfo, ref CommonParameters paras)
        {
            // Para2 receives the success flag of the extraction for this uuid.
            paras.Para2 = (bool)CallKeyStorage().extractSymmetricKey(userInfo.uuid, "", "");
        }

        internal void GetFileServerInfo(UserData userInfo, ref CommonParameters paras)
        {
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            XmlTextWriter xmlTw = new XmlTextWriter(memStream, null);
            // Para1 must hold a token string, which is validated before the settings are returned.
            string uuid = paras.Para1;
            try
            {

                ConfigurationService CurConfig = new ConfigurationService();
                U8SystemInfo u8si = new U8SystemInfo();
                CurConfig.SetConfigurate(u8si.CurrentInsPath()
                    + "\\AppServer\\" + "SelsaRo.U8.Framework.Login.BO.config");
                xmlTw.WriteStartElement("ufida");
                xmlTw.WriteStartElement("fsinf");
                xmlTw.WriteAttributeString("fsname", CurConfig.GetKeyValue("u8fileserversettings", "FileServerName"));
                xmlTw.WriteAttributeString("fsport", CurConfig.GetKeyValue("u8fileserversettings", "FileServerPort"));
                xmlTw.WriteAttributeString("connect", CurConfig.GetKeyValue("u8fileserversettings", "ConnectType"));

                xmlTw.WriteEndElement();
                xmlTw.WriteStartElement("fsproxy");
                xmlTw.WriteAttributeString("used", CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyUsed"));
                xmlTw.WriteAttributeString("fspaddr", CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyAddr"));
                xmlTw.WriteAttributeString("fspport", CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyPort"));
                xmlTw.WriteEndElement();
                xmlTw.WriteStartElement("fspauth");
                xmlTw.WriteAttributeString("used", CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyAuthtUsed"));
                xmlTw.WriteAttributeString("fspuser", CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyUser"));
                // The stored proxy password is decoded by Common.decode before it goes into the
                // XML, and the whole document is then encrypted.
                string pwd = CurConfig.GetKeyValue("u8fileserversettings", "FileServerProxyPwd");
                xmlTw.WriteAttributeString("fsppwd", Common.decode(pwd));
                xmlTw.WriteEndElement();
                xmlTw.WriteEndElement();
                xmlTw.Flush();
                memStream.Position = 0;

                Cryptography c = new Cryptography();

                if (!c.ValidateToken(uuid))
                {
                    LogService.WriteError(c.errMsg);
                    m_ErrDescript = c.errMsg;
                    throw new CustomError(m_ErrDescript);
                }


                // Para3 gets the encrypted XML bytes.
                paras.Para3 = c.EncryptString(memStream.ToArray());

            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
                m_ErrDescript = e.Message;
                throw new CustomError(m_ErrDescript);
            }
            finally
            {
                memStream.Close();
                xmlTw.Close();
            }
        }

        internal void ConnectingRightServer(UserData userInfo, ref CommonParameters paras)
        {
            try
            {
                // Para2 defaults to true, and an exception also leaves it true. It turns false
                // when IsLegalSoftDog is false, or when the client serial in Para1 differs from
                // the server's and the "RC" key count is positive.
                paras.Para2 = true;
                string SerialnumInf = Common.CallConnect(userInfo.RightServer, userInfo.WorkStationSerial,
                    userInfo.cSubID, (string)paras.Para3);
                if (!PersistConnection.IsLegalSoftDog)
                {
                    paras.Para2 = false;
                    LogService.WriteError("Cannot log in the application server, please check server configuration or view server log4!");
                }
                // An empty Para1 is filled with the server's serial information.
                if (paras.Para1 == null || paras.Para1.Length == 0)
                {
                    paras.Para1 = SerialnumInf;
                }
                else if (paras.Para1 != SerialnumInf)
                {
                    // The key count is read from the right server at most once per process,
                    // guarded by the static read counter.
                    if (PersistConnection.m_ReadSoftdogCount == 0)
                    {
                        PersistConnection.m_iHavedSoftdog = Common.GetSubKeys(userInfo.RightServer, userInfo.WorkStationSerial, "RC");
                        PersistConnection.m_ReadSoftdogCount = 1;
                    }
                    if (PersistConnection.m_iHavedSoftdog > 0)
                    {
                        paras.Para2 = false;
                    }
                }
            }
            catch (Exception e)
            {
                paras.Para2 = true;
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
        }

        internal void ClearServerCache(UserData userInfo, ref CommonParameters paras)
        {
            try
            {
                // Only "account", in any case, clears a cache. A null Para1 throws inside the try
                // and is logged.
                switch (paras.Para1.ToLower())
                {
                    case "account":
                        U8AccountDB.ClearCache();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                LogService.WriteError(e.StackTrace + " \n" + e.Message);
            }
        }

        internal void ConnectingAppServer(UserData userInfo, ref CommonParameters paras)
        {
            // Connection errors are swallowed, so the caller gets no sign of failure.
            try
            {
                PersistConnection PCM = new PersistConnection();
                PCM.Connecting(userInfo);
            }
            catch
            {
            }
        }

        //用来创建代理对象
        internal KeyStorage CallKeyStorage()
        {
            // The instance is created on first use and kept in CommonAPI.keyStorage, so every
            // LoginService shares it.
            if(CommonAPI.keyStorage == null)
                CommonAPI.keyStorage = new KeyStorage(); 
            return (KeyStorage)CommonAPI.keyStorage;
        }

		#region 用于内存数据的加密
		/// <summary>
		/// key3des and iv3des belong to the uuid most recently passed to a key generator. keyRij
		/// and ivRij are set only by GenerateKey in this class.
		/// </summary>
		byte[] keyRij, key3des, ivRij, iv3des;
		#endregion


    }
}
