/*
 * Keeps the login state for the budget module and wraps a U8 login object. A caller fills the
 * login fields directly, from XML or from an existing login object, then calls Login. Login signs
 * in through a lazily created clsLogin, builds SQL Server connection strings from the OLE DB
 * string the login returns, loads currency data and, for subsystem BM, checks that budgeting has
 * started. GetSqlConnStr and the connection-string properties share fields, so reading one can
 * rewrite the account string, system string, server name and SysPassword. When IsUseU8Login is
 * false, several members return fixed values and never touch the login object.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;
using System.Security.Cryptography;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 包含登录对象和功能
	/// </summary>
	public partial class LoginData
	{
		#region 字段定义
		/// <summary>
		/// The fields from here to strSerial are the raw login inputs. objLogin later overwrites
		/// strUserID and strYearID with the values the U8 login reports.
		/// </summary>
		private string strAccountID;
		private string strYearID;
		private string strUserID;
		private string strUserName;
		private string strPassword;
		private string strOpDate;
		private string strServer;
		private string strSerial;
		private string strSubID;
		private string strDataSource;
		/// <summary>
		/// Cached SQL Server connection string for the account database. While a login object
		/// exists, the property getter rebuilds it on every read.
		/// </summary>
		private string strAccountDatabaseConnectionString;
		/// <summary>
		/// Connection string for the UFSYSTEM database. Only GetSqlConnStr writes it, apart from
		/// the public setter.
		/// </summary>
		private string strSysDatabaseConnectionString;
		private string strDBServer;
		private string strCurCode;
		private string strCurName;
		private string strHost;
		private string strSysPassword;
		private string strUnitName;
		private ArrayList mAuthList;
		private SelsaRo.U8.Framework.LoginContext.ProductContext mProductContext;
		/// <summary>
		/// Only ShutDown reads this field, and only when it has been set.
		/// </summary>
		private U8Login._clsLogin mU8Login;
		private SelsaRo.U8.Framework.Login.UI.clsLogin mLogin;
		private SelsaRo.U8.Framework.LoginContext.UserData mUserData;
		private ArrayList mQueryTaskList;
		/// <summary>
		/// Holds the user-facing reason for the last failed login. objLogin clears it at the start
		/// of each attempt.
		/// </summary>
		private string mShareString ="";
		/// <summary>
		/// Holds the error from the last ApplyTask or FreeTask call, or empty after a success.
		/// </summary>
		private string mTaskErrDescript = "";
		/// <summary>
		/// Starts as true. When false, the task, group-version and name members return fixed values
		/// without calling the login object.
		/// </summary>
		private bool mIsUseU8Login = true;
		#endregion 

		#region 构造函数
		public LoginData()
		{
			mAuthList = new ArrayList();
		}
		#endregion

		#region 登录上下文
		public string UnitName
		{
			get
			{
				return strUnitName;
			}
		}

		private SelsaRo.U8.Framework.LoginContext.ProductContext GetProductContext()
		{
			if (mProductContext == null)
			{
				// The product context is always taken for subsystem BM, whatever SubID holds.
				mProductContext = GetU8Login().SubLogin("BM");
				mProductContext.calledContext.TaskID = GetU8Login().GetTaskID("BM");
				LogFile.WriteLog("GetProductContext TaskID" + mProductContext.calledContext.TaskID);
			}
			return mProductContext;
		}

		private SelsaRo.U8.Framework.LoginContext.UserData GetUserData()
		{
			if (mUserData == null)
			{
				// The user data is cached after the first successful lookup. If the token yields
				// nothing, an AppException is thrown, so callers that reach the connection strings
				// fail until a login has succeeded.
				mUserData = mLogin.GetLoginInfo(GetU8Login().userToken);
				if (mUserData == null)
					throw new AppException("System.NoLogin", new string[0]);
			}
			return mUserData;
		}

		private SelsaRo.U8.Framework.SecurityCommon.ModuleAuth GetModuleAuth()
		{
			SelsaRo.U8.Framework.SecurityCommon.ModuleAuth moduleAuth
				= new SelsaRo.U8.Framework.SecurityCommon.ModuleAuth(GetProductContext().calledContext);
			moduleAuth.WebClient = strHost;
			return moduleAuth;
		}

		/// <summary>
		/// Swaps the data source value in the user's OLE DB connection string for the application
		/// server name. For example, "data source=A;x" with AppServer B gives "data source=B;x".
		/// The search is case-sensitive, so if "data source=" is absent, IndexOf gives -1, start
		/// becomes 11 and the string is returned unchanged.
		/// </summary>
		private string KeepUserInputAppServer()
		{
			string connString = mUserData.ConnString;
			int start = connString.IndexOf("data source=") + 12;
			if (start < 12)
				return connString;
			int end = connString.IndexOf(";", start);
			connString = connString.Substring(0, start) + mUserData.AppServer + connString.Substring(end);
			return connString;
		}

		public SelsaRo.U8.Framework.LoginContext.CalledContext CalledContextObject
		{
			get
			{
				// A new context is built on each read, with the task ID fetched for the current
				// SubID rather than for BM.
				SelsaRo.U8.Framework.LoginContext.CalledContext context = new SelsaRo.U8.Framework.LoginContext.CalledContext();
				context.subId = SubID;
				context.TaskID = GetU8Login().GetTaskID(SubID);
				context.token = GetU8Login().userToken;
				return context;
			}
		}

		public string UserToken
		{
			get
			{
				return GetU8Login().userToken;
			}
		}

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

		public string SysPassword
		{
			get
			{
				return strSysPassword;
			}
			set
			{
				strSysPassword = value;
			}
		}

		public string DbServer
		{
			get
			{
				// The first read parses the server out of the account connection string. Later
				// reads return the cached value, which GetSqlConnStr also refreshes.
				if (strDBServer == null)
				{
					strDBServer = GetServerName(AccountDatabaseConnectionString);
				}
				return strDBServer;
			}
			set
			{
				strDBServer = value;
			}
		}

		public bool IsGroupVer
		{
			get
			{
				if (IsUseU8Login)
					return GetUserData().IsCompanyVer;
				else
					return true;
			}
		}

		public string ShareString
		{
			get
			{
				try
				{
					// Message precedence is: a message set locally, then the login object's
					// ErrDescript, then a fixed fallback. Any exception while reading the login
					// object turns into the timeout message.
					if (mShareString != "")
					{
						return mShareString;
					}
					if (GetU8Login().ErrDescript.ToString() != "")
					{
						return GetU8Login().ErrDescript;
					}
					return "U8Login登录时返回了false，但ErrDescript没有信息";
				}
				catch
				{
					return "超时已过期";
				}
			}
			set
			{
				mShareString = value;
			}
		}

		public string UserName
		{
			get
			{
				if (strUserName == null)
				{
					if (IsUseU8Login == false)
					{
						strUserName = "预算用户";
						return strUserName;
					}
					// Looks up the display name in the UFSYSTEM user table and caches it after the
					// first success. The connection is closed in finally, whether or not the query
					// succeeds.
					string sql = "select cUser_Name from ufsystem..ua_user where cUser_id=@UserID";
					SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
					try
					{
						command.Parameters.Add("@UserID", SqlDbType.NVarChar, 20);
						command.Parameters["@UserID"].Value = GetUserData().UserId;
						command.Connection.Open();
						strUserName = command.ExecuteScalar().ToString();
					}
					catch(System.Exception ex)
					{
						throw ex;
					}
					finally
					{
						command.Connection.Close();
					}
				}
				return strUserName;
			}
		}

		public string AccountName
		{
			get
			{
				// Outside U8-login mode, a fixed account name is returned.
				if (IsUseU8Login)
					return ((U8Login._clsLogin)LoginObject).cAccName;
				else
					return "预算账套";
			}
		}

		public string DataSource
		{
			get
			{
				return strDataSource;
			}
			set
			{
				strDataSource = value;
			}
		}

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

		public string Password
		{
			get
			{
				return strPassword;
			}
			set
			{
				strPassword = value;
			}
		}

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
		#endregion

		#region 登录
		public bool Login(string pSubId, string pAccId, string pYearId, string pUserId, string pPassword, string pDate, string cSrv, string cSerial, string pDataSource)
		{
			LogFile.WriteLog("0产品号:" + pSubId);
			SubID = pSubId;
			// Keeps only the last three characters of the account argument. For example, "ab001"
			// becomes "001". An argument shorter than three characters throws.
			AccountID = pAccId.Substring(pAccId.Length - 3);
			YearID = pYearId;
			UserID = pUserId;
			Password = pPassword;
			OpDate = pDate;
			Server = cSrv;
			Serial = cSerial;
			DataSource = pDataSource;
			return Login();
		}

		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
			// Each of these nodes must exist under the root, or SelectSingleNode returns null and
			// reading InnerText throws. The node names match those GetXml writes, so the two
			// methods round-trip.
			SubID = root.SelectSingleNode("SubID").InnerText;
			AccountID = root.SelectSingleNode("AccountID").InnerText;
			YearID = root.SelectSingleNode("YearID").InnerText;
			UserID = root.SelectSingleNode("UserID").InnerText;
			Password = root.SelectSingleNode("Password").InnerText;
			OpDate = root.SelectSingleNode("OpDate").InnerText;
			Server = root.SelectSingleNode("Server").InnerText;
			Serial = root.SelectSingleNode("Serial").InnerText;
			DataSource = root.SelectSingleNode("DataSource").InnerText;
			// The workstation name is fixed here before logging in again, and the result of Login
			// is not returned.
			WebClient = "(localhost)";
			Login();
		}

		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<LoginData></LoginData>");
			XmlElement root = doc.DocumentElement;
			string[] names = new string[] { "SubID", "AccountID", "YearID", "UserID", "Password", "OpDate", "Server", "Serial", "DataSource" };
			// Every property must be non-null, because ToString is called on each one.
			string[] values = new string[] { SubID.ToString(), AccountID.ToString(), YearID.ToString(), UserID.ToString(), Password.ToString(), OpDate.ToString(), Server.ToString(), Serial.ToString(), DataSource.ToString() };
			for (int i = 0; i < names.Length; i++)
			{
				XmlNode node = doc.CreateElement(names[i]);
				node.InnerText = values[i];
				root.AppendChild(node);
			}
			return doc.InnerXml;
		}

		public bool Login()
		{
			try
			{
				return objLogin(GetU8Login());
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Loads the account's currency code, currency name and unit name from UA_Account in
		/// UFSYSTEM. If no row comes back, or on any error, the code and name become empty, but the
		/// unit name keeps its previous value.
		/// </summary>
		private void InitCur()
		{
			string sql = "SELECT cCurCode, cCurName,cUnitName FROM UA_Account WHERE (cAcc_Id = @AccID)";
			SqlCommand command = new SqlCommand(sql, new SqlConnection(SysDatabaseConnectionString));
			command.Parameters.AddWithValue("@AccID", AccountID ?? "");
			try
			{
				command.Connection.Open();
				SqlDataReader reader = command.ExecuteReader();
				if (reader.Read())
				{
					strCurCode = reader[0].ToString();
					strCurName = reader[1].ToString();
					strUnitName = reader[2].ToString();
				}
				else
				{
					strCurCode = "";
					strCurName = "";
				}
			}
			catch
			{
				strCurCode = "";
				strCurName = "";
			}
			finally
			{
				command.Connection.Close();
			}
		}

		private bool objLogin(SelsaRo.U8.Framework.Login.UI.clsLogin obj)
		{
			try
			{
				// The order matters. The user and data source are validated first, then the U8
				// login runs. Connection strings must be built before InitCur and IsBudgetStart
				// query the databases, and the subsystem login comes last.
				mShareString = "";
				string subId = strSubID;
				obj.WorkStationName = strHost;
				if (strUserID == "")
				{
					mShareString = "操作员不能为空";
					return false;
				}
				if (strDataSource == "")
				{
					mShareString = "数据源不能为空";
					return false;
				}
				LogFile.WriteLog("产品号:" + subId);
				bool result = obj.login(subId, strUserID, strPassword, strServer, strOpDate, strDataSource, strSerial);
				if (result)
				{
					// GetSqlConnStr also sets the UFSYSTEM connection string, which InitCur needs
					// next.
					AccountDatabaseConnectionString = GetSqlConnStr(GetUserData().ConnString);
					InitCur();
					// Only the budget subsystem requires a start date on or before the operation
					// date.
					if (subId == "BM")
					{
						if (!IsBudgetStart())
						{
							mShareString = "没有启用预算系统，或登录日期小于系统启用日期";
							return false;
						}
					}
					mProductContext = GetU8Login().SubLogin(subId);
					if (mProductContext == null)
					{
						ShareString = mLogin.ErrDescript;
						return false;
					}
					// The task ID is always taken for BM, even when a different subsystem was
					// logged in.
					mProductContext.calledContext.TaskID = GetU8Login().GetTaskID("BM");
					LogFile.WriteLog("objLogin TaskID" + mProductContext.calledContext.TaskID);
					// After a successful login, the user and year come from the login's user data
					// and replace whatever the caller passed in.
					UserID = GetUserData().UserId;
					YearID = GetUserData().iYear;
				}
				return result;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

		private SelsaRo.U8.Framework.Login.UI.clsLogin GetU8Login()
		{
			// The login object is created on first use and shared by every later call.
			// GetAccountList and SetU8Login can replace it.
			if (mLogin == null)
			{
				LogFile.WriteLog("创建U8Login");
				mLogin = new SelsaRo.U8.Framework.Login.UI.clsLogin();
			}
			return mLogin;
		}

		/// <summary>
		/// Adopts an already logged-in object and copies account, year, user, date, server and
		/// serial from its login info. SubID and DataSource are left unchanged.
		/// </summary>
		public void SetU8Login(SelsaRo.U8.Framework.Login.UI.clsLogin obj)
		{
			mLogin = obj;
			strAccountID = GetU8Login().GetLoginInfo().AccID;
			strYearID = GetU8Login().GetLoginInfo().iYear;
			strUserID = GetU8Login().GetLoginInfo().UserId;
			strOpDate = GetU8Login().GetLoginInfo().operDate;
			strServer = GetU8Login().GetLoginInfo().AppServer;
			strSerial = GetU8Login().GetLoginInfo().uuid;
		}
		#endregion

		#region 连接串
		public string AccountDatabaseConnectionString
		{
			get
			{
				// Before any login object exists, the stored value is returned. After that, each
				// read rebuilds the string from the user data, and as a side effect refreshes the
				// UFSYSTEM string, strDBServer and SysPassword.
				if (mLogin == null)
				{
					return strAccountDatabaseConnectionString;
				}
				strAccountDatabaseConnectionString = GetSqlConnStr(GetUserData().ConnString);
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
				// Returns the raw OLE DB connection string from the login, not a database name.
				return GetUserData().ConnString;
			}
		}

		public string SysDatabaseConnectionString
		{
			get
			{
				// The call runs only for its side effect. GetSqlConnStr refreshes
				// strSysDatabaseConnectionString, which is then returned.
				strAccountDatabaseConnectionString = GetSqlConnStr(GetUserData().ConnString);
				return strSysDatabaseConnectionString;
			}
			set
			{
				strSysDatabaseConnectionString = value;
			}
		}

		/// <summary>
		/// 查找不在引号内的字符串位置
		/// </summary>
		public int InStrA(string Expression, string find, int Start)
		{
			// Scans from Start and counts double quotes. It returns the first match found at an
			// even quote count, so a separator inside a quoted value is skipped. It also returns
			// -1 if find never occurs, once the window reaches the last two characters, or on any
			// exception.
			try
			{
				if (Expression.IndexOf(find) < 0)
					return -1;
				int quoteCount = 0;
				for (int i = Start; i < Expression.Length; i++)
				{
					if (Expression.Substring(i, 1) == "\"")
					{
						quoteCount++;
					}
					else
					{
						if (i + find.Length >= Expression.Length - 1)
							return -1;
						if (Expression.Substring(i, find.Length) == find && quoteCount % 2 == 0)
							return i;
					}
				}
				return -1;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// 由OLEDB连接串生成SQL连接串，同时生成系统库连接串
		/// </summary>
		public string GetSqlConnStr(string OLEDBConnStr)
		{
			// Searches run on an upper-cased copy so keys match in any case, but values are cut
			// from the original so their case is kept. The user ID and password ends are found
			// with InStrA so that a quoted password may contain ';'.
			string originalConnStr = OLEDBConnStr;
			OLEDBConnStr = OLEDBConnStr.ToUpper();
			string connStr = string.Empty;
			string sysConnStr = string.Empty;
			string server, userId, password, database;

			// Worked example: "Provider=X;Data Source=SRV;User ID=sa;Password=pw;Initial
			// Catalog=UFDATA_001_2010" gives server SRV, user sa, password pw and database
			// UFDATA_001_2010. The result is "Persist Security Info=true;server=SRV; User ID=sa;
			// Password=pw; database=UFDATA_001_2010", and the system string ends in
			// "database=UFSYSTEM".
			int start = OLEDBConnStr.IndexOf("SOURCE=", 1) + 7;
			int end = OLEDBConnStr.IndexOf(";", start);
			server = originalConnStr.Substring(start, end - start);
			strDBServer = server;

			start = OLEDBConnStr.IndexOf("USER ID=", 1) + 8;
			end = InStrA(OLEDBConnStr, ";", start);
			userId = originalConnStr.Substring(start, end - start);

			start = OLEDBConnStr.IndexOf("PASSWORD=", 1) + 9;
			end = InStrA(OLEDBConnStr, ";", start);
			password = originalConnStr.Substring(start, end - start);

			// The database name runs from CATALOG= to the end of the string.
			start = OLEDBConnStr.IndexOf("CATALOG=", 1) + 8;
			end = OLEDBConnStr.Length;
			database = originalConnStr.Substring(start, end - start);

			connStr = "Persist Security Info=true;server=" + server;
			connStr = connStr + "; User ID=" + userId;
			connStr = connStr + "; Password=" + password;
			// A password that starts with a quote has its first and last characters removed for
			// SysPassword. For example, "\"pw\"" gives pw. The connection strings keep the quoted
			// form.
			if (password.IndexOf("\"") == 0)
			{
				SysPassword = password.Remove(0, 1);
				SysPassword = SysPassword.Remove(SysPassword.Length - 1, 1);
			}
			else
			{
				SysPassword = password;
			}
			sysConnStr = connStr;
			connStr = connStr + "; database=" + database;
			sysConnStr += "; database=UFSYSTEM";

			// The whole key=value pair, including "Current Language=", is appended to both
			// strings. It runs to the next unquoted ';' or to the end.
			start = OLEDBConnStr.IndexOf("CURRENT LANGUAGE=");
			if (start >= 0)
			{
				end = InStrA(OLEDBConnStr, ";", start);
				if (end == -1)
					end = OLEDBConnStr.Length;
				string language = originalConnStr.Substring(start, end - start);
				connStr = connStr + "; " + language;
				sysConnStr = sysConnStr + "; " + language;
			}
			strSysDatabaseConnectionString = sysConnStr;
			return connStr;
		}

		/// <summary>
		/// Expects the SQL form built by GetSqlConnStr. The case-sensitive "server=" key must
		/// appear after index 0 and be followed by ';'.
		/// </summary>
		public static string GetServerName(string sAccCnn)
		{
			int start = sAccCnn.IndexOf("server=", 1) + 7;
			int end = sAccCnn.IndexOf(";", start);
			return sAccCnn.Substring(start, end - start);
		}

		public static string GetSaPassWord(string sAccCnn)
		{
			// The offset of 10 skips "Password=" plus one more character, and the length drops one
			// character before ';'. This strips the quotes, so Password="pw"; returns pw.
			int start = sAccCnn.IndexOf("Password=", 1) + 10;
			int end = sAccCnn.IndexOf(";", start);
			return sAccCnn.Substring(start, end - start - 1);
		}

		public static string GetAccID(string sAccCnn)
		{
			// Takes the three characters after "UFDATA_". For example, "database=UFDATA_001_2010;"
			// gives "001". A ';' must follow the name.
			int start = sAccCnn.IndexOf("UFDATA_", 1) + 7;
			int end = sAccCnn.IndexOf(";", start);
			string dbSuffix = sAccCnn.Substring(start, end - start);
			return dbSuffix.Substring(0, 3);
		}

		public static string GetAccName(string sAccCnn)
		{
			int start = sAccCnn.IndexOf("UFDATA_", 1);
			int end = sAccCnn.IndexOf(";", start);
			return sAccCnn.Substring(start, end - start);
		}

		public static string GetYear(string sAccCnn)
		{
			// Characters 4 to 7 after "UFDATA_" are the year. For example, "UFDATA_001_2010;"
			// gives "2010".
			int start = sAccCnn.IndexOf("UFDATA_", 1) + 7;
			int end = sAccCnn.IndexOf(";", start);
			string dbSuffix = sAccCnn.Substring(start, end - start);
			return dbSuffix.Substring(4, 4);
		}

		public string GetAccountDatabaseConnectionStringByYear(int iYear)
		{
			string connStr = GetSqlConnStr(GetUserData().ConnString);
			// Rewrites the database name for another year. For example, with AccountID 001 and
			// YearID 2010, iYear 2011 turns UFDATA_001_2010 into UFDATA_001_2011. If the current
			// name does not match, the string comes back unchanged.
			return connStr.Replace("UFDATA_" + AccountID + "_" + YearID, "UFDATA_" + AccountID + "_" + Convert.ToString(iYear));
		}

		public bool IsExistsDatabase(string sYear)
		{
			// The three-part UFSystem name lets this count non-deleted period rows for the account
			// and year while connected to the account database.
			string sql = "SELECT COUNT(*) AS icount FROM UFSystem.dbo.UA_Period WHERE (cAcc_Id = @AccID) "+
				"AND (iYear = @Year) AND (bIsDelete = 0 OR bIsDelete IS NULL)";
			SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
			command.Parameters.AddWithValue("@AccID", AccountID ?? "");
			command.Parameters.AddWithValue("@Year", sYear ?? "");
			try
			{
				command.Connection.Open();
				if(Convert.ToInt16(command.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				command.Connection.Close();
			}
		}

		public string GetAccountDatabaseNameByYear(int iYear)
		{
			// Builds the name without checking that the database exists, for example
			// "UFDATA_001_2011".
			return "UFDATA_" + AccountID.Trim() + "_" + Convert.ToString(iYear).Trim();
		}
		#endregion

		#region 退出时关闭连接
		public void ShutDown()
		{
			// OnLogOff runs first, even in non-U8 mode. Any exception from the logout calls after
			// it is swallowed.
			OnLogOff();
			try
			{
				if (IsUseU8Login == false) return;
				if (mU8Login != null)
				{
					mU8Login.ShutDown() ;
				}
				GetU8Login().SubLogout("BM") ;
				GetU8Login().ShutDown();
			}
			catch
			{
			}

		}
		#endregion
		#region 可锁定任务处理

		/// <summary>
		/// 取申请任务时的锁定标志：查看类任务返回1，其余返回-1
		/// </summary>
		/// <param name="authID">权限ID</param>
		private short GetIsLock(string authID)
		{
			// Lock flags come from a list of BM authority IDs whose zh-CN name ends in the view
			// suffix. The list is loaded once per instance and reused afterwards.
			if (mQueryTaskList == null)
			{
				mQueryTaskList = new ArrayList();
				string sql = "select * from ufsystem..ua_auth_lang where cauth_id  like 'bm%' and localeid='zh-CN'  and cauth_name like '%查看'";
				SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
				try
				{
					command.Connection.Open();
					SqlDataReader reader = command.ExecuteReader();
					while (reader.Read())
					{
						mQueryTaskList.Add(reader["cauth_id"].ToString());
					}
					reader.Close();
				}
				catch(System.Exception ex)
				{
					throw ex;
				}
				finally
				{
					command.Connection.Close();
				}


			}
			// The match is exact, so an ID that differs only in case gets -1.
			if (mQueryTaskList.IndexOf(authID) < 0)
				return -1;
			else
				return 1; 
		}
		public virtual bool ApplyTask(string sAuthID)
		{
			try
			{
				if (IsUseU8Login == false) return true;
				LogFile.WriteLog("开始申请任务" + sAuthID);
				SelsaRo.U8.Framework.SecurityCommon.ModuleAuth moduleAuth
					= new SelsaRo.U8.Framework.SecurityCommon.ModuleAuth(GetProductContext().calledContext);
				moduleAuth.WebClient = strHost;
				// Applying a task passes 1 for view authorities and -1 for the rest. FreeTask
				// passes 0 for the same call.
				bool b = moduleAuth.TaskExec(sAuthID, GetIsLock(sAuthID));
				if (b == false)
				{
					// ModuleAuth's description is kept when it has one. Otherwise a fixed message
					// is stored, so TaskErrDescript is non-empty after every failure.
					if (moduleAuth.ErrDescript.ToString() != "")
						mTaskErrDescript = moduleAuth.ErrDescript;
					else
						mTaskErrDescript = "申请任务失败但没有错误信息返回";
				}
				else
					mTaskErrDescript = "";
				LogFile.WriteLog("申请任务结束" + sAuthID);
				return(b);
			}
			catch(System.Exception ex)
			{
				LogFile.WriteLog(ex.Message);
				LogFile.WriteLog(ex.StackTrace);
				throw ex;
			}
		}
		/// <summary>
		/// 最后一次的错误信息
		/// </summary>
		public string TaskErrDescript
		{
			get
			{
				return mTaskErrDescript;
			}
		}
		public virtual bool FreeTask(string sAuthID)
		{
			try
			{
				if (IsUseU8Login == false) return true;
				LogFile.WriteLog("释放任务" + sAuthID);
				bool b;
				SelsaRo.U8.Framework.SecurityCommon.ModuleAuth moduleAuth
					= new SelsaRo.U8.Framework.SecurityCommon.ModuleAuth(GetProductContext().calledContext);
				moduleAuth.WebClient = strHost;

				// Passing 0 releases the task rather than applying it.
				b = moduleAuth.TaskExec(sAuthID, 0);

				LogFile.WriteLog("释放任务结果" + b.ToString());
				if (b == false)
				{
					if (moduleAuth.ErrDescript.ToString() != "")
						mTaskErrDescript = moduleAuth.ErrDescript;
					else
						mTaskErrDescript = "申请任务失败但没有错误信息返回";
				}
				else
					mTaskErrDescript = "";
				LogFile.WriteLog("释放任务error" + mTaskErrDescript);
				return (b);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}

		}
		#endregion 

		#region 检查权限(安全检查)
		public bool CheckAuth(string sAuthID)
		{
			// Four ways grant the right, each limited to the account and year: a group of the user
			// holds sAuthID, a group holds Admin, the user holds sAuthID directly, or the user
			// holds Admin directly.
			string sql = " SELECT COUNT(cAuth_Id) AS icount "+ 
				" FROM dbo.UA_HoldAuth "+
				"WHERE  (cUser_Id IN "+   
				"   (SELECT DISTINCT dbo.UA_Group.cGroup_Id "+           
				"     FROM dbo.UA_Role INNER JOIN "+           
				"          dbo.UA_Group ON "+           
				"          dbo.UA_Role.cGroup_Id = dbo.UA_Group.cGroup_Id "+          
				"    WHERE dbo.UA_Role.cUser_Id = @UserID)  "+						//当前用组权限
				" 	AND cAuth_Id = @AuthID  "+
				" 	AND iIsUser = 0  and cAcc_id=@AccID and iYear=@YearID)  "+
				 " OR (cUser_Id IN "+
				"   (SELECT DISTINCT dbo.UA_Group.cGroup_Id "+          
				"    FROM dbo.UA_Role INNER JOIN "+               
				"         dbo.UA_Group ON  "+               
				"         dbo.UA_Role.cGroup_Id = dbo.UA_Group.cGroup_Id "+        
				"   WHERE dbo.UA_Role.cUser_Id = @UserID)  "+        
				"	AND cAuth_Id = 'Admin'  "+
				" 	AND iIsUser = 0  and cAcc_id=@AccID and iYear=@YearID) "+
				" OR (cUser_Id = @UserID AND cAuth_Id = @AuthID and cAcc_id=@AccID and iYear=@YearID)  "+    	//当前用户权限
				" OR (cUser_Id = @UserID AND cAuth_Id = 'Admin' and cAcc_id=@AccID and iYear=@YearID)";    		//管理员权限


			// Runs against UFSYSTEM, and any failure, including a lost connection, is reported as
			// no permission.
			SqlCommand command = new SqlCommand(sql, new SqlConnection(SysDatabaseConnectionString));
			command.Parameters.AddWithValue("@UserID", UserID ?? "");
			command.Parameters.AddWithValue("@AuthID", sAuthID ?? "");
			command.Parameters.AddWithValue("@AccID", AccountID ?? "");
			command.Parameters.AddWithValue("@YearID", YearID ?? "");
			try
			{
				command.Connection.Open();
				if(Convert.ToInt16(command.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch
			{
				return(false);
			}
			finally
			{
				command.Connection.Close();
			}
		}



		#endregion 

		#region 取账套币种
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

		#endregion 

		#region 判断子系统是否启用
		private string GetSysStartYear()
		{
			// Reads the year of the BM start date stored under cid 601.
			string sql = "select year(cvalue) as iyear from accinformation where csysid='bm' and cid ='601'";
			SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
			{
				try
				{
					command.Connection.Open();
					return Convert.ToString(command.ExecuteScalar());
				}
				catch(System.Exception ex)
				{
					throw ex;
				}
				finally
				{
					command.Connection.Close();
				}
			}

		}


		/// <summary>
		/// 子系统是否启用
		/// </summary>
		/// <param name="sSysID">子系统ID</param>
		public bool IsStart(string sSysID)
		{
			// Rows with iYear 9999 are counted, and the subsystem counts as started when its use
			// date is set.
			string sql = "SELECT Count(cAcc_ID) as iCount FROM UA_Account_sub WHERE (cAcc_Id = @AccID) "
				+ "AND (cSub_Id = @SysID) AND  (dSubSysUsed IS NOT NULL)"
				+ " AND (iYear = 9999)";

			SqlCommand command = new SqlCommand(sql, new SqlConnection(SysDatabaseConnectionString));
			command.Parameters.AddWithValue("@AccID", AccountID ?? "");
			command.Parameters.AddWithValue("@SysID", sSysID ?? "");
			try
			{
				command.Connection.Open();
				if(Convert.ToInt16(command.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				command.Connection.Close();
			}
		}
		/// <summary> 
		/// 是否存在上一会计年度账套
		/// </summary>
		public bool IsNextYearAccount()
		{
			string sql = "SELECT COUNT(*) AS icount "+
				"FROM UFSystem.dbo.UA_Period "+
				"WHERE (cAcc_Id = @AccID) "+   
				"AND (iYear = @Year) "+
				"AND (bIsDelete = 0 OR bIsDelete IS NULL)";

			SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
			command.Parameters.AddWithValue("@AccID", AccountID ?? "");
			// Checks the year before the current one. For example, YearID "2010" queries "2009". A
			// non-numeric YearID throws in Convert.ToInt16.
			command.Parameters.AddWithValue("@Year", Convert.ToString(Convert.ToInt16(YearID)-1));
			try
			{
				command.Connection.Open();
				if(Convert.ToInt16(command.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				command.Connection.Close();
			}

		}
		/// <summary>
		/// 是否结帐
		/// </summary>
		public bool IsJZ()
		{
			string sql = "SELECT Count(*) as iCount From AccInformation "+
				"WHERE (cSysID = 'bm') AND (cID = '02') AND (cName = 'jz') AND (cValue = @YearID)";

			SqlCommand cmd = new SqlCommand(sql,new SqlConnection(AccountDatabaseConnectionString));
			cmd.CommandType = CommandType.Text;
			cmd.Parameters.AddWithValue("@YearID", YearID.ToString());
			// The connection is opened outside the try, so a connection failure throws, while a
			// failed query returns false.
			cmd.Connection.Open();
			try
			{
				if(Convert.ToInt16(cmd.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch 
			{
				return(false);
			}
			finally 
			{
				cmd.Connection.Close();
				cmd = null;
			}
		}
		/// <summary>
		/// 预算是否启用
		/// </summary>
		private bool IsBudgetStart()
		{
			// The start date in cValue and the operation date are both cast to datetime in SQL.
			// Budgeting counts as started when the start date is on or before the operation date.
			string sql = "select count(*) as icount from accinformation where csysid='bm' and cid ='601' and cast(cValue as datetime) <=cast(@OpDate as datetime)";
			SqlCommand command = new SqlCommand(sql, new SqlConnection(AccountDatabaseConnectionString));
			command.Parameters.AddWithValue("@OpDate", OpDate ?? "");
			try
			{
				command.Connection.Open();
				if(Convert.ToInt16(command.ExecuteScalar())>0)
					return(true);
				return(false);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				command.Connection.Close();
			}

		}
		#endregion 

		#region 存取会计年度列表

		/// <summary>
		/// 获取所有年度数据
		/// </summary>
		/// <returns>年度数据集(列名: iYear)</returns>
		public DataSet GetYearListByAccountID()
		{
			string sql = "SELECT DISTINCT iYear FROM UA_Period "+
				"WHERE (cAcc_Id = @AccID)";

			// SqlDataAdapter.Fill opens and closes the closed connection itself.
			SqlDataAdapter da = new SqlDataAdapter(sql, new SqlConnection(SysDatabaseConnectionString));
			da.SelectCommand.Parameters.AddWithValue("@AccID", AccountID ?? "");
			DataSet ds = new DataSet();
			da.Fill(ds);
			return(ds);
		}
		#endregion 

		#region SessionCache
		private Hashtable mSessionCache;
		/// <summary>
		/// 当前登录下缓存 一些操作使用的变量
		/// </summary>
		public Hashtable SessionCache
		{
			get
			{
				if (mSessionCache == null)
				{
					// The cache is created on first access and lives as long as this login object.
					mSessionCache = new Hashtable();
				}
				return mSessionCache;
			}
		}
		#endregion 

		private UFIDA.U8.Framework.Expr.Expression mExpr;
		/// <summary>
		/// 产生表达式解释器对象
		/// </summary>
		/// <returns></returns>
		public UFIDA.U8.Framework.Expr.Expression GetExpr()
		{
			if (mExpr == null)
			{
				mExpr = new UFIDA.U8.Framework.Expr.Expression();
				//加载标准函数
				mExpr.AddStandardFunctions(SelsaRo.U8.Framework.NEP.StandardLibraryType.All);
				// The interpreter is built once. The period end is the last day of the login year,
				// so YearID 2010 gives "2010-12-31". A failure raises AppException with the
				// interpreter's error message.
				if (mExpr.AddU8ServiceFunctions(this.DataSource, this.YearID, this.YearID + "-12-31", this.Server) == false)
				{
					throw new AppException(mExpr.ErrorMessage, 1);
				}
			}
			return mExpr;
		}
		#region 获得本年末结期
		/// <summary>
		/// 获得本年末结期
		/// </summary>
		public int GetCheckOutPeriod()
		{
			SqlConnection cnn = new SqlConnection(this.AccountDatabaseConnectionString);
			SqlCommand command = cnn.CreateCommand();
			// Returns the highest period flagged as closed in GL_mend for the account database.
			command.CommandText = "SELECT MAX(iperiod) AS iPeriod From GL_mend Where (" +
				"bflag = 1)";
			command.CommandType = CommandType.Text;
			cnn.Open();
			int iPeriod = DataTypeConvert.ConvertToInt16(command.ExecuteScalar());
			cnn.Close();
			return iPeriod;
		}
		#endregion
		public bool IsUseU8Login
		{
			get
			{
				return mIsUseU8Login;
			}
			set
			{
				mIsUseU8Login = value;
			}
		}
    #region 获取U8安装路径
		public string GetU8BMBinPath()
		{
            // Appends the budget binary folder to the install path read from the registry.
            return RegFunction.ReadKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath", "") + "\\GDP\\U8BM\\Bin";
		}
    #endregion
		#region 取账套列表
		/// <summary>
		/// 获取账套列表内容
		/// </summary>
		/// <param name="AppServerName">应用服务器名</param>
		/// <returns>账套内容</returns>
		public string GetAccountList(string AppServerName)
		{
            // Replaces the shared login object, so later GetU8Login calls use this new instance.
            mLogin = new SelsaRo.U8.Framework.Login.UI.clsLogin();
            return mLogin.GetDataSource(AppServerName);
		}
		#endregion
	}
}
