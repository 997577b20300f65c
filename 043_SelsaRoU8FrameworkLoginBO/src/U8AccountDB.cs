/*
 * Opens a SQL Server connection to one account database and answers login-time questions about
 * that account. It reports whether the account is an enterprise one, the user's employee number,
 * admin status and group roles, whether the account database version matches the system one, and
 * whether a language is defined. Company flag, upgrade status and language list are cached in one
 * static Hashtable, keyed by server, account id and year, and shared by every instance until
 * ClearCache empties it. ValidateAccount runs the admin check, then the version check, then the
 * language check, and any failure is raised as an exception. Dispose closes the connection.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using SelsaRo.U8.Framework.LoginContext;
using selsaro.VariousTech.securityAndCreditIdentity;

namespace SelsaRo.U8.Framework.Login.BO
{
	/// <summary>
	/// 用于访问帐套信息
	/// </summary>
	internal class U8AccountDB
	{
		/// <summary>
		/// Connection string with everything up to and including its first semicolon removed.
		/// </summary>
		private string source;

		private SqlConnection m_Conn;

		private string m_AccId;

		private string m_AccYear;

		private string m_UserId;

        private string m_DBServerName;
		/// <summary>
		/// constructor
		/// </summary>
		public U8AccountDB(string dataSource, string DBServerName, string AccId, string AccYear, string UserID)
		{
			// IndexOf finds the first semicolon. "User ID=a;Data Source=s;Initial Catalog=x"
			// becomes "Data Source=s;Initial Catalog=x". With no semicolon, IndexOf gives -1, so
			// +1 gives 0 and the whole string is kept.
			source = dataSource;
            //去掉数据连接的用户名和密码
            source = source.Substring(source.IndexOf(";")+1);      
     
			m_AccId = AccId;

			m_AccYear = AccYear;

            m_UserId = UserID;

            m_DBServerName= DBServerName;
			//connect to the book.
           m_Conn = new SqlConnection(source);
			// The connection is opened here and used by every query method until Dispose.
			try
			{
				m_Conn.Open();
			}
			catch (SqlException ex)
			{
				// The server name fills the resource message, and the SQL error text is appended
				// after it.
				object [] values = new object [] {DBServerName};
                throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.NotConnectDBServer", values)
                        + ex.Message, "U8.AA.LoginBO.NotConnectDBServer", values);
			}
		}
        
		/// <summary>
		///Dispose the member vars
		/// </summary>
		public void Dispose()
		{
			// Always passes true, so the close branch in Dispose(bool) runs.
			Dispose(true);
		}

		/// <summary>
		/// dispose the member vars.
		/// </summary>
		/// <param name="disposing">bool Vars</param>
		protected void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_Conn == null)
					return ;
				// Close and Dispose run only when the connection is Open. Any exception they throw
				// is ignored.
				if (m_Conn.State == System.Data.ConnectionState.Open)
				{
					try
					{
						m_Conn.Close();
						m_Conn.Dispose();
					}
					catch
					{
					}
				}
			}
		}



		/// <summary>
		/// 判断帐套类型，返回True和False,True 企业帐套,False 系统帐套
		/// </summary>
		/// <returns> True：企业帐套 False：系统帐套</returns>
		internal bool  GetAccIsCompanyVer()
		{
            // The company flag is read from the shared cache when present; otherwise it is queried
            // from UA_Account and stored. A flag other than "1" falls back to checking the company
            // table.
            bool isCompany = false;
            SqlCommand sqlCommand;
            AccountInfoHead head = new AccountInfoHead();
                
			try
			{
				sqlCommand = new SqlCommand();
				sqlCommand.Connection = m_Conn;
                head = new AccountInfoHead();
                // The cache key joins server, account id and year with "@". For example, "S1",
                // "001" and "Y1" give "S1@001@Y1".
                if (m_AccountInfoCollection.ContainsKey(m_DBServerName + "@" + m_AccId + "@" + m_AccYear))
                {
                    head = ((AccountInfoHead)(m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear]));
                }
               
                // The query runs when no cached entry exists or the cached flag is empty.
                if (head == null || head.CompanyVer == null ||
                    head.CompanyVer.Length == 0)
                {
                    sqlCommand.CommandText = "SELECT top 1 cIsCompanyVer  FROM UFSYSTEM..UA_Account WHERE cAcc_Id = @AccId";
                    sqlCommand.Parameters.AddWithValue("@AccId", m_AccId ?? string.Empty);
                    object o = sqlCommand.ExecuteScalar();
                    if (o is DBNull || o == null)
                    {
                        // A missing or NULL flag is cached as "", which still counts as empty, so
                        // the next call queries again.
                        head.CompanyVer = "";
                    }
                    else
                    {
                        head.CompanyVer = (string)o;
                    }
                    m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear] = head;
                }
             
				if (head.CompanyVer == "1")
				{
					isCompany = true;
                    
				}
                else
                {
                    // This query is unqualified, so it reads the company table of the database the
                    // connection is on. It reuses the command, which still carries the @AccId
                    // parameter.
                    sqlCommand.CommandText = "select top 1 ccomcode from company ";
                    // Any returned row counts as enterprise, even a NULL ccomcode, since
                    // ExecuteScalar then returns DBNull rather than null.
                    if (sqlCommand.ExecuteScalar() != null)
                    {
                        isCompany = true;
                    }
                }
			}
			catch(SqlException)
			{
				// The SQL error is replaced by a resource message formatted with the account id.
				// The SQL text is not kept.
				object [] values = new object [] {m_AccId};
                throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.ExceptionCompany", values), "U8.AA.LoginBO.ExceptionCompany", values);
			}

			return isCompany;
		}
        /// <summary>
        /// 操作员编号
        /// </summary>
        /// <returns></returns>
        internal string GetEmployeeId()
        {
            // Returns the first cPsn_num mapped to the user. With no matching row, ExecuteScalar
            // returns null and the result stays empty.
            SqlCommand cmd = new SqlCommand();
            string result = string.Empty;
            cmd.Connection = m_Conn;

            try
            {
                cmd.CommandText = "select  cPsn_num from UserHrPersonContro where cUser_id=@UserId";
                cmd.Parameters.AddWithValue("@UserId", m_UserId ?? string.Empty);
                object o = cmd.ExecuteScalar();
                if (o != null)
                {
                    result = (string)o;
                }
            }
            catch (SqlException sqle)
            {
                // Only the SQL message survives in the ApplicationException.
                throw new ApplicationException(sqle.Message);
            }
            return result;
        }
     
		/// <summary>
		/// 判断帐套的用户是否为财务账套的系统管理员
		/// </summary>
		/// <param name="roles">账套系统管理员角色集</param>
		/// <returns><CODE>true</CODE>是</returns>	
		private bool  IsAdministrator(ref string roles)
		{
			// A user is admin when the Admin authority for this account and year is held either by
			// the user directly or by any group the user belongs to in UA_Role.
			SqlCommand cmd = new SqlCommand();
			bool result = false;
			cmd.Connection = m_Conn;

			try
			{
				string sqlString = "SELECT top 1 1 FROM ufsystem..UA_HoldAuth WHERE cAcc_Id =@AccId AND iYear=@AccYear AND cauth_id='Admin' AND (cUser_Id =@UserId or cuser_id in (select distinct cGroup_id from ufsystem..ua_role where cuser_id=@UserId))";
				cmd.CommandText = sqlString;
				cmd.Parameters.AddWithValue("@AccId", m_AccId ?? string.Empty);
				cmd.Parameters.AddWithValue("@AccYear", m_AccYear ?? string.Empty);
				cmd.Parameters.AddWithValue("@UserId", m_UserId ?? string.Empty);
				if (cmd.ExecuteScalar() != null)
				{
					result = true;
				}

                // Roles are gathered only for non-admins, so an admin gets back whatever roles
                // held on entry, which is empty from ValidateAccount.
                if (!result)
                {
                    string roleSql = "Select distinct cGroup_id from ufsystem..UA_Role where cuser_id=@UserId";
                    // The command is reused. Its @UserId parameter serves this query, and the
                    // other two parameters are unused here.
                    cmd.CommandText = roleSql;
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Each group id is quoted and comma-prefixed. Groups G1 and G2 give
                        // ",'G1','G2'", and TrimStart leaves "'G1','G2'".
                        roles += ",'" + (string)reader["cGroup_id"] + "'" ;
                    }

                    char[] trimchar = { ',' };
                    roles = roles.TrimStart(trimchar);
                    reader.Close();
                }
			}
			catch (SqlException sqle)
			{
                throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ExceptionUaHoldAuth") + sqle.Message, "U8.AA.LoginBO.ExceptionUaHoldAuth");
			}

			return result;
		}

        /// <summary>
        /// The three checks run in a fixed order: admin and roles, then version, then language.
        /// Each reports failure by throwing, so a later check runs only if the earlier ones passed.
        /// </summary>
        internal void ValidateAccount(ref UserData userInfo)
	    {
            try
            {
                ///角色
                string roles = string.Empty;
                userInfo.IsAdmin = IsAdministrator(ref roles);
                userInfo.Roles =roles;
           
                // Logging into subsystem "AA" requires admin rights. Other subsystems only record
                // the flag.
                if (userInfo.cSubID == "AA" && !userInfo.IsAdmin)
                {
               	   throw new CustomError( U8ResService.GetResStringEx("U8.AA.LoginBO.NotAdmin"), "U8.AA.LoginBO.NotAdmin");
                }

                ///升级
                EqualVersion();


                /// 语种
                ExistedLanguageID(userInfo.LanguageID );
             
            }
            catch (Exception e)
            {

                throw e;
            }
	    }


        /// <summary>
        ///判断系统库版本和帐套库版本
        /// </summary>
        /// <returns>True OK False 不正确</returns>
        private bool  EqualVersion()
        {
            // A cached IsUpgradedDB of true skips every query. It is set only after both the
            // version and batch checks pass.
            AccountInfoHead head = new AccountInfoHead();
            if (m_AccountInfoCollection.ContainsKey(m_DBServerName + "@" + m_AccId + "@" + m_AccYear))
            {
                head = ((AccountInfoHead)(m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear]));
            }

            if (head == null || !head.IsUpgradedDB)
            {
                
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_Conn;
                try
                {

                    // Takes the highest system version and, within it, the highest-index batch.
                    cmd.CommandText = "select top 1 iver,cbatch from UFSYSTEM..UA_UPGRADEBATCH order by iver desc,iindex desc";
                    string iBachSys = "";
                    int iVerSys=0;

                    SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow);
                    if (reader.Read())
                    {
                        // A NULL version reads as 0 and a NULL batch as "".
                        iVerSys = reader["iver"] is DBNull ? 0 : (int)reader["iver"];
                        iBachSys = reader["cbatch"] is DBNull ? "" : (string)reader["cbatch"];
                    }
                    // Each reader is closed before the shared command runs again on the same
                    // connection.
                    reader.Close();
                    cmd.CommandText = "SELECT cValue FROM  AccInformation with (nolock) WHERE cSysId = 'AA' AND cName = 'VersionFlag'";
                    reader = cmd.ExecuteReader(CommandBehavior.SingleRow);
                    if (reader.Read())
                    {
                        string iVerAcc = (string)reader["cValue"];
                        // The dots are stripped before comparing as an integer. For example,
                        // account "10.1" becomes 101, and against a system iver of 102 it is
                        // lower, so UnequalVersion is thrown. A missing VersionFlag row skips this
                        // check.
                        iVerAcc = iVerAcc.Replace(".", null);

                        if (Convert.ToInt32(iVerAcc) < iVerSys)
                        {
                            object[] values = new object[2];
                            values[0] = m_AccId;
                            values[1] = m_AccYear;
                            throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UnequalVersion", values), "U8.AA.LoginBO.UnequalVersion", values);
                        }
                    }

                    reader.Close();
                    cmd.CommandText = "SELECT ccaption FROM  AccInformation with (nolock) WHERE cSysId = 'AA' AND cName = 'VersionbatchFlag'";
                    reader = cmd.ExecuteReader(CommandBehavior.SingleRow);
                    // The batch names are compared case-insensitively. A missing VersionbatchFlag
                    // row passes.
                    if (reader.Read() && string.Compare(iBachSys, (string)reader["ccaption"], true) != 0)
                    {
                        object[] values = new object[2];
                        values[0] = m_AccId;
                        values[1] = m_AccYear;
                        throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.UnequalVersion", values), "U8.AA.LoginBO.UnequalVersion", values);
                    }        
                    reader.Close();
                   
           
                    // This is reached only when neither check threw, so the cache marks the
                    // account as upgraded.
                    head.IsUpgradedDB = true;
                    m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear] = head;
                }
                catch (SqlException sqle)
                {
                    throw new ApplicationException(sqle.Message);
                }
            }
            return head.IsUpgradedDB;

        }

        /// <summary>
        /// The cached LangDefine is a comma-joined LocaleID list. Contains is a case-sensitive
        /// substring test on it, so with a cached "zh-CN,en-US", "en-US" skips the query.
        /// </summary>
        private void ExistedLanguageID(string LanguageID)
        {
            AccountInfoHead head = new AccountInfoHead();
            if (m_AccountInfoCollection.ContainsKey(m_DBServerName + "@" + m_AccId + "@" + m_AccYear))
            {
                head = ((AccountInfoHead)(m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear]));
            }
          
            if (head == null || head.LangDefine == null
                || head.LangDefine.Length == 0 || !head.LangDefine.Contains(LanguageID))
		    {
                SqlCommand cmd = new SqlCommand();
                bool bool_value = false;
                string LocaleID = string.Empty;
                string Name = string.Empty;
                cmd.Connection = m_Conn;
                try
                {
                    cmd.CommandText = "select LocaleID,Name from U8LangDefine ";
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string o =(string) reader["LocaleID"];
                        // The match against each row is case-insensitive.
                        if (LanguageID.ToLower().Equals(o.ToLower()))
                        {
                            bool_value = true;
                        }

                        // Both lists are built with a leading comma that TrimStart removes
                        // afterwards.
                        LocaleID += "," + o;
                        Name += "," + (string)reader["Name"];
                    }
                    reader.Close();

                    string sBlank = ",";
                    LocaleID = LocaleID.TrimStart(sBlank.ToCharArray());
                    Name = Name.TrimStart(sBlank.ToCharArray());
                    // The cache is refreshed before the not-found check, so the list is stored
                    // even when the language is rejected.
                    head.LangDefine = LocaleID;
                    
                    m_AccountInfoCollection[m_DBServerName + "@" + m_AccId + "@" + m_AccYear] = head;
                    if (!bool_value)
                    {
                        object[] values = new object[2];
                        values[0] = m_AccId;
                        // The error message carries the names of every defined language.
                        values[1] = Name;
                        throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.NotExistLanguageID", values), "U8.AA.LoginBO.NotExistLanguageID", values);
                    }
                }
                catch (SqlException sqle)
                {
                    throw new ApplicationException(sqle.Message);
                }
            }
        }

        public bool DemoInvalidate()
        {
            // The demo check runs on this instance's open connection for the same account.
            ValidateDemo vd = new ValidateDemo(m_Conn);
            vd.AccID = m_AccId;
            return vd.DemoInvalidate();
        }

        /// <summary>
        /// Empties the cache for every instance, so the next checks query the database again.
        /// </summary>
        public static void ClearCache()
        {
            m_AccountInfoCollection.Clear();
        }
        /// <summary>
        /// Static, so entries persist across instances and connections. Values are AccountInfoHead
        /// objects.
        /// </summary>
        static System.Collections.Hashtable m_AccountInfoCollection = new System.Collections.Hashtable();
             
	}
}
