/*
 * Runs the queries in a QueryResponse against SQL Server and stores each result on that same
 * response. The response must be set, through the constructor or the property, before Execute,
 * which walks every QueryInfo in ReturnInfos. QueryData chooses a reader, DataTable, ADO Recordset
 * or XML path by the request's DataCollectionType and writes the result under the query's
 * ResultTableName. PostQueryProcess then turns the stored row count into a page count. Every path
 * binds the request's parameters and, when a clsLogin is present, the three login parameters.
 */
namespace UFIDA.U8.UAP.Services.BizDAE
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using ADODB;
    using UFIDA.U8.UAP.Services.BizDAE.DBServices;
    using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;
    using UFIDA.U8.UAP.Services.BizDAE.Elements;
    using U8Login;

    public class DataQueryHelper
    {
        private QueryResponse _response;
        /// <summary>
        /// When true, each query first runs with READ UNCOMMITTED isolation (see ADONetExecute and
        /// QueryData).
        /// </summary>
        private bool _bGetDirtyData;
        private static string DIRTYTRANSACTION = "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED";
        /// <summary>
        /// Names under which the login's user id, current date and language region are bound to
        /// each command.
        /// </summary>
        private static string ParamLoginUserid = "@DAESysLoginer";
        private static string ParamLoginDate = "@DAESysLoginTime";
        private static string ParamLanguage = "@DAESysLoginLanguage";

        public DataQueryHelper()
        {
        }

        public DataQueryHelper(QueryResponse Response)
        {
            this.Response = Response;
        }

        /// <summary>
        /// Runs the query through ADO and stores a disconnected Recordset, then records a row
        /// count. A topNum other than -1 rewrites the script with ReplaceTopNum; QueryData passes
        /// the page size for the first page.
        /// </summary>
        private void ADOExecute(string dbConnStr, QueryInfo qi, int topNum)
        {
            string script = qi.Sql.ToString();
            string resultTableName = qi.ResultTableName;
            RegexUtil util = new RegexUtil();
            if (topNum != -1)
            {
                script = util.ReplaceTopNum(script, topNum);
            }
            Connection connection = new Connection();
            // The ADO connection uses the request's AppDBConnStr with the SQLOLEDB provider in
            // front, not the dbConnStr argument.
            connection.Open("Provider=SQLOLEDB;" + this._response.Request.AppDBConnStr, string.Empty, string.Empty, -1);
            // A client-side cursor is needed so the Recordset keeps its rows after it is detached
            // and the connection closes.
            connection.CursorLocation = CursorLocationEnum.adUseClient;
            try
            {
                string str3 = this.ADOSqlStr(script, qi);
                this._response.Request.LogWriter.WriteMessage("DataQueryHelper.ADOExecute ADO sql: " + str3);
                object obj2 = Type.Missing;
                Recordset recordset = connection.Execute(str3, out obj2, -1);
                // Detaching leaves the Recordset usable after the finally block closes the
                // connection.
                recordset.ActiveConnection = null;
                this._response.ReturnInfos[resultTableName] = recordset;
            }
            finally
            {
                connection.Close();
            }
            // With paging and a page count wanted, the script runs again through SqlClient with
            // ReplaceTopNum(script, 0) applied. The total is taken from the first cell of the
            // second result set, so the script must return that count as a second result.
            if (qi.NeedPagination && qi.ReturnPageCount)
            {
                using (SqlConnection connection2 = new SqlConnection(dbConnStr))
                {
                    connection2.Open();
                    script = util.ReplaceTopNum(script, 0);
                    SqlCommand selectCommand = new SqlCommand(script, connection2);
                    selectCommand.CommandType = qi.CommandType;
                    foreach (string str4 in this._response.Request.Parameters.Keys)
                    {
                        selectCommand.Parameters.AddWithValue(str4, this._response.Request.Parameters[str4]);
                    }
                    if ((this._response.Request is UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) && (((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login != null))
                    {
                        clsLogin login = ((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login as clsLogin;
                        if (login != null)
                        {
                            selectCommand.Parameters.AddWithValue(ParamLoginUserid, login.cUserId);
                            selectCommand.Parameters.AddWithValue(ParamLoginDate, login.CurDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            selectCommand.Parameters.AddWithValue(ParamLanguage, login.LanguageRegion);
                        }
                    }
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = selectCommand;
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet, resultTableName);
                    this._response.RowCounts[qi.ResultTableName] = int.Parse(dataSet.Tables[1].Rows[0][0].ToString());
                }
            }
            else
            {
                // Otherwise the count is only the number of rows in the Recordset just fetched.
                this._response.RowCounts[qi.ResultTableName] = ((_Recordset) this._response.ReturnInfos[qi.ResultTableName]).RecordCount;
            }
        }

        private string ADOSqlStr(string sql, QueryInfo qi)
        {
            // Single quotes are doubled so the SQL fits inside the N'...' literal: a='x' becomes
            // a=''x''.
            string str = sql.Replace("'", "''");
            string str2 = "EXEC sp_executesql N'" + str + "'";
            // One table maps each parameter name to its SQL type for the definition list; the
            // other maps it to its value text.
            VBHashtable table = new VBHashtable();
            VBHashtable table2 = new VBHashtable();
            // Only QueryInfo parameters whose names start with "@" are declared here, each with
            // its default value as text.
            foreach (UFIDA.U8.UAP.Services.BizDAE.Elements.Parameter parameter in qi.Parameters.Values)
            {
                if (((parameter.Name != null) && (parameter.Name.Trim() != "")) && parameter.Name.StartsWith("@"))
                {
                    table[parameter.Name] = DataTypeUtil.ToSqlDbType(parameter.DataType);
                    table2[parameter.Name] = parameter.DefaultValue.ToString();
                }
            }
            // The three login parameters are declared only with the values a login supplies, as
            // the SqlClient paths add them.
            if ((this._response.Request is UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) && (((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login != null))
            {
                clsLogin login = ((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login as clsLogin;
                if (login != null)
                {
                    table[ParamLoginUserid] = DataTypeUtil.ToSqlDbType(UFIDA.U8.UAP.Services.BizDAE.Elements.DataTypeEnum.String);
                    table[ParamLoginDate] = DataTypeUtil.ToSqlDbType(UFIDA.U8.UAP.Services.BizDAE.Elements.DataTypeEnum.String);
                    table[ParamLanguage] = DataTypeUtil.ToSqlDbType(UFIDA.U8.UAP.Services.BizDAE.Elements.DataTypeEnum.String);
                    table2[ParamLoginUserid] = login.cUserId;
                    table2[ParamLoginDate] = login.CurDate.ToString("yyyy-MM-dd HH:mm:ss");
                    table2[ParamLanguage] = login.LanguageRegion;
                }
            }
            // Request values replace the defaults. Names the QueryInfo does not define are
            // declared as nvarchar(4000), while known names keep the type from the QueryInfo.
            for (int i = 0; i < this._response.Request.Parameters.Keys.Count; i++)
            {
                string key = this._response.Request.Parameters.Keys[i].ToString();
                UFIDA.U8.UAP.Services.BizDAE.Elements.Parameter parameter2 = qi.Parameters[key] as UFIDA.U8.UAP.Services.BizDAE.Elements.Parameter;
                if (parameter2 == null)
                {
                    table[key] = "nvarchar(4000)";
                    table2[key] = this._response.Request.Parameters.Values[i].ToString();
                }
                else
                {
                    table2[key] = this._response.Request.Parameters.Values[i].ToString();
                }
            }
            int num2 = 0;
            foreach (object obj2 in table.Keys)
            {
                // Names are written straight into the statement, so any name that is not "@"
                // followed by letters, digits, _, @, # or $ stops the build with an
                // ArgumentException.
                if (!IsParameterName(obj2.ToString()))
                {
                    throw new ArgumentException("Invalid parameter name: " + obj2.ToString());
                }
                // The first declaration opens the N'...' parameter-definition literal; the first
                // assignment below closes it.
                if (num2 == 0)
                {
                    str2 = str2 + ",N'" + obj2.ToString() + " " + table[obj2];
                }
                else
                {
                    str2 = str2 + "," + obj2.ToString() + " " + table[obj2];
                }
                num2++;
            }
            num2 = 0;
            // With no parameters at all, neither loop adds anything and the result is just EXEC
            // sp_executesql N'...'.
            foreach (object obj3 in table2.Keys)
            {
                string str3 = table2[obj3].ToString();
                // A value that is already one complete quoted literal is kept as it is. Any other
                // value has its quotes doubled and is wrapped in quotes.
                if (!IsQuotedLiteral(str3))
                {
                    str3 = "'" + str3.Replace("'", "''") + "'";
                }
                // Values of character types get the N prefix, so 'ab' declared nvarchar(4000)
                // becomes N'ab'.
                if (this.IsDBStrType(table[obj3].ToString()) && !str3.StartsWith("N"))
                {
                    str3 = "N" + str3;
                }
                if (num2 == 0)
                {
                    // The leading "'," closes the definition literal that the first declaration
                    // opened.
                    str2 = str2 + "'," + obj3.ToString() + "=" + str3;
                }
                else
                {
                    str2 = str2 + "," + obj3.ToString() + "=" + str3;
                }
                num2++;
            }
            return str2;
        }

        private static bool IsParameterName(string name)
        {
            if ((name == null) || (name.Length < 2) || (name[0] != '@'))
            {
                return false;
            }
            for (int i = 1; i < name.Length; i++)
            {
                char c = name[i];
                if (!char.IsLetterOrDigit(c) && (c != '_') && (c != '@') && (c != '#') && (c != '$'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only when the value starts and ends with a quote and every inner quote is doubled.
        /// For example, 'it''s' passes because removing '' leaves its, but 'a'b' fails and is
        /// escaped and wrapped by the caller.
        /// </summary>
        private static bool IsQuotedLiteral(string value)
        {
            if ((value.Length < 2) || !value.StartsWith("'") || !value.EndsWith("'"))
            {
                return false;
            }
            string inner = value.Substring(1, value.Length - 2);
            return (inner.Replace("''", "").IndexOf('\'') < 0);
        }

        /// <summary>
        /// Fills a DataSet through SqlClient and stores its first table under ResultTableName. With
        /// paging, only the requested page is kept, and the total may come from a second result
        /// set.
        /// </summary>
        private void ADONetExecute(string dbConnStr, QueryInfo qi)
        {
            string cmdText = qi.Sql.ToString();
            string resultTableName = qi.ResultTableName;
            using (SqlConnection connection = new SqlConnection(dbConnStr))
            {
                connection.Open();
                // When this is true, the script must return the total row count as a second result
                // set.
                bool flag = (qi != null) && (qi.NeedPagination && qi.ReturnPageCount);
                this._response.Request.LogWriter.WriteMessage("DataQueryHelper.ADONetExecute ADO.NET sql: " + cmdText);
                SqlCommand selectCommand = new SqlCommand {
                    Connection = connection
                };
                if (this.bGetDirtyData)
                {
                    // A stored procedure's command text is only its name, so the isolation
                    // statement runs on its own first. It still applies to the procedure because
                    // both use the same open connection.
                    if (qi.CommandType == CommandType.StoredProcedure)
                    {
                        selectCommand.CommandText = DIRTYTRANSACTION;
                        selectCommand.CommandType = CommandType.Text;
                        selectCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        // A text command gets the isolation statement added to the front of its
                        // own batch.
                        cmdText = string.Format("{0} \r\n {1}", DIRTYTRANSACTION, cmdText);
                    }
                }
                selectCommand.CommandText = cmdText;
                selectCommand.CommandType = qi.CommandType;
                foreach (string str2 in this._response.Request.Parameters.Keys)
                {
                    selectCommand.Parameters.AddWithValue(str2, this._response.Request.Parameters[str2]);
                }
                if ((this._response.Request is UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) && (((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login != null))
                {
                    clsLogin login = ((UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request).U8Login as clsLogin;
                    if (login != null)
                    {
                        selectCommand.Parameters.AddWithValue(ParamLoginUserid, login.cUserId);
                        selectCommand.Parameters.AddWithValue(ParamLoginDate, login.CurDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        selectCommand.Parameters.AddWithValue(ParamLanguage, login.LanguageRegion);
                    }
                }
                SqlDataAdapter adapter = new SqlDataAdapter {
                    SelectCommand = selectCommand
                };
                DataSet dataSet = new DataSet();
                // The zero-based first row of the page: page 3 with a page size of 20 gives 40, so
                // rows 40–59 are kept. Page index 0 or a page size of 0 fails the check below, and
                // all rows are loaded.
                int startRecord = qi.PageSize * (qi.CurrentPageIndex - 1);
                if (qi.NeedPagination && ((startRecord >= 0) && (qi.PageSize > 0)))
                {
                    // The paging overload of Fill still reads through every earlier row; it only
                    // keeps PageSize rows in the table.
                    adapter.Fill(dataSet, startRecord, qi.PageSize, resultTableName);
                }
                else
                {
                    adapter.Fill(dataSet, resultTableName);
                }
                this._response.ReturnInfos[resultTableName] = dataSet.Tables[0];
                if (flag)
                {
                    // The total comes from the first cell of the second table, not from the rows
                    // on this page.
                    this._response.RowCounts[qi.ResultTableName] = int.Parse(dataSet.Tables[1].Rows[0][0].ToString());
                }
                else
                {
                    this._response.RowCounts[qi.ResultTableName] = dataSet.Tables[0].Rows.Count;
                }
            }
        }

        /// <summary>
        /// Each QueryInfo entry is queried and then paged in order. Entries of any other type are
        /// skipped, and running this with no response set throws a NullReferenceException.
        /// </summary>
        public void Execute()
        {
            QueryInfo info;
            foreach (object obj2 in this._response.ReturnInfos.Values)
            {
                info = obj2 as QueryInfo;
                if (info != null)
                {
                    this.QueryData(info);
                    this.PostQueryProcess(info);
                }
            }
        }

        /// <summary>
        /// Case-insensitive prefix test for char, nchar, varchar and nvarchar type text, so
        /// "nvarchar(4000)" counts as a string type. It also logs the type it checks.
        /// </summary>
        private bool IsDBStrType(string dbtype)
        {
            this._response.Request.LogWriter.WriteMessage(string.Format("dbtype: {0}", dbtype));
            if ((((!dbtype.StartsWith("char", true, null) && !dbtype.StartsWith("nchar", true, null)) && (!dbtype.StartsWith("varchar", true, null) && !dbtype.StartsWith("nvarchar", true, null))) && !dbtype.StartsWith("varchar", true, null)) && !dbtype.StartsWith("nvarchar", true, null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets PageCounts only when paging is on, a page count is wanted, and a row count was
        /// recorded for this table.
        /// </summary>
        private void PostQueryProcess(QueryInfo qi)
        {
            if (qi.NeedPagination)
            {
                if (qi.ReturnPageCount && (this._response.RowCounts[qi.ResultTableName] != null))
                {
                    int num = (int) this._response.RowCounts[qi.ResultTableName];
                    int num2 = 0;
                    // This rounds up: 25 rows at 10 per page gives 3 pages, and 20 rows gives 2.
                    // With a PageSize of zero, the integer division throws.
                    if ((((double) num) % qi.PageSize) != 0.0)
                    {
                        num2 = (num / qi.PageSize) + 1;
                    }
                    else
                    {
                        num2 = num / qi.PageSize;
                    }
                    this._response.PageCounts[qi.ResultTableName] = num2;
                }
                this._response.Request.LogWriter.WriteMessage("DataQueryHelper:PaginationProcess over!");
            }
        }

        /// <summary>
        /// Sends the query to the path set by the request's DataCollectionType and leaves the
        /// result in ReturnInfos under ResultTableName. The request must be a QueryRequest, or the
        /// cast throws. The local count is used only for the closing log line.
        /// </summary>
        private void QueryData(QueryInfo qi)
        {
            this._response.Request.LogWriter.WriteMessage("DataQueryHelper.QueryData,Start...");
            int num = 0;
            UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest request = (UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices.QueryRequest) this._response.Request;
            string resultTableName = qi.ResultTableName;
            string cmdText = qi.Sql.ToString();
            // The connection string gains an application name, so these sessions can be told apart
            // on the server.
            string dbConnStr = this._response.Request.AppDBConnStr + ";application name=bizdae;";
            switch (request.DataCollectionType)
            {
                case DataCollectionTypeEnum.DataReader:
                {
                    // The connection stays open because the reader is handed back to the caller;
                    // closing the reader closes the connection.
                    SqlConnection connection = new SqlConnection(dbConnStr);
                    connection.Open();
                    SqlDataReader reader;
                    try
                    {
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    if (this.bGetDirtyData)
                    {
                        if (qi.CommandType == CommandType.StoredProcedure)
                        {
                            command.CommandText = DIRTYTRANSACTION;
                            command.CommandType = CommandType.Text;
                            command.ExecuteNonQuery();
                        }
                        else
                        {
                            cmdText = string.Format("{0} \r\n {1}", DIRTYTRANSACTION, cmdText);
                        }
                    }
                    command.CommandText = cmdText;
                    command.CommandType = qi.CommandType;
                    foreach (string str3 in this._response.Request.Parameters.Keys)
                    {
                        command.Parameters.AddWithValue(str3, this._response.Request.Parameters[str3]);
                    }
                    if ((request != null) && (request.U8Login != null))
                    {
                        clsLogin login = request.U8Login as clsLogin;
                        if (login != null)
                        {
                            command.Parameters.AddWithValue(ParamLoginUserid, login.cUserId);
                            command.Parameters.AddWithValue(ParamLoginDate, login.CurDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            command.Parameters.AddWithValue(ParamLanguage, login.LanguageRegion);
                        }
                    }
                    reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch
                    {
                        // On failure the connection is closed before the exception is passed on,
                        // since no reader owns it yet.
                        connection.Close();
                        throw;
                    }
                    this._response.ReturnInfos[resultTableName] = reader;
                    break;
                }
                case DataCollectionTypeEnum.DataTable:
                    this.ADONetExecute(dbConnStr, qi);
                    // Here the count is the rows in the stored table, which is one page when
                    // paging is on.
                    num = (this._response.ReturnInfos[qi.ResultTableName] as DataTable).Rows.Count;
                    break;

                case DataCollectionTypeEnum.RecordSet:
                {
                    // Without paging, everything comes through ADO. The first page with a positive
                    // size uses ADO limited to that size. Other pages are filled through ADO.NET
                    // and converted into a Recordset.
                    if (!qi.NeedPagination)
                    {
                        this.ADOExecute(dbConnStr, qi, -1);
                    }
                    else
                    {
                        if ((qi.CurrentPageIndex == 1) && (qi.PageSize > 0))
                        {
                            this.ADOExecute(dbConnStr, qi, qi.PageSize);
                        }
                        else
                        {
                            this.ADONetExecute(dbConnStr, qi);
                            DataTable table = this._response.ReturnInfos[qi.ResultTableName] as DataTable;
                            this._response.ReturnInfos[qi.ResultTableName] = DTToRSConverter.ConvertToRS(table);
                        }
                    }
                    Recordset recordset = this._response.ReturnInfos[qi.ResultTableName] as Recordset;
                    if (recordset != null)
                    {
                        num = recordset.RecordCount;
                    }
                    break;
                }
                case DataCollectionTypeEnum.XmlStr:
                    this.ADONetExecute(dbConnStr, qi);
                    num = (this._response.ReturnInfos[qi.ResultTableName] as DataTable).Rows.Count;
                    // The table is first filled as a DataTable, then replaced by the XML text that
                    // ConvertToRSXml builds from it.
                    this._response.ReturnInfos[qi.ResultTableName] = DTToRSConverter.ConvertToRSXml(this._response.ReturnInfos[qi.ResultTableName] as DataTable);
                    break;
            }
            this._response.Request.LogWriter.WriteMessage(string.Format("DataQueryHelper:Query Data over,Current RowCount:{0},All RowCount:{1},ResultDataCollection Type:{2}", new object[] { num, this._response.RowCounts[qi.ResultTableName], request.DataCollectionType.ToString() }));
        }

        public QueryResponse Response
        {
            get
            {
                return this._response;
            }
            set
            {
                this._response = value;
            }
        }

        public bool bGetDirtyData
        {
            get
            {
                return this._bGetDirtyData;
            }
            set
            {
                this._bGetDirtyData = value;
            }
        }
    }
}
