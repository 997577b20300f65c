/*
 * Backs the login flow with queries against the system database. The constructor rewrites the
 * given connection string so its catalog is UfSystem, and one SqlConnection is kept for every
 * query; callers open it with OpenConnection before any other instance method and release it with
 * CloseConnection. isUserValid reads UA_User, compares encoded passwords, then applies the expiry
 * rule from the Ua_Password policy; SetUserPassword applies the minimum-age and history rules and
 * trims UA_UserPwdLog. Other methods write and clear task and log rows by task id, resolve
 * subsystem names through a static cache, expand authorisation ids into the ones the user holds,
 * and check that an account, its year, period and database exist.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using selsaro.VariousTech.securityAndCreditIdentity;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>
    /// Each instance owns one connection, so methods that keep a reader open must close it before
    /// another command runs on the same connection.
    /// </summary>
    internal class U8SystemDB
    {
        /// <summary>
        /// Written as cAuth_Id into ua_Task_Common and UA_log, and used by ClearTaskLog to find the
        /// UA_log row to close.
        /// </summary>
        const string SYSREGID ="reg";
        /// <summary>
        /// Connection string after the constructor's rewrite; GetOAConnstring also builds its
        /// string from this value.
        /// </summary>
        string source;
        /// <summary>
        /// Created lazily by OpenConnection and shared by every query method of the instance.
        /// </summary>
        SqlConnection m_Conn;

        /// <summary>
        /// Static, so subsystem names cached by one instance are seen by all instances; keys are
        /// SubId + "@" + LanguageID.
        /// </summary>
        static Hashtable m_SubNameCollection=new Hashtable();

        /// <summary>
        /// Drops everything up to and including the first ';', then swaps the initial catalog value
        /// for UfSystem. For "Provider=P;data source=s;initial catalog=Db1;user id=u" the first
        /// step gives "data source=s;initial catalog=Db1;user id=u", then initpos + 16 is the end
        /// of "initial catalog=" (16 characters), and endpos is the next ';'. The result is "data
        /// source=s;initial catalog=UfSystem;user id=u". The match is case-sensitive, and a ';'
        /// must follow the catalog value, or Substring gets a negative index and throws.
        /// </summary>
        public U8SystemDB(string dataSource)
        {
            source = dataSource;
            source = source.Substring(source.IndexOf(";") + 1);
            int initpos = source.IndexOf("initial catalog=");
            int endpos = source.IndexOf(";", initpos);
            source = source.Substring(0, initpos + 16) + "UfSystem" + source.Substring(endpos, source.Length - endpos);//替换数据库为UfSystem。
        }

        /// <summary>
        /// DBServerName is used only in the error text. A connection that is already open is left
        /// as it is.
        /// </summary>
        public void OpenConnection(string DBServerName)
        {
            if (m_Conn == null)
            {
                m_Conn = new SqlConnection(source);
            }
            if (m_Conn.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    m_Conn.Open();
                }
                catch (SqlException ex)
                {
                    object[] strArgs = { DBServerName };
                    // The localised message is followed by the driver's message, and the server
                    // name is passed on as the format argument.
                    throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.NotConnectDBServer", strArgs) + ex.Message, "U8.AA.LoginBO.NotConnectDBServer", strArgs);
                }
            }
        }

        /// <summary>
        /// Does nothing when no connection was created or it is not open. Errors while closing are
        /// swallowed so that closing can run in cleanup paths.
        /// </summary>
        public void CloseConnection()
        {
            if (m_Conn == null)
            {
                return;
            }
            if (m_Conn.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    m_Conn.Close();
                    m_Conn.Dispose();
                }
                catch
                {
                    //捕获关闭数据库连接异常
                }
            }
        } 
        /// <summary>
        /// 用户及密码验证
        /// </summary>
        /// <param name="strUserId">用户ID</param>
        /// <param name="strPWD">如果密码无效，则抛出密码错误的异常</param>
        /// <param name="IsChangePwd">用户密码修改用户不验证密码是否过期,弹出时间倒数日期</param>
        /// <param name="PWDDate">对于不成功的验证条件亦反馈密码的到期时间帮助经过判断后提醒用户密码的有效期</param>
        internal void isUserValid(ref string strUserId, string strPWD, bool IsChangePwd, ref string strUserName,ref DateTime PWDDate,ref bool firstLogin)
        {
            //数据库连接
            try
            {
                // The user may be matched by id or by name, and only rows with nstate 0 or null
                // count. On success the ref arguments receive the stored id and name, the password
                // date and the first-login flag. A wrong password, an unknown or disabled user, or
                // an expired password each end in a CustomError; SQL failures become the
                // NotConnectionDatabase error.
                string sql;
                sql = "SELECT cUser_Id,cpassword,dPasswordDate,cUser_Name,bLogined FROM UA_User WHERE (cUser_Id =@User_Id or cuser_name=@User_Id) and (nstate=0 or nstate is null)";
                SqlCommand cmd = new SqlCommand(sql, m_Conn);
                cmd.Parameters.Add("@User_Id", SqlDbType.NVarChar).Value = strUserId;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // A stored null password accepts only an empty input; any typed password is
                    // then rejected.
                    if (reader["cpassword"] is System.DBNull)
                    {
                        if (strPWD.Length != 0)
                        {
                            // The reader is closed before each throw because the CustomError is
                            // not a SqlException and leaves the method without reaching the later
                            // Close.
                            reader.Close();
                            throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ErrorPassword"), "U8.AA.LoginBO.ErrorPassword");
                        }
                    }
                    else
                    {
                        // EnPassWord leaves input that already ends in the char 3 marker
                        // unchanged, so a caller may pass either plain text or the stored encoded
                        // form.
                        if (U8SystemDB.EnPassWord(strPWD) != (string)reader["cpassword"])
                        {
                            reader.Close();
                            throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ErrorPassword"), "U8.AA.LoginBO.ErrorPassword");
                        }
                    }
                    // Replaces the caller's input, which may have been the user name, with the
                    // real user id used by all later calls.
                    strUserId=(string)reader["cUser_Id"];
                    strUserName = (string)reader["cUser_Name"];
                }
                else
                {
                    reader.Close();
                    throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.UserInvalidate2"), "U8.AA.LoginBO.UserInvalidate2");
                }
                // With no stored date, now is used, so the expiry check below cannot fail for this
                // user.
                PWDDate =  reader["dPasswordDate"] is System.DBNull ? DateTime.Now : (DateTime)reader["dPasswordDate"];
                // A null bLogined means the password was never set through SetUserPassword, which
                // writes bLogined=1.
                firstLogin = reader["bLogined"] is System.DBNull ? true : false;
                // Must close before ValidateUserPWDDay, which runs another reader on the same
                // connection.
                reader.Close();
                ValidateUserPWDDay(PWDDate, strUserId, IsChangePwd);
            }
            catch (SqlException )
            {
                throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotConnectionDatabase"), "U8.AA.LoginBO.NotConnectionDatabase");//数据库存取错误
            }
        }

        /// <summary>
        /// ADMIN and ASUSER (any case) and callers passing IsNotValidate skip the check, and MaxDay
        /// 0 disables it. With MaxDay 90 and a password set 100 days ago, through falls 10 days in
        /// the past and the expiry error is thrown.
        /// </summary>
        void ValidateUserPWDDay(DateTime PWDDate, string UserId, bool IsNotValidate)//验证用户密码是否过期
        {
            if (UserId.ToUpper() == "ADMIN" || UserId.ToUpper()=="ASUSER" || IsNotValidate)//管理员及标识不验证密码
            {
                return;
            }
            SecurityPolicyHead policy = GetSecurityPolicy();
            if (policy.MaxDay == 0)//验证密码期限
            {
                return;
            }
            DateTime through=PWDDate.AddDays(policy.MaxDay);
            if ( through < DateTime.Now)
            {
                throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ErrorPasswordMaxDay"), "U8.AA.LoginBO.ErrorPasswordMaxDay");//密码已经过期！
            }
        }

       /// <summary>
       /// Reads only the first row of Ua_Password. If there is no row, no field of the new policy
       /// is set here. Each null column maps to 0 or false. A non-numeric value makes int.Parse
       /// throw a FormatException, which is not caught here.
       /// </summary>
       internal SecurityPolicyHead GetSecurityPolicy()
        {
           SecurityPolicyHead policy = new SecurityPolicyHead();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.CommandText = "select top 1 * from Ua_Password";
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    policy.MinLen = reader["iMinLen"] is System.DBNull ? 0 : int.Parse(reader["iMinLen"].ToString());//密码最小长度
                    policy.MaxDay = reader["iMaxDay"] is System.DBNull ? 0 : int.Parse(reader["iMaxDay"].ToString());//密码过期天数
                    policy.MaxCount = reader["iMaxCount"] is System.DBNull ? 0 : int.Parse(reader["iMaxCount"].ToString());//允许输入密码错误最大次数
                    policy.SecurityLevel = reader["iSecurityLevel"] is System.DBNull ? 0 : int.Parse(reader["iSecurityLevel"].ToString());//密码安全级别
                    policy.PWCount = reader["iPWCount"] is System.DBNull ? 0 : int.Parse(reader["iPWCount"].ToString());//密码检查次数
                    policy.ModPwdFirstLogin = reader["bModifyPWFirstLogin"] is System.DBNull ? false : System.Convert.ToBoolean(reader["bModifyPWFirstLogin"]);
                    policy.MinDay = reader["iMinDay"] is System.DBNull ? 0 : int.Parse(reader["iMinDay"].ToString());//密码最短使用天数
                    policy.RefusedModify = reader["bRefusedModify"] is System.DBNull ? false : System.Convert.ToBoolean(reader["bRefusedModify"]);                    
                }
                reader.Close();
            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
            return policy;
        }
       /// <summary>
       /// 设置用户的状态
       /// </summary>
       /// <param name="UserId">用户代码</param>
       /// <param name="State">0为有效的状态，1为无效的状态</param>
       /// <param name="ErrorCount">错误次数</param>
        public void SetUserState(string UserId, int State, int ErrorCount)
        {
            // Only ADMIN is exempt here; ASUSER rows are updated like any other. State and count
            // are sent as SmallInt.
            if (UserId.ToUpper() == "ADMIN")//管理员不验证密码
            {
                return;
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.CommandText = "UPDATE UA_user SET nstate=@nState,iErrorCount=@iErrorCount WHERE cuser_id=@User_id";
                cmd.Parameters.Add("@nState", SqlDbType.SmallInt).Value = State;
                cmd.Parameters.Add("@iErrorCount", SqlDbType.SmallInt).Value = ErrorCount;
                cmd.Parameters.Add("@User_id", SqlDbType.NVarChar).Value = UserId;
                
                cmd.ExecuteNonQuery();
            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
        }
       /// <summary>
       /// 设置用户密码错误次数
       /// </summary>
        internal void SetErrorPasswordCount(string UserId, int ErrorCount)
        {
            // Overwrites the stored count with the given value rather than adding to it; ADMIN is
            // never updated.
            if (UserId.ToUpper() == "ADMIN")//管理员不验证密码
            {
                return;
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.CommandText = "UPDATE UA_user SET iErrorCount=@iErrorCount WHERE cuser_id=@User_id";
                cmd.Parameters.Add("@iErrorCount", SqlDbType.SmallInt).Value = ErrorCount;
                cmd.Parameters.Add("@User_id", SqlDbType.NVarChar).Value = UserId;

                cmd.ExecuteNonQuery();
            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
        }
       /// <summary>
       /// 获取用户密码错误次数
       /// </summary>
        internal int GetErrorPasswordCount(string UserId)
        {
            // Returns 0 for ADMIN, for an unknown user (ExecuteScalar gives null) and for a null
            // column (DBNull).
            int result = 0;
            if (UserId.ToUpper() == "ADMIN")//管理员不验证密码
            {
                return result;
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.CommandText = "select iErrorCount from UA_user  WHERE cuser_id=@User_id";
                cmd.Parameters.Add("@User_id", SqlDbType.NVarChar).Value = UserId;
                object obj = cmd.ExecuteScalar();
                if (obj is System.DBNull || obj == null)
                {
                    result = 0;
                }
                else
                {
                    result = int.Parse(obj.ToString());
                }
            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
            return result;
        }

        /// <summary>
        /// 更改用户的密码
        /// </summary>
        internal void SetUserPassword(string UserId, string NewPassword,string OldPassword, DateTime PWDDate,bool firstLogin)
        {
            // Minimum-age and history rules are checked first, and the update runs only if neither
            // throws. The new password is encoded once and that encoded text is stored, compared
            // with the history and logged. The UPDATE also sets bLogined=1, so later isUserValid
            // calls report firstLogin false.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                // Because EnPassWord passes already-encoded input through, NewPassword may be
                // plain or encoded.
                string password = U8SystemDB.EnPassWord(NewPassword);
                SecurityPolicyHead policy = GetSecurityPolicy();               
                
                if (UserId.ToUpper() != "ADMIN" && UserId.ToUpper() != "ASUSER" && policy.MinDay != 0) //修改密码验证密码修改时间（/管理员不验证）
                {
                    // The minimum-age rule is waived only on a first login when the policy
                    // requires a change at first login. With MinDay 3 and a password set 1 day
                    // ago, through lies 2 days ahead and the change is refused.
                    if(!firstLogin || (firstLogin && !policy.ModPwdFirstLogin))
                    {
                        DateTime through = PWDDate.AddDays(policy.MinDay);
                        if (through > DateTime.Now)
                        {
                            object[] strArgs = { policy.MinDay };
                            throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.ErrorPasswordMinDay", strArgs), "U8.AA.LoginBO.ErrorPasswordMinDay");//密码有效期内不能修改
                        }
                    }
                }

                int iPWCount = policy.PWCount;
                if (iPWCount > 0)
                {
                    // The history check runs before the decrement, so it compares against the
                    // newest PWCount entries.
                    ValidateUserPwdLog(UserId, password, Convert.ToString(iPWCount));//校验是否重复使用
                    // The delete below keeps iPWCount rows and the insert adds one, so the log
                    // ends with PWCount rows. With PWCount 5, the newest 4 are kept and the new
                    // one makes 5. With PWCount 0 there is no check, "top 0" keeps nothing, and
                    // only the new row remains.
                    iPWCount--;
                }
       
                cmd.CommandText = "UPDATE UA_user SET cpassword=@Password,dpassworddate =@dPasswordDate,bLogined=1 WHERE cuser_id=@User_id";
                cmd.Parameters.Add("@Password", SqlDbType.NVarChar).Value = password;
                // The same parameter, and so the same timestamp, feeds the insert into
                // UA_UserPwdLog below.
                cmd.Parameters.Add("@dPasswordDate", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@User_id", SqlDbType.NVarChar).Value = UserId;
                cmd.ExecuteNonQuery();

                // Reuses the @User_id, @Password and @dPasswordDate parameters already on the
                // command, so both statements see identical values.
                cmd.CommandText = "delete from UA_UserPwdLog where cuser_id=@User_id and autoid not in (select top " + iPWCount.ToString() + " autoid from UA_UserPwdLog where cuser_id=@User_id order by autoid desc);" +
                                    "insert into UA_UserPwdLog(cUser_Id,cPassword,dPasswordDate) values (@User_id,@Password,@dPasswordDate)";                  
                cmd.ExecuteNonQuery();

            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
        }

        /// <summary>
        /// 查询密码记录与旧密码是否有重复
        /// </summary>
        internal void ValidateUserPwdLog(string UserId, string Password, string PwdLogCount)
        {
            // Password must already be encoded, because it is compared with the stored cpassword
            // text. PwdLogCount is put straight into the TOP clause, so it must be a numeric
            // string. ExecuteScalar returns null when none of the newest entries match, and
            // anything else means a reuse.
            if (UserId.ToUpper() == "ADMIN" || UserId.ToUpper() == "ASUSER")//管理员、产品售后服务密码不作验证
            {
                return;
            }
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.CommandText = "select cpassword from (" +
                    " select top " + PwdLogCount + " cpassword from UA_UserPwdLog where cuser_id=@User_id" +
                    " order by autoid desc) A where cpassword=@cPassword";
                cmd.Parameters.Add("@User_id", SqlDbType.NVarChar).Value = UserId;
                cmd.Parameters.Add("@cPassword", SqlDbType.NVarChar).Value = Password;
                if (cmd.ExecuteScalar() != null)
                {
                    object[] strArgs = {PwdLogCount};
                    throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.ErrorUserPwdLog", strArgs), "U8.AA.LoginBO.ErrorUserPwdLog");//与最近使用过密码重复，不能设置该密码
                }
            }
            catch (SqlException de)
            {
                throw new ApplicationException(de.Message);
            }
        }

        /// <summary>
        /// 对数据进行解密
        /// </summary>
        /// <param name="inData">待解密的字符串</param>
        /// <param name="key">解密密钥</param>
        /// <returns></returns>
        private string DES_DecryptData(string inData, string key)
        {
            // Must derive the key exactly as DES_EncryptData does, or text encrypted there will
            // not decrypt here. The UTF8 key bytes are hashed 100 times with SHA1, giving a
            // 20-byte salt. PasswordDeriveBytes then runs SHA512 over the key and salt 1000 times,
            // and the 24-byte key and 8-byte IV come from that one stream in order.
            string strReturn;
            // First we need to turn the input string into a byte array.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(key);

            // Then, we need to turn the password into Key and IV 
            // We are using salt to make it harder to guess our key
            // using a dictionary attack - 
            // trying to guess a password by enumerating all possible words. 
            // We hash it many times to make it harder to guess our
            // key using a brute force attack - 
            // trying to guess a password by enumerating all possible
            // combinations of characters.
            System.Security.Cryptography.SHA1 sha1 = new 
				System.Security.Cryptography.SHA1Managed();
            for (int iLoop=0;iLoop < 100; iLoop++)
            {
                bytes = sha1.ComputeHash(bytes, 0, bytes.Length);
                // Resets the hash object between rounds so each round hashes only the previous
                // digest.
                sha1.Initialize();
            }

            System.Security.Cryptography.PasswordDeriveBytes pdb =
				new System.Security.Cryptography.PasswordDeriveBytes(key,bytes,
					"SHA512",1000);
			
            // Clear the bytes array.
            Array.Clear(bytes,0,bytes.Length);

            sha1.Clear();

            selsaro.VariousTech.securityAndCreditIdentity.SymmetricCryptography symProvider = 
                new selsaro.VariousTech.securityAndCreditIdentity.SymmetricCryptography(
                    selsaro.VariousTech.securityAndCreditIdentity.SymmetricProvider.TripleDES);

            // The key must be taken before the IV: both come from the same PasswordDeriveBytes
            // stream, so swapping the order gives different bytes.
            symProvider.Key = pdb.GetBytes(24);
            symProvider.IV = pdb.GetBytes(8);

            strReturn = symProvider.DecryptString(inData);
            return strReturn;
        }

        /// <summary>
        /// 对数据进行加密
        /// </summary>
        /// <param name="inData">待加密的字符串</param>
        /// <param name="key">加密密钥</param>
        /// <returns></returns>
        private string DES_EncryptData(string inData, string key)
        {
            // Same derivation as DES_DecryptData: 100 SHA1 rounds for the salt, then SHA512
            // PasswordDeriveBytes with 1000 iterations, then a 24-byte TripleDES key and 8-byte
            // IV. Any change here must be made in both methods.
            string strReturn;

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(key);

            // Then, we need to turn the password into Key and IV 
            // We are using salt to make it harder to guess our key
            // using a dictionary attack - 
            // trying to guess a password by enumerating all possible words. 
            // We hash it many times to make it harder to guess our
            // key using a brute force attack - 
            // trying to guess a password by enumerating all possible
            // combinations of characters.
            System.Security.Cryptography.SHA1 sha1 = new 
                System.Security.Cryptography.SHA1Managed();
            for (int iLoop=0;iLoop < 100; iLoop++)
            {
                bytes = sha1.ComputeHash(bytes, 0, bytes.Length);
                sha1.Initialize();
            }

            System.Security.Cryptography.PasswordDeriveBytes pdb =
                new System.Security.Cryptography.PasswordDeriveBytes(key,bytes,
                "SHA512",1000);
			
			
            // Clear the bytes array.
            Array.Clear(bytes,0,bytes.Length);

            sha1.Clear();


            selsaro.VariousTech.securityAndCreditIdentity.SymmetricCryptography symProvider = 
                new selsaro.VariousTech.securityAndCreditIdentity.SymmetricCryptography(
                selsaro.VariousTech.securityAndCreditIdentity.SymmetricProvider.TripleDES);

            symProvider.Key = pdb.GetBytes(24);
            symProvider.IV = pdb.GetBytes(8);

            strReturn = symProvider.EncryptString(inData);

            return strReturn;
        }

        /// <summary>
        /// Idempotent encoding: input whose last character is char 3 is returned unchanged.
        /// Anything else, including the empty string, is encoded by SecurityPolicy and gets char 3
        /// appended. Encoding an already-encoded value therefore never nests.
        /// </summary>
        internal static string EnPassWord(string sSrc)
        {
            string retPWD;

            //判断是否已经加密
            SecurityPolicy sp = new SecurityPolicy();

            // The search starts at the last index, so only the final character is tested; an empty
            // string would give an invalid start index and is mapped to -1 first.
            int iPos = (sSrc.Length == 0) ? -1 : sSrc.IndexOf(unchecked((char)3), sSrc.Length - 1);
                
            
            if (iPos == -1)
            {
                //进行加密
                retPWD = sp.EnPassWord(sSrc);
                retPWD += unchecked((char)3);
            }
            else
            {
                retPWD = sSrc;
            }

            return retPWD;
        }

        /// <summary>
        /// Reverses EnPassWord for marked input. Text is trimmed, the final char 3 is cut off, and
        /// the rest is decoded by Common.CommDecode into a 512-char buffer. Characters are copied
        /// up to the first NUL. Input without the marker is returned trimmed but otherwise
        /// unchanged.
        /// </summary>
        internal static string DiPassWord(string sSrc)//解密密码获取明文
        {
            char[] tempC = new char[512];

            sSrc = sSrc.Trim();
            int iPos = (sSrc.Length == 0) ? -1 : sSrc.IndexOf(unchecked((char)3), sSrc.Length - 1);

            System.Text.StringBuilder readablePwd = new System.Text.StringBuilder();

            if (iPos >= 0)
            {
                char[] cResultPwd = sSrc.Substring(0, iPos).ToCharArray();
                Common.CommDecode(cResultPwd, tempC);
                // The buffer starts all zero, so a NUL ends the decoded text.
                foreach (char ch in tempC)
                {
                    if (ch == 0)
                    {
                        break;
                    }
                    readablePwd.Append(ch);
                }
            }
            else
            {
                readablePwd = new System.Text.StringBuilder(sSrc);
            }

            return readablePwd.ToString();
        }

        /// <summary>
        /// Creates the exception without throwing it; the caller decides whether to throw.
        /// </summary>
        System.ArgumentException LocalizedArgumentException(string description)
        {
            return new ArgumentException(description);
        }


        /// <summary>
        /// 写日志
        /// </summary>
        internal void WriteTaskLog(string TaskId, string RightServerSerial, string WorkStationName, string SubId, string SubName, UserData data)
        {
            // Runs every statement in one transaction and reuses one parameter set across the
            // commands. @LogId is a Float built from TaskId, so TaskId must be numeric text for
            // the log statements to run.
            SqlCommand cmd = new SqlCommand();
            SqlTransaction trans = m_Conn.BeginTransaction();
            cmd.Connection = m_Conn;
            cmd.Transaction = trans;
            try
            {
                cmd.Parameters.Add("@TaskId", SqlDbType.NVarChar).Value = TaskId;
                cmd.Parameters.Add("@SubId", SqlDbType.NVarChar).Value = SubId;
                cmd.Parameters.Add("@SubName", SqlDbType.NVarChar).Value = SubName;
                cmd.Parameters.Add("@WorkStationName", SqlDbType.NVarChar).Value = WorkStationName;
                cmd.Parameters.Add("@RightServerSerial", SqlDbType.NVarChar).Value = RightServerSerial;
                cmd.Parameters.Add("@UserId", SqlDbType.NVarChar).Value = data.UserId;
                cmd.Parameters.Add("@LogId", SqlDbType.Float).Value = TaskId;
                //写入日志
                cmd.CommandText = "SELECT top 1 csub_id FROM UA_TaskLog WHERE cTaskId = @TaskId";
                // A UA_TaskLog row is inserted only when none exists for this task id, so repeat
                // calls with the same id add no second row.
                if (cmd.ExecuteScalar() == null)
                {
                    //min版。Small版由于多用户链接的问题是允许多个Task的！
                    cmd.CommandText = "INSERT INTO UA_TaskLog (cSub_Id,cSub_Name,cStation,dInTime,cTaskId,TaskState,cAppServer) " +
                        "VALUES(@SubId ,@SubName,@WorkStationName, CONVERT(VarChar, getdate(), 121) ,@TaskId,'0',@RightServerSerial)";
                    cmd.ExecuteNonQuery();
                }

                // ADMIN logins write only the task row; other users also get a ua_Task_Common row
                // and a UA_Log row.
                if (data.UserId.ToUpper() != "ADMIN")//不是管理员，写操作日志信息
                {
                    // These two parameters are added only on this path, because only the
                    // statements below use them.
                    cmd.Parameters.Add("@AccID", SqlDbType.NVarChar).Value = data.AccID;
                    cmd.Parameters.Add("@AccYear", SqlDbType.SmallInt).Value = data.iYear;

                    // Delete-then-insert makes the task row for this task id and auth id match the
                    // latest call instead of adding a duplicate.
                    cmd.CommandText = "DELETE FROM ua_Task_Common WHERE cTaskId =@TaskId AND cAuth_Id=N'" + SYSREGID + "' ";
                    cmd.CommandText += ";INSERT INTO ua_Task_Common (cAcc_Id,iYear,cUser_Id,cAuth_Id,cStation,cTaskId,iLogId,cSub_Id,cAppServer) " +
                        "VALUES(@AccID,@AccYear,@UserId,'" + SYSREGID + "',@WorkStationName,@TaskId,@LogId,@SubId,@RightServerSerial)";
                    cmd.ExecuteNonQuery();

                    //日志目前只写系统管理模块
                    cmd.CommandText = "DELETE FROM UA_Log WHERE iLogId = @LogId";
                    cmd.CommandText += ";INSERT INTO UA_log VALUES(@AccID,@SubId,@UserId,'" + SYSREGID + "',@WorkStationName,GETDATE(),NULL,@LogId,@AccYear,0)";
                    cmd.ExecuteNonQuery();

                }

                trans.Commit();
            }
            catch (SqlException dbe)
            {
                // On a duplicate key the transaction is rolled back and the call returns normally.
                // Any other SqlException is rolled back and reported as ExceptionWriteTask. Only
                // SqlException is handled here.
                if (dbe.Number == 2601)//键值冲突
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch
                    { }
                }
                else
                {
                    try
                    {
                        trans.Rollback();
                    }
                    finally
                    {
                        // Thrown from finally, so callers see ExceptionWriteTask even when the
                        // rollback itself fails.
                        throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ExceptionWriteTask"), "U8.AA.LoginBO.ExceptionWriteTask");
                    }
                }
            }
        }

        
        /// <summary>
        /// 清除日志
        /// </summary>
        internal void ClearTaskLog(string TaskId)
        {
                // Undoes WriteTaskLog for one task id: it removes the task rows and closes the
                // UA_log row by setting Success and dOutTime. The batch runs without a
                // transaction, and every exception is swallowed, so callers get no sign of
                // failure.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_Conn;
                try
                {
                    //清除日志记录
                    cmd.Parameters.Add("@TaskId", SqlDbType.NVarChar).Value = TaskId;
                    cmd.Parameters.Add("@LogId", SqlDbType.Float).Value = TaskId;

                    cmd.CommandText = "DELETE FROM UA_Task_Special WHERE cTaskId =@TaskId";
                    cmd.CommandText += ";DELETE FROM ua_Task_Common WHERE cTaskId =@TaskId";
                    cmd.CommandText += ";DELETE FROM UA_TaskLog WHERE cTaskId =@TaskId";
                    cmd.CommandText += ";UPDATE UA_log SET Success=1,dOutTime= GETDATE() WHERE iLogId=@LogId AND cAuth_Id=N'" + SYSREGID + "'";
                    cmd.ExecuteNonQuery();

                }
                catch { }

        }

        /// <summary>
        /// 得到控制台名称。
        /// </summary>
        internal void GetSubName(string SubId, string LanguageID, ref SubSystemDataHead SSData)
        {
            // The cache is checked first. SubName is replaced only when the key is present, so a
            // value the caller already placed in SSData survives a cache miss.
            if(m_SubNameCollection.ContainsKey(SubId+"@"+LanguageID))
                SSData.SubName=(string)m_SubNameCollection[SubId+"@"+LanguageID];
            // An empty cached or incoming name also triggers the query, so an empty string never
            // short-circuits the lookup.
            if (SSData.SubName == null || SSData.SubName.Length == 0)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_Conn;
                try
                {
                    // LanguageID only selects the cache slot; the query reads a single cSub_Name
                    // for SubId whatever the language.
                    cmd.CommandText = "SELECT cSub_Name FROM UA_SubSys WHERE cSub_Id =@SubId";
                    cmd.Parameters.Add("@SubId", SqlDbType.NVarChar).Value = SubId;
                    SSData.SubName = (string)cmd.ExecuteScalar();
                    // No row gives null here. The CustomError thrown is not a SqlException, so it
                    // passes the catch below unchanged, and nothing is cached.
                    if (SSData.SubName == null)
                    {
                        object[] strArgs = { SubId };
                        throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.ExceptionSubID", strArgs), "U8.AA.LoginBO.ExceptionSubID", strArgs);
                    }
                    m_SubNameCollection[SubId+"@"+LanguageID] = SSData.SubName;
                }
                catch (SqlException)
                {
                    object[] strArgs = { SubId };
                    throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.ExceptionSubID", strArgs), "U8.AA.LoginBO.ExceptionSubID", strArgs);
                }
            }
        }

        //递归获取子权限
        private string GetEndSubAuths(string AuthId)
        {
            // AuthId is SQL text, either a quoted id list or a sub-select, placed inside IN(). If
            // some row has a parent in the set, the method recurses with this whole query as the
            // next set, going one level down per call. When a level has no children, its ids are
            // returned as a comma list. Example: A has children B and C, B has child D: 'A' leads
            // to {B,C}, which leads to {D}; D has no children, so "D" is returned.
            SqlCommand cmd = new SqlCommand();
            string result = string.Empty;
            cmd.Connection = m_Conn;
            try
            {
                string strSql="select cauth_id from ua_auth where csupauth_id in(" + AuthId + ")";
                cmd.CommandText = strSql;
                if (cmd.ExecuteScalar() == null)
                {
                    cmd.CommandText = "select cauth_id from ua_auth where cauth_id in(" + AuthId + ")";
                    SqlDataReader dr2 = cmd.ExecuteReader();
                    while (dr2.Read())
                    {
                        result += "," + (string)dr2["cauth_id"];
                    }
                    dr2.Close();
                    // Removes the leading comma added by the loop; an empty set stays empty.
                    result = result.TrimStart(",".ToCharArray());
                }
                else
                {
                    result = GetEndSubAuths(strSql);
                }
            }
            catch (SqlException de)
            {
                throw de;
            }
            return result;
        }

        /// <summary>
        /// Returns either a comma list of auth ids or a predicate literal: "1=1" for
        /// administrators, "1=2" when nothing is held or a SqlException occurs. Callers must handle
        /// both forms.
        /// </summary>
        internal string GetEndSubAuthsWithAuthID(string AuthId, string UserID,bool IsAdmin,string AccId,string AccYear)
        {
            string result = string.Empty;
            if (IsAdmin)
            {
                result = "1=1";
                return result;
            }
            try
            {
                //获取当前用户的所有角色
                string sGroups = "Select distinct cGroup_id from UA_Role where cuser_id=@UserID";


                // Doubling quotes keeps the id one string literal inside the IN() built by
                // GetEndSubAuths; null is treated as empty.
                result = GetEndSubAuths("'" + (AuthId ?? string.Empty).Replace("'", "''") + "'");

                // Turns "a,b" into "a','b", which the surrounding in('...') makes into
                // in('a','b'). An empty list becomes in(''), which matches nothing and ends as
                // "1=2".
                result = result.Replace(",", "','");

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_Conn;
                cmd.Parameters.Add("@AccId", SqlDbType.NVarChar).Value = AccId;
                cmd.Parameters.Add("@AccYear", SqlDbType.NVarChar).Value = AccYear;
                cmd.Parameters.Add("@UserID", SqlDbType.NVarChar).Value = UserID;
                // A right counts if it is held by the user directly or by any group listed for the
                // user in UA_Role, since group ids are matched against cuser_id.
                cmd.CommandText = "SELECT distinct(cAuth_Id) FROM UA_HoldAuth WHERE cAcc_Id = @AccId AND iYear=@AccYear  and (cUser_Id =@UserID" + " or cuser_id in (" + sGroups + ")) and cauth_id in('" + result + "')";

                result = string.Empty;

                SqlDataReader dr2 = cmd.ExecuteReader();
                while (dr2.Read())
                {
                    result += "," + (string)dr2["cAuth_Id"];
                }
                dr2.Close();

                result = result.TrimStart(",".ToCharArray());
            }
            catch (SqlException)
            {
                result = string.Empty;
            }

            if (result.Length == 0)
            {
                result = "1=2";
            }

            return result;
        }
        /// <summary>
        /// 验证在MIS中是否有此账套
        /// </summary>
        internal void ValidateEnvironmentVar(string AccId, string iYear, string DBName, string DBServerName, ref SelsaRo.U8.Framework.LoginContext.UserData userInfo)
        {

            // The account must exist in UA_Account; its name and enterprise type are copied into
            // userInfo. Then the operation date is resolved, the period month is found, and the
            // database is checked. Each missing item raises its own CustomError. CustomErrors
            // thrown inside pass the SqlException catch unchanged, while any SQL failure is
            // reported as NotExistAccount.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_Conn;
            try
            {
                cmd.Parameters.Add("@AccId", SqlDbType.NVarChar).Value = AccId;
                cmd.Parameters.Add("@iYear", SqlDbType.NVarChar).Value = iYear;
                cmd.Parameters.Add("@DBName", SqlDbType.NVarChar).Value = DBName;
                //读取账套信息
                cmd.CommandText = "SELECT cAcc_name, cEntType FROM UA_Account WHERE cAcc_Id = @AccId";
                using (SqlDataReader dr2 = cmd.ExecuteReader(CommandBehavior.SingleRow))
                {
                    if (!dr2.Read())
                    {
                        throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotExistAccount"), "U8.AA.LoginBO.NotExistAccount");//账套已经被删除
                    }
                    userInfo.AccName = dr2.GetString(0);
                    userInfo.EntTypeID = U8SystemInfo.ToEntTypeID(dr2.GetString(1));
                }//end using
                // When operDate equals this literal, it is replaced with the end date of period 12
                // of the year. CONVERT style 21 cut to char(10) gives yyyy-mm-dd. If no such
                // period exists, the literal remains and is parsed below.
                if (userInfo.operDate == "1899-01-01")
                {
                    cmd.CommandText = "SELECT  CONVERT(char(10), dEnd ,21) FROM UA_Period WHERE cAcc_id = @AccId AND iYear = @iYear AND iid = 12 AND  (bIsDelete=0 or bisdelete is null)";

                    object objId = cmd.ExecuteScalar();
                    if (objId != null)
                    {
                        userInfo.operDate = (string)objId;
                    }
                }

                // DateTime.Parse throws a FormatException, not caught here, if operDate is not a
                // readable date. The date is written into the SQL as yyyy-MM-dd.
                cmd.CommandText = "SELECT iId FROM UA_Period WHERE cAcc_Id = @AccId AND iYear=@iYear AND dBegin<='"
                    + System.DateTime.Parse(userInfo.operDate).ToString("yyyy-MM-dd")
                    + "' AND dEnd>='"
                    + System.DateTime.Parse(userInfo.operDate).ToString("yyyy-MM-dd")
                    + "'";


                object obj = cmd.ExecuteScalar();
                // When no period contains the date, the month defaults to 1, provided the year
                // still has an undeleted period.
                if (obj is System.DBNull || obj == null)
                {
                    userInfo.iMonth = 1;
                    cmd.CommandText = "SELECT top 1 iYear FROM UA_Period WHERE cAcc_Id = @AccId AND iYear=@iYear AND bIsDelete = 0";
                    if (cmd.ExecuteScalar() == null)
                    {
                        throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotExistAccYear"), "U8.AA.LoginBO.NotExistAccYear");//账套年度已经被删除
                    }
                }
                else
                {
                    userInfo.iMonth = int.Parse(obj.ToString());
                }


                //验证DB是否存在
                cmd.CommandText = "select top 1 1  from master..sysdatabases where name=@DBName";
                if (cmd.ExecuteScalar() == null)
                {
                    object[] strArgs = { AccId, iYear };
                    throw new CustomError(U8ResService.GetResFormatStringEx("U8.AA.LoginBO.NotExistDataBase", strArgs), "U8.AA.LoginBO.NotExistDataBase", strArgs);
                }

            }
            catch (SqlException)
            {
                throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotExistAccount"), "U8.AA.LoginBO.NotExistAccount");//账套已经被删除
            }


        }

        /// <summary>
        /// 验证用户是否为admin
        /// </summary>
        internal static void ValidateOper(string UserId, string SubId)
        {
            // The checks ignore case. ADMIN may log into subsystem AA only; every other user
            // passes.
            if (UserId.ToUpper() == "ADMIN" && SubId.ToUpper() != "AA")
            {
                throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.IsAdmin"), "U8.AA.LoginBO.IsAdmin");//admin无权登录业务系统
            }
        }

        /// <summary>
        /// Reads the first row of ua_OAmapU8. It builds an OLE DB connection string from source
        /// with the catalog set to master. For "data source=s;initial catalog=UfSystem;user id=u"
        /// it gives "PROVIDER=SQLOLEDB;data source=s;initial catalog=master;user id=u". No row, or
        /// an empty or null caccid, raises NotSetOAMapU8. SqlExceptions reach the caller unwrapped.
        /// </summary>
        internal void GetOAConnstring(ref string OAMapAcc,ref string OAConnstring)
         {
            SqlCommand cmd = new SqlCommand();
             cmd.Connection = m_Conn;
             SqlDataReader dr2=null;
             try
             {
                 cmd.CommandText = "select cInstance,cPassword,caccid from ua_OAmapU8";
                 dr2 = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow);
                 if (dr2.Read())
                 {
                     // OAConnstring is assigned before the caccid check, so the caller's variable
                     // is already changed when that check throws.
                     OAConnstring = source;

                     int initpos = OAConnstring.IndexOf("initial catalog=");
                     int endpos = OAConnstring.IndexOf(";", initpos);
                     OAConnstring = "PROVIDER=SQLOLEDB;" + OAConnstring.Substring(0, initpos + 16) + "master" + OAConnstring.Substring(endpos, OAConnstring.Length - endpos);

                     OAMapAcc = dr2.IsDBNull(2)?"":dr2.GetString(2);
                     if (OAMapAcc.Length == 0)
                     {
                         throw (new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotSetOAMapU8"), "U8.AA.LoginBO.NotSetOAMapU8"));//无OA映射关系
                     }
                 }
                 else
                 {
                     throw (new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.NotSetOAMapU8"), "U8.AA.LoginBO.NotSetOAMapU8"));//无OA映射关系
                 }
             }
             finally
             {
                 // The reader is closed on every path, including the CustomError throws above.
                 if (dr2 != null)
                 {
                     dr2.Close();
                 }
             }
         }
    }
    
}
