/*
 * Loads one query's runtime data: the query row, its filter and the schemas visible to the current
 * user, all fetched by the constructor through LoadSchemas. Building by Guid or by code differs
 * only in how the query row is found. Either way, LoadSchemas fills _guid, _code and _filtermodel
 * (loaded synchronously with LoadDataDirectly) and builds a QuerySchema per schema row. After that
 * the schema list lives only in memory; AddSchema and DelSchema change the list without touching
 * the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.Ex.ResourceServer;
namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
    /// Query代表了单一查询的运行时段信息
	/// </summary>
	public class Query
	{
        private FilterModel _filtermodel;
        private Guid _guid;
        private string _code;
        private ArrayList _queryschemas = new ArrayList();
        private string _connstring;
		/// <summary>
		/// Loads everything at once; throws from the constructor if no query has this Guid.
		/// </summary>
		public Query(Guid guid)
		{
            _guid = guid;
            _connstring = IDataDictionary.ConnString;
            LoadSchemasFromGuid();
		}
        public Query(string code)
        {
            _code = code;
            _connstring = IDataDictionary.ConnString;
            LoadSchemasFromCode();
        }
        public FilterModel Filter
        {
            get
            {
                return _filtermodel;
            }
        }
        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }
        public string Code
        {
            get
            {
                return _code;
            }
        }
        /// <summary>
        /// 该Query拥有方案的集合，通过AddSchema(QuerySchema qs)与DelSchema(QuerySchema qs)模拟面向对象的关联
        /// </summary>
        public QuerySchema[] QuerySchemas
        {
            get
            {
                // ArrayList.ToArray copies into a new array on every read, so changing the array
                // does not change the query's schemas.
                return _queryschemas.ToArray(typeof(QuerySchema)) as QuerySchema[];
            }
        }
        /// <summary>
        /// 通过一个方案的Guid获取方案
        /// </summary>
        public QuerySchema getSchemaByGuid(Guid guid)
        {
            // Linear search by schema Guid; returns the first match or null.
            for (int ii = 0; ii < _queryschemas.Count; ii++)
            {
                if (((QuerySchema)_queryschemas[ii]).Guid == guid)
                    return (QuerySchema)_queryschemas[ii];
            }
            return null;
        }
        public void AddSchema(QuerySchema qs)
        {
            _queryschemas.Add(qs);
        }
        public void DelSchema(QuerySchema qs)
        {
            // ArrayList.Remove removes only the first element equal to qs and ignores a schema
            // that is not in the list.
            _queryschemas.Remove(qs);
        }
        private void LoadSchemasFromGuid()
        {
            SqlCommand cmd;
            cmd=new SqlCommand();
            cmd.CommandType=CommandType.Text;
            // Two result sets: the query row, then the schemas that are either shared (UserID null
            // or empty) or owned by IDataDictionary.UserID.
            cmd.CommandText="select Guid,Code,FilterID from VQD_Query where Guid=@Guid;" +
                "select * from VQD_V_QuerySchema where QueryID=@Guid and (isnull(UserID,'')='' or isnull(UserID,'')=@UserID )";
            SqlParameter param=new SqlParameter("@Guid",_guid);
            cmd.Parameters.Add(param);
            param = new SqlParameter("@UserID", IDataDictionary.UserID);
            cmd.Parameters.Add(param);
            LoadSchemas(cmd);
        }
        private void LoadSchemasFromCode()
        {
            SqlCommand cmd;
            cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "select dbo.UDF_GetLocaleID()";
            SqlConnection conn2 = new SqlConnection(_connstring);
            if (conn2.State != ConnectionState.Open)
            {
                conn2.Open();
            }
            cmd.Connection = conn2;
            SqlDataAdapter da2 = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            try
            {
                da2.Fill(ds);
            }
            finally
            {
                conn2.Close();
            }
            // The same command object is reused with new text and parameters, and LoadSchemas
            // attaches its own connection. Schemas are matched through the Guid of the query that
            // has this code.
            cmd.CommandText = "select Guid,Code,FilterID from VQD_Query where Code=@Code;" +
                "select * from VQD_V_QuerySchema where QueryID=(select Guid from VQD_Query where Code=@Code) and (isnull(UserID,'')='' or isnull(UserID,'')=@UserID )";
            SqlParameter param = new SqlParameter("@Code", _code);
            cmd.Parameters.Add(param);
            param = new SqlParameter("@UserID", IDataDictionary.UserID);
            cmd.Parameters.Add(param);
            LoadSchemas(cmd);
        }
        private void LoadSchemas(SqlCommand cmd)
        {
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            DataSet ds = new DataSet();
            try
            {
                cmd.Connection = conn;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            // No query row means the query is undefined, so construction fails with a localized
            // message.
            if (ds.Tables[0].Rows.Count == 0)
                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QueryUnDefine"));
            // Guid and code are overwritten from the database, so both are set whichever
            // constructor ran.
            _guid = (Guid)ds.Tables[0].Rows[0]["Guid"];
            _code = ds.Tables[0].Rows[0]["Code"].ToString();
            //获取FilterGuid，初始化FilterModel
            _filtermodel = new FilterModel((Guid)ds.Tables[0].Rows[0]["FilterID"]);
            _filtermodel.LoadDataDirectly();
            for (int ii = 0; ii < ds.Tables[1].Rows.Count; ii++)
            {
                DataRow r = ds.Tables[1].Rows[ii];
                //获取方案Guid,获取方案名、描述、快照
                QuerySchema qs = new QuerySchema(_guid, (Guid)r["Guid"]);
                qs.Name = r["Name"].ToString();
                qs.Description = r["Description"].ToString();
                // The as cast yields null rather than throwing when SmallImage is DBNull.
                qs.ImageBytes = r["SmallImage"] as byte[];
                qs.UserID = r["UserID"].ToString();
                qs.bDefault = bool.Parse(r["bDefault"].ToString());
                qs.bSystem = bool.Parse(r["bSystem"].ToString());
                _queryschemas.Add(qs);
            }
        }

	}
}
