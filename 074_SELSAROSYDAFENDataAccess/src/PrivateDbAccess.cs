/*
 * Keeps a register of private databases through stored procedures on the account connection. It
 * can also create such a database, test connection details, look up the private database tied to a
 * firm, and import consolidation trees from a private database through a linked server. One
 * SqlDataAdapter built in the constructor holds two commands, each with its own connection.
 * Lookups reuse the select command and Fill. Insert, update and delete reuse the insert command:
 * they clear its parameters, open its connection if closed and call ExecuteNonQuery. Every
 * adapter-based method throws ObjectDisposedException once Dispose has set the adapter to null,
 * while the other methods open their own connections or hand off to DBConnString.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// Inherits from AccessBase, which also receives the constructor's connection string;
    /// GetAccConnStr and CreateSqlCommand are called unqualified and so come from that hierarchy.
    /// </summary>
    public class PrivateDbAccess : AccessBase
    {
        /// <summary>
        /// Connection string passed to the constructor, used here only to build the two adapter
        /// connections.
        /// </summary>
        private string cnnString;
        /// <summary>
        /// Shared adapter whose select and insert commands are reused by every registration method;
        /// null means the instance has been disposed.
        /// </summary>
        private SqlDataAdapter dsCommand;
        #region "Resource management block"

        /// <summary>
        /// Resource lookup for the user-facing error messages, fetched by key when SQL errors are
        /// translated into exceptions.
        /// </summary>
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #endregion "End of Resource management block"

        public PrivateDbAccess(string accConnStr): base(accConnStr)
		{
			try
			{
				cnnString = accConnStr;
                dsCommand = new SqlDataAdapter();
                // The select connection is never opened here; Fill opens a closed connection
                // itself and closes it again afterwards.
                dsCommand.SelectCommand = CreateSqlCommand();
                dsCommand.SelectCommand.Connection = new SqlConnection(cnnString);

                // The insert command gets a second SqlConnection built from the same string. The
                // mutation methods open it explicitly and it stays open between calls until
                // Dispose.
                dsCommand.InsertCommand = CreateSqlCommand();
                dsCommand.InsertCommand.Connection = new SqlConnection(cnnString);

                // Maps the default source table name "Table" to "DbRegister". Fill calls that give
                // no table name, such as GetPrivateDbByID and GetAll, therefore put their rows
                // into a table called DbRegister.
                dsCommand.TableMappings.Add("Table", "DbRegister");
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Releases both connections, both commands and the adapter. A second call does nothing,
        /// because the adapter is already null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(true);
        }
        /// <summary>
        /// Only the disposing path releases anything. For each command the connection is disposed
        /// first, then the command, and the adapter last.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (dsCommand != null)
                {
                    if (dsCommand.SelectCommand != null)
                    {
                        if (dsCommand.SelectCommand.Connection != null)
                            dsCommand.SelectCommand.Connection.Dispose();
                        dsCommand.SelectCommand.Dispose();
                    }
                    if (dsCommand.InsertCommand != null)
                    {
                        if (dsCommand.InsertCommand.Connection != null)
                            dsCommand.InsertCommand.Connection.Dispose();
                        dsCommand.InsertCommand.Dispose();
                    }
                    dsCommand.Dispose();
                    // Setting the field to null is what the guard at the top of every
                    // adapter-based method checks.
                    dsCommand = null;
                }
            }
        }

        /// <summary>
        /// Insert new private database
        /// </summary>
        /// <param name="dbRegisterCode">Private database code</param>
        /// <param name="computer">Computer name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="dbName">Database name</param>
        /// <param name="dbUser">Database user name</param>
        /// <param name="pwd">User password</param>
        /// <param name="memo">Private database description</param>
        /// <returns>True, success; False, fail</returns>
        public bool InsertPrivateDb(string dbRegisterCode, string computer, string instance, string dbName,
            string dbUser, string pwd, string memo)
        {
            // Calls made after Dispose fail here rather than with a NullReferenceException on the
            // missing adapter.
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // Insert, update and delete all share InsertCommand, so parameters from an earlier
                // call on the same instance are cleared before the new ones are added.
                SqlCommand cmd = dsCommand.InsertCommand;
                cmd.Parameters.Clear();
                cmd.CommandText = "HB_RE_InsertNewPrivateDb";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@DbRegisterCode", dbRegisterCode));
                cmd.Parameters.Add(new SqlParameter("@Computer", computer));
                cmd.Parameters.Add(new SqlParameter("@Instance", instance));
                cmd.Parameters.Add(new SqlParameter("@DBName", dbName));
                cmd.Parameters.Add(new SqlParameter("@DbUser", dbUser));
                cmd.Parameters.Add(new SqlParameter("@Pwd", pwd));
                cmd.Parameters.Add(new SqlParameter("@Memo", memo));

                // The connection is opened only when closed, so repeated calls on one instance
                // reuse the same open connection.
                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();
                try
                {
                    int rows = cmd.ExecuteNonQuery();
                    // Success means exactly one affected row. For example, a call affecting 0 rows
                    // returns false, not an exception.
                    if (rows != 1)
                        return false;
                    else
                        return true;
                }
                catch (SqlException sqlex)
                {
                    //主键重复异常
                    if (sqlex.Number == 2627)
                    {
                        // For error 2627 the first error's message text decides the outcome. Text
                        // containing PRIMARY gives the code-already-exists message, text
                        // containing UNIQUE gives the database-already-exists message, and text
                        // with neither falls through.
                        if (sqlex.Errors[0].Message.IndexOf(@"PRIMARY") >= 0)
                            throw new PrivateDbAlreadyHaveException(resMgr.GetString("Error.PrivateDbCodeAlreadyExist"));
                        //唯一约束异常
                        if (sqlex.Errors[0].Message.IndexOf(@"UNIQUE") >= 0)
                            throw new PrivateDbAlreadyHaveException(resMgr.GetString("Error.PrivateDbAlreadyExist"));
                    }
                }
                // Reached when a SqlException from ExecuteNonQuery did not match either text
                // check; the caller then sees false rather than an exception.
                return false;
            }
            catch (Exception ex)
            {
                // The PrivateDbAlreadyHaveException thrown from the inner catch passes through
                // here and is rethrown, as are connection failures and parameter errors.
                throw ex;
            }
        }

        /// <summary>
        /// Update private database
        /// </summary>
        /// <param name="privateDbID">Private database ID</param>
        /// <param name="dbRegisterCode">Private database code</param>
        /// <param name="computer">Computer name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="dbName">Database name</param>
        /// <param name="dbUser">Database user name</param>
        /// <param name="pwd">User password</param>
        /// <param name="memo">Private database description</param>
        /// <returns>True, success; False, fail</returns>
        public bool UpdatePrivateDb(int privateDbID, string dbRegisterCode, string computer, string instance,
            string dbName, string dbUser, string pwd, string memo)
        {
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // Shares the insert command with InsertPrivateDb and DeletePrivateDb; the
                // parameters are cleared before any are added, so setting CommandText first does
                // no harm.
                SqlCommand cmd = dsCommand.InsertCommand;
                cmd.CommandText = "HB_RE_UpdatePrivateDbByID";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                // The row to change is identified by @DbRegisterID, and every other column value
                // is sent again in full.
                cmd.Parameters.Add(new SqlParameter("@DbRegisterID", privateDbID));
                cmd.Parameters.Add(new SqlParameter("@DbRegisterCode", dbRegisterCode));
                cmd.Parameters.Add(new SqlParameter("@Computer", computer));
                cmd.Parameters.Add(new SqlParameter("@Instance", instance));
                cmd.Parameters.Add(new SqlParameter("@DBName", dbName));
                cmd.Parameters.Add(new SqlParameter("@DbUser", dbUser));
                cmd.Parameters.Add(new SqlParameter("@Pwd", pwd));
                cmd.Parameters.Add(new SqlParameter("@Memo", memo));

                // Unlike InsertPrivateDb, the SqlException handler below surrounds this Open as
                // well. A SQL error while connecting therefore also ends in the 2627 check or in
                // false.
                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();
                int rows = cmd.ExecuteNonQuery();

                // Exactly one changed row counts as success; a missing ID gives 0 rows and false.
                if (rows == 1)
                {
                    return true;
                }
                return false;
            }
            catch (SqlException sqlex)
            {
                //主键重复异常
                if (sqlex.Number == 2627)
                {
                    // Uses the same PRIMARY and UNIQUE message mapping as InsertPrivateDb.
                    // Exceptions that are not SqlException are not caught in this method and reach
                    // the caller unchanged.
                    if (sqlex.Errors[0].Message.IndexOf(@"PRIMARY") >= 0)
                        throw new PrivateDbAlreadyHaveException(resMgr.GetString("Error.PrivateDbCodeAlreadyExist"));
                    //唯一约束异常
                    if (sqlex.Errors[0].Message.IndexOf(@"UNIQUE") >= 0)
                        throw new PrivateDbAlreadyHaveException(resMgr.GetString("Error.PrivateDbAlreadyExist"));
                }
                // Any other SqlException is swallowed and reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Get private database by ID
        /// </summary>
        /// <param name="privateDbID">Private database ID</param>
        /// <returns>Private database info</returns>
        public DataSet GetPrivateDbByID(int privateDbID)
        {
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // A fresh DataSet on every call; nothing is cached on the instance.
                DataSet ds = new DataSet();

                // Lookups share SelectCommand, so its parameters from an earlier call on the same
                // instance are cleared first.
                SqlCommand cmd = dsCommand.SelectCommand;
                cmd.CommandText = "HB_RE_GetPrivateDbByID";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PrivateDbID", privateDbID));

                // Through the constructor's mapping the rows land in a table named DbRegister.
                dsCommand.Fill(ds);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取私有数据库绑定的集团信息
        /// </summary>
        /// <param name="privateDbCode">Private Database Code</param>
        /// <returns>All related Firms</returns>
        public DataSet GetDBFirmsByDBCode(string privateDbCode)
        {
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                DataSet ds = new DataSet();

                // Shares the select command with the other lookups, so its text and parameter are
                // replaced on each call.
                SqlCommand cmd = dsCommand.SelectCommand;
                cmd.CommandText = "HB_RE_GetDBFirmsByDBCode";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PrivateDbCode", privateDbCode));

                // An explicit source table name bypasses the DbRegister mapping, so rows land in a
                // table called DbFirmsDetail.
                dsCommand.Fill(ds, "DbFirmsDetail");
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  获取私有数据库列表
        /// </summary>
        /// <returns>私有数据库列表</returns>
        public PrivateDbData GetAll()
        {
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // Filled directly into the typed PrivateDbData; the constructor's mapping sends
                // the rows to its DbRegister table.
                PrivateDbData privateDbData = new PrivateDbData();

                SqlCommand cmd = dsCommand.SelectCommand;
                cmd.CommandText = "HB_RE_GetPrivateDBList";
                // The list procedure takes no parameters, but clearing is still needed to drop
                // those left by an earlier lookup on the shared command.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                dsCommand.Fill(privateDbData);

                return privateDbData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete private database
        /// </summary>
        /// <param name="privateDbID">Private dabase ID</param>
        /// <returns>True, success; False, fail</returns>
        public bool DeletePrivateDb(int privateDbID)
        {
            if (dsCommand == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // Delete also runs through the insert command and its connection, which stays open
                // after the call.
                SqlCommand cmd = dsCommand.InsertCommand;
                cmd.CommandText = "HB_RE_DeletePrivateDbByID";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PrivateDbID", privateDbID));

                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();
                try
                {
                    int rows = cmd.ExecuteNonQuery();

                    // As with insert, exactly one deleted row counts as success.
                    if (rows != 1)
                        return false;
                    else
                        return true;
                }
                catch (SqlException sqlex)
                {
                    //私有数据库已经有分析公司关联上、不允许删除
                    if (sqlex.Number > 0)
                    {
                        // Any SqlException with a positive Number, not only one particular error,
                        // becomes PrivateDbDeleteException with the resource message. Otherwise
                        // the method goes on to return false.
                        throw new PrivateDbDeleteException(resMgr.GetString("Error.PrivateDbParaDeleteFailure"));
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Create new private database
        /// </summary>
        /// <param name="computer">Machine name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="dbName">Database name</param>
        /// <param name="dbUser">User name</param>
        /// <param name="pwd">Password</param>
        /// <returns>True, success; False, fail</returns>
        public bool CreatePrivateDb(string computer, string instance, string dbName, string dbUser, string pwd)
        {
            // Builds the connection string by concatenation. For example, computer SRV01, instance
            // INST, user u and password p give "server=SRV01\INST; User ID=u; Password=p;
            // database=master;Connection Reset=FALSE". With an empty instance the part from the
            // backslash on is left out.
            string connectionString = "server=" + computer;
            // instance must not be null: its Length is read before the try, so a null instance
            // throws NullReferenceException.
            if (instance.Length > 0)
                connectionString = connectionString + "\\" + instance;

            connectionString = connectionString + "; User ID=" + dbUser;
            connectionString = connectionString + "; Password=" + pwd;

            // Connects to master because the target database may not exist yet.
            connectionString += "; database=master";
            connectionString += ";Connection Reset=FALSE";

            try
            {
                SqlConnection conn = new SqlConnection(connectionString);
                if (conn.State == ConnectionState.Closed)
                    conn.Open();
                // Inside CREATE DATABASE the name sits in brackets with each ] doubled, so it
                // stays one identifier. The existence check compares the unaltered name through
                // @DbName. An existing database makes the statement do nothing, and the method
                // still returns true.
                SqlCommand cmd = CreateSqlCommand("IF NOT EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = @DbName) CREATE DATABASE [" + dbName.Replace("]", "]]") + "]");
                cmd.Parameters.Add(new SqlParameter("@DbName", dbName));
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the connection or creating the database, is
                // replaced by a new Exception whose message names the computer, instance and
                // database. The original exception is not attached.
                throw new Exception("不能在 " + computer + "\\" + instance + " 上创建 " + dbName + " 私有数据库。");
            }
        }

        /// <summary>
        /// Test the connection to the database
        /// </summary>
        /// <param name="computer">Machine name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="dbName">Database name</param>
        /// <param name="dbUser">User name</param>
        /// <param name="pwd">Password</param>
        /// <param name="encrypted">Decrypt the data before testing DB connection string</param>
        /// <returns>True, success; False, fail</returns>
        public bool TestConnString(string computer, string instance, string dbName, string dbUser,
            string pwd, bool encrypted)
        {
            try
            {
                // Passes every argument unchanged to DBConnString, including the encrypted flag;
                // both handlers below simply rethrow.
                return DBConnString.TestConnString(
                                                computer,
                                                instance,
                                                dbName,
                                                dbUser,
                                                pwd,
                                                encrypted);
            }
            catch (DbConnectionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Test if the database version is 5.0 or not
        /// </summary>
        /// <param name="computer">Machine name</param>
        /// <param name="instance">Instance name</param>
        /// <param name="dbName">Database name</param>
        /// <param name="dbUser">User name</param>
        /// <param name="pwd">Password</param>
        /// <param name="encrypted">Password encrypted before testing DB connection string</param>
        /// <returns>True, 5.0; False, not 5.0</returns>
        public bool TestDBVersion(string computer, string instance, string dbName, string dbUser,
            string pwd, bool encrypted)
        {
            try
            {
                // Same pass-through as TestConnString, but to DBConnString.TestDBVersion; its
                // result is returned as is.
                return DBConnString.TestDBVersion(
                                                computer,
                                                instance,
                                                dbName,
                                                dbUser,
                                                pwd,
                                                encrypted);
            }
            catch (DbConnectionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过公司代码获取对应的私有数据库
        /// </summary>
        /// <param name="strFirmCode">公司代码</param>
        /// <returns>通过公司代码关联的私有数据库</returns>
        public PrivateDbData GetPrivateDBByFirmCode(string strFirmCode)
        {
            // Works on its own adapter and connection from GetAccConnStr rather than the shared
            // one, so it does not check for disposal.
            PrivateDbData privateDbData = new PrivateDbData();

            // Joins the register to the analysis firm on the private database code. A null
            // Instance is returned as an empty string, and FirmCount is the constant 1 on every
            // row.
            string strTemp = "SELECT d.DbRegisterID,d.DbRegisterCode,d.Computer,isnull(d.Instance,'') as Instance,d.DbName,"
                + "d.DbUser,d.Pwd ,1 as FirmCount FROM (HB_DbRegister d "
                + " INNER JOIN HB_AnalyseFirm a ON d.DbRegisterCode = a.PrivateDBCode) "
                + " WHERE a.AnalyseFirmCode = @FirmCode";
            SqlDataAdapter myAdapter = null;
            SqlConnection myConn = new SqlConnection(GetAccConnStr());
            try
            {
                myAdapter = new SqlDataAdapter(strTemp, myConn);
                // A null firm code is sent as an empty string so the parameter always carries a
                // value.
                myAdapter.SelectCommand.Parameters.Add(new SqlParameter("@FirmCode", (object)strFirmCode ?? string.Empty));
                // Fill opens myConn itself and closes it again when done.
                myAdapter.Fill(privateDbData, "DbRegister");

                if (privateDbData.Tables["DbRegister"].Rows.Count > 0)
                {
                    foreach (DataRow dr in privateDbData.Tables["DbRegister"].Rows)
                    {
                        // Each stored password is replaced in place by its decrypted form. The
                        // returned set therefore holds decrypted passwords, and the changed rows
                        // count as modified.
                        dr["Pwd"] = (new EnDecryptStrings()).DecryptString(dr["Pwd"].ToString());
                    }
                }

                return privateDbData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether Fill succeeded or threw: it disposes the connection, then the
                // command, then the adapter.
                if (myAdapter != null)
                {
                    if (myAdapter.SelectCommand != null)
                    {
                        if (myAdapter.SelectCommand.Connection != null)
                        {
                            myAdapter.SelectCommand.Connection.Dispose();
                        }
                        myAdapter.SelectCommand.Dispose();
                    }
                    myAdapter.Dispose();
                    myAdapter = null;
                }
            }
        }

        /// <summary>
        /// 把指定私有数据库中的集团信息立刻导入到当前账套
        /// </summary>
        /// <param name="dbName">Database</param>
        /// <param name="svr">Server and instance</param>
        /// <param name="user">User name</param>
        /// <param name="pwd">Password</param>
        /// <returns>Result True/False</returns>
        public bool BuildFirmSortBFromPrivateDB(string dbName, string svr, string user, string pwd)
        {
            //使用LinkServerServer获取数据
            string LinkServerConn = " if NOT exists(select * from master.dbo.sysservers where srvname = 'LinkServer_SYDAFEN_870') "
            + "BEGIN "
                + "		EXEC sp_addlinkedserver @server='"
                + "LinkServer_SYDAFEN_870'"
                + ", @srvproduct='', @provider='SQLOLEDB', @datasrc="
                + "@Svr"

                + "		EXEC sp_addlinkedsrvlogin "
                + "'LinkServer_SYDAFEN_870'"
                + ", 'false', NULL, "
                + "@User"
                + ", "
                + "@Pwd"

                + " END";
            // Undoes the linked-server setup by first removing the login mapping and then the
            // linked server itself; it is run from the finally block below.
            string LinkServerDrop = " EXEC sp_droplinkedsrvlogin 'LinkServer_SYDAFEN_870',null "
            + "EXEC sp_dropserver 'LinkServer_SYDAFEN_870', null ";
            // Escapes the database name for the bracketed four-part names in the batch below. A
            // null name becomes an empty string, and each ] is doubled.
            string quotedDbName = (dbName ?? string.Empty).Replace("]", "]]");
            // The batch first copies into #Tmp every remote consolidation tree that has no firm
            // sort yet, ordered by sort ID. It ends quietly if there are none, and raises an error
            // if no copied row matches the current account's SampleAttrib and Company rows. The
            // cursor then relies on that ordering: the first row of each new ConSortID creates a
            // root, marks the sort active and writes the new IDs back to the remote tables. Later
            // rows with the same ConSortID add entity nodes under that root. For example,
            // ConSortIDs 5, 5, 7 give root, entity, root.
            string buildSql =
            " DECLARE @FirmSortID  int  "
                + " DECLARE @ConSortID  int  "
                + " DECLARE @SortName nvarchar(50) "
                + " DECLARE @SampleID int "
                + " DECLARE @SampleName nvarchar(50) "
                + " DECLARE @NodeCode nvarchar(20) "
                + " DECLARE @NodeName nvarchar(20) "
                + " DECLARE @FirmName nvarchar(20) "
                + " DECLARE @FatherID int "
                + " DECLARE @RootID int "
                + " DECLARE @VersionID int "
                + " Declare @NodeID int "
                + " DECLARE @Stamp  bigint "
                + " DECLARE @EntityFirmSortID int "
                + " DECLARE @EntityVersionID int "
                + " DECLARE @EntityRootID int "
                + " DECLARE @EntityFatherID int "
                + " DECLARE @LastConSortID int "
                + " SET @LastConSortID = 0 "
                //把需要插入的合并树存到临时表
                + " CREATE TABLE #Tmp("
                + "		ConSortID int,"
                + "		SampleID int,"
                + "		SampleName nvarchar(50),"
                + "		NodeName nvarchar(50),"
                + "		nodecode nvarchar(50) COLLATE Chinese_PRC_CI_AS,"
                + "		firmname nvarchar(50) COLLATE Chinese_PRC_CI_AS,nodeproperty nchar(1) ) "
                + " Insert Into #Tmp(ConSortID,SampleID,SampleName,NodeName,nodecode,firmname)"
                + "		SELECT b.SortID as ConSortID, c.SampleID as SampleID,c.SampleName as SampleName,c.SortName + '_' + c.SampleName as NodeName,"
                + "		joinfirmcode as NodeCode, joinfirmname as FirmName"
                + "		FROM LinkServer_SYDAFEN_870.[" + quotedDbName + "].dbo.consolidateinstanceson a"
                + "		INNER JOIN LinkServer_SYDAFEN_870.[" + quotedDbName + "].dbo.consolidateinstance b"
                + "		on a.instanceid = b.id"
                + "		INNER JOIN LinkServer_SYDAFEN_870.[" + quotedDbName + "].dbo.consolidatesort c"
                + "		on b.sortid =c.id where (c.firmsortid is null or c.firmsortid=0) order by b.sortid,during desc"
                + " IF (SELECT Count(*) FROM #Tmp)=0 Return "
            //判断公司引用的私有库是不是目前帐套使用的私有库,如果不是则报错
                + " IF (SELECT Count(*) FROM SampleAttrib "
                + "  inner join #Tmp on SampleAttribID = SampleID AND SName = SampleName "
                + "inner join Company ON NodeCode = cComCode) <=0 "
                + " BEGIN"
                + "		raiserror('分析公司引用的私有库不是目前帐套的私有库,请检查私有库的参数!',16,1)"
                + "		drop table #tmp"
                + "		return "
                + " END"
                //以上检查通过后才进行导入集团的操作
                + " DECLARE authors_cursor CURSOR FOR "
                + "SELECT ConSortID,SampleID,NodeName,NodeCode,FirmName,"
                + "		null as FahterID,0 as RootID,0 as VersionID,"
                + "		0 as NodeID,0 as Stamp from #Tmp "
                + " OPEN authors_cursor  "
                + " FETCH NEXT FROM authors_cursor "
                + "	INTO @ConSortID,@SampleID, @NodeName,@NodeCode,@FirmName,@FatherID,@RootID,@VersionID,@NodeID,@Stamp"
                + "	WHILE @@FETCH_STATUS = 0"
                + "	BEGIN"
                + "		Print @ConSortID"
                + "		IF @ConSortID<>@LastConSortID"
                + "			BEGIN"
                + "				EXEC HB_FS_InsertRoot @NodeCode,@NodeName,@FatherID,@RootID,@VersionID,@FirmSortID,@NodeID,@Stamp"
                + "				SELECT TOP 1 @EntityVersionID = VersionID, @EntityFirmSortID = SortID, @EntityFatherID = NodeID,"
                + "					@EntityRootID = RootID"
                + "				FROM HB_FirmSort_Entity order by nodeid desc"
                + "				Update HB_FirmSort SET Status = 1 WHERE SortID= @EntityFirmSortID "
                + "				Update LinkServer_SYDAFEN_870.[" + quotedDbName + "].dbo.consolidatesort "
                + "					SET FirmSortID = @EntityFirmSortID, "
                + "					FirmSortName = @NodeName,"
                + "					FirmCode = @NodeCode,"
                + "					FirmName = @FirmName "
                + "				WHERE [ID] = @ConSortID "
                + "				 Update LinkServer_SYDAFEN_870.[" + quotedDbName + "].dbo.consolidateinstance "
                + "					SET FirmSortID = @EntityFirmSortID, "
                + "					FirmSortVersionID = @EntityVersionID "
                + "				WHERE SortID = @ConSortID "
                + "				SET @LastConSortID = @ConSortID"
                + "			END" //公司合并树和集团树连接形成一课公司的合并树
                + "		ELSE "
                + "		BEGIN "
                + "			if NOT exists(select nodeid from HB_FirmSort_Entity where VersionID=@EntityVersionID and nodecode=@NodeCode) "
            + "			EXEC HB_FS_InsertEntity @NodeCode,'',@EntityFatherID,@EntityRootID,@EntityFirmSortID,@EntityVersionID,@NodeID,@Stamp "
            + "		END "    //例如一个集团的多个子公司引用相同公司的合并树
                + "     FETCH NEXT FROM authors_cursor "
                + "     INTO @ConSortID,@SampleID, @NodeName,@NodeCode,@FirmName,@FatherID,@RootID,@VersionID,@NodeID,@Stamp "
                + "  END "
                + "  CLOSE authors_cursor "
                + "  DEALLOCATE authors_cursor "
                + "  Drop table #Tmp ";
            // Declared outside the try so that the finally block can reach them.
            SqlCommand myCmd = null;
            SqlCommand linkServerCmd = null;
            SqlCommand linkServerDropCmd = null;
            // All three commands share this one connection, so they run on a single session in
            // order: create the link, import, then drop the link.
            SqlConnection myConn = new SqlConnection(GetAccConnStr());
            try
            {
                myCmd = new SqlCommand(buildSql, myConn);
                linkServerCmd = new SqlCommand(LinkServerConn, myConn);
                // Server, user and password reach the linked-server batch as parameters, with null
                // sent as an empty string.
                linkServerCmd.Parameters.Add(new SqlParameter("@Svr", (object)svr ?? string.Empty));
                linkServerCmd.Parameters.Add(new SqlParameter("@User", (object)user ?? string.Empty));
                linkServerCmd.Parameters.Add(new SqlParameter("@Pwd", (object)pwd ?? string.Empty));
                linkServerDropCmd = new SqlCommand(LinkServerDrop, myConn);

                if (myCmd.Connection.State == ConnectionState.Closed)
                    myCmd.Connection.Open();

                // Creates the linked server and its login only if no server of that name is
                // registered yet.
                linkServerCmd.ExecuteNonQuery();//建立连接
                // Pauses one second after the linked-server step before the import batch runs.
                System.Threading.Thread.Sleep(1000);
                // A raiserror in the batch, such as the account mismatch check, surfaces here as a
                // SqlException and is handled by the catch below.
                myCmd.ExecuteNonQuery();

                // Also returned when #Tmp was empty and the batch ended early without importing
                // anything.
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, SQL or not, is replaced by a CommonException whose cause and
                // resolution text come from resources; the original exception is not attached.
                CommonException cExc = new CommonException();
                cExc.ErrorCause = resMgr.GetString("Error.BuildFirmSortFromPrivateDB");
                cExc.ErrorResolve = resMgr.GetString("Error.BuildFirmSortFromPrivateDB.Resolve");
                throw cExc;
            }
            finally
            {
                //关闭连接
                linkServerDropCmd.ExecuteNonQuery();

                // The linked-server drop above runs in this finally block for both outcomes while
                // myConn is still open. Only after it does this step dispose the connection.
                if (myCmd != null)
                {
                    if (myCmd.Connection != null)
                    {
                        myCmd.Connection.Dispose();
                    }
                    myCmd = null;
                }
            }
        }
    }
}
