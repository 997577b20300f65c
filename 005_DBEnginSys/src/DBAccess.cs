/*
 * Runs upgrade files against a list of SQL Server databases and records which patch configs were
 * applied to each one. ExcuteSqlFile first copies the version, the connection prefixes and the
 * install path from SpusConfig into fields. It then drops tempdb user tables and, for each
 * Database, opens one SqlClient connection whose name is the prefix plus DBName. The files run in
 * list order, and UA_PatchList rows are then written through a separate connection to master.
 * Names ending in .sql are split on GO lines, and each file runs in its own transaction; any other
 * name is created as a COM object over a late-bound ADO connection. Progress goes out through
 * ProcessMsg, and static helpers test connection strings and run one-off queries.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelsaRo.U8.Framework;

namespace DBEnginSys
{
    public class DBAccess
    {

        /// <summary>
        /// Receives the text to show, the file or COM name, and a position: the running SQL script
        /// count for SQL files, or -1 for COM objects.
        /// </summary>
        public delegate void ProcessEventHandler(string txt, string fileName, int icount);
        /// <summary>
        /// Raised through OnProcessEvent before each SQL file starts and after each COM object
        /// succeeds.
        /// </summary>
        public event ProcessEventHandler ProcessMsg;


        /// <summary>
        /// Prefix to which a database name is appended (for example prefix + "master"), so it has
        /// to end where the catalog value goes; ClearTempData uses it with nothing appended.
        /// </summary>
        string sqlClientConnectionStr = "";//sqlclient方式连接字符串
        /// <summary>
        /// Same appending rule as above; it is used only to open the late-bound ADO connection for
        /// COM entries.
        /// </summary>
        string adoConnectionStr = "";//ado方式连接字符串
        /// <summary>
        /// Read by BeforU870: versions below 8.7 skip both batch rewriting and language filtering.
        /// </summary>
        string u8Version = "";//U8版本号

        /// <summary>
        /// Rewrites each batch in GetExecSql when the version is 8.7 or later.
        /// </summary>
        ITransSqlScript u8trans = new TransSqlScript();

        /// <summary>
        /// Root folder; GetExecSql passes its Admin\UFDBTMP\ subfolder to the rewriter.
        /// </summary>
        string u8Path = "";//U8安装路径
        /// <summary>
        /// Incremented once per SQL file that passes the language check, and sent as the event
        /// position; nothing in this class resets it, so it keeps counting across calls on one
        /// instance.
        /// </summary>
        int _scriptIndex = 0;//计数变量

        /// <summary>
        /// Kept for SavePatchFlagToDB, which records one UA_PatchList row per entry in ConfigFiles.
        /// </summary>
        DBConfig _dbConfig = null;
        SpusConfig _spusConfig = null;

        /// <summary>
        /// Created only when showProgress is true and stays null otherwise, which is why every
        /// dispose is guarded by a null check.
        /// </summary>
        Progress progress = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DBAccess()
        {

        }

        /// <summary>
        /// 执行脚本
        /// </summary>
        /// <param name="dbConfig">补丁配置文件集合</param>
        /// <param name="spusConfig">补丁升级工具配置文件</param>
        /// <param name="showProgress">是否显示升级进度窗口</param>
        public void ExcuteSqlFile(DBConfig dbConfig, SpusConfig spusConfig, bool showProgress)
        {
            // These fields must be set before the overload below runs, because ClearTempData,
            // GetExecSql, LanguageMatch and SavePatchFlagToDB all read them.
            this._dbConfig = dbConfig;
            this._spusConfig = spusConfig;
            this.u8Version = spusConfig.U8Version;
            this.sqlClientConnectionStr = spusConfig.SqlClientConnectionStr;
            this.adoConnectionStr = spusConfig.AdoConnectionStr;
            this.u8Path = spusConfig.SetupPath;
            try
            {
                ExcuteSqlFile(dbConfig.DatabaseList, showProgress);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 执行文件集合，即数据库集合
        /// </summary>
        /// <param name="databaseList"></param>
        /// <param name="showProgress"></param>
        private void ExcuteSqlFile(ArrayList databaseList, bool showProgress)
        {
            try
            {
                string strCnn = "";
                string strAdoCnn = "";

                ClearTempData();//清除临时表

                // The window is built with this instance and a total that counts every SqlFiles
                // and ComList entry across all databases.
                if (showProgress)
                {
                    //显示进度
                    progress = new Progress(this, GetScriptCount(databaseList));
                    progress.Show();
                }

                //循环处理每个库
                foreach (Database db in databaseList)
                {
                    // The start entry is logged when either list has items, while the end entry
                    // below needs SqlFiles only.
                    if (db.SqlFiles.Count > 0 || db.ComList.Count > 0)
                    {
                        Common.WriteServieLog("开始升级数据库 " + db.DBName);
                    }
                    // Example: a prefix ending in "initial catalog=" plus DBName "ufdata_001_abcd"
                    // gives a string whose catalog is that database; GetDBName later reads the
                    // name back from it.
                    strCnn = sqlClientConnectionStr + db.DBName;
                    strAdoCnn = adoConnectionStr + db.DBName;

                    //执行脚本集合
                    ExecuteOneDBSql(db.SqlFiles, strCnn, strAdoCnn);

                    //保存执行记录到数据库
                    SavePatchFlagToDB(db);

                    // SavePatchFlagToDB has already run for every database, including ones with no
                    // files; only an exception from ExecuteOneDBSql skips it, because that
                    // exception ends the loop.
                    if (db.SqlFiles.Count > 0)
                    {
                        Common.WriteServieLog("结束升级数据库 " + db.DBName);
                    }
                }
                if (progress != null)
                {
                    progress.Dispose();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on success and on failure, so the window is disposed even when a file
                // throws and the exception reaches the caller.
                if (progress != null)
                {
                    progress.Dispose();
                }
            }
        }

        /// <summary>
        /// 执行单数据库升级脚本
        /// </summary>
        /// <param name="sqlFiles">脚本文件</param>
        /// <param name="conStr">sqlclient库连接字符串</param>
        /// <param name="adoConStr">ado库连接字符串</param>
        private void ExecuteOneDBSql(ArrayList sqlFiles, string conStr, string adoConStr)
        {
            if (sqlFiles.Count == 0)
            {
                return;
            }

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = conStr;
            // The connection opens before the try, so a failure to open it, or an error from
            // GetDBLanguages, propagates without the wrapping below.
            conn.Open();
            // Parsed from the initial catalog entry; an empty result makes ExcuteCom return
            // without running any COM entry.
            string dbName = GetDBName(conStr);
            // The list is empty for databases not named ufdata_... and for versions below 8.7;
            // LanguageMatch accepts every file in those cases anyway.
            ArrayList dbLanguages = GetDBLanguages(conn, dbName);
            // Passed in as null; ExcuteSingleSql begins its own transaction for each file, so this
            // variable stays null here.
            SqlTransaction trans = null;
            try
            {
                foreach (string fileName in sqlFiles)
                {
                    // Any name not ending in .sql (in any case) is treated as a COM ProgID, so COM
                    // names placed in SqlFiles run in list order between the scripts.
                    if (!fileName.ToLower().EndsWith(".sql"))//com
                    {
                        ExcuteCom(dbName, fileName, adoConStr);
                    }
                    else//sql
                    {
                        // Scripts that fail the language check raise no event and do not advance
                        // _scriptIndex.
                        if (LanguageMatch(dbName, fileName, dbLanguages))
                        {
                            ExcuteSingleSql(fileName, conn, trans);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Wraps any file failure, including one already wrapped by ExcuteCom or
                // ExcuteSingleSql, so the message nests both texts; the first failure stops the
                // remaining files.
                string strErr = e.Message;
                throw new Exception("数据库库升级出现错误！" + strErr + "\n数据库升级失败。");
            }
            finally
            {
                // The connection is closed and disposed whether or not a file failed.
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 执行单个com文件
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="comName">com文件名</param>
        /// <param name="strAdoCnn">ado库连接字符串</param>
        private void ExcuteCom(string dbName, string comName, string strAdoCnn)
        {
            ArrayList comList = new ArrayList();
            comList.Add(comName);
            try
            {
                // Puts the single name into a list so that the list overload applies its
                // blank-name and empty-database checks.
                ExcuteCom(dbName, comList, strAdoCnn);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 依次执行com文件
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="comList">com文件集合</param>
        /// <param name="strAdoCnn">ado库连接字符串</param>
        private void ExcuteCom(string dbName, ArrayList comList, string strAdoCnn)
        {
            // Returns silently when the database name is empty, which happens when GetDBName finds
            // no initial catalog entry.
            if (dbName == "" || comList.Count == 0)
            {
                return;
            }
            foreach (string comName in comList)
            {
                if (comName.Trim() == "")
                {
                    continue;
                }
                try
                {
                    // A new late-bound ADO Connection is created for each COM name and opened with
                    // the ADO connection string.
                    Object Cnn = Microsoft.VisualBasic.Interaction.CreateObject("ADODB.Connection", "");


                    /*
                     * connection.CommandTimeout 执行命令等待对服务器的响应时间，默认情况下设置为30秒,设置为0则指定为无时间限制。
                     * connection.ConnectionTimeout 尝试连接到数据源之前等待的时间(以秒为单位)，默认参数：15.
                     */
                    Microsoft.VisualBasic.Interaction.CallByName(Cnn, "ConnectionTimeout", Microsoft.VisualBasic.CallType.Let, new object[] { 999 });
                    Microsoft.VisualBasic.Interaction.CallByName(Cnn, "CommandTimeout", Microsoft.VisualBasic.CallType.Let, new object[] { 999 });
                    // Open takes four arguments; only the connection string and the last option
                    // are set, and the user and password slots stay null.
                    object[] parameters = new object[4];
                    parameters[0] = strAdoCnn;
                    parameters[3] = 0;
                    Microsoft.VisualBasic.Interaction.CallByName(Cnn, "Open", Microsoft.VisualBasic.CallType.Method, parameters);
                    // The COM name itself is used as the ProgID, and the object's UpUfdate method
                    // receives the open ADO connection as its only argument.
                    Object Comp = Microsoft.VisualBasic.Interaction.CreateObject(comName, "");
                    parameters = new object[1];
                    parameters[0] = Cnn;
                    Microsoft.VisualBasic.Interaction.CallByName(Comp, "UpUfdate", Microsoft.VisualBasic.CallType.Method, parameters);
                    parameters = new object[0];
                    Microsoft.VisualBasic.Interaction.CallByName(Cnn, "Close", Microsoft.VisualBasic.CallType.Method, parameters);
                    // Success is logged and reported only after the connection closes; the event
                    // carries -1 because COM entries do not advance _scriptIndex.
                    Common.WriteServieLog(comName + " 执行成功");
                    OnProcessEvent("  " + comName + "\r\n", comName, -1);
                }
                catch (Exception err)
                {
                    // A failure at any step, from creating either object to closing the
                    // connection, stops the list, and the message carries the COM name.
                    throw new Exception("升级" + comName + "错误:" + err.Message + "\n数据库升级已取消。");
                }
            }
        }

        /// <summary>
        /// 执行sql脚本
        /// </summary>
        /// <param name="filename">脚本文件名</param>
        /// <param name="conn"> SqlClient库连接</param>
        /// <param name="trans">事务</param>
        private void ExcuteSingleSql(string filename, SqlConnection conn, SqlTransaction trans)
        {
            // The counter rises before the file is opened, so a file that later fails still uses
            // up a position.
            _scriptIndex++;
            // Keeps only the part after the last backslash, so "C:\p\a_cn.sql" shows as
            // "a_cn.sql"; a name without a backslash stays whole because LastIndexOf returns -1.
            string showFile = filename.Substring(filename.LastIndexOf(@"\") + 1);
            OnProcessEvent("  " + showFile + "\r\n", showFile, _scriptIndex);

            StringBuilder sqlstr = new StringBuilder();
            string execSql = "";
            SqlCommand selectCMD = null;

            try
            {
                // Encoding.Default reads the file in the system's default ANSI code page.
                using (StreamReader sr = new StreamReader(filename, Encoding.Default))
                {
                    trans = conn.BeginTransaction();//sql 2000 Nested BEGIN...TRANSACTION bug；常规的事务，遇到begin tran update会报错，遇到事务脚本会被强行一起提交：
                    // One command, bound to this file's transaction, is reused for every batch,
                    // with a 7200-second timeout.
                    selectCMD = conn.CreateCommand();
                    selectCMD.CommandTimeout = 7200;
                    selectCMD.Transaction = trans;
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Lines collect until a line that is only GO. For example, "create table
                        // t(a int)", then "go", then an insert runs the create as one batch and
                        // leaves the insert for the end-of-file step.
                        if (IsGo(line))
                        {
                            execSql = GetExecSql(sqlstr.ToString());//解析U8事务策略
                            // Batches that are empty or only whitespace, such as those between two
                            // consecutive GO lines, are not sent.
                            if (execSql.Trim() != "")
                            {
                                selectCMD.CommandText = execSql;
                                selectCMD.ExecuteNonQuery();//运行命令
                            }
                            execSql = "";
                            // The buffer is reset only after the batch succeeds, so on failure it
                            // still holds the failing batch for the error message.
                            sqlstr = new StringBuilder();
                        }
                        else
                        {
                            sqlstr.Append(line + "\n");//每次读取的一行sql
                        }
                    }

                    //文件最后一行脚本

                    execSql = GetExecSql(sqlstr.ToString());
                    // Text after the last GO, or a whole file that has no GO, runs here as the
                    // final batch before the commit.
                    if (execSql.Trim() != "")
                    {
                        selectCMD.CommandText = execSql;
                        selectCMD.ExecuteNonQuery();
                        execSql = "";
                        sqlstr = new StringBuilder();
                    }
                    selectCMD.Dispose();
                    // The commit happens once per file, after its last batch; a failure in any
                    // batch goes to the catch, which rolls back this file's transaction.
                    trans.Commit();
                }
                Common.WriteServieLog(filename + "执行成功");
            }
            catch (Exception err)
            {
                // Errors from disposal or rollback are ignored, because selectCMD or trans may
                // still be null if opening the file failed; this keeps the original error as the
                // one reported.
                try
                {
                    selectCMD.Dispose();
                    trans.Rollback();
                }
                catch { }
                throw new Exception("运行脚本" + filename + "时出错，出错语句：" + sqlstr.ToString() + "，错误信息：" + err.Message);
            }
        }

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="dbName">数据库名称</param>
        /// <returns>true，存在；反之，不存在</returns>
        private bool DBExists(SqlConnection conn, string dbName)
        {
            // The name is passed as a parameter, so it is matched literally; a null name becomes
            // an empty string and matches no row.
            string s1 = "select 1 from master..sysdatabases with (nolock) where name=@dbName";
            SqlCommand scmd = new SqlCommand(s1, conn);
            scmd.CommandType = CommandType.Text;
            scmd.Parameters.AddWithValue("@dbName", dbName ?? "");
            DataSet dsDB = new DataSet();
            try
            {
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = scmd;
                da.Fill(dsDB);
                return (dsDB.Tables[0].Rows.Count > 0);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                dsDB.Dispose();
                scmd.Dispose();
            }
        }


        /// <summary>
        /// 保存补丁执行记录到数据库
        /// </summary>
        /// <param name="database">数据集</param>
        private void SavePatchFlagToDB(Database database)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand comm = null;

            try
            {
                // Connects to master so the target's existence can be checked before the
                // connection switches to it with use.
                conn.ConnectionString = sqlClientConnectionStr + "master";
                conn.Open();
                comm = conn.CreateCommand();
                comm.CommandTimeout = 7200;
            }
            catch (Exception err)
            {
                // Failures here and in the block below are shown in a warning box and not
                // rethrown, so a failed record does not stop the upgrade of later databases.
                MessageBox.Show("记录升级日志时出现错误:" + "\n" + err.Message + "\n 数据库:" + database.DBName, "DBEnginSys", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                //补丁需要升级的数据库中不存在，不统计此库
                if (!DBExists(conn, database.DBName))
                {
                    // Returning here still runs the finally block, which closes the connection.
                    return;
                }
                // A closing bracket is doubled so the name stays inside the brackets: "a]b"
                // becomes use [a]]b]. The switch stays in effect on this connection for the
                // commands that follow.
                comm.CommandText = " use [" + database.DBName.Replace("]", "]]") + "]";//进入需要更新的数据库
                comm.ExecuteNonQuery();

                comm.CommandText = CreatePatchListTableSql();//创建UA_PatchList表
                comm.ExecuteNonQuery();
                // Every config file of the whole run is recorded against every database that
                // exists, not only against databases that had files.
                for (int i = 0; i < _dbConfig.ConfigFiles.Count; i++)
                {
                    comm.CommandText = UpdatePatchListSql(_dbConfig.ConfigFiles[i].ToString());
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("记录升级日志时出现错误:" + "\n" + err.Message + "\n数据库:" + database.DBName, "DBEnginSys", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                conn.Dispose();
                comm.Dispose();
            }
        }

        /// <summary>
        /// 创建UA_PatchList的SQL
        /// </summary>
        /// <returns></returns>
        private string CreatePatchListTableSql()
        {
            StringBuilder strSql_create = new StringBuilder();
            // Guarded by if not exists, so repeat runs leave an existing table as it is;
            // patchNumber as primary key allows one row per patch.
            strSql_create.Append(" if not exists (select 1 from sysobjects where name='UA_PatchList' and xtype='u') \n");
            strSql_create.Append(" create table UA_PatchList						 \n");
            strSql_create.Append(" (												 \n");
            strSql_create.Append(" 	iIndex int identity(1,1),					 \n");
            strSql_create.Append(" 	patchNumber nvarchar(200) primary key,						 \n");
            strSql_create.Append(" 	firstExecutionDate datetime,					 \n");
            strSql_create.Append(" 	lastExecutionDate datetime					 \n");
            strSql_create.Append(" )												   ");
            return strSql_create.ToString();
        }

        /// <summary>
        /// 更新UA_PatchList的SQL
        /// </summary>
        /// <param name="configFile"></param>
        /// <returns></returns>
        private string UpdatePatchListSql(string configFile)
        {
            // Single quotes are doubled before the value goes into the N'...' literals, so o'k
            // becomes o''k.
            string numberStr = GetPatchNumber(configFile).Replace("'", "''");
            StringBuilder numberSql = new StringBuilder();
            numberSql = new StringBuilder();
            // An existing patch row only gets a new lastExecutionDate; a new patch gets both dates
            // set from the server's getDate().
            numberSql.Append(" if exists(select 1 from UA_PatchList where patchNumber=N'" + numberStr + "')					     \n");
            numberSql.Append(" 	update UA_PatchList set lastExecutionDate=getDate() where patchNumber=N'" + numberStr + "'     \n");
            numberSql.Append(" else																							 \n");
            numberSql.Append(" 	insert into UA_PatchList (patchNumber,firstExecutionDate,lastExecutionDate) values(N'" + numberStr + "',getDate(),getDate())  ");
            return numberSql.ToString();
        }

        /// <summary>
        /// 获取补丁号
        /// </summary>
        /// <param name="configFile">补丁配置文件config-Rede0050.xml</param>
        /// <returns>Rede0050</returns>
        private string GetPatchNumber(string configFile)
        {
            // Example: "config-Rede0050.xml" lowercases to "config-rede0050.xml", loses the prefix
            // and ".xml", and returns "rede0050"; a name without the prefix keeps everything
            // except ".xml".
            string numberStr = configFile.ToLower();
            if (numberStr.StartsWith("config-"))
            {
                numberStr = numberStr.Remove(0, "config-".Length);
            }
            numberStr = numberStr.Replace(".xml", "");
            return numberStr;

        }

        /// <summary>
        /// 开启零碎升级时，需要解析脚本策略
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private string GetExecSql(string sql)
        {
            // Versions below 8.7 and blank batches pass through unchanged; otherwise the rewriter
            // receives the batch and the UFDBTMP folder under the install path.
            if (BeforU870(u8Version) || sql.Trim() == "")
            {
                return sql;
            }
            string strSql = "";
            string strError = "";
            // sql and strSql are ref arguments and strSql is the text returned; a false result
            // turns strError into an exception, which rolls back the current file.
            if (u8trans.RetrieveBCP(u8Path + @"\Admin\UFDBTMP\", ref sql, ref strSql, ref strError))
            {
                return strSql;
            }
            else
            {
                throw new Exception("解析脚本策略时错误，" + strError);
            }
        }

        /// <summary>
        /// 判断当前脚本文件语言与当前数据库语言版本是否匹配
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="fileName">脚本文件名</param>
        /// <param name="dbLanguages">数据库语言</param>
        /// <returns></returns>
        public bool LanguageMatch(string dbName, string fileName, ArrayList dbLanguages)
        {
            // Filtering applies only to databases named ufdata_... at version 8.7 or later.
            if (!dbName.Trim().ToLower().StartsWith("ufdata_") || BeforU870(u8Version))
            {//非年度账目录||8.7以前 语言不控制
                return true;
            }
            // Example: "abc_cn__up.sql" becomes "abc_cn__up", then "abc_cn", and the part after
            // the last underscore, "cn", is taken as the language; a name with no underscore gives
            // the whole name.
            fileName = fileName.Trim().ToLower().Replace(".sql", "");
            fileName = fileName.Trim().ToLower().Replace("__up", "");
            fileName = fileName.Trim().ToLower().Replace("__new", "");
            string[] tmp = fileName.Split('_');
            string language = tmp[tmp.Length - 1].Trim();
            // A file whose suffix is nl also runs, whatever languages the database defines.
            if (dbLanguages.Contains(language) || language == "nl")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获取数据库语言信息
        /// </summary>
        /// <param name="cn">数据库连接</param>
        /// <param name="dbName">年度账名称</param>
        /// <returns>语言集合</returns>
        public ArrayList GetDBLanguages(SqlConnection cn, string dbName)
        {
            // Uses the same test as LanguageMatch, so the empty list is returned only where
            // LanguageMatch ignores the list.
            if (!dbName.Trim().ToLower().StartsWith("ufdata_") || BeforU870(u8Version))
            {//非年度账目录||8.7以前 语言不控制
                return new ArrayList();
            }
            ArrayList languages = new ArrayList();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = default(SqlCommand);
            string str = "";
            try
            {
                cmd = new SqlCommand("select localeID from U8LangDefine", cn);
                cmd.CommandType = CommandType.Text;
                da.SelectCommand = cmd;
                da.Fill(ds);
                // A qualifying database with no rows in U8LangDefine raises an error, and because
                // this is called outside ExecuteOneDBSql's try, the error ends the run.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("语言信息为空");
                }
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    str = rw[0].ToString().Trim().ToLower();
                    // Keeps the last two characters of each localeID: "en-US" gives "us", which is
                    // mapped to "en", and "zh-CN" gives "cn". A value shorter than two characters
                    // makes Substring throw, and the throw is wrapped below; duplicate codes are
                    // dropped.
                    str = str.Substring(str.Length - 2, 2);
                    if (str == "us")
                    {
                        str = "en";
                    }
                    if (!languages.Contains(str))
                    {
                        languages.Add(str);
                    }
                }
                return languages;
            }
            catch (Exception err)
            {
                throw new Exception("获取年度账" + dbName + "语言信息出错，" + err.Message);
            }
            finally
            {
                ds.Dispose();
                da.Dispose();
            }
        }

        /// <summary>
        /// 判断是否8.7以上版本
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool BeforU870(string version)
        {
            // Example: "8.70" parses to 8.7 and returns false, "8.61" returns true, and anything
            // not starting with "8." returns true. Only the first four characters are parsed, so a
            // shorter version string makes Substring throw.
            if (!version.Trim().StartsWith("8."))
            {
                return true;
            }
            float f = float.Parse(version.Substring(0, 4));
            if (f < 8.7f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取脚本总数
        /// </summary>
        /// <param name="databaseList">待执行脚本集合</param>
        /// <returns>脚本总数</returns>
        private int GetScriptCount(ArrayList databaseList)
        {
            // Counts entries from both lists, matching the total given to the progress window;
            // scripts later skipped by the language check are still counted.
            int scriptCount = 0;
            foreach (Database db in databaseList)
            {
                scriptCount += db.SqlFiles.Count;
                scriptCount += db.ComList.Count;
            }
            return scriptCount;
        }

        /// <summary>
        /// 触发升级进程事件
        /// </summary>
        /// <param name="txt">升级进度显示窗口中显示的提示语句</param>
        /// <param name="fileName">脚本文件 或 升级类名</param>
        /// <param name="icount">进度条位置索引:0 - 100</param>
        protected virtual void OnProcessEvent(string txt, string fileName, int icount)
        {
            // Checks for subscribers first, so raising the event with none attached does nothing.
            if (ProcessMsg != null)
            {
                ProcessMsg(txt, fileName, icount);
            }
        }

        /// <summary>
        /// 清理临时表
        /// </summary>
        private void ClearTempData()
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            try
            {
                // Uses a cursor to drop every user table in tempdb whose name is under 100
                // characters, building each drop statement dynamically with the name in brackets.
                StringBuilder s = new StringBuilder(" declare @chrsql  as varchar(200) \n ");
                s.Append("  declare @chrName  as varchar(100) \n ");
                s.Append(" Declare rec  Cursor \n ");
                s.Append("  for  select  name from  tempdb..sysobjects  where xtype ='u' and len(name)<100 \n ");
                s.Append("  open  rec \n ");
                s.Append("  fetch next  from rec  into @chrname \n ");
                s.Append("  while @@fetch_status = 0 \n ");
                s.Append("  begin \n ");
                s.Append("       set @chrsql = 'drop table tempdb..['+ ltrim(rtrim(@chrname))+']' \n ");
                s.Append("       exec ( @chrsql   ) \n ");
                s.Append("       fetch next  from rec  into @chrname \n ");
                s.Append("  End \n ");
                s.Append("  deallocate rec ");

                // No catalog is appended here, and every error, including a failed connection, is
                // swallowed by the empty catch.
                conn.ConnectionString = this.sqlClientConnectionStr;
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandText = s.ToString();
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (Exception) { }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                conn.Dispose();
            }
        }

        /// <summary>
        /// 判断一行脚本是否是go
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool IsGo(string line)
        {
            // Example: "\tgo " and "G\tO" both become "GO" and count as separators, while "GO 5"
            // or "go;" do not.
            string str = line;
            str = str.Trim();
            str = str.Replace("\t", "");
            str = str.ToUpper();
            if (str.Equals("GO"))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Example: "data source=s;initial catalog=ufdata_001_abcd" yields "ufdata_001_abcd". The
        /// key may use any case or spacing, and a string without it returns "", which makes
        /// ExcuteCom skip its COM entries.
        /// </summary>
        private string GetDBName(string cnnStr)
        {
            string[] strs = cnnStr.Split(';');
            for (int i = 0; i < strs.Length; i++)
            {
                if (strs[i].ToLower().Trim().Replace(" ", "").StartsWith("initialcatalog"))
                {
                    string[] dbName = strs[i].Split('=');
                    return dbName[1].Trim();
                }
            }
            return "";
        }


        /// <summary>
        /// 根据连接字符串获取ufdata数据库
        /// </summary>
        /// <param name="cnStr">数据库连接</param>
        /// <returns></returns>
        public ArrayList GetUFDataList(string cnStr)
        {
            DataSet ds = new DataSet();
            // Runs against whatever catalog cnStr names. Names must be exactly 15 characters and
            // match 'ufdata_%', where the underscore in LIKE matches any single character.
            string strSql = "select name from sysdatabases where name like 'ufdata_%' and len(name)=15";
            ArrayList ufdataList = new ArrayList();
            try
            {
                ds = ExecuteDataSet(cnStr, strSql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ufdataList.Add(dr[0].ToString());
                }
                return ufdataList;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                ds.Dispose();
            }
        }


        /// <summary>
        /// Returns the filled DataSet after closing its own connection, and the caller disposes the
        /// DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(string cnStr, string strSql)
        {
            SqlConnection cn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                cn.ConnectionString = cnStr;
                cn.Open();
                cmd = new SqlCommand(strSql, cn);
                cmd.CommandType = CommandType.Text;
                da.SelectCommand = cmd;
                da.Fill(ds);
                return ds;
            }
            catch (Exception err)
            {

                throw err;
            }
            finally
            {
                cmd.Dispose();
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Dispose();
                da.Dispose();
            }
        }

        /// <summary>
        /// Runs one non-query on its own connection, which is closed in finally whether or not the
        /// query fails.
        /// </summary>
        public static void ExecuteSql(string cnStr, string strSql)
        {

            SqlConnection cn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            try
            {
                cn.ConnectionString = cnStr;
                cn.Open();
                cmd = new SqlCommand(strSql, cn);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                cmd.Dispose();
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Dispose();
            }
        }

        /// <summary>
        ///  测试连接字符串是否正常
        /// </summary>
        /// <param name="connstring">连接字符串</param>
        /// <returns>正常：true   异常：false</returns>
        public static bool testConnString(string connstring)
        {
            // Returns true when the connection opens; a SqlException is rethrown as an
            // ApplicationException carrying the server's message, rather than producing false.
            SqlConnection conn = new SqlConnection(connstring);

            bool bResult;
            try
            {
                conn.Open();                //打开连接
                bResult = true;
            }
            catch (SqlException e)
            {
                bResult = false;            //异常
                throw new ApplicationException("连接不成功" + "\n" + e.Message);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();           //关闭
                }
            }
            return bResult;
        }

        /// <summary>
        /// 检查补丁升级工具设置
        /// </summary>
        /// <param name="config"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool CheckConfigData(SpusConfig config, out string msg)
        {
            // With no ufdata databases configured it returns true without testing anything.
            // tempStr tracks the database being tested, so a failure on ufsystem leaves an empty
            // name in msg.
            string tempStr = "";
            msg = "";
            if (config.UFDataList.Count == 0)
            {
                return true;
            }
            try
            {
                testConnString(GetConnectString(config, "ufsystem"));
                foreach (string strDb in config.UFDataList)
                {
                    tempStr = strDb;
                    testConnString(GetConnectString(config, strDb));
                }
                return true;
            }
            catch (Exception err)
            {
                msg = "数据库 " + tempStr + " " + err.Message;
                return false;
            }
        }

        /// <summary>
        /// 根据框架中的参数拼接 数据库连接字符串
        /// </summary>
        /// <param name="config"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        private static string GetConnectString(SpusConfig config, string dbName)
        {
            string connectStr = string.Empty;
            if (config.WindowsAuth)
            {
                // Windows authentication uses SSPI and ignores the user name and password;
                // otherwise the password is wrapped in double quotes so that characters such as ;
                // stay inside the value.
                connectStr = "data source=" + config.ServerName + ";integrated security=SSPI;initial catalog=" + dbName;
            }
            else
            {
                connectStr = "data source=" + config.ServerName + ";user id=" + config.UserName + ";password=\"" + config.Password + "\";initial catalog=" + dbName;
            }
            return connectStr;
        }

        /// <summary>
        /// 获取数据库服务器的主机名称
        /// </summary>
        /// <param name="cnStr"></param>
        /// <returns></returns>
        public static string GetServerHostName(string cnStr)
        {

            DataSet ds = new DataSet();
            string hostName = "";
            try
            {
                // SERVERPROPERTY('ServerName') returns the server and instance name as SQL Server
                // reports it; any failure, including an empty result, is rethrown with the prefix
                // text.
                string strSql = " select SERVERPROPERTY ('ServerName') ";
                ds = ExecuteDataSet(cnStr, strSql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    hostName = ds.Tables[0].Rows[0][0].ToString();
                    return hostName;
                }
                else
                {
                    throw new Exception("SERVERPROPERTY ('ServerName')没有返回值");
                }
            }
            catch (Exception err)
            {
                throw new Exception("获取数据库服务器主机名称失败" + err.Message);
            }
            finally
            {
                ds.Dispose();
            }
        }
    }
}
