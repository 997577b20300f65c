/*
 * Reads and writes rows of the BD_CacheScripts table, which caches serialized SQLCacheItem scripts
 * keyed by BOID, function name, a dynamic-setting string and the locale returned by
 * dbo.UDF_GetLocaleID(). Each public method opens its own SqlConnection from MetaDBConnStr, runs
 * one parameterized batch and disposes the connection, so the class keeps no state besides the
 * connection string. The DynamicQuerySetting overloads and the two-argument overloads only turn
 * their input into a key string and hand it to the string overload; a null or missing setting
 * becomes the empty string. Writes also store a second key with the where part neutralized, which
 * GetScriptsExceptWhere and the insert logic use to find a row that differs only in its where
 * clause.
 */
using System.Data;
using System.Data.SqlClient;


using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;

namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
	/// <summary>
	/// 该类负责 相同结构动态SQL缓存的 读写访问。 
	/// </summary>
	public class SQLScriptAccessor
	{
		#region 属性

		/// <summary>
		/// Connection string for the metadata database. It is read on every call, so changing it
		/// affects later calls only.
		/// </summary>
		private string _metaDBConnStr;

		public string MetaDBConnStr
		{
			get{ return  _metaDBConnStr; }
			set{ _metaDBConnStr = value; }
		}

		#endregion //属性
		#region 构造函数和相关方法

		public SQLScriptAccessor(string metaDBConnStr)
		{
			MetaDBConnStr = metaDBConnStr;
		}
		#endregion //构造函数和相关方法

		#region 实现IScriptCacheAccessor方法
		/// <summary>
		/// 查询是否存在 目标BO元数据对象。如果存在就取出。
		/// </summary>
		/// <param name="boid">BO的编码。</param>
		/// <returns>返回查询结果。</returns>
		public SQLCacheItem CheckAndGetScript(string boid,string funcName,string dynSetting)
		{
			// The trailing UPDATE writes BOID back unchanged on every row of that BOID, across all
			// functions and settings. If [timestamp] changes on update, those rows then rank
			// newest in the trim done by AddCacheScript. Only the first matching row of the SELECT
			// is read.
			string sql = @"SELECT * FROM BD_CacheScripts WHERE BOID = @BOID AND funcName=@FuncName AND DynSetting=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID() 
						   UPDATE BD_CacheScripts SET BOID = @BOID WHERE BOID=@BOID";			
			using(SqlConnection cnn = new SqlConnection(MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@BOID",boid);
				oCmd.Parameters.AddWithValue("@FuncName",funcName);
				oCmd.Parameters.AddWithValue("@DynSetting",dynSetting);
				SqlDataReader dr = oCmd.ExecuteReader();
				// Returns null when no row matches. Script is cast straight to string, so a NULL
				// Script value would throw InvalidCastException.
				if(dr.HasRows)
				{
					dr.Read();
					SQLCacheItem cacheItem = new SQLCacheItem();
					cacheItem.Deserialize((string)dr["Script"]);
					return cacheItem;
				}
			}
			return null;
		}
		/// <summary>
		/// 查询是否存在 目标BO元数据对象。如果存在就取出。
		/// </summary>
		/// <param name="boid">BO的编码。</param>
		/// <returns>返回查询结果。</returns>
		public SQLCacheItem CheckAndGetScript(string boid,string funcName,DynamicQuerySetting dynSetting)
		{
			// A null setting maps to the empty key, the same key the two-argument overload uses,
			// so both reach the same row.
			if(dynSetting == null)
				return CheckAndGetScript(boid,funcName,"");
			else
				return CheckAndGetScript(boid,funcName,dynSetting.GetCacheStr());
		}
		/// <summary>
		/// 查询是否存在 目标BO元数据对象。如果存在就取出。
		/// </summary>
		/// <param name="boid">BO的编码。</param>
		/// <returns>返回查询结果。</returns>
		public SQLCacheItem CheckAndGetScript(string boid,string funcName)
		{
			return CheckAndGetScript(boid,funcName,"");
		}

		public SQLCacheItem GetScriptsExceptWhere(string boid,string funcName,DynamicQuerySetting dynSetting)
		{
			
			// Matches on DynSettingExceptWhere rather than DynSetting. It finds a cached script
			// whose setting matches except for its where part; when several rows match, the first
			// one read is returned.
			string sql = @"SELECT * FROM BD_CacheScripts WHERE BOID = @BOID AND funcName=@FuncName AND DynSettingExceptWhere=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID() 
						   UPDATE BD_CacheScripts SET BOID = @BOID WHERE BOID=@BOID";			
			// Cloning leaves the caller's setting untouched while WherePart is set to UNCHANGE to
			// build the except-where key. Unlike the other overloads, dynSetting must not be null
			// here, because Clone is called on it directly.
			DynamicQuerySetting newDynSetting = dynSetting.Clone();
			newDynSetting.WherePart = newDynSetting.UNCHANGE;
			using(SqlConnection cnn = new SqlConnection(MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@BOID",boid);
				oCmd.Parameters.AddWithValue("@FuncName",funcName);
				oCmd.Parameters.AddWithValue("@DynSetting",newDynSetting.GetCacheStr());
				SqlDataReader dr = oCmd.ExecuteReader();
				
				// The loop returns on its first row, so it acts as a single read; no row gives
				// null.
				while(dr.Read())
				{
					SQLCacheItem cacheItem = new SQLCacheItem();
					cacheItem.Deserialize((string)dr["Script"]);
					return cacheItem;
				}
				
			}
			return null;
		}
		public void AddCacheScript(string boid,string funcName,string relEntities,string dynSetting,string dynSettingExceptWhere, SQLCacheItem cacheInfo)
		{
			// Upsert in three cases. If a row with the exact key (same BOID, function, DynSetting
			// and locale) exists, only its Script is replaced. Otherwise, if a row with the same
			// except-where key exists, it gets the new Script and DynSetting, so one row per
			// where-less shape is kept. Otherwise a new row is inserted, and the whole table,
			// across all locales, is cut back to the 10000 rows with the highest [timestamp]. For
			// example, inserting the 10001st row deletes the one row with the lowest [timestamp].
			string sql = @"IF NOT EXISTS( SELECT 1 FROM BD_CacheScripts 
											WHERE BOID=@BOID AND FuncName=@FuncName
											AND DynSetting=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID() )
						   BEGIN
                                IF NOT EXISTS( SELECT 1 FROM BD_CacheScripts 
                                                WHERE BOID=@BOID 
                                                AND FuncName=@FuncName
                                                AND DynSettingExceptWhere=@DynSettingExceptWhere AND LanguageID=dbo.UDF_GetLocaleID() )
                                BEGIN
								    INSERT INTO BD_CacheScripts(BOID , FuncName , LanguageID , DynSetting ,DynSettingExceptWhere , RelEntities , Script)
								    VALUES( @BOID , @FuncName , dbo.UDF_GetLocaleID() , @DynSetting , @DynSettingExceptWhere, @RelEntities , @Script )
								    DECLARE @Count int 
								    SELECT @Count = count(0) from BD_CacheScripts
								    IF @Count > 10000
								    BEGIN
									    DELETE FROM BD_CacheScripts WHERE [timestamp] not in( SELECT TOP 10000 [timestamp] FROM BD_CacheScripts ORDER BY [timestamp] desc)
								    END
                                END
                                ELSE
                                BEGIN
                                    UPDATE BD_CacheScripts
                                    SET Script = @Script ,DynSetting=@DynSetting
                                    WHERE BOID=@BOID AND FuncName=@FuncName AND DynSettingExceptWhere=@DynSettingExceptWhere AND LanguageID=dbo.UDF_GetLocaleID()
                                END
						   END
						   ELSE
						   BEGIN
						        UPDATE BD_CacheScripts
						        SET Script = @Script
						        WHERE BOID=@BOID AND FuncName=@FuncName AND DynSetting=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID()
						   END";
			using(SqlConnection cnn = new SqlConnection(_metaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@BOID",boid);
				oCmd.Parameters.AddWithValue("@FuncName",funcName);
				oCmd.Parameters.AddWithValue("@DynSetting",dynSetting);
				oCmd.Parameters.AddWithValue("@DynSettingExceptWhere",dynSettingExceptWhere);
				// Script is bound as NText instead of the NVarChar that AddWithValue infers from a
				// string.
				oCmd.Parameters.AddWithValue("@Script",cacheInfo.Serialize()).SqlDbType = SqlDbType.NText;
				oCmd.Parameters.AddWithValue("@RelEntities",relEntities);
				oCmd.ExecuteNonQuery();
			}

		}
		
		public void AddCacheScript(string boid,string funcName,string relEntities, DynamicQuerySetting dynSetting , SQLCacheItem cacheInfo)
		{
			// A null setting stores both keys as empty. Otherwise the exact key comes from the
			// full setting, and the except-where key comes from a clone whose WherePart is set to
			// the original's UNCHANGE value.
			if(dynSetting == null)
				AddCacheScript(boid,funcName,relEntities,"","",cacheInfo);
			else
			{
				DynamicQuerySetting ds = dynSetting.Clone();
				ds.WherePart = dynSetting.UNCHANGE;
				AddCacheScript(boid,funcName,relEntities,dynSetting.GetCacheStr(),ds.GetCacheStr(),cacheInfo);
			}

		}
		public void AddCacheScript(string boid,string funcName , SQLCacheItem cacheInfo)
		{
			AddCacheScript(boid,funcName,"","","",cacheInfo);

		}
		/// <summary>
		/// True when a row with the exact key exists under the current locale. The scalar count is
		/// parsed from its string form.
		/// </summary>
		public bool Contains(string boid,string funcName,string dynSetting)
		{
			string sql = @"SELECT count(0) FROM BD_CacheScripts WHERE BOID = @BOID AND funcName=@FuncName AND DynSetting=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID() ";
			using(SqlConnection cnn = new SqlConnection(MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@BOID",boid);
				oCmd.Parameters.AddWithValue("@FuncName",funcName);
				oCmd.Parameters.AddWithValue("@DynSetting",dynSetting);
				return int.Parse(oCmd.ExecuteScalar().ToString()) > 0;
			}
		}
		public bool Contains(string boid,string funcName,DynamicQuerySetting dynSetting)
		{
			if(dynSetting == null)
				return Contains(boid,funcName,"");
			else
				return Contains(boid,funcName,dynSetting.GetCacheStr());
		}
		public bool Contains(string boid,string funcName)
		{
			return Contains(boid,funcName,"");
		}
		public void DeleteCacheScript(string boid,string funcName,string dynSetting)
		{
			// Removes only the row with this exact DynSetting; rows for the same BOID and function
			// under other settings remain.
			string sql = @"DELETE BD_CacheScripts WHERE BOID = @BOID AND funcName=@FuncName AND DynSetting=@DynSetting AND LanguageID=dbo.UDF_GetLocaleID()";			
			using(SqlConnection cnn = new SqlConnection(MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@BOID",boid);
				oCmd.Parameters.AddWithValue("@FuncName",funcName);
				oCmd.Parameters.AddWithValue("@DynSetting",dynSetting);
				oCmd.ExecuteNonQuery();
			}
		}
		public void DeleteCacheScript(string boid,string funcName,DynamicQuerySetting dynSetting)
		{
			if(dynSetting == null)
				DeleteCacheScript(boid,funcName,"");
			else
				DeleteCacheScript(boid,funcName,dynSetting.GetCacheStr());
		}
		public void DeleteCacheScript(string boid,string funcName)
		{
			DeleteCacheScript(boid,funcName,"");
		}

		#endregion
		/// <summary>
		/// 根据Entity删除缓存信息
		/// </summary>
		/// <param name="entityID">entityID</param>
		public void ClearCacheScriptByEntity(string entityID)
		{
			// This is a substring match on RelEntities. An ID such as A1 also removes rows whose
			// RelEntities contain A12, and % or _ in the ID act as LIKE wildcards. No locale
			// filter applies.
			string sql = @"DELETE FROM BD_CacheScripts WHERE RelEntities LIKE '%'+@EntityID+'%'";
			using(SqlConnection cnn = new SqlConnection(this.MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.Parameters.AddWithValue("@EntityID",entityID);
				oCmd.ExecuteNonQuery();
			}
		}


		/// <summary>
		/// 删除缓存中所有的存储过程脚本
		/// </summary>
		public void ClearCacheScript()
		{
			// Empties the table for every locale.
			string sql = @"DELETE FROM BD_CacheScripts";
			using(SqlConnection cnn = new SqlConnection(this.MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				oCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 返回缓存中存储过程脚本的个数
		/// </summary>
		public int GetCacheScriptCount()
		{
			// Counts rows across all locales, the same count that AddCacheScript compares with
			// 10000.
			string sql = @"SELECT count(0) FROM BD_CacheScripts ";
			using(SqlConnection cnn = new SqlConnection(this.MetaDBConnStr))
			{
				cnn.Open();
				SqlCommand oCmd = new SqlCommand(sql,cnn);
				return int.Parse(oCmd.ExecuteScalar().ToString());
			}
		}
	

	}//--class
}
