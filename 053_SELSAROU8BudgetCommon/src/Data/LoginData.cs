/*
 * Holds the session state of one signed-in budget user and wraps a lazily created clsLoginClass
 * object. Login passes the stored account, year, user, password and date fields by reference to
 * that object. On success it derives SQL Server connection strings from the object's OLE DB style
 * UfDbName, loads the account currency, and runs a year-end check that can end the session with an
 * AppException. Later queries open a new SqlConnection on either the account database string or
 * the system database string, which GetSqlConnStr builds together. ShutDown frees listed tasks and
 * shuts the login object down.
 */
using System;
using System.Collections;
using System.Data.SqlClient ;
using System.Security.Cryptography;
using U8Login;
using SELSARO.U8.Budget.SystemFrameworks;


namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	///	登录信息
	/// </summary>
	public class LoginData
	{
        private const string c_LoginKey = "LOGIN_KEY_PLACEHOLDER";
		private string strAccountID;
		private string strYearID;
		private string strUserID;
		/// <summary>
		/// Set only through the write-only Password property and handed by reference to the login
		/// call.
		/// </summary>
		private string strPassword;
		private string strOpDate;
		private string strServer;
		private string strSerial;
		private string strSubID;
        /// <summary>
        /// Written by the AccountDatabaseConnectionString setter and again by its getter, which
        /// rebuilds it from UfDbName on each read.
        /// </summary>
        private string strAccountDatabaseConnectionString;
        /// <summary>
        /// Filled as a side effect of each GetSqlConnStr call with the same server and credentials
        /// but the UFSYSTEM database.
        /// </summary>
        private string strSysDatabaseConnectionString;
        /// <summary>
        /// Overwritten with the parsed server name by each GetSqlConnStr call, so a value set
        /// through DbServer lasts only until the next connection string is derived.
        /// </summary>
        private string strDBServer;
        /// <summary>
        /// Filled by InitCur after a successful login, and set to empty strings when the account
        /// row is missing or the query fails.
        /// </summary>
        private string strCurCode;
        private string strCurName;
        private string strHost;
	    /// <summary>
	    /// Task IDs that ShutDown releases one by one through FreeTask.
	    /// </summary>
	    private ArrayList mAuthList;
        /// <summary>
        /// Created on first use by GetU8Login. Members that read this field directly need it to
        /// exist already.
        /// </summary>
        private clsLoginClass mLogin;
		public string WebClient
		{
			get
			{
			    return strHost;
			}
			set
			{
			    strHost = value;
			}
		}
		/// <summary>
		/// Reads mLogin directly, so it throws NullReferenceException if GetU8Login has not yet run
		/// (for example through Login).
		/// </summary>
		public string SysPassword
		{
			get { return mLogin.SysPassword.ToString();}

		}
		//数据库服务器
		public string DbServer
		{
			get
			{
				return strDBServer;
			}
			set
			{
				strDBServer = value;
			}
		}
	    public Object LoginObject
	    {
	        get
	        {
	            return mLogin;
	        }
	    }
        /// <summary>
        /// Uses mLogin directly, with the same precondition as SysPassword. nValue receives the
        /// result by reference.
        /// </summary>
        public bool GetAccInfo(int nIndex ,ref object nValue )
        {
            return mLogin.GetAccInfo(nIndex ,ref nValue );

            }

        #region 属性

        /// <summary>
        /// This and the following login-backed properties go through GetU8Login, so reading them
        /// creates the login object if needed.
        /// </summary>
        public bool IsGroupVer
        {
            get
            {
                return GetU8Login().IsGroupVer;
            }
        }


        public string ShareString
        {
            get
            {
                // Any exception becomes the fixed text returned below instead of propagating, so
                // callers receive a string either way.
                try
                {
                    return GetU8Login().ShareString.ToString();
                }
                catch
                {
                    return "超时已过期";
                }
            }
        }

        public string UserName
        {
            get
            {
                return GetU8Login().cUserName.ToString();
            }
        }
        public string AccountName
        {
            get
            {
                return GetU8Login().cAccName.ToString();
            }
        }

		/// <summary>
		/// 帐套ID
		/// </summary>
		public string AccountID
		{
			get
			{
				return strAccountID;
			}
			set
			{
				strAccountID = value;
			}
		}
		/// <summary>
		/// 帐套年度
		/// </summary>
		public string YearID
		{
			get
			{
				return strYearID;
			}
			set
			{
				strYearID = value;
			}
		}
		/// <summary>
		///登陆用户ID
		/// </summary>
		public string UserID
		{
			get
			{
				return strUserID;
			}
			set
			{
				strUserID = value;
			}
		}
		/// <summary>
		///登陆用户密码
		/// </summary>
		public string Password
		{
			set
			{
				strPassword = value;
			}
		}
		/// <summary>
		///登陆日期
		/// </summary>
		public string OpDate
		{
			get
			{
				return strOpDate;
			}
			set
			{
				strOpDate = value;
			}
		}
		/// <summary>
		///本服务器的虚拟目录
		/// </summary>
		public string Server
		{
			get
			{
				return strServer;
			}
			set
			{
				strServer = value;
			}
		}
		/// <summary>
		///序列号，本服务器的一个识别号
		/// </summary>
		public string Serial
		{
			get
			{
				return strSerial;
			}
			set
			{
				strSerial = value;
			}
		}
		/// <summary>
		///调用的系统账套所在的系统
		/// </summary>
		public string SubID
		{
			get
			{
				return strSubID;
			}
			set
			{
				strSubID = value;
			}
		}
		/// <summary>
		/// 身份验证
		/// </summary>
		public bool Login()
		{
			// objLogin receives the lazily created login object, and its exceptions reach the
			// caller.
			try
			{
				return objLogin(GetU8Login());
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}

        /// <summary>
        /// Reads the account's currency code and name from UA_Account, keyed by AccountID (an empty
        /// string when that is null).
        /// </summary>
        private void InitCur()
        {
            string strCur;
            strCur = "SELECT cCurCode, cCurName "
                   + "FROM UA_Account "
                   + "WHERE (cAcc_Id = @AccountID)";

            System.Data.SqlClient.SqlCommand objCur;
            // Reading SysDatabaseConnectionString first re-derives both connection strings from
            // the login object's UfDbName.
            objCur = new System.Data.SqlClient.SqlCommand(strCur, new SqlConnection(SysDatabaseConnectionString));
            objCur.Parameters.AddWithValue("@AccountID", AccountID ?? string.Empty);

            try
            {
                objCur.Connection.Open();
                SqlDataReader Xc = objCur.ExecuteReader();
                // Only the first row is used. When there is no row, both fields are cleared rather
                // than keeping earlier values.
                if (Xc.Read())
                {
                    strCurCode = Xc[0].ToString();
                    strCurName = Xc[1].ToString();
                }
                else
                {
                    strCurCode = "";
                    strCurName = "";
                }
            }
            catch
            {
                // A failed query is swallowed, and CurCode and CurName then read as empty strings.
                strCurCode = "";
                strCurName = "";
            }
            finally
            {
                objCur.Connection.Close();
            }
        }

		private bool objLogin(clsLoginClass obj)
		{
			try
			{
                // SubID is passed as a copy so the login call cannot change it. The other fields
                // are passed by reference and may be updated.
                string sSub = strSubID;

				//此处需要调用U8Login的登陆进行登录
				obj.ClearError();
				obj.cWebClient = strHost;
                bool bLogin = obj.Login(ref sSub, ref strAccountID, ref strYearID, ref strUserID,
                    ref strPassword, ref strOpDate, ref strServer, ref strSerial);

                if (bLogin)
                {
                    // Deriving this string also refreshes strSysDatabaseConnectionString and
                    // strDBServer, which InitCur and the year checks below use.
                    AccountDatabaseConnectionString = GetSqlConnStr(obj.UfDbName);
                    InitCur();
                    // Example: if GetSysStartYear returns 2020, the login object reports 2021 and
                    // a 2020 period exists, then the jz flag for YearID 2021 must be present or
                    // the session is shut down and an AppException is thrown.
                    string sSysStartYear = GetSysStartYear().Trim();
                    if ((sSysStartYear != obj.cIYear.Trim()) && IsNextYearAccount())
                    {
                        //Xtable系统与本年账套对应年的系统起始年度不相同并且存在本年的上一年度账
                        //查询本年账套jz年度参数 = 本年年度
                        if (!IsJZ())
                        {
                            // The login object is shut down before the throw, so the caller
                            // receives the exception with the session already closed.
                            obj.ShutDown();
                            throw new AppException("新建年度账，没有进行年结");
                        }
                    }

                    return bLogin;
                    

                }
                else
                {
                    return bLogin;
                }
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}

        /// <summary>
        /// Creates the login object on the first call and returns that same instance on later
        /// calls.
        /// </summary>
        private clsLoginClass GetU8Login()
        {
            try
            {
                if (mLogin == null)
                {
                    mLogin = new clsLoginClass();
                }
                return mLogin;
            }
            catch(Exception exc)
            {
                throw exc;
            }
        }

        //帐套SQLSERVER连接串
        public string AccountDatabaseConnectionString
        {
            // Rebuilds the string from UfDbName on every read, replacing any value given to the
            // setter.
            get
            {
                strAccountDatabaseConnectionString = GetSqlConnStr(GetU8Login().UfDbName.ToString());
                return strAccountDatabaseConnectionString;
            }
            set
            {
                strAccountDatabaseConnectionString = value;
            }
        }

        public string UfDbName
        {
            get
            {
                return GetU8Login().UfDbName.ToString();
            }
               
        }
        /// <summary>
        /// SQLSERVER连接串
        /// </summary>
        public string SysDatabaseConnectionString
        {
            // GetSqlConnStr is called for its side effect: it refreshes
            // strSysDatabaseConnectionString, which is what this returns. The value given to the
            // setter is replaced on each read.
            get
            {
                //根据大变量取得帐套连接串
                strAccountDatabaseConnectionString = GetSqlConnStr(GetU8Login().UfDbName.ToString());
                return strSysDatabaseConnectionString;
            }
            set
            {
                strSysDatabaseConnectionString = value;
            }
 
        }

        //将OLEDB连接串转成SQLSERVER连接串
        private string GetSqlConnStr(string OLEDBConnStr)
        {
            string strReturn = string.Empty;
            string strOrignal = string.Empty;
            string ServerName;//为数据库服务器名
            string UserId; ;//为连接数据库所用到的身份验证账号
            string Password;//为连接数据库所用到的身份验证的密码
            string DataBase;//当前数据库
            int nStart, nEnd;

            // Each value is found by locating its key (searching from index 1) and reading up to
            // the next semicolon. If a key is missing, IndexOf returns -1, so the start becomes a
            // small fixed offset and either the wrong text is read or Substring throws.
            nStart = OLEDBConnStr.IndexOf("SOURCE=", 1) + 7;
            nEnd = OLEDBConnStr.IndexOf(";", nStart);
            ServerName = OLEDBConnStr.Substring(nStart, nEnd - nStart);
            strDBServer = ServerName;
            nStart = OLEDBConnStr.IndexOf("USER ID=", 1) + 8;
            nEnd = OLEDBConnStr.IndexOf(";", nStart);
            UserId = OLEDBConnStr.Substring(nStart, nEnd - nStart);
            nStart = OLEDBConnStr.IndexOf("PASSWORD=", 1) + 9;
            nEnd = OLEDBConnStr.IndexOf(";", nStart);
            Password = OLEDBConnStr.Substring(nStart, nEnd - nStart);
            // CATALOG is read to the end of the string, so it must be the last key. Example:
            // "...Data SOURCE=srv;USER ID=u;PASSWORD=p;Initial CATALOG=UFDATA_001_2021" gives
            // server srv, user u, password p and database UFDATA_001_2021.
            nStart = OLEDBConnStr.IndexOf("CATALOG=", 1) + 8;
            nEnd = OLEDBConnStr.Length;
            DataBase = OLEDBConnStr.Substring(nStart, nEnd - nStart);

            strReturn = "server=" + ServerName;
            strReturn += "; User ID=" + UserId;
            strReturn += "; Password=" + Password;
            // The server and credential part is saved before the database is appended, so the
            // system string becomes "server=srv; User ID=u; Password=p;
            // database=UFSYSTEM;Connection Reset=FALSE".
            strOrignal = strReturn;
            strReturn += "; database=" + DataBase + ";Connection Reset=FALSE";

            strOrignal += "; database=UFSYSTEM;Connection Reset=FALSE";
            strSysDatabaseConnectionString = strOrignal;
            
            return strReturn;

        }

        /// <summary>
        /// Example: AccountID "001", YearID "2021" and iYear 2020 turn UFDATA_001_2021 into
        /// UFDATA_001_2020. If the string does not contain that exact name, it is returned
        /// unchanged.
        /// </summary>
        public string GetAccountDatabaseConnectionStringByYear(int iYear)
        {
            string strDBConn = GetSqlConnStr(GetU8Login().UfDbName.ToString());
            return strDBConn.Replace("UFDATA_" + AccountID + "_" + YearID, "UFDATA_" + AccountID + "_" + Convert.ToString(iYear));
        }

        /// <summary>
        /// Returns true when a non-deleted UFSystem period row exists for AccountID and sYear. The
        /// three-part table name lets the query run over the account database connection. Errors
        /// propagate to the caller.
        /// </summary>
        public bool IsExistsDatabase(string sYear)
        {
            string strSql;
            strSql = "SELECT COUNT(*) AS icount FROM UFSystem.dbo.UA_Period WHERE (cAcc_Id = @AccountID) AND (iYear = @Year) AND (bIsDelete = 0 OR bIsDelete IS NULL)";

            System.Data.SqlClient.SqlCommand objSqlCommand;
            objSqlCommand = new System.Data.SqlClient.SqlCommand(strSql, new SqlConnection(AccountDatabaseConnectionString));
            objSqlCommand.Parameters.AddWithValue("@AccountID", AccountID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@Year", sYear ?? string.Empty);

            try
            {
                objSqlCommand.Connection.Open();
                if (Convert.ToInt16(objSqlCommand.ExecuteScalar()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                objSqlCommand.Connection.Close();
            }
        }
        
        #region  年度功能相关
        /// <summary>
        /// 取得帐套数据库名称
        /// </summary>
        /// <param name="iYear"></param>
        /// <returns></returns>
        public string GetAccountDatabaseNameByYear(int iYear)
        {
            // Example: AccountID " 001 " and 2021 give "UFDATA_001_2021". AccountID must be set,
            // because Trim is called on it.
            return "UFDATA_" + AccountID.Trim() + "_" + System.Convert.ToString(iYear).Trim();
        }
        #endregion
        #endregion




        public LoginData()
		{
		    mAuthList=new ArrayList();
        }
        /// <summary>
        /// If any exception occurs, the loop stops and the remaining tasks are not freed, but the
        /// finally block still shuts the login object down.
        /// </summary>
        public void ShutDown()
        {
            try
            {
                for(int i=0 ;i<mAuthList.Count ;i++)
                {
                    FreeTask(mAuthList[i].ToString());
                }

            }
            catch
            {
                //跳关闭时忽略任何异常
            }
            finally
            {
                try
                {
                    // Failures here are also ignored, so neither step lets ShutDown throw.
                    GetU8Login().ShutDown();
                }
                catch
                {
                    //跳关闭时忽略任何异常
                }
            }
        }

 
        //使用授权任务
        public bool ApplyTask(string sAuthID)
        {
            // Passes -1 together with the year from YearID, where FreeTask passes 0 in the same
            // position. A YearID that does not parse as a 16-bit integer makes Convert.ToInt16
            // throw, and that exception reaches the caller.
            try
            {
               
                bool bResult = GetU8Login().TaskExec(sAuthID, -1, Convert.ToInt16(YearID));
                return bResult;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public bool FreeTask(string sAuthID)
        {
            try
            {
                // Unlike ApplyTask, any failure, including an unparsable YearID, is returned as
                // false.
                bool bResult = GetU8Login().TaskExec(sAuthID, 0, Convert.ToInt16(YearID));

                return bResult;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Counts UA_HoldAuth grants for AccountID and YearID under four alternatives: one of the
        /// user's roles holds sAuthID, a role holds 'Admin', the user holds sAuthID, or the user
        /// holds 'Admin'. Role grants count only when iIsUser = 0. A single match returns true.
        /// </summary>
        public bool CheckAuth(string sAuthID)
        {
            string strSql;
            strSql = " SELECT COUNT(cAuth_Id) AS icount "
         + "FROM dbo.UA_HoldAuth "
         + "WHERE "
         + " (cUser_Id IN   "   // 所在角色拥有的权限
         + "   (SELECT DISTINCT dbo.UA_Group.cGroup_Id   "
         + "    FROM dbo.UA_Role INNER JOIN "
         + "        dbo.UA_Group ON "
         + "       dbo.UA_Role.cGroup_Id = dbo.UA_Group.cGroup_Id  "
         + "    WHERE dbo.UA_Role.cUser_Id = @UserID) "
         + " 	AND cAuth_Id = @AuthID "
         + " 	AND iIsUser = 0  and cAcc_id=@AccountID and iYear=@YearID)  "

         +" OR (cUser_Id IN   "   // 所在角色拥有管理员权限
         + "   (SELECT DISTINCT dbo.UA_Group.cGroup_Id  "
         + "    FROM dbo.UA_Role INNER JOIN "
         + "        dbo.UA_Group ON "
         + "         dbo.UA_Role.cGroup_Id = dbo.UA_Group.cGroup_Id "
         + "    WHERE dbo.UA_Role.cUser_Id = @UserID) "
         + " 	AND cAuth_Id = 'Admin' "
         + " 	AND iIsUser = 0  and cAcc_id=@AccountID and iYear=@YearID) "

          + "OR (cUser_Id = @UserID AND cAuth_Id = @AuthID and cAcc_id=@AccountID and iYear=@YearID)  "
         + "OR (cUser_Id = @UserID AND cAuth_Id = 'Admin' and cAcc_id=@AccountID and iYear=@YearID)";   

            System.Data.SqlClient.SqlCommand objSqlCommand;
            objSqlCommand = new System.Data.SqlClient.SqlCommand(strSql, new SqlConnection(SysDatabaseConnectionString));
            objSqlCommand.Parameters.AddWithValue("@UserID", UserID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@AuthID", sAuthID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@AccountID", AccountID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@YearID", YearID ?? string.Empty);

            try
            {
                objSqlCommand.Connection.Open();
                if (Convert.ToInt16(objSqlCommand.ExecuteScalar()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Query or connection errors deny access instead of throwing.
                return false;
            }
            finally
            {
                objSqlCommand.Connection.Close();
            }
        }
        #region[属性]

        public string CurCode
        {
            get
            {
                return strCurCode;
            }
        }
        public string CurName 
        {
            get 
            {
                return strCurName;
            }
        }

        #endregion[属性]
    	#region[年度接口后新增功能]
        /// <summary>
        /// 系统起始年度根据1.5年度参数
        /// </summary>
        /// <returns></returns>
        private string GetSysStartYear()
        {
            // Reads the year part of the bm/601 parameter from AccInformation in the account
            // database.
            string  strSql;
            strSql = "select year(cvalue) as iyear from accinformation where csysid='bm' and cid ='601'";

            System.Data.SqlClient.SqlCommand objSqlCommand;
            objSqlCommand = new System.Data.SqlClient.SqlCommand(strSql, new SqlConnection(AccountDatabaseConnectionString));

            try
            {
                objSqlCommand.Connection.Open();
                // Convert.ToString turns a missing row (null) or a NULL value into an empty
                // string, so the Trim in objLogin still works and the comparison sees an empty
                // year.
                return Convert.ToString(objSqlCommand.ExecuteScalar());

            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                objSqlCommand.Connection.Close();
            }

        }
        /// <summary>
        /// 模块启用标志
        /// </summary>
        /// <param name="sSysID"></param>
        /// <returns></returns>
        public bool IsStart(string sSysID)
        {
            // Counts UA_Account_sub rows for the account and module that have a non-null
            // dSubSysUsed and iYear 9999. Any such row returns true, and errors propagate.
            string strSql;
            strSql = "SELECT Count(cAcc_ID) as iCount FROM UA_Account_sub WHERE (cAcc_Id = @AccountID) AND (cSub_Id = @SysID) AND "
                  + " (dSubSysUsed IS NOT NULL) AND (iYear = 9999)";

            System.Data.SqlClient.SqlCommand objSqlCommand;
            objSqlCommand = new System.Data.SqlClient.SqlCommand(strSql, new SqlConnection(SysDatabaseConnectionString));
            objSqlCommand.Parameters.AddWithValue("@AccountID", AccountID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@SysID", sSysID ?? string.Empty);

            try
            {
                objSqlCommand.Connection.Open();
                if (Convert.ToInt16(objSqlCommand.ExecuteScalar()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                objSqlCommand.Connection.Close();
            }

        }

        //years-上一年账套
        public bool IsNextYearAccount()
        {
            string strSql;
            strSql = "SELECT COUNT(*) AS icount FROM UFSystem.dbo.UA_Period WHERE (cAcc_Id = @AccountID) AND (iYear = @Year) AND (bIsDelete = 0 OR bIsDelete IS NULL)";

            System.Data.SqlClient.SqlCommand objSqlCommand;
            objSqlCommand = new System.Data.SqlClient.SqlCommand(strSql, new SqlConnection(AccountDatabaseConnectionString));//AccountDatabaseConnectionString=本年账连接串
            objSqlCommand.Parameters.AddWithValue("@AccountID", AccountID ?? string.Empty);
            objSqlCommand.Parameters.AddWithValue("@Year", Convert.ToString(Convert.ToInt16(YearID) - 1));

            try
            {
                objSqlCommand.Connection.Open();
                if (Convert.ToInt16(objSqlCommand.ExecuteScalar()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                objSqlCommand.Connection.Close();
            }
        }
        /// <summary>
        /// Returns true when AccInformation holds a bm/02 'jz' row whose cValue equals YearID, for
        /// example cValue "2021" for YearID "2021".
        /// </summary>
        public bool IsJZ()
        {
            string strSql;
            strSql = "SELECT Count(*) as iCount From AccInformation WHERE (cSysID = 'bm') AND (cID = '02') AND (cName = 'jz') AND (cValue = @YearID)";

            SqlCommand objSqlCommand;

            objSqlCommand = new SqlCommand(strSql, new SqlConnection(AccountDatabaseConnectionString));
            objSqlCommand.Parameters.AddWithValue("@YearID", YearID.ToString());
            objSqlCommand.CommandType = System.Data.CommandType.Text;
            // The connection opens before the try, so a failure to open propagates, while errors
            // during the query return false below.
            objSqlCommand.Connection.Open();

            try
            {
                if (Convert.ToInt16(objSqlCommand.ExecuteScalar()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
 
            }
            catch
            {
                return false;
            }
            finally
            {
                objSqlCommand.Connection.Close();
                objSqlCommand = null;
            }
        }
        #endregion


	}
}
