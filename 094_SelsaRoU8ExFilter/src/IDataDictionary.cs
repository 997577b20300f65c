/*
 * Acts as a static gateway between the filter and query screens and a SQL Server database.
 * setLogin stores the login object, sets the thread culture and derives the connection string.
 * After that, every query method opens its own SqlConnection, reads under a ReadUncommitted
 * transaction or none, and closes the connection in a finally block. Results come back as
 * DataSets, DataViews, DictionaryCollection wrappers or Hashtables built from the rows. Company
 * details, UserDef captions and the table, procedure and enum checks are cached in static
 * Hashtables for the life of the process. Fixed lookup lists cover reference tables, enum columns,
 * default vouchers and hidden columns.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;

using U8Login;
using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Ex.Filter
{
    /// <summary>
    /// Every member is static, so the login, the connection string and the caches below are shared
    /// by all callers in the process. setLogin, or at least the ConnString setter, must run before
    /// any database method, because each of them builds its SqlConnection from _connstring and Open
    /// fails while that string is unset.
    /// </summary>
    public class IDataDictionary
    {
        private static Hashtable _cacheTableColumns = new Hashtable();

        private static void _addToCache(string tablename, DataSet ds)
        {
            _cacheTableColumns.Add(tablename, ds);
        }
        public static DataSet GetTableColumns(string tablename, string procedure)
        {
            // An empty name returns before any connection is made. A null name is not equal to
            // string.Empty, so it goes on to the query.
            if (tablename == string.Empty)
                return new DataSet();

            // This outer try catches errors from creating and opening the connection and from
            // BeginTransaction, which all run outside the inner try, and turns them into an empty
            // DataSet too.
            try
            {
                System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();
                // ReadUncommitted lets the read see rows that other sessions have not committed
                // yet, and it does not wait on their locks. Most methods in this class read at the
                // same level.
                SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                try
                {
                    DataSet ds = new DataSet();
                    SqlCommand sprocCommand = new SqlCommand();
                    sprocCommand.Connection = conn;
                    sprocCommand.Transaction = trans;
                    sprocCommand.CommandType = CommandType.StoredProcedure;
                    sprocCommand.CommandText = procedure;
                    SqlParameter parameterTableName = new SqlParameter("@TableName", tablename);
                    sprocCommand.Parameters.Add(parameterTableName);
                    // SqlDataAdapter.Fill opens no connection of its own here, because the command
                    // already has an open one. It adds one DataTable per result set the procedure
                    // returns, named Table, Table1 and so on.
                    SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                    da.Fill(ds);
                    // The commit comes after Fill, so a read that fails partway lands in the catch
                    // and is rolled back instead of committed.
                    trans.Commit();
                    return ds;
                }
                catch (System.Exception err)
                {
                    // Any failure during the command is rolled back and reported as an empty
                    // DataSet, so a caller cannot tell a failed read from an empty table name.
                    trans.Rollback();
                    return new DataSet();
                }
                finally
                {
                    // The connection is closed on every way out of the inner try, including the
                    // early return of ds and the return from the catch.
                    if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
                }
            }
            catch
            {
                return new DataSet();
            }
        }


        /// <summary>
        /// Login object stored by setLogin. LoginTime and setRegion read from it, so both throw
        /// NullReferenceException until setLogin has run.
        /// </summary>
        private static U8Login.clsLogin _login;
        /// <summary>
        /// Connection string used by every query method. setLogin sets it through
        /// ConnStringServer.GetConnString, and the ConnString setter can also set it directly.
        /// </summary>
        private static string _connstring;
        /// <summary>
        /// User id copied from the login's cUserId by setLogin; the UserID setter can overwrite it
        /// independently of the login.
        /// </summary>
        private static string _userid;
        private static string _systemid = "EX";
        /// <summary>
        /// Precision map; GetPrecision replaces it on every read of Precision.
        /// </summary>
        private static Hashtable _htprecision = null;
        /// <summary>
        /// Caption map filled by GetCusDefine. It stays null until CusDefine is first read.
        /// </summary>
        private static Hashtable _htcusdefine = null;
        /// <summary>
        /// Company detail map filled by GetCompanyInfo. It stays null until CompanyInfo is first
        /// read.
        /// </summary>
        private static Hashtable _htcompany = null;

        public static String SystemID
        {
            get { return IDataDictionary._systemid; }
            set { IDataDictionary._systemid = value; }
        }
        public static U8Login.clsLogin Login
        {
            get { return _login; }
        }
        /// <summary>
        /// 登录时间
        /// </summary>
        public static DateTime LoginTime 
        {
            // CurDate is read from the stored login on each call rather than kept in a field, so
            // it follows whatever the login object reports.
            get {
                return _login.CurDate;
            }
        }
        /// <summary>
        /// Accepts the login as object and casts it, so anything that is not a clsLogin throws
        /// InvalidCastException before any state changes. The order matters: _login must be
        /// assigned before setRegion, which reads LanguageRegion from it, and the connection string
        /// and user id come from the same object. Calling it again replaces the login, the
        /// connection string and the user id. The cached Hashtables (CompanyInfo, CusDefine, and
        /// the IsTable, IsProcedure and IsEnum answers) keep whatever they read under the earlier
        /// login.
        /// </summary>
        public static void setLogin(object login)
        {
            _login = (U8Login.clsLogin)login;
            setRegion();
            _connstring = ConnStringServer.GetConnString(_login);
            _userid = _login.cUserId;
        }
        /// <summary>
        /// 按登录的语言区域设置当前线程及应用程序的区域信息,如日期，数字解析
        /// </summary>
        public static void setRegion() 
        {
            // LanguageRegion must be a culture name that CultureInfo accepts; otherwise the
            // constructor throws on this first line and no culture has changed yet. CurrentCulture
            // governs how dates and numbers are parsed and formatted on this thread.
            // CurrentUICulture governs which culture resource lookups use.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_login.LanguageRegion);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(_login.LanguageRegion);
            // Application.CurrentCulture is set from the same name as well. Each of the three
            // assignments creates its own CultureInfo instance.
            Application.CurrentCulture = new CultureInfo(_login.LanguageRegion);
        }
        /// <summary>
        /// Setting this directly leaves _login and _userid untouched. The query methods then work,
        /// but Login and LoginTime still depend on setLogin.
        /// </summary>
        public static string ConnString
        {
            get { return IDataDictionary._connstring; }
            set { IDataDictionary._connstring = value; }
        }
        public static string UserID
        {
            get { return IDataDictionary._userid; }
            set { IDataDictionary._userid = value; }
        }
        /// <summary>
        /// Looks up the user name for a user id in UFSystem.dbo.UA_User. A null code is sent as an
        /// empty string. ExecuteScalar returns the first column of the first row, or null when no
        /// user matches. Convert.ToString turns both null and DBNull into an empty string, so an
        /// unknown id returns "" rather than throwing. Database errors are rolled back and rethrown
        /// after the connection is closed.
        /// </summary>
        public static string GetPersonName(string code)
        {

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = "select cuser_name from UFSystem.dbo.UA_User where cuser_id=@code";
                command.Parameters.Add(new SqlParameter("@code", code ?? string.Empty));
                object o = command.ExecuteScalar();
                trans.Commit();
                return Convert.ToString(o);
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// GetPrecision runs on every read, so each access queries the database again and returns a
        /// new Hashtable. A caller needing several precision values should read the property once
        /// into a local.
        /// </summary>
        public static Hashtable Precision
        {
            get
            {
                GetPrecision();
                return _htprecision;
            }
        }
        public static Hashtable CompanyInfo
        {
            get
            {
                // The map is fetched whenever it is null or empty. GetCompanyInfo installs an
                // empty Hashtable before querying, so if that fetch failed or found no row, the
                // next read simply tries again.
                if (_htcompany == null || _htcompany.Count == 0)
                    GetCompanyInfo();
                return _htcompany;
            }
        }




        public static Hashtable CusDefine
        {
            get
            {
                // Same lazy rule as CompanyInfo. If UserDef yields no mapped rows, the map stays
                // empty and the database is queried again on every read.
                if (_htcusdefine == null || _htcusdefine.Count == 0)
                    GetCusDefine();

                return _htcusdefine;
            }
        }



        /// <summary>
        /// Replaces _htcompany with a new empty Hashtable before querying, then copies twelve
        /// columns of a single account row into it under fixed English keys such as "Unit Name" and
        /// "Unit Tax Number". Each value goes through ToString, so NULL columns become empty
        /// strings. Because Add is used on a fresh map, each key appears exactly once.
        /// </summary>
        private static void GetCompanyInfo()
        {
            _htcompany = new Hashtable();
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.Text;
                // The account row is found by comparing cacc_id with three characters of the
                // current database name, starting at the eighth character. For a database named
                // ABCDEFG001XYZ that is 001. top 1 keeps at most one row.
                sprocCommand.CommandText = @"select top 1 cunitname, cunitaddr,cunitzap, cunitnameen,cunitaddress1en,cunitaddress2en,cunitaddress3en,cunitaddress4en,cunittel,cunitfax,cunitemail,cunittaxno from ufsystem..ua_account where cacc_id = substring(db_name(),8,3)";
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
            // If no account row matches, Rows[0] throws IndexOutOfRangeException after the
            // connection is already closed. _htcompany is then left empty, so the next CompanyInfo
            // read retries.
            DataRow row = ds.Tables[0].Rows[0];

            _htcompany.Add("Unit Name", row["cunitname"].ToString());
            _htcompany.Add("Unit Address", row["cunitaddr"].ToString());
            _htcompany.Add("Unit Zip Code", row["cunitzap"].ToString());
            _htcompany.Add("Unit Name in English", row["cunitnameen"].ToString());
            _htcompany.Add("Unit Address in English part one", row["cunitaddress1en"].ToString());
            _htcompany.Add("Unit Address in English part two", row["cunitaddress2en"].ToString());
            _htcompany.Add("Unit Address in English part three", row["cunitaddress3en"].ToString());
            _htcompany.Add("Unit Address in English part four", row["cunitaddress4en"].ToString());
            _htcompany.Add("Unit Telephone", row["cunittel"].ToString());
            _htcompany.Add("Unit Fax Number", row["cunitfax"].ToString());
            _htcompany.Add("Unit Email", row["cunitemail"].ToString());
            _htcompany.Add("Unit Tax Number", row["cunittaxno"].ToString());
        }


        /// <summary>
        /// Reads seven decimal-digit settings from accinformation, taking cdefault wherever cvalue
        /// is NULL. Each setting name is mapped to a key of the precision map, and two more keys
        /// are added after the loop with fixed values.
        /// </summary>
        private static void GetPrecision()
        {
            _htprecision = new Hashtable();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.Text;
                sprocCommand.CommandText = "select cname,case when cvalue is null then cdefault else cvalue end as cvalue from accinformation where cName='iStrsQuanDecDgt' or cName='iNumDecDgt' or cName='iExchRateDecDgt' or cname='iRateDecDgt' or cname='iBillPrice' or cname='iVolumeDecDgt' or cname ='iWeightDecDgt'";
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally { conn.Close(); }
            // Each branch compares cname exactly and case-sensitively, then continue skips the
            // remaining branches. Hashtable.Add throws ArgumentException on a repeated key, so two
            // rows that map to the same key make the whole read fail.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iBillPrice")
                {
                    _htprecision.Add("BillPrice", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iStrsQuanDecDgt")
                {
                    _htprecision.Add("Quality", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iNumDecDgt")
                {
                    _htprecision.Add("PieceNum", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iExchRateDecDgt")
                {
                    _htprecision.Add("ExchangeRate", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iVolumeDecDgt")
                {
                    _htprecision.Add("Volume", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                if (ds.Tables[0].Rows[i]["cname"].ToString() == "iWeightDecDgt")
                {
                    _htprecision.Add("Weight", ds.Tables[0].Rows[i]["cvalue"]);
                    continue;
                }
                // Any row not matched above lands here. Of the seven names the query asks for,
                // iRateDecDgt is the only one without a branch, so its value becomes TaxRate.
                _htprecision.Add("TaxRate", ds.Tables[0].Rows[i]["cvalue"]);
            }
            // Money and Rate do not come from the database: Money is always the int 2 and Rate the
            // int 4. The other entries hold whatever object the cvalue column yields.
            _htprecision.Add("Money", 2);
            _htprecision.Add("Rate", 4);
        }
        /// <summary>
        /// Builds a caption map from UserDef, excluding two cclass values in the query. Rows are
        /// split by cclass into four groups, and within each group citem picks the key. One group
        /// gives cFree1 to cFree10 and cInvDefine1 to cInvDefine16, and one gives cDefine22 to
        /// cDefine37. The other two give cDefine1 to cDefine16 and cCusDefine1 to cCusDefine16. The
        /// value is citemname, or citem itself when citemname is NULL.
        /// </summary>
        private static void GetCusDefine()
        {
            _htcusdefine = new Hashtable();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.Text;
                sprocCommand.CommandText = "select cclass,citem,Case when citemname is null then citem else citemname end as citemname from UserDef where cclass<>'供应商' and cclass <>'联系人'";
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally { conn.Close(); }
            // Rows whose cclass matches none of the four groups, or whose citem matches no label
            // in its group, are skipped without error. A repeated cclass and citem pair makes Add
            // throw ArgumentException.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow row = ds.Tables[0].Rows[i];

                // In this group the first two labels continue at once. The others run through the
                // remaining comparisons, which is harmless because one citem can equal only one
                // label. The continue at the end of the block then moves on to the next row.
                if (row["cclass"].ToString() == "存货")
                {
                    if (row["citem"].ToString() == "自由项1")
                    {
                        _htcusdefine.Add("cFree1", row["citemname"].ToString());
                        continue;
                    }
                    if (row["citem"].ToString() == "自由项2")
                    {
                        _htcusdefine.Add("cFree2", row["citemname"].ToString());
                        continue;
                    }
                    if (row["citem"].ToString() == "自由项3")
                        _htcusdefine.Add("cFree3", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项4")
                        _htcusdefine.Add("cFree4", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项5")
                        _htcusdefine.Add("cFree5", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项6")
                        _htcusdefine.Add("cFree6", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项7")
                        _htcusdefine.Add("cFree7", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项8")
                        _htcusdefine.Add("cFree8", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项9")
                        _htcusdefine.Add("cFree9", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自由项10")
                        _htcusdefine.Add("cFree10", row["citemname"].ToString());

                    if (row["citem"].ToString() == "自定义项1")
                        _htcusdefine.Add("cInvDefine1", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项2")
                        _htcusdefine.Add("cInvDefine2", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项3")
                        _htcusdefine.Add("cInvDefine3", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项4")
                        _htcusdefine.Add("cInvDefine4", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项5")
                        _htcusdefine.Add("cInvDefine5", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项6")
                        _htcusdefine.Add("cInvDefine6", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项7")
                        _htcusdefine.Add("cInvDefine7", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项8")
                        _htcusdefine.Add("cInvDefine8", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项9")
                        _htcusdefine.Add("cInvDefine9", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项10")
                        _htcusdefine.Add("cInvDefine10", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项11")
                        _htcusdefine.Add("cInvDefine11", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项12")
                        _htcusdefine.Add("cInvDefine12", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项13")
                        _htcusdefine.Add("cInvDefine13", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项14")
                        _htcusdefine.Add("cInvDefine14", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项15")
                        _htcusdefine.Add("cInvDefine15", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项16")
                        _htcusdefine.Add("cInvDefine16", row["citemname"].ToString());

                    continue;
                }
                // Item numbers in this group are shifted by 21: label number 1 gives cDefine22 and
                // number 16 gives cDefine37. These keys cannot collide with the cDefine1 to
                // cDefine16 keys of the next group.
                if (row["cclass"].ToString() == "单据体")     
                {
                    if (row["citem"].ToString() == "自定义项1")
                        _htcusdefine.Add("cDefine22", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项2")
                        _htcusdefine.Add("cDefine23", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项3")
                        _htcusdefine.Add("cDefine24", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项4")
                        _htcusdefine.Add("cDefine25", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项5")
                        _htcusdefine.Add("cDefine26", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项6")
                        _htcusdefine.Add("cDefine27", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项7")
                        _htcusdefine.Add("cDefine28", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项8")
                        _htcusdefine.Add("cDefine29", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项9")
                        _htcusdefine.Add("cDefine30", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项10")
                        _htcusdefine.Add("cDefine31", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项11")
                        _htcusdefine.Add("cDefine32", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项12")
                        _htcusdefine.Add("cDefine33", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项13")
                        _htcusdefine.Add("cDefine34", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项14")
                        _htcusdefine.Add("cDefine35", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项15")
                        _htcusdefine.Add("cDefine36", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项16")
                        _htcusdefine.Add("cDefine37", row["citemname"].ToString());
                    continue;

                }
                // Labels in this group map one-to-one by number: label n gives cDefine n, for n
                // from 1 to 16.
                if (row["cclass"].ToString() == "单据头")
                {
                    if (row["citem"].ToString() == "自定义项1")
                        _htcusdefine.Add("cDefine1", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项2")
                        _htcusdefine.Add("cDefine2", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项3")
                        _htcusdefine.Add("cDefine3", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项4")
                        _htcusdefine.Add("cDefine4", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项5")
                        _htcusdefine.Add("cDefine5", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项6")
                        _htcusdefine.Add("cDefine6", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项7")
                        _htcusdefine.Add("cDefine7", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项8")
                        _htcusdefine.Add("cDefine8", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项9")
                        _htcusdefine.Add("cDefine9", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项10")
                        _htcusdefine.Add("cDefine10", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项11")
                        _htcusdefine.Add("cDefine11", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项12")
                        _htcusdefine.Add("cDefine12", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项13")
                        _htcusdefine.Add("cDefine13", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项14")
                        _htcusdefine.Add("cDefine14", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项15")
                        _htcusdefine.Add("cDefine15", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项16")
                        _htcusdefine.Add("cDefine16", row["citemname"].ToString());
                    continue;
                }

                // Labels in this group map by number to cCusDefine1 through cCusDefine16.
                if (row["cclass"].ToString() == "客户")
                {
                    if (row["citem"].ToString() == "自定义项1")
                        _htcusdefine.Add("cCusDefine1", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项2")
                        _htcusdefine.Add("cCusDefine2", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项3")
                        _htcusdefine.Add("cCusDefine3", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项4")
                        _htcusdefine.Add("cCusDefine4", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项5")
                        _htcusdefine.Add("cCusDefine5", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项6")
                        _htcusdefine.Add("cCusDefine6", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项7")
                        _htcusdefine.Add("cCusDefine7", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项8")
                        _htcusdefine.Add("cCusDefine8", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项9")
                        _htcusdefine.Add("cCusDefine9", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项10")
                        _htcusdefine.Add("cCusDefine10", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项11")
                        _htcusdefine.Add("cCusDefine11", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项12")
                        _htcusdefine.Add("cCusDefine12", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项13")
                        _htcusdefine.Add("cCusDefine13", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项14")
                        _htcusdefine.Add("cCusDefine14", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项15")
                        _htcusdefine.Add("cCusDefine15", row["citemname"].ToString());
                    if (row["citem"].ToString() == "自定义项16")
                        _htcusdefine.Add("cCusDefine16", row["citemname"].ToString());
                    continue;
                }

            }

        }

        /// <summary>
        /// Returns a symbol or code for the foreigncurrency row with iotherused = -1, with no
        /// caching, so every read opens a connection. When no row exists, ExecuteScalar returns
        /// null; that case and the code RMB both give "￥". Any other code, such as USD, is returned
        /// unchanged. A NULL code arrives as DBNull, whose ToString is an empty string, so it
        /// yields "".
        /// </summary>
        public static string HomeMoneyFlag
        {
            get
            {
                System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();
                SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                try
                {
                    SqlCommand command = new SqlCommand();
                    command.Connection = conn;
                    command.Transaction = trans;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandText = "select cexch_code from foreigncurrency where iotherused=-1";
                    object o = command.ExecuteScalar();
                    trans.Commit();
                    if (o == null || o.ToString() == "RMB")
                        return "￥";
                    return o.ToString();

                }
                catch (System.Exception err)
                {
                    trans.Rollback();
                    throw err;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Only constructs the form and returns it. Showing it, modally or not, and disposing it
        /// are left to the caller.
        /// </summary>
        public static System.Windows.Forms.Form OpenDictionaryForm()
        {
            formDataDictionary frm = new formDataDictionary();
            return frm;
        }
        /// <summary>
        /// Calls initView with null as the first argument and the data source name as the second,
        /// then returns the form without showing it.
        /// </summary>
        public static System.Windows.Forms.Form OpenQueryDefinitionWindow(string datasource)
        {
            formQueryDefinition frm = new formQueryDefinition();
            frm.initView(null,datasource);
            return frm;
        }
        /// <summary>
        /// Built the same way as OpenQueryDefinitionWindow, but for formFilterDefinition.
        /// </summary>
        public static System.Windows.Forms.Form OpenFilterDefinitionWindow(string datasource)
        {
            formFilterDefinition frm = new formFilterDefinition();
            frm.initView(null, datasource);
            return frm;
        }
        /// <summary>
        /// Runs VQD_getVoucherHeaderBodys for one guid and returns the default view of the first
        /// result set. That view stays bound to a table whose DataSet goes out of scope here, so
        /// edits through the view change only that detached table.
        /// </summary>
        public static System.Data.DataView getVoucherHeaderBodys(
            string guid)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_getVoucherHeaderBodys";
                SqlParameter paraguid = new SqlParameter("@Guid", guid);
                sprocCommand.Parameters.Add(paraguid);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
                return ds.Tables[0].DefaultView;
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
            
        }


        /// <summary>
        /// Fetches the show template set for a voucher code without a transaction. The procedure
        /// must return at least two result sets: the first is renamed Category and the second
        /// Template, and HasTemplate reads Template by index. Errors are rethrown after the
        /// connection has been closed.
        /// </summary>
        public static System.Data.DataSet getShowTemplateByCode(
            string code)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                // CommandTimeout is in seconds, so 600 gives the procedure ten minutes instead of
                // the default 30 seconds.
                sprocCommand.CommandTimeout = 600;

                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetShowTemplateByCode";
                SqlParameter paraguid = new SqlParameter("@systemid", SystemID);
                sprocCommand.Parameters.Add(paraguid);
                paraguid = new SqlParameter("@vouchercode", code);
                sprocCommand.Parameters.Add(paraguid);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);

                ds.Tables[0].TableName = "Category";
                ds.Tables[1].TableName = "Template";

                return ds;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Reads the canvas setting rows for one view guid with a parameterised query and no
        /// transaction. A null guid is sent as an empty string. No match returns an empty DataTable
        /// rather than null.
        /// </summary>
        public static DataTable GetLayoutSpecByViewGuid(
            string ViewGuid)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.CommandTimeout = 600;
                sprocCommand.CommandType = CommandType.Text;
                sprocCommand.CommandText = @"select * from VQD_Rpt_ReportView_CanvasSetting where viewguid = @viewguid";
                sprocCommand.Parameters.Add(new SqlParameter("@viewguid", ViewGuid ?? string.Empty));
               
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                
                return ds.Tables[0];
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Returns true when VQD_Rpt_DataAuthConfig has at least one row for the report code.
        /// select top 1 1 yields the integer 1 for a match and no row otherwise, in which case
        /// ExecuteScalar returns null. Any exception inside the try is rolled back and reported as
        /// false, so a failing query looks the same as a report with no configuration.
        /// </summary>
        public static bool HasAuthDefined(string code)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandTimeout = 600;
                sprocCommand.CommandType = CommandType.Text;
                sprocCommand.CommandText = @"select top 1 1 from VQD_Rpt_DataAuthConfig  where reportcode = @code";
                sprocCommand.Parameters.Add(new SqlParameter("@code", code ?? string.Empty));
                object o = sprocCommand.ExecuteScalar();
                trans.Commit();
                if (o != null && int.Parse(o.ToString()) == 1)
                    return true;
                return false;
            }
            catch
            {
                trans.Rollback();
                return false;

            }
            finally 
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Decides whether a voucher code has a usable template by fetching the print or show
        /// template set. The DataSet must hold exactly two tables, and the second, Template, must
        /// have rows. For show templates that is enough. For print templates, at least one Template
        /// row must also carry a non-empty ViewGuid. Exceptions from the fetch methods are not
        /// caught here.
        /// </summary>
        public static bool HasTemplate(string code,bool print)
        {
            DataSet ds = new DataSet();
            if (print)
                ds = getPrintTemplateByCode(code);
            else
                ds = getShowTemplateByCode(code);

            if (ds != null && ds.Tables.Count == 2 && ds.Tables[1].Rows.Count > 0)
            {
                if (print)
                {
                    // DataTable.Select evaluates a filter expression. isnull(ViewGuid,'') turns
                    // NULL into an empty string, so rows whose ViewGuid is NULL and rows whose
                    // ViewGuid is '' are both excluded.
                    if (ds.Tables[1].Select("isnull(ViewGuid,'')<>''").Length > 0)
                        return true;
                    return false;

                }
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs VQD_TemplateByReportGuid for one report guid inside a ReadUncommitted transaction.
        /// It returns the DataSet as filled, with the adapter's default table names rather than
        /// Category and Template.
        /// </summary>
        public static System.Data.DataSet getTemplateByReportGuid(Guid guid)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandTimeout = 600;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_TemplateByReportGuid";
                SqlParameter paraguid = new SqlParameter("@guid", guid);
                sprocCommand.Parameters.Add(paraguid);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
                return ds ;
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Print counterpart of getShowTemplateByCode: same parameters, timeout and table renaming,
        /// but run inside a ReadUncommitted transaction. The renaming happens after the commit and
        /// needs the procedure to have returned at least two result sets.
        /// </summary>
        public static System.Data.DataSet getPrintTemplateByCode(
            string code)
        {
             DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.CommandTimeout = 600;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetPrintTemplateByCode";
                SqlParameter paraguid = new SqlParameter("@systemid", SystemID);
                sprocCommand.Parameters.Add(paraguid);
                paraguid = new SqlParameter("@vouchercode", code);
                sprocCommand.Parameters.Add(paraguid);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
                
                ds.Tables[0].TableName = "Category";
                ds.Tables[1].TableName = "Template";

                return ds;
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }
        #region Datadictionary
        /// <summary>
        /// Lists data sources from VQD_getDataSources and wraps the first table's default view in a
        /// DictionaryCollection. Setting RowFilter to an empty string leaves every row of that view
        /// visible.
        /// </summary>
        public static DictionaryCollection getDataSources()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_getDataSources";
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;
            d.RowFilter = "";

            return new DictionaryCollection(d);
        }

        /// <summary>
        /// Returns the default view of the first table that VQD_GetVoucherListColumnDic yields for
        /// the code. Database errors are rolled back and rethrown.
        /// </summary>
        public static System.Data.DataView GetListColumnDic(string code)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();

            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetVoucherListColumnDic";
                SqlParameter paraName = new SqlParameter("@Code", code);
                sprocCommand.Parameters.Add(paraName);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);

                trans.Commit();
                return ds.Tables[0].DefaultView;
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Uses the same procedure as getColumnsOfTV and getDestinationColumns, but returns the raw
        /// DataView. Database errors propagate instead of becoming an empty DataSet.
        /// </summary>
        public static System.Data.DataView getColumnsView(string name)
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTableColumns";
                SqlParameter paraName = new SqlParameter("@TableName", name);
                sprocCommand.Parameters.Add(paraName);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
                return ds.Tables[0].DefaultView;
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }


        public static DictionaryCollection getTables()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";
                SqlParameter paratype = new SqlParameter("@Type", "Table");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
            System.Data.DataView d = ds.Tables[0].DefaultView;

            return new DictionaryCollection(d);
        }
        public static DictionaryCollection getViews()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";
                SqlParameter paratype = new SqlParameter("@Type", "View");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;

            return new DictionaryCollection(d);
        }
        public static DictionaryCollection getProcedures()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";
                SqlParameter paratype = new SqlParameter("@Type", "Procedure");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;

            return new DictionaryCollection(d);
        }
        /// <summary>
        /// Returns the column names of a dbo table or view straight from the system catalog, or
        /// null when no such table or view exists. The name is wrapped as [dbo].[name], so
        /// Inventory becomes [dbo].[Inventory]. object_id therefore resolves it in the dbo schema
        /// only.
        /// </summary>
        public static System.Data.DataView getColumnsFromDB(string table)
        {
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);

            
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                // OBJECTPROPERTY limits the match to views and tables, so a procedure or function
                // with the same name yields no row and the method returns null.
                command.CommandText = "select id from dbo.sysobjects with(nolock) where id = object_id(" +
                    "@objname) and (OBJECTPROPERTY(id, N'IsView') = 1" +
                    " or OBJECTPROPERTY(id, N'IsTable') = 1)";
                command.Parameters.Add(new SqlParameter("@objname", "[dbo].[" + table + "]"));

                object o = command.ExecuteScalar();

                // This return skips the commit. The finally block closes the connection, which
                // ends the open transaction.
                if (o == null)
                    return null;
                

                // The same command and its @objname parameter are reused, so the second query
                // reads the columns of exactly the object the first one found. The single result
                // column is aliased ColName.
                command.CommandText = "select name as ColName from dbo.syscolumns  with(nolock)  where id = object_id" +
                    "(@objname)";

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(command);
                da.Fill(ds);

                trans.Commit();

                return ds.Tables[0].DefaultView;
                
 
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }
        public static System.Data.DataView getColumnsShowInTemplate(string table)
        {
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);

            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "VQD_GetTableColumnsShowInTemplate";
                SqlParameter parameterTableName = new SqlParameter("@viewname", table);
                command.Parameters.Add(parameterTableName);

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(command);
                da.Fill(ds);

                trans.Commit();

                return ds.Tables[0].DefaultView;


            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

        }
        public static DictionaryCollection getOthers()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";

                SqlParameter paratype = new SqlParameter("@Type", "Other");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally { 
                conn.Close(); 
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;
            return new DictionaryCollection(d);
        }
        public static DictionaryCollection getEnums()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";

                SqlParameter paratype = new SqlParameter("@Type", "Enum");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;



            return new DictionaryCollection(d);
        }
        public static DictionaryCollection getTableViews()
        {
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);

            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTables";

                SqlParameter paratype = new SqlParameter("@Type", "");
                sprocCommand.Parameters.Add(paratype);

                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }

            System.Data.DataView d = ds.Tables[0].DefaultView;



            return new DictionaryCollection(d);
        }
        /// <summary>
        /// The four single-name getColumnsOfTV and getListColumnsOfTV wrappers differ only in the
        /// column procedure they pass to GetTableColumns; the WithoutImage variants use the
        /// procedures with that suffix. An empty name returns an empty DictionaryCollection without
        /// touching the database.
        /// </summary>
        public static DictionaryCollection getColumnsOfTV_WithoutImage(string name)
        {
            if (name != string.Empty)
            {
                System.Data.DataSet ds = new DataSet();
                ds = GetTableColumns(name, "VQD_GetTableColumns_WithoutImage");
                // Reading Tables[0] requires GetTableColumns to have returned at least one result
                // set.
                System.Data.DataView d = ds.Tables[0].DefaultView;

                // The second constructor argument is 1 here and in the other single-name wrappers,
                // and -1 in the two-argument getColumnsOfTV overload.
                return new DictionaryCollection(d,1);
            }
            return new DictionaryCollection();
        }
        public static DictionaryCollection getColumnsOfTV(string name)
        {
            if (name != string.Empty)
            {
                System.Data.DataSet ds = new DataSet();
                ds = GetTableColumns(name, "VQD_GetTableColumns");
                System.Data.DataView d = ds.Tables[0].DefaultView;

                return new DictionaryCollection(d,1);
            }
            return new DictionaryCollection();
        }
        public static DictionaryCollection getListColumnsOfTV_WithoutImage(string name)
        {
            if (name != string.Empty)
            {
                System.Data.DataSet ds = new DataSet();
                ds = GetTableColumns(name, "VQD_GetListTableColumns_WithoutImage");
                System.Data.DataView d = ds.Tables[0].DefaultView;

                return new DictionaryCollection(d, 1);
            }
            return new DictionaryCollection();
        }
        public static DictionaryCollection getListColumnsOfTV(string name)
        {
            if (name != string.Empty)
            {
                System.Data.DataSet ds = new DataSet();
                ds = GetTableColumns(name, "VQD_GetListTableColumns");
                System.Data.DataView d = ds.Tables[0].DefaultView;

                return new DictionaryCollection(d, 1);
            }
            return new DictionaryCollection();
        }
        /// <summary>
        /// Runs the same query as getColumnsOfTV(string). The difference is that -1 instead of 1 is
        /// passed as the DictionaryCollection's second argument.
        /// </summary>
        public static DictionaryCollection getColumnsOfTV(string name, bool bbool)
        {
            if (name != string.Empty)
            {
                System.Data.DataSet ds = new DataSet();
                ds = GetTableColumns(name, "VQD_GetTableColumns");
                System.Data.DataView d = ds.Tables[0].DefaultView;

                return new DictionaryCollection(d, -1);
            }
            return new DictionaryCollection();
        }

        /// <summary>
        /// Queries VQD_GetTableColumns directly rather than through GetTableColumns. An empty name
        /// therefore still reaches the database, and errors are rolled back and rethrown instead of
        /// becoming an empty DataSet.
        /// </summary>
        public static DictionaryCollection getDestinationColumns(string name)
        {
            System.Data.DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.Transaction = trans;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_GetTableColumns";
                SqlParameter parameterTableName = new SqlParameter("@TableName", name);
                sprocCommand.Parameters.Add(parameterTableName);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
                trans.Commit();
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
            System.Data.DataView d = ds.Tables[0].DefaultView;

            return new DictionaryCollection(d,1);

        }
        #endregion


        #region common
        /// <summary>
        /// Per-process cache of IsTable answers, keyed by the exact name string, so Inventory and
        /// inventory are cached separately. Entries are never removed, so a table registered after
        /// the first check keeps its old answer until the process ends.
        /// </summary>
        private static Hashtable _htIsTable = new Hashtable();
        /// <summary>
        /// 是否数据库中的表
        /// </summary>
        public static bool IsTable(string name)
        {
            // Checks VQD_DataTable for a row with this TableName and Type Table, and caches the
            // answer either way. The connection is opened and a transaction begun before the
            // empty-name and cache checks, so even a cached answer costs a connection. Those early
            // returns skip the commit and rely on finally to close it.
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                if (name == string.Empty)
                    return false;
                // Answers are stored as bool and read back through ToString and bool.Parse, which
                // round-trips True and False.
                if (_htIsTable.Contains(name))
                    return bool.Parse(_htIsTable[name].ToString());

                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandType = CommandType.Text;
                command.CommandText = @"select * from VQD_DataTable where TableName=@TableName and Type=@Type";
                SqlParameter paraTablename = new SqlParameter("@TableName", name);
                command.Parameters.Add(paraTablename);
                paraTablename = new SqlParameter("@Type", "Table");
                command.Parameters.Add(paraTablename);
                // With select *, ExecuteScalar returns the first column of the first matching row.
                // Any matching row counts as a table, even one whose first column is NULL, because
                // that comes back as DBNull rather than null.
                if (command.ExecuteScalar() != null)
                {
                    trans.Commit();
                    _htIsTable.Add(name, true);
                    return true;
                }
                else
                {
                    trans.Commit();
                    _htIsTable.Add(name, false);
                    return false;
                }
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Cache for IsProcedure, with the same exact-name keys and no expiry as _htIsTable.
        /// </summary>
        private static Hashtable _htIsProcedure = new Hashtable();

        /// <summary>
        /// 是否数据库中的Procedure
        /// </summary>
        public static bool IsProcedure(string name)
        {
            // Same steps as IsTable with Type Procedure and its own cache, so a name registered as
            // both kinds gets true from each method.
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                if (name == string.Empty)
                    return false;
                if (_htIsProcedure.Contains(name))
                    return bool.Parse(_htIsProcedure[name].ToString());

                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandType = CommandType.Text;
                command.CommandText = @"select * from VQD_DataTable where TableName=@TableName and Type=@Type";
                SqlParameter paraTablename = new SqlParameter("@TableName", name);
                command.Parameters.Add(paraTablename);
                paraTablename = new SqlParameter("@Type", "Procedure");
                command.Parameters.Add(paraTablename);
                if (command.ExecuteScalar() != null)
                {
                    trans.Commit();
                    _htIsProcedure.Add(name, true);
                    return true;
                }
                else
                {
                    trans.Commit();
                    _htIsProcedure.Add(name, false);
                    return false;
                }
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Cache for IsEnum. An empty string value records a name that has no enum caption.
        /// </summary>
        private static Hashtable _htIsEnum = new Hashtable();
        /// <summary>
        /// Returns the Caption of the Enum entry in VQD_V_DataTables for the name, or null. Unlike
        /// IsTable, it checks null, empty and the cache before opening any connection. A missing
        /// row and an empty or NULL caption are both cached as "" and both return null. A caption
        /// added to the database later is not picked up in this process.
        /// </summary>
        public static string IsEnum(string name)
        {
            if (name == null || name == string.Empty)
                return null;

            if (_htIsEnum.Contains(name))
            {
                if (_htIsEnum[name].ToString() == string.Empty)
                    return null;
                return _htIsEnum[name].ToString();
            }
            
            System.Data.SqlClient.SqlConnection conn = null;

                conn= new SqlConnection(_connstring);
            

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            SqlTransaction trans = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandType = CommandType.Text;
                command.CommandText = @"select Caption from VQD_V_DataTables with (nolock) where TableName=@TableName and Type=@Type";
                SqlParameter paraTablename = new SqlParameter("@TableName", name);
                command.Parameters.Add(paraTablename);
                paraTablename = new SqlParameter("@Type", "Enum");
                command.Parameters.Add(paraTablename);

                object o = command.ExecuteScalar();

                trans.Commit();
                // A NULL Caption arrives as DBNull, which is not null, and its ToString is empty,
                // so it is cached as "" and returns null.
                if (o != null)
                {
                    _htIsEnum.Add(name, o.ToString());
                    if (o.ToString() == string.Empty)
                        return null;
                    return o.ToString();
                }
                else
                {
                    _htIsEnum.Add(name, "");
                    return null;
                }
            }
            catch (System.Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally { 
                // The connection is closed only when it is open or still connecting; the null test
                // covers the variable declared before the constructor call.
                if (conn != null)
                    if (conn.State == System.Data.ConnectionState.Open ||
                        conn.State == System.Data.ConnectionState.Connecting)
                        conn.Close(); 
            }

        }

        #endregion


        #region 删除约束
        /// <summary>
        /// Plain holder for one row of VQD_DelCheckDesps. It keeps ColName, Source and
        /// SourceCaption; the constructor sets all three, and the properties can change them
        /// afterwards.
        /// </summary>
        public class DelCheckDesp
        {

            #region Variant
            private string _ColName = null;
            /// <summary>
            /// 字段名称
            /// </summary>
            public string ColName
            {
                get { return _ColName; }
                set { _ColName = value; }
            }
            private string _Source = null;
            /// <summary>
            /// 表或视图名称
            /// </summary>
            public string Source
            {
                get { return _Source; }
                set { _Source = value; }
            }
            private string _SourceCaption = null;
            /// <summary>
            /// 表或视图标题
            /// </summary>
            public string SourceCaption
            {
                get { return _SourceCaption; }
                set { _SourceCaption = value; }
            }
            #endregion

            public DelCheckDesp(
            string ColName,
            string Source, string SourceCaption)
            {

                this._ColName = ColName;

                this._Source = Source;
                this._SourceCaption = SourceCaption;

            }

        }


        /// <summary>
        /// Runs VQD_DelCheckDesps for the source name without a transaction and turns each row into
        /// a DelCheckDesp. ColName, Source and SourceCaption are read through ToString, so NULL
        /// values become empty strings. No rows give a zero-length array, and errors are rethrown
        /// after the connection closes.
        /// </summary>
        public static DelCheckDesp[] getDelCheckDesps(string name)
        {
            ArrayList arr = new ArrayList();
            DataSet ds = new DataSet();

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(_connstring);

            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            try
            {
                SqlCommand sprocCommand = new SqlCommand();
                sprocCommand.Connection = conn;
                sprocCommand.CommandType = CommandType.StoredProcedure;
                sprocCommand.CommandText = @"VQD_DelCheckDesps";
                SqlParameter paraSource = new SqlParameter("@Source", name);
                sprocCommand.Parameters.Add(paraSource);
                SqlDataAdapter da = new SqlDataAdapter(sprocCommand);
                da.Fill(ds);
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally 
            {
                conn.Close(); 
            }

            DataTable dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DelCheckDesp desp = new DelCheckDesp(dt.Rows[i]["ColName"].ToString(),
                    dt.Rows[i]["Source"].ToString(), dt.Rows[i]["SourceCaption"].ToString());
                arr.Add(desp);
            }
            // ArrayList.ToArray(Type) builds an array whose element type is DelCheckDesp, so the
            // as-cast yields that array rather than null.
            return arr.ToArray(typeof(DelCheckDesp)) as DelCheckDesp[];
        }

        #endregion

        #region 引用后过滤字段
        /// <summary>
        /// 是否参照表
        /// </summary>
        public static bool IsReferenceTabele(string table)
        {
            // The name is lower-cased but not trimmed here, while InCommonTable trims its own
            // copy. So " Customer " passes through InCommonTable, but " V_EX_PORT " fails both
            // checks and returns false. A null table throws NullReferenceException.
            table = table.ToLower();//小写区分

            if (InCommonTable(table))
                return true;

            // Besides the common tables, these seven v_ex_ views count as reference tables. They
            // are the same seven that have their own cases in ReferenceFilterFields.
            if (
                table == "v_ex_aimport"
                || table == "v_ex_incoterms"
                || table == "v_ex_markinfolist"
                || table == "v_ex_nation"
                || table == "v_ex_port"
                || table == "v_ex_process"
                || table == "v_ex_trademode"
                )
                return true;




            return false;
        }


        /// <summary>
        /// Maps a table name, lower-cased but not trimmed, to a set of column names in which each
        /// key equals its value. For example, customer gives ccusabbname, ccuscode, ccusname and
        /// ccusenname. Unknown names get an empty Hashtable. So do listed ones with empty cases
        /// (purchasetype, productstructure, crm_contact, fitem, v_im_staffdocauditclass) and names
        /// InCommonTable accepts but this switch lacks, such as exch or code. A null Table throws
        /// NullReferenceException.
        /// </summary>
        public static Hashtable ReferenceFilterFields(string Table)
        {
            Hashtable ht = new Hashtable();
            switch (Table.ToLower())
            {
                case "v_ex_aimport":
                    ht.Add("cportenglish", "cportenglish");
                    ht.Add("cportcode", "cportcode");
                    ht.Add("cportname", "cportname");
                    break;
                case "v_ex_incoterms":
                    ht.Add("cincotermcode", "cincotermcode");
                    ht.Add("cincotermsremark", "cincotermsremark");
                    break;
                case "v_ex_markinfolist":
                    ht.Add("cmarkcode", "cmarkcode");
                    ht.Add("context", "context");
                    break;
                case "v_ex_nation":
                    ht.Add("cnationcode", "cnationcode");
                    ht.Add("cnationname", "cnationname");
                    ht.Add("cnationenglish", "cnationenglish");
                    break;
                case "v_ex_port":
                    ht.Add("cportcode", "cportcode");
                    ht.Add("cportenglish", "cportenglish");
                    ht.Add("cportname", "cportname");
                    break;
                case "v_ex_process":
                    ht.Add("cprocesscode", "cprocesscode");
                    ht.Add("cprocessname", "cprocessname");
                    break;
                case "v_ex_trademode":
                    ht.Add("ctmcode", "ctmcode");
                    ht.Add("ctmname", "ctmname");
                    break;
                case "department":
                    ht.Add("cdepcode", "cdepcode");
                    ht.Add("cdepname", "cdepname");
                    break;
                case "person":
                    ht.Add("cpersoncode", "cpersoncode");
                    ht.Add("cpersonname", "cpersonname");
                    break;
                case "warehouse":
                    ht.Add("cwhcode", "cwhcode");
                    ht.Add("cwhname", "cwhname");
                    break;
                case "saletype":
                    ht.Add("cstcode", "cstcode");
                    ht.Add("cstname", "cstname");
                    break;
                case "purchasetype":
                    break;
                case "expenseitem":
                    ht.Add("cexpcode", "cexpcode");
                    ht.Add("cexpname", "cexpname");
                    break;
                case "position":
                    ht.Add("cposcode", "cposcode");
                    ht.Add("cposname", "cposname");
                    break;
                case "rd_style":
                    ht.Add("cprdcode", "cprdcode");
                    ht.Add("crdname", "crdname");
                    break;
                case "customer":
                    ht.Add("ccusabbname", "ccusabbname");
                    ht.Add("ccuscode", "ccuscode");
                    ht.Add("ccusname", "ccusname");
                    ht.Add("ccusenname", "ccusenname");
                    break;
                case "vendor":
                    ht.Add("cvenabbname", "cvenabbname");
                    ht.Add("cvencode", "cvencode");
                    ht.Add("cvenname", "cvenname");
                    break;
                case "inventory":
                    ht.Add("cenglishname", "cenglishname");
                    ht.Add("cinvaddcode", "cinvaddcode");
                    ht.Add("cinvcode", "cinvcode");
                    ht.Add("cinvname", "cinvname");
                    break;
                case "gl_bdigest":
                    ht.Add("ccode", "ccode");
                    ht.Add("ctext", "ctext");
                    break;
                case "foreigncurrency":
                    ht.Add("cexch_code", "cexch_code");
                    ht.Add("cexch_name", "cexch_name");
                    break;
                case "paycondition":
                    ht.Add("cpaycode", "cpaycode");
                    ht.Add("cpayname", "cpayname");
                    break;
                case "settlestyle":
                    ht.Add("csscode", "csscode");
                    ht.Add("cssname", "cssname");
                    break;
                case "bank":
                    ht.Add("cbcode", "cbcode");
                    ht.Add("cbname", "cbname");
                    break;
                case "shippingchoice":
                    ht.Add("csccode", "csccode");
                    ht.Add("cscname", "cscname");
                    ht.Add("cscenname", "cscenname");
                    break;
                case "customerclass":
                    ht.Add("ccccode", "ccccode");
                    ht.Add("cccname", "cccname");
                    break;
                case "vendorclass":
                    ht.Add("cvccode", "cvccode");
                    ht.Add("cvcname", "cvcname");
                    break;
                case "districtclass":
                    ht.Add("cdccode", "cdccode");
                    ht.Add("cdcname", "cdcname");
                    break;
                case "inventoryclass":
                    ht.Add("cinvccode", "cinvccode");
                    ht.Add("cinvcname", "cinvcname");
                    break;
                case "computationgroup":
                    ht.Add("cgroupcode", "cgroupcode");
                    ht.Add("cgroupname", "cgroupname");
                    break;
                case "computationunit":
                    ht.Add("ccomunitcode", "ccomunitcode");
                    ht.Add("ccomunitname", "ccomunitname");
                    break;
                case "productstructure":
                    break;

                case "ua_account":
                    ht.Add("cunitname", "cunitname");
                    ht.Add("cunitnameen", "cunitnameen");
                    break;
                case "crm_contact":
                    break;
                case "cusinvcontrapose":
                    ht.Add("ccusinvcode", "ccusinvcode");
                    ht.Add("ccusinvname", "ccusinvname");
                    break;
                case "fitem":
                    break;
                case "expitemclass":
                    ht.Add("cexpcname", "cexpcname");
                    ht.Add("cexpccode", "cexpccode");
                    break;
                case "v_im_staffdocauditclass":
                    
                    break;


                default:
                    break;
            }
            return ht;
        }
        /// <summary>
        /// Trims and lower-cases the name, then checks it against the fixed list of common tables,
        /// so " Vendor " matches vendor. A null name throws NullReferenceException at the Trim
        /// call.
        /// </summary>
        public static bool InCommonTable(string name)
        {
            name = name.Trim().ToLower();//小写区分
            if (name == "department"
                || name == "person"
                || name=="fitem"
                || name == "warehouse"
                || name == "saletype"
                || name == "purchasetype"
                || name == "expenseitem"
                || name == "position"
                || name == "rd_style"
                || name == "customer"
                || name == "vendor"
                || name == "inventory"
                || name == "gl_bdigest"
                || name == "foreigncurrency"
                || name == "exch"
                || name == "v_ex_exch"
                || name == "code"
                || name == "dsign"
                || name == "paycondition"
                || name == "settlestyle"
                || name == "bank"
                || name == "shippingchoice"
                || name == "customerclass"
                || name == "vendorclass"
                || name == "districtclass"
                || name == "inventoryclass"
                || name == "computationgroup"
                || name == "computationunit"
                || name == "productstructure"
                || name.ToLower() == "ua_account"
                || name.ToLower() == "crm_contact"
                || name.ToLower() == "cusinvcontrapose"
                || name.ToLower() == "fitem"
                || name.ToLower()=="expitemclass")
                return true;

            return false;


        }

        /// <summary>
        /// Maps an enum table name to the column that holds its value, and returns null for any
        /// other name. The name is trimmed but compared case-sensitively, so ex_TradeProcessMode
        /// must keep its capitals; ex_tradeprocessmode returns null.
        /// </summary>
        public static string IsEnumTable(string name)
        {
            switch (name.Trim())
            {
                case "ex_incoterms_remark":
                    return "cincotermsremark";
                case "ex_incoterms_memo":
                    return "cincotermsmemo";
                case "ex_bustype":
                    return "cbustype";
                case "ex_TradeProcessMode":
                    return "cprocessmode";
                case "ex_portattr":
                    return "cportattr";
                case "ex_allow":
                    return "callow";
                case "ex_comrule":
                    return "ccomrule";
                case "ex_comcriterion":
                    return "ccomcriterion";
                case "ex_configstatus":
                    return "cconfigstatus";
                case "ex_verifystate":
                    return "cverifystate";
                case "ex_farecontroltype":
                    return "cfarecontroltype";
                case "ex_ststatus":
                    return "cststatus";
                case "ex_massunit":
                    return "cmassunit";
                case "ex_paystyle":
                    return "cpaystyle";
                case "ex_payday":
                    return "cpayday";
                case "im_bustype":
                    return "cimbustype";
                case "im_paymoneystate":
                    return "cpaymoneystate";
                default:
                    return null;
            }
        }
        #endregion

        #region 单据体配置
        /// <summary>
        /// Returns a new list of 19 voucher codes on each read: ten ex codes from ex22 to ex31 and
        /// nine im codes. Callers may change their copy without affecting later reads.
        /// </summary>
        public static ArrayList DefaultVouchers
        {
            get
            {
                ArrayList arr=new ArrayList();
                arr.Add("ex22");arr.Add("ex23");arr.Add("ex24");arr.Add("ex25");arr.Add("ex26");arr.Add("ex27");
                arr.Add("ex28");arr.Add("ex29");arr.Add("ex30");arr.Add("ex31");arr.Add("im23");arr.Add("im28");
                arr.Add("im90");arr.Add("im91");arr.Add("im92");arr.Add("im93");arr.Add("im25");arr.Add("im26");
                arr.Add("im27");
                return arr;
            }
        }

        /// <summary>
        /// Returns a new list of 18 body view names on each read, in the same order as
        /// DefaultVoucherHeaderTables. Each entry is the header name at the same index with detail
        /// appended, as with v_ex_order and v_ex_orderdetail.
        /// </summary>
        public static ArrayList DefaultVoucherBodyTables
        {
            get
            {
                ArrayList arr = new ArrayList();
                arr.Add("v_ex_orderdetail");
                arr.Add("v_ex_quotationdetail");
                arr.Add("v_ex_consignmentdetail");
                arr.Add("v_ex_unconsignmentdetail");
                arr.Add("v_ex_faredetail");
                arr.Add("v_ex_invoicedetail");
                arr.Add("v_ex_uninvoicedetail");
                arr.Add("v_ex_creditdetail");
                arr.Add("v_ex_stockupdetail");
                arr.Add("v_ex_packingdetail");
                arr.Add("vw_u8_im_orderdetail");
                arr.Add("v_im_creditdetail");
                arr.Add("v_im_invoicedetail");
                arr.Add("v_im_uninvoicedetail");
                arr.Add("v_im_feeinvoicedetail");
                arr.Add("v_im_unfeeinvoicedetail");
                arr.Add("v_im_arrivaldetail");
                arr.Add("v_im_unarrivaldetail");


                return arr;
            }
        }
        /// <summary>
        /// Header counterpart of DefaultVoucherBodyTables: also 18 names, and also a new list on
        /// every read.
        /// </summary>
        public static ArrayList DefaultVoucherHeaderTables
        {
            get
            {
                ArrayList arr = new ArrayList();
                arr.Add("v_ex_order");
                arr.Add("v_ex_quotation");
                arr.Add("v_ex_consignment");
                arr.Add("v_ex_unconsignment");
                arr.Add("v_ex_fare");
                arr.Add("v_ex_invoice");
                arr.Add("v_ex_uninvoice");
                arr.Add("v_ex_credit");
                arr.Add("v_ex_stockup");
                arr.Add("v_ex_packing");
                arr.Add("vw_u8_im_order");
                arr.Add("v_im_credit");
                arr.Add("v_im_invoice"); 
                arr.Add("v_im_uninvoice");
                arr.Add("v_im_feeinvoice");
                arr.Add("v_im_unfeeinvoice");
                arr.Add("v_im_arrival");
                arr.Add("v_im_unarrival");

                return arr;
            }
        }
        /// <summary>
        /// Builds a new list of 23 captions from resource keys on every read, in the same order as
        /// the keys added to SystemFields. Each GetString call runs again per read, so the text
        /// follows whatever ResourceHelper returns at that moment.
        /// </summary>
        public static ArrayList DefaultColNames
        {
            get
            {
                ArrayList colname = new ArrayList();
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Guid"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Maker"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.OrderCode"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessCode"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessName"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessDescription"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteTimes"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanStartDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanEndDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanPeriod"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualStartDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualEndDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualPeriod"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.VoucherCode"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.VoucherDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecutePersonCode"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecutePersonName"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteDepartmentCode"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteDepartmentName"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Auditor"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.AuditDate"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.AuditOrNot"));
                colname.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.OrderRowNo"));
                return colname;
            }
        }
        /// <summary>
        /// Header and body both return a fresh SourceColumnUnvisibleColumn list. They therefore
        /// hold the same 22 names, and changing one result does not affect the other.
        /// </summary>
        public static ArrayList HeaderUnvisibleColumn
        {
            get
            {
                return SourceColumnUnvisibleColumn;
            }
        }
        public static ArrayList BodyUnvisibleColumn
        {
            get
            {
                return SourceColumnUnvisibleColumn;
            }
        }
        /// <summary>
        /// Returns the hidden columns as a ready-made SQL IN list, quotes and parentheses included,
        /// to be appended after IN in a query. It holds the key columns guid, guids, id, autoid and
        /// Guid plus the process and audit columns of SourceColumnUnvisibleColumn, but not
        /// dvoucherdate.
        /// </summary>
        public static string UnvisibleCoumnWithoutProcess
        {
            get
            {
                string col = "('guid','guids','id','autoid', 'Guid'," +
                    "'userid','cprocesscode','cprocessname','cprocessdesp'," +
                    "'iexecutenum','dplanbegin','dplanend','iplanperiod'," +
                    "'cexecutepersoncode'," +
                    "'cexecutepersonname','cexecutedepcode','cexecutedepname'," +
                    "'dactualbegin','dactualend','iactualperiod','cauditor'," +
                    "'dauditdate','baudit','csourcedata','csourceid','cquotationcode')";
            
                return col;
            }
        }
        /// <summary>
        /// Only the key columns, in the same IN-list form. guid and Guid both appear, which makes a
        /// difference only under a case-sensitive collation.
        /// </summary>
        public static string UnvisibleCoumn
        {
            get
            {
                return "('guid','guids','id','autoid', 'Guid')";
            }
        }
        /// <summary>
        /// Cache behind SystemFields, filled on the first read and never cleared.
        /// </summary>
        private static Hashtable _htSystemFields = new Hashtable();
        public static Hashtable SystemFields
        {
            get
            {
                // The map is built only while it is empty, so the captions are those
                // ResourceHelper returned at the first read; a culture change through setRegion
                // afterwards does not rebuild it. Each caption is both key and value, so two
                // resource keys resolving to the same text would make Add throw ArgumentException.
                if (_htSystemFields.Count == 0)
                {
                    string s = string.Empty;
                    
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Guid");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Maker");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.OrderCode");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessCode");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessName");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ProcessDescription");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteTimes");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanStartDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanEndDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.PlanPeriod");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualStartDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualEndDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ActualPeriod");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.VoucherCode");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.VoucherDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecutePersonCode");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecutePersonName");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteDepartmentCode");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.ExecuteDepartmentName");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Auditor");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.AuditDate");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.AuditOrNot");
                    _htSystemFields.Add(s, s);
                    s = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.OrderRowNo");
                    _htSystemFields.Add(s, s);

                }
                return _htSystemFields;
            }
        }
        /// <summary>
        /// Returns a new list of 22 column names on every read. Unlike
        /// UnvisibleCoumnWithoutProcess, it includes dvoucherdate and leaves out the key columns
        /// guid, guids, id and autoid.
        /// </summary>
        public static ArrayList SourceColumnUnvisibleColumn 
        {
            get
            {
                ArrayList col = new ArrayList();
                col.Add("userid");
                col.Add("cprocesscode");
                col.Add("cprocessname");
                col.Add("cprocessdesp");
                col.Add("iexecutenum");
                col.Add("dplanbegin");
                col.Add("dplanend");
                col.Add("iplanperiod");

                col.Add("dvoucherdate");
                col.Add("cexecutepersoncode");
                col.Add("cexecutepersonname");
                col.Add("cexecutedepcode");
                col.Add("cexecutedepname");
                col.Add("dactualbegin");
                col.Add("dactualend");
                col.Add("iactualperiod");
                col.Add("cauditor");
                col.Add("dauditdate");
                col.Add("baudit");
                col.Add("csourcedata");
                col.Add("csourceid");
                col.Add("cquotationcode");
                return col;
            }
        }
        #endregion

    }
}
