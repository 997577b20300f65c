/*
 * Reads and writes rows of the HB_IndexSearchesPara table, using the connection string handed to
 * the base class. Reads fill an IndexSearchesParaData dataset under the table name
 * "IndexSearchPara", and the insert reads its rows back from that same table name, so the two must
 * stay in step. Each method opens its own SqlConnection and closes or disposes it before
 * returning. Parameter placeholders in the SQL text must match the name constants at the end of
 * the class, which are also the keys the values are added under. The insert text spells those
 * names out literally, so renaming a constant means editing that text too.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// Access:Data access for HB_IndexSearchesPara
    /// </summary>

    public class IndexSearchesParaAccess : SELSARO.SYDAFEN.DataAccess.AccessBase
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public IndexSearchesParaAccess(String AccConnStr)
            : base(AccConnStr)
        { }

        /// <summary>
        /// Data access method for GetIndexSearchesParaListByFirmCode
        /// </summary>
        public IndexSearchesParaData GetIndexSearchesParaListByFirmCode(string strFirmrCode, int intParaType, ref int RowCount, int pageNo, int LineNumPerPage)
        {
            // Returns one page of parameter rows for a ParaType whose sample belongs to the given
            // firm code, and reports through RowCount how many rows matched in total.
            IndexSearchesParaData dsData = new IndexSearchesParaData();
            // The trailing SELECT @RowCount=@@ROWCOUNT runs after the main query in the same
            // batch, so the output parameter receives the full match count, not just the page
            // size. intParaType is an int, so it is concatenated into the text as a number.
            string sqlText = "SELECT IndexSearchesParaID,SearchesTableName,SampleID,IndexSearchesType, SearchesTypeName,AnalyType,SampleName,SampleType,FirmSpreadType,FirmCode, FirmSort,IndexID,TimeRange,AxesIsTotal,FirmSortID,  RTRIM(CONVERT(nchar,Convert(bigint,IndexSearchesParaStamp),121)) as IndexSearchesParaStamp "
                + "FROM HB_IndexSearchesPara  WHERE ParaType =" + intParaType + " and SampleID IN(select SampleAttribID from SampleAttrib where FirmCode=" + FIRM_CODE + ") SELECT @RowCount=@@ROWCOUNT";
            SqlConnection sqlConn = new SqlConnection(GetAccConnStr());
            SqlCommand sqlCmd = new SqlCommand(sqlText, sqlConn);
            SqlParameterCollection sqlParameters = sqlCmd.Parameters;
            // A null firm code is sent as an empty string rather than NULL, so the subquery then
            // matches firms whose code is empty.
            sqlParameters.Add(FIRM_CODE, SqlDbType.NVarChar).Value = (object)strFirmrCode ?? string.Empty;
            sqlParameters.Add("@RowCount", SqlDbType.Int);
            sqlParameters["@RowCount"].Direction = ParameterDirection.Output;
            SqlDataAdapter sqlAdp = new SqlDataAdapter();
            sqlAdp.SelectCommand = sqlCmd;

            try
            {
                // Skips LineNumPerPage * pageNo records and keeps the next LineNumPerPage, so
                // pageNo counts from zero: with pageNo 2 and 10 per page, records 21 to 30 are
                // kept. Fill opens the closed connection itself and closes it again afterwards.
                sqlAdp.Fill(dsData, LineNumPerPage * pageNo, LineNumPerPage, "IndexSearchPara");
            }
            catch (Exception)
            {
                // Any failure while filling reaches the caller as a CommonException built with no
                // arguments.
                CommonException exp = new CommonException();
                throw exp;
            }
            finally
            {
                // Closes the connection if Fill left it open.
                if (System.Data.ConnectionState.Closed != sqlAdp.SelectCommand.Connection.State)
                {
                    sqlAdp.SelectCommand.Connection.Close();
                }
            }
            // Read only after Fill has finished and its reader is closed, because SqlClient sets
            // output parameters only then. A failed query never gets here, since the catch throws.
            RowCount = (int)sqlParameters["@RowCount"].Value;
            return dsData;

        }


        /// <summary>
        /// Data access to get HB_IndexSearchesPara by ID.Gets all informations.
        /// </summary>
        public IndexSearchesParaData GetIndexSearchesParaDataByID(int intIndexSearchesParaID)
        {
            // Loads every listed column for one ID into the "IndexSearchPara" table. An ID with no
            // row leaves that table empty rather than failing.
            IndexSearchesParaData dsData = new IndexSearchesParaData();

            string strSql = "SELECT IndexSearchesParaID,SearchesTableName,SampleID,IndexSearchesType, SearchesTypeName,AnalyType,SampleName,SampleType,FirmSpreadType,FirmCode, FirmSort,IndexID,TimeRange,AxesIsTotal,FirmSortID,  RTRIM(CONVERT(nchar,Convert(bigint,IndexSearchesParaStamp),121)) as IndexSearchesParaStamp "
                + "FROM HB_IndexSearchesPara  WHERE IndexSearchesParaID=" + intIndexSearchesParaID;

            SqlDataAdapter sqlAdapter = null;
            SqlConnection sqlConn = new SqlConnection(GetAccConnStr());

            try
            {
                sqlAdapter = new SqlDataAdapter(strSql, sqlConn);
                // Because the connection is opened before Fill, Fill leaves it open, which is why
                // the finally block disposes it explicitly.
                sqlAdapter.SelectCommand.Connection.Open();
                sqlAdapter.Fill(dsData, "IndexSearchPara");
                // The finally block still runs before the caller receives dsData. The filled
                // DataSet holds no connection, so it stays usable afterwards.
                return dsData;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Disposes the connection, the command and the adapter in that order. The null
                // check covers a failure before the adapter was built.
                if (sqlAdapter != null)
                {
                    if (sqlAdapter.SelectCommand != null)
                    {
                        if (sqlAdapter.SelectCommand.Connection != null)
                        {
                            sqlAdapter.SelectCommand.Connection.Dispose();
                        }

                        sqlAdapter.SelectCommand.Dispose();
                    }
                    sqlAdapter.Dispose();
                    sqlAdapter = null;
                }
            }
        }

        /// <summary>
        /// Data access method for HB_IndexSearchesPara
        /// </summary>
        public bool CreateIndexSearchesPara(IndexSearchesParaData indexSearchesParaData)
        {
            // ParaType is written on insert, but IndexSearchesParaID is not in the column list.
            string sqlText = " insert into HB_IndexSearchesPara(SearchesTableName,AnalyType,IndexSearchesType ,SearchesTypeName,SampleID,SampleName, SampleType, FirmSpreadType ,IndexID,FirmCode,FirmSort,TimeRange,AxesIsTotal,ParaType,FirmSortID) values(@SearchesTableName,@AnalyType,@IndexSearchesType,@SearchesTypeName,@SampleID,@SampleName,@SampleType,@FirmSpreadType,@IndexID,@FirmCode,@FirmSort,@TimeRange,@AxesIsTotal,@ParaType,@FirmSortID)";

            SqlCommand sqlCmd = null;
            SqlConnection sqlConn = new SqlConnection(GetAccConnStr());

            sqlCmd = new SqlCommand(sqlText, sqlConn);
            SqlParameterCollection sqlParameters = sqlCmd.Parameters;
            // Adds the parameters with SourceColumn mappings, so the adapter fills each one from
            // the matching column of every row it inserts.
            sqlParameters = this.BuildSqlParameter(sqlParameters);

            SqlDataAdapter sqlAdp = new SqlDataAdapter();
            sqlAdp.InsertCommand = sqlCmd;

            try
            {
                // Runs the insert command once for each row of the "IndexSearchPara" table whose
                // state is Added. The adapter opens the connection itself for the call.
                sqlAdp.Update(indexSearchesParaData, "IndexSearchPara");
            }
            catch (Exception exp)
            {
                // Closes the connection before rethrowing; the finally block checks again and then
                // finds it closed.
                if (System.Data.ConnectionState.Closed != sqlAdp.InsertCommand.Connection.State)
                {
                    sqlAdp.InsertCommand.Connection.Close();
                }
                throw exp;
            }
            finally
            {
                if (System.Data.ConnectionState.Closed != sqlAdp.InsertCommand.Connection.State)
                {
                    sqlAdp.InsertCommand.Connection.Close();
                }
            }
            // If rows still carry errors after the update, the errors of the table's first errored
            // row are cleared and false is returned, leaving the changes unaccepted.
            if (indexSearchesParaData.HasErrors)
            {
                indexSearchesParaData.Tables["IndexSearchPara"].GetErrors()[0].ClearErrors();

                return false;
            }
            // Marks the inserted rows Unchanged, so passing the same dataset to Update again does
            // not insert them a second time.
            indexSearchesParaData.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Data access method to update HB_IndexSearchesPara
        /// </summary>
        public bool UpdateIndexSearchesPara(IndexSearchesParaData indexSearchesParaData)
        {
            // Only the first row of the table is written, and Rows[0] throws if the table is
            // empty.
            DataRow row = indexSearchesParaData.Tables["IndexSearchPara"].Rows[0];
            // Each placeholder comes from the same constant used as the key in the AddWithValue
            // calls below, so text and values are bound by name.
            string strUpdateSql = "Update HB_IndexSearchesPara set " 
                        + " SearchesTableName=" + SEARCHES_TABLE_NAME 
                        + " ,AnalyType=" + ANALY_TYPE
                        + " ,IndexSearchesType=" + INDEX_SEARCHES_TYPE
                        + " ,SearchesTypeName=" + SEARCHES_TYPE_NAME 
                        + " ,SampleID=" + SAMPLE_ID  
                        + " ,SampleName=" + SAMPLE_NAME
                        + " ,SampleType=" + SAMPLE_TYPE                          
                        + " ,FirmSpreadType=" + FIRM_SPREAD_TYPE 
                        + " ,IndexID=" + INDEX_ID                           
                        + " ,FirmCode=" + FIRM_CODE
                        + " ,FirmSort=" + FIRM_SORT  
                         + " ,TimeRange=" + TIME_RANGE  
                        + " ,AxesIsTotal=" + AXES_IS_TOTAL  
                         + " ,FirmSortID=" + FIRM_SORT_ID 
                        + " ,ParaType=" + PARA_TYPE  
                        + " where IndexSearchesParaid = " + INDEX_SEARCHES_PARA_ID;

            SqlCommand sqlCmd = new SqlCommand(strUpdateSql, new SqlConnection(GetAccConnStr()));
            SqlParameterCollection sqlParameters = sqlCmd.Parameters;
            // Every value is sent as a string via ToString, so SQL Server converts it to the
            // column type; for example, SampleID 42 is sent as "42". A DBNull column becomes an
            // empty string rather than NULL.
            sqlParameters.AddWithValue(SEARCHES_TABLE_NAME, row["SearchesTableName"].ToString());
            sqlParameters.AddWithValue(ANALY_TYPE, row["AnalyType"].ToString());
            sqlParameters.AddWithValue(INDEX_SEARCHES_TYPE, row["IndexSearchesType"].ToString());
            sqlParameters.AddWithValue(SEARCHES_TYPE_NAME, row["SearchesTypeName"].ToString());
            sqlParameters.AddWithValue(SAMPLE_ID, row["SampleID"].ToString());
            sqlParameters.AddWithValue(SAMPLE_NAME, row["SampleName"].ToString());
            sqlParameters.AddWithValue(SAMPLE_TYPE, row["SampleType"].ToString());
            sqlParameters.AddWithValue(FIRM_SPREAD_TYPE, row["FirmSpreadType"].ToString());
            sqlParameters.AddWithValue(INDEX_ID, row["IndexID"].ToString());
            sqlParameters.AddWithValue(FIRM_CODE, row["FirmCode"].ToString());
            sqlParameters.AddWithValue(FIRM_SORT, row["FirmSort"].ToString());
            sqlParameters.AddWithValue(TIME_RANGE, row["TimeRange"].ToString());
            sqlParameters.AddWithValue(AXES_IS_TOTAL, row["AxesIsTotal"].ToString());
            sqlParameters.AddWithValue(FIRM_SORT_ID, row["FirmSortID"].ToString());
            sqlParameters.AddWithValue(PARA_TYPE, row["ParaType"].ToString());
            sqlParameters.AddWithValue(INDEX_SEARCHES_PARA_ID, row["IndexSearchesParaID"].ToString());

            try
            {
                sqlCmd.Connection.Open();
                // True only when exactly one row changed. An ID with no matching row gives 0 and
                // so returns false.
                return 1 == sqlCmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (sqlCmd != null)
                {
                    if (System.Data.ConnectionState.Closed != sqlCmd.Connection.State)
                    {
                        sqlCmd.Connection.Close();
                    }
                    sqlCmd.Dispose();
                    sqlCmd = null;
                }
            }
        }

        /// <summary>
        /// Data acces method to delete HB_IndexSearchesPara
        /// </summary>
        public bool DeleteIndexSearchesParaByID(int intIndexSearchesParaID)
        {
            // The ID is an int, so it is concatenated into the text as a number.
            string strDeleteSql = "delete from HB_IndexSearchesPara where IndexSearchesParaID = " + intIndexSearchesParaID;

            SqlCommand sqlCmd = null;
            SqlConnection sqlConn = new SqlConnection(GetAccConnStr());

            try
            {
                sqlCmd = new SqlCommand(strDeleteSql, sqlConn);
                sqlCmd.Connection.Open();
                // True only when exactly one row was removed, so deleting an ID that does not
                // exist returns false.
                return 1 == sqlCmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (sqlCmd != null)
                {
                    if (System.Data.ConnectionState.Closed != sqlCmd.Connection.State)
                    {
                        sqlCmd.Connection.Close();
                    }
                    sqlCmd.Dispose();
                    sqlCmd = null;
                }
            }
        }

        /// <summary>
        /// Returns whether another row with the same sample and ParaType already uses the table
        /// name. The row with intIndexSearchesParaID is excluded, so a row saved under its own name
        /// is not a clash: checking row 5 for its current name counts only rows other than 5.
        /// </summary>
        public bool IsSearchesTableNameRepeated(string strSearchesTableName, int intParaType, int intIndexSearchesParaID, int intSampleID)
        {
            string strSql = "select count(*) from HB_IndexSearchesPara where indexSearchesParaID <> " + intIndexSearchesParaID + " AND SampleID=" + intSampleID + " AND SearchesTableName =" + SEARCHES_TABLE_NAME + " AND ParaType=" + intParaType;

            SqlCommand sqlCmd = null;
            SqlConnection sqlConn = new SqlConnection(GetAccConnStr());

            try
            {
                sqlCmd = new SqlCommand(strSql, sqlConn);
                // A null name is sent as an empty string.
                sqlCmd.Parameters.Add(SEARCHES_TABLE_NAME, SqlDbType.NVarChar).Value = (object)strSearchesTableName ?? string.Empty;
                sqlCmd.Connection.Open();
                // The count comes back boxed as an object. Parsing its text gives the number, and
                // any count above zero means the name is taken.
                return int.Parse(sqlCmd.ExecuteScalar().ToString()) > 0;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (sqlCmd != null)
                {
                    if (System.Data.ConnectionState.Closed != sqlCmd.Connection.State)
                    {
                        sqlCmd.Connection.Close();
                    }
                    sqlCmd.Dispose();
                    sqlCmd = null;
                }
            }
        }
        /// <summary>
        /// Builds the sql parameters.
        /// </summary>
        /// <param name="sqlParameters">The parameters who want to build.</param> 
        private SqlParameterCollection BuildSqlParameter(SqlParameterCollection sqlParameters)
        {
            // Declares the fifteen insert parameters with their SQL types: SampleID and FirmSortID
            // as Int, ParaType as SmallInt and the rest as NVarChar.
            sqlParameters.Add(new SqlParameter(SEARCHES_TABLE_NAME, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(ANALY_TYPE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(INDEX_SEARCHES_TYPE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(SEARCHES_TYPE_NAME, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(SAMPLE_ID, SqlDbType.Int));
            sqlParameters.Add(new SqlParameter(SAMPLE_NAME, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(SAMPLE_TYPE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(FIRM_SPREAD_TYPE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(INDEX_ID, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(FIRM_CODE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(FIRM_SORT, SqlDbType.NVarChar));           
            sqlParameters.Add(new SqlParameter(TIME_RANGE, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(AXES_IS_TOTAL, SqlDbType.NVarChar));
            sqlParameters.Add(new SqlParameter(PARA_TYPE, SqlDbType.SmallInt));
            sqlParameters.Add(new SqlParameter(FIRM_SORT_ID, SqlDbType.Int));

            // SourceColumn tells the adapter which DataRow column feeds each parameter. The names
            // must match the dataset's columns exactly, or Update cannot find the values.
            sqlParameters[SEARCHES_TABLE_NAME].SourceColumn = "SearchesTableName";
            sqlParameters[ANALY_TYPE].SourceColumn = "AnalyType";
            sqlParameters[INDEX_SEARCHES_TYPE].SourceColumn = "IndexSearchesType";
            sqlParameters[SEARCHES_TYPE_NAME].SourceColumn = "SearchesTypeName";
            sqlParameters[SAMPLE_ID].SourceColumn = "SampleID";
            sqlParameters[SAMPLE_NAME].SourceColumn = "SampleName";
            sqlParameters[SAMPLE_TYPE].SourceColumn = "SampleType";
            sqlParameters[FIRM_SPREAD_TYPE].SourceColumn = "FirmSpreadType";
            sqlParameters[INDEX_ID].SourceColumn = "IndexID";
            sqlParameters[FIRM_CODE].SourceColumn = "FirmCode";
            sqlParameters[FIRM_SORT].SourceColumn = "FirmSort";
            sqlParameters[TIME_RANGE].SourceColumn = "TimeRange";
            sqlParameters[AXES_IS_TOTAL].SourceColumn = "AxesIsTotal";
            sqlParameters[PARA_TYPE].SourceColumn = "ParaType";
            sqlParameters[FIRM_SORT_ID].SourceColumn = "FirmSortID";
            
            // Returns the same collection it was given, now filled.
            return sqlParameters;
        }

        /// <summary>
        /// Parameter names used both inside SQL text and as collection keys. Each must keep its @
        /// prefix and match its placeholder exactly for SqlClient to bind the value.
        /// </summary>
        public const string INDEX_SEARCHES_PARA_TABLE = "@IndexSearchPara";
        public const string INDEX_SEARCHES_PARA_ID = "@IndexSearchesParaID";
        public const string SEARCHES_TABLE_NAME = "@SearchesTableName";
        public const string ANALY_TYPE = "@AnalyType";
        public const string INDEX_SEARCHES_TYPE = "@IndexSearchesType";
        public const string SEARCHES_TYPE_NAME = "@SearchesTypeName";
        public const string SAMPLE_ID = "@SampleID";
        public const string SAMPLE_NAME = "@SampleName";
        public const string SAMPLE_TYPE = "@SampleType";
        public const string FIRM_SPREAD_TYPE = "@FirmSpreadType";
        public const string INDEX_ID = "@IndexID";
        public const string FIRM_CODE = "@FirmCode";
        public const string FIRM_SORT = "@FirmSort";
        public const string TIME_RANGE = "@TimeRange";
        public const string AXES_IS_TOTAL = "@AxesIsTotal";
        public const string PARA_TYPE = "@ParaType";
        public const string FIRM_SORT_ID = "@FirmSortID";

    }
}
