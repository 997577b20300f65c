/*
 * Reads business-object rows from AA_BusObject_base for one language over a SQL Server connection
 * string held on the instance. GetBusObjDetailInfos runs the query and returns the raw DataTable,
 * and GetBusObjInfos calls it and reduces each row to a cBusObId-to-cBusObName pair. Both
 * properties are plain fields read when the query runs, so changing them between calls changes the
 * next query.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.Authorizations
{
	/// <summary>
	/// 提供获取权限组件中业务对象的相关信息
	/// </summary>
	public class AuthBusObjUtil
	{
		private string _languageId;
		private string _dbConnStr;

		/// <summary>
		/// 获取或设置当前数据校验要使用的多语言代码
		/// </summary>
        public string LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }


		/// <summary>
		/// 获取或设置当期待验证权限的数据库连接
		/// </summary>
        public string DBConnStr
        {
            get { return _dbConnStr; }
            set { _dbConnStr = value; }
        }

		/// <summary>
		/// 基于多语言代码与数据库连接创建一个AuthBusObjUtil的新实例
		/// </summary>
		/// <param name="languageId"></param>
		/// <param name="dbConnStr"></param>
		public AuthBusObjUtil(string languageId, string dbConnStr)
		{
			LanguageId = languageId;
			DBConnStr = dbConnStr;
		}

		/// <summary>
		/// 基于数据库连接创建一个AuthBusObjUtil的新实例
		/// </summary>
		/// <param name="dbConnStr"></param>
		public AuthBusObjUtil(string dbConnStr) : 
			this("zh-CN", dbConnStr)
		{
		}

        /// <summary>
        /// 一次性获取所有业务对象的基本信息
        /// </summary>
        /// <returns></returns>
        public Hashtable GetBusObjInfos()
        {
            DataTable dt = GetBusObjDetailInfos();

            Hashtable busObjs = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                // Hashtable indexer assignment overwrites, so if two rows share a cBusObId the
                // later row's name wins.
                busObjs[dr["cBusObId"]] = dr["cBusObName"];
            }
            return busObjs;
        }

        public DataTable GetBusObjDetailInfos()
        {
            // Only rows with iauthtype 0 in the requested language come back; the single-argument
            // constructor makes that language zh-CN.
            string sql = @"select * from AA_BusObject_base where iauthtype = 0 and langid = @langid";
            // The using block closes the connection after Fill, so each call opens and releases
            // its own connection.
            using (SqlConnection conn = new SqlConnection(DBConnStr))
            {
                conn.Open();
                               
                DataTable dt = new DataTable("AA_BusObjects");                
                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                // A null LanguageId is sent as an empty string, so the command always carries the
                // parameter.
                da.SelectCommand.Parameters.AddWithValue("@langid", (object)LanguageId ?? "");

                da.Fill(dt);                
                return dt;
            }            
        }
	}
}
