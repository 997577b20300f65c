/*
 * Reads SQL framework definitions from a framework database and turns them into persist frameworks
 * (insert, delete and update units) or query frameworks (one select unit). The connection string
 * is either passed in or resolved from the caller's token, and the per-token value is cached in
 * Cacher.SQLFrameworkConnStringCache. Single-ID lookups first check the shared
 * Cacher.SQLFrameworkCache and return a clone on a hit. On a miss they run a parameterized query
 * built from the static innerCommonCommandText prefix, and each row's schema text is parsed with
 * ConfigurationHandler. The bulk methods list the distinct framework IDs and call the single-ID
 * lookup for each one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;

using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Login.UI;

using Microsoft.ApplicationBlocks.Data;

using SelsaRo.U8.Framework.DAC.Exceptions;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>
	/// The SQL framework system referenced in this utility contains the unit relations and configuration of ‘SQLLibrary’ and ‘SQLFrameworkLibrary’ table of ‘FrameworkDB’, and schema pieces in ‘ConfigurationStore’ table of specified Biz database.
	/// </summary>
	#region Types
	public class SQLFrameworkSystem
	{
		/// <summary>
		/// Backing store for ConnectionString, which every query in this class uses through
		/// SqlHelper.
		/// </summary>
		private string m_ConnectionString;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates an instance of <see cref="SQLFrameworkSystem"></see> based on a specified conection string capturing targeted SQLFramework System.
		/// </summary>
		public SQLFrameworkSystem(string connectionString)
		{
			m_ConnectionString = "";
			ConnectionString = connectionString;
		}

		/// <summary>
		/// Creates an instance of <see cref="SQLFrameworkSystem"></see> based on the called context.
		/// </summary>
		public SQLFrameworkSystem(CalledContext calledContext)
		{
			m_ConnectionString = "";
			// Resolving the string goes through the token cache or the login service, so
			// construction throws DACException when the token has no login information or
			// resolution fails.
			ConnectionString = GetSQLFrameworkConnString(calledContext);
		}
		#endregion

		#region public methods

		#region SQL unit level

		/// <summary>
		/// To get all persist SQL frameworks from current SQLFramework DB.
		/// </summary>
		/// <returns>The array to persist SQL frameworks instnaces.</returns>
		public object[] GetAllPersistSQLFramework()
		{
			// GetFrameworkDataTable returns null when the dataset holds no tables, and the loops
			// below read its Columns directly.
			DataTable frameworkDataTable = GetFrameworkDataTable(InitForAllPersist());
			ArrayList persistFrameworks = new ArrayList();
      // The query selects the single FrameworkID column, so the outer loop runs once and each row
      // yields one GetPersistSQLFramework call, giving one framework per distinct ID.
      foreach (DataColumn dc in frameworkDataTable.Columns)
      {
        foreach (DataRow dr in frameworkDataTable.Rows)
        {
          persistFrameworks.Add(GetPersistSQLFramework(dr[dc].ToString()));
        }
      }
			return persistFrameworks.ToArray();		
		}
		/// <summary>
		/// To get all query SQL frameworks from current SQLFramework DB.
		/// </summary>
		/// <returns>The array to query SQL frameworks instnaces.</returns>
		public object[] GetAllQuerySQLFramework()
		{
			DataTable frameworkDataTable = GetFrameworkDataTable(InitForAllQuery());
			ArrayList queryFrameworks = new ArrayList();

      // Same column-then-row walk as the persist case; with one FrameworkID column, each row
      // becomes one query framework.
      foreach (DataColumn dc in frameworkDataTable.Columns)
      {
        foreach (DataRow dr in frameworkDataTable.Rows)
        {
          queryFrameworks.Add(GetQuerySQLFramework(dr[dc].ToString()));
        }
      }
			return queryFrameworks.ToArray();		
		}

		private static string InitForAllCommon()
		{
			// Prefix shared by both bulk queries; it ends at WHERE so callers append the join
			// condition, using comma joins with the join in the WHERE clause.
			return "SELECT DISTINCT FrameworkID FROM SQLFrameworkLibrary, SQLLibrary WHERE ";
		}

		private static string InitForAllPersist()
		{
			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append( InitForAllCommon() );
			// The parentheses matter because AND binds tighter than OR; without them the PERSIST
			// filter would apply only to the UpdateSQLID branch.
			sbCommandText.Append("(");
			sbCommandText.Append("SQLFrameworkLibrary.InsertSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("OR SQLFrameworkLibrary.DeleteSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("OR SQLFrameworkLibrary.UpdateSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append(") ");
			sbCommandText.Append("AND FrameworkType = 'PERSIST' ");
			return sbCommandText.ToString();
		}

		private static string InitForAllQuery()
		{
			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append( InitForAllCommon() );
			sbCommandText.Append("SQLFrameworkLibrary.QuerySQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("AND FrameworkType = 'QUERY' ");
			return sbCommandText.ToString();
		}

		private static string InitForCommon()
		{
			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append("SELECT ");
			sbCommandText.Append("FrameworkID AS FrameworkID, FrameworkType AS FrameworkType, SQLID AS SQLID, ");
			sbCommandText.Append("SQLType AS SQLType, SQLText AS SQLText, SQLSchemaText AS SQLSchemaText, ");
			sbCommandText.Append("IsSQLIL AS IsSQLIL, CommandType AS CommandType, ");
			sbCommandText.Append("FrameworkDescription AS FrameworkDescription, SQLDescription AS SQLDescription ");
			sbCommandText.Append("FROM SQLFrameworkLibrary,SQLLibrary ");
			sbCommandText.Append("WHERE ");
			return sbCommandText.ToString();
		}

		private static string InitForPersist()
		{
			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append(innerCommonCommandText);
			// The OR group matches a library row to any of the three persist slots, so one
			// framework ID can return up to three rows.
			sbCommandText.Append("(");
			sbCommandText.Append("SQLFrameworkLibrary.InsertSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("OR SQLFrameworkLibrary.DeleteSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("OR SQLFrameworkLibrary.UpdateSQLID = SQLLibrary.SQLID ");
			sbCommandText.Append(") ");
			sbCommandText.Append("AND FrameworkID = @FrameworkID ");
			return sbCommandText.ToString();
		}

		private static string InitForQuery()
		{
			StringBuilder sbCommandText = new StringBuilder();
			sbCommandText.Append(innerCommonCommandText);
			// A query framework links to its SQL through QuerySQLFramework alone, so this expects
			// a single matching row.
			sbCommandText.Append("SQLFrameworkLibrary.QuerySQLID = SQLLibrary.SQLID ");
			sbCommandText.Append("AND FrameworkID = @FrameworkID ");
			return sbCommandText.ToString();
		}

		private static SqlParameter CreateFrameworkIDParameter(string sqlFrameworkID)
		{
			// A null ID is sent as an empty string, so the parameter always carries a value
			// instead of being treated as not supplied.
			return new SqlParameter("@FrameworkID", (object)sqlFrameworkID ?? string.Empty);
		}

		private DataTable GetFrameworkDataTable(string cmdText)
		{
			// Runs the text command without parameters and returns the first result table, or null
			// when the dataset has no tables.
			DataTableCollection tables = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, cmdText).Tables;
			if (tables.Count != 0)
			{
				return tables[0];
			}
			return null;
		}
		#endregion

		#region Persist unit level
		internal SQLFramework GetPersistSQLFramework(string sqlFrameworkID)
		{
			PersistSQLFramework persistFramework = null;
			// Used only as the Debug.Assert message, e.g.
			// "SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkSystem.GetPersistSQLFramework" when
			// called on this class.
			string methodLongName = string.Format("{0}.{1}", this.GetType().ToString(), "GetPersistSQLFramework");

      #region //---- 从缓存中读取相应的BPO对象
      // Persist and query frameworks share one cache keyed only by framework ID. A miss builds a
      // fresh instance from the database, and this method does not add it to the cache.
      if (!Cacher.SQLFrameworkCache.Contains(sqlFrameworkID))
      {
        #region //< Captures target SQL framework
        #region //< Initializes T-SQL command text for looking up SQL framework
        string cmdText = InitForPersist();
        #endregion
        DataTable sqlUnits = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, cmdText, CreateFrameworkIDParameter(sqlFrameworkID)).Tables[ 0];
        #region //< Asserts SQL command has been executed and resultset is captured
        // Debug.Assert runs only in debug builds; in release builds an unexpected row count passes
        // through and only Rows[0] access can fail.
        Debug.Assert(sqlUnits.Rows.Count >= 1 && sqlUnits.Rows.Count <= 3, methodLongName, "There should be at least one SQLUnit or at most three SQLUnit for a specified PersistSQLFramework identified by an unique SqlFrameworkID.");
        Debug.Assert(sqlUnits.Rows[ 0]["FrameworkType"].ToString().ToUpper() == FrameworkUnitType.PERSIST.ToString(), methodLongName, "The type of a specified PersistSQLFramework should be FrameworkUnitType.PERSIST.");
        #endregion
        // Every row carries the same FrameworkID because of the @FrameworkID filter, so the
        // framework's ID and description are read from the first row only.
        persistFramework = new PersistSQLFramework(sqlUnits.Rows[ 0]["FrameworkID"].ToString(),FrameworkUnitType.PERSIST, sqlUnits.Rows[ 0]["FrameworkDescription"].ToString() );
        //● Capture SQLUnit for INSERT,DELETE and UPDATE operation
        string sqlType = "" ;
        foreach(DataRow dr in sqlUnits.Rows)
        {
          // Lowercased so "INSERT" or "Insert" in the library match the switch cases below.
          sqlType = dr["SQLType"].ToString().ToLower();
          Debug.Assert(sqlType == "insert" || sqlType=="delete" || sqlType=="update","The type of a specified SQLUnit of a PersistSQLFramework should be SQLUnitTypeName.INSERT, SQLUnitTypeName.DELETE or SQLUnitTypeName.UPDATE.");
          SQLUnitSchema tempSchema = new SQLUnitSchema();
          //● Captures SQL unit configuration piece
          string schemaBlock = dr["SQLSchemaText"].ToString();
          // DataRow values for DBNull give an empty string from ToString, so a missing schema
          // falls into this branch and yields a default SQLUnitSchema.
          if (schemaBlock == null || schemaBlock.Length == 0)
          {
            tempSchema = new SQLUnitSchema();
          }
          else
          {
            tempSchema =   new ConfigurationHandler().Parse(schemaBlock);
          }
          bool bIsSQLIL = true;
          // The flag comes from parsing the text as a 16-bit integer: "0" gives false, and "1" or
          // any other number gives true. Non-numeric text throws FormatException.
          if(Convert.ToInt16(dr["IsSQLIL"].ToString()) == 0)
            bIsSQLIL =false;

          // A row whose SQLText is empty still builds a unit, but the unit is not attached, so
          // that persist slot stays at its default.
          bool isEmptySQL = false;
          if(dr["SQLText"].ToString() == null || dr["SQLText"].ToString().Length == 0)
            isEmptySQL = true;

          SQLUnit unit = new SQLUnit(
            dr["SQLID"].ToString(), 
            dr["SQLText"].ToString(),
            tempSchema, 
            dr["SQLDescription"].ToString(), 
            bIsSQLIL); 
          // Throws DACException for any command type name other than the three exact,
          // case-sensitive names ResolveCommandType accepts.
          unit.CommandType =  ResolveCommandType(dr["CommandType"].ToString());

          switch(sqlType)
          {
            case "insert":
              unit.SQLType =  SQLUnitType.INSERT;
              if(!isEmptySQL)
              {
                persistFramework.InsertSQLUnit = unit;
              }
              break;
            case "delete":
              unit.SQLType =  SQLUnitType.DELETE;
              if(!isEmptySQL)
              {
                persistFramework.DeleteSQLUnit =unit;
              }
              break;
            // Any type other than insert or delete lands here; with the assert off, an unexpected
            // type such as "select" is stored as the update unit.
            default:
              unit.SQLType =  SQLUnitType.UPDATE;
              if(!isEmptySQL)
              {
                persistFramework.UpdateSQLUnit =unit;
              }
              break;
          }
        }
        #endregion

        return persistFramework;
      }
      else
      {
        PersistSQLFramework cachedPersistSQLFramework = Cacher.SQLFrameworkCache[sqlFrameworkID] as PersistSQLFramework;

        // A cache hit returns the result of Clone on the cached instance, not the instance itself.
        // The as-cast yields null if the entry under this ID is a different framework type.
        return cachedPersistSQLFramework.Clone() as PersistSQLFramework;
      }
      #endregion
		}

		internal SQLFrameworkSchema GetPersistSQLFrameworkSchema( string sqlFrameworkID)
		{
			PersistSQLFramework persistFramework = (GetPersistSQLFramework(sqlFrameworkID) as PersistSQLFramework);
			// Goes through GetPersistSQLFramework, so it hits the cache or the database the same
			// way, and it returns a Clone of that framework's Schema.
			return persistFramework.Schema.Clone() as SQLFrameworkSchema ;
		}
		#endregion
	
		#region Query unit level

		internal SQLFramework GetQuerySQLFramework(string sqlFrameworkID)
		{
			string methodLongName = string.Format("{0}.{1}", GetType().ToString(), "GetQuerySQLFramework");
      #region //---- 从缓存中读取相应的BPO对象
      if (!Cacher.SQLFrameworkCache.Contains(sqlFrameworkID))
      {
        /* ●Probing data */
        #region 【Probing data】

				string cmdText = InitForQuery();
        DataTable sqlUnit = null;
        // Tables[0] is indexed directly; an ID with no match leaves the table empty, and Rows[0]
        // below then throws.
        sqlUnit = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, cmdText, CreateFrameworkIDParameter(sqlFrameworkID) ).Tables[ 0];
        int rowsCount = sqlUnit.Rows.Count;

        // Exactly one select unit is expected per query framework; these asserts are debug-only
        // checks on the library data.
        Debug.Assert(1 == rowsCount , methodLongName, "There should be only one SQLUnit for a specified QuerySQLFramework identified by an unique SqlFrameworkID.");
        Debug.Assert(sqlUnit.Rows[ 0]["SQLType"].ToString().ToLower().Equals("select"),methodLongName, "The type of SQLUnit of a specified QuerySQLFramework should be 'SQLUnitType.SELECT'.");

        DataRow dr = sqlUnit.Rows[ 0];
        Debug.Assert(dr["FrameworkType"].ToString().ToUpper() == FrameworkUnitType.QUERY.ToString(), methodLongName, "The type of a specified QuerySQLFramework should be FrameworkUnitType.QUERY.");

        SQLUnitSchema tempSchema = null;
        string schemaBlock = dr["SQLSchemaText"].ToString();
        if (schemaBlock == null || schemaBlock.Length == 0)
        {
          tempSchema = new SQLUnitSchema ();
        }
        else
        {
          tempSchema =   new ConfigurationHandler().Parse(schemaBlock);
        }

        bool bIsSQLIL = true;
        if(Convert.ToInt16(dr["IsSQLIL"].ToString()) == 0)
          bIsSQLIL =false;

        
        #endregion

        // The unit type is set to SELECT regardless of the row's SQLType, and the command type is
        // resolved from its name as in the persist path.
        return new QuerySQLFramework(new SQLUnit( 
          dr["SQLID"].ToString(),SQLUnitType.SELECT,  
          dr["SQLText"].ToString(), tempSchema, 
          dr["SQLDescription"].ToString(),bIsSQLIL, 
          ResolveCommandType(dr["CommandType"].ToString()) ), 
          dr["FrameworkID"].ToString(),FrameworkUnitType.QUERY, 
          dr["FrameworkDescription"].ToString() );
      }
      else
      {
        QuerySQLFramework cachedQuerySQLFramework = Cacher.SQLFrameworkCache[sqlFrameworkID] as QuerySQLFramework;

        // Returns a clone of the cached entry, matching the persist path, so callers receive the
        // clone rather than the cached object.
        return cachedQuerySQLFramework.Clone() as QuerySQLFramework;
      }
      #endregion
		}
		
		internal SQLFrameworkSchema GetQuerySQLFrameworkSchema( string sqlFrameworkID)
		{
			QuerySQLFramework querySQLFramework = (GetQuerySQLFramework(sqlFrameworkID)  as QuerySQLFramework);
			return querySQLFramework.Schema.Clone() as SQLFrameworkSchema;
		}

		#endregion

		#endregion

		#region private methods

		/// <summary>
		/// Captures associated SQLFramework connection string by respecting
		/// two-level cache mechanism of
		/// level 1 cache : user's connection string in current Token
		/// level 2 cache : default <see cref="SQLFrameworkSystem"></see> of U8.
		/// </summary>
		/// <param name="calledContext">The context stores all information about current user and
		///  request. The token is key property to retrieve capture connection string.
		/// </param>
		/// <returns>The concatenated connection string for associated SQLFramework. Such as:
		/// server=(local);database=SQLFramework;uid=&lt;user&gt;;pwd=&lt;password&gt;;Current Language=Simplified Chinese;Connect Timeout=3000
		/// </returns>
		private string GetSQLFrameworkConnString(CalledContext calledContext )
		{
			string sqlFrameworkConnString = "";

			object[] argumentsForLogging = null;
			
			try
			{
        DateTime beginTime = DateTime.Now;
				// The token is the only cache key, so every request carrying the same token reuses
				// one connection string.
				string token = calledContext.token;

				#region //---- ---
        if (!Cacher.SQLFrameworkConnStringCache.Contains( token) )
				{
					// Two slots mean a miss: the timing message plus a note that the string was
					// cached. The hit branch uses one slot, and the switch below fills them by
					// length.
					argumentsForLogging = new object[]{"", ""};

					clsLogin uiLogin = new clsLogin();
					UserData loginInfo = uiLogin.GetLoginInfo(token);
					// A token the login service never issued has no login information.
					if (loginInfo == null)
						throw new DACException("The token is not signed in.");

					// Retrieve SQLFramework connection string from the login information
					// and format it as a regular connection string.
					sqlFrameworkConnString = 
						DACHandler.FormatConnectionString(
						loginInfo.SecondConnString[ "DAC"].ToString() );

          // The table is synchronized per call, but check-then-add is not atomic. Another thread
          // may cache the same token first, and then Hashtable.Add throws ArgumentException on the
          // duplicate key, which the empty catch absorbs; the string just built is still returned.
          if (!Cacher.SQLFrameworkConnStringCache.Contains( token) )
					{
						try
						{
							Cacher.SQLFrameworkConnStringCache.Add( token, sqlFrameworkConnString);
						}
						catch(Exception)
						{
						}
					}

				}
				else
				{
					argumentsForLogging = new object[]{""};

					sqlFrameworkConnString = Cacher.SQLFrameworkConnStringCache[ token] as string;
				}

        DateTime endTime = DateTime.Now;
        TimeSpan interval = endTime - beginTime;

        // Fills the message slots sized above with the elapsed milliseconds, e.g. a 12.5 ms lookup
        // records "12.5" in the first message.
        switch (argumentsForLogging.Length)
				{
					case 1:
						argumentsForLogging[0] = "【获取SQL框架的连接串】耗时"+interval.TotalMilliseconds.ToString() + "毫秒；\t\t";
						break;
					case 2:
						argumentsForLogging[0] = "【获取SQL框架的连接串】耗时"+interval.TotalMilliseconds.ToString() + "毫秒；\t\t";
						argumentsForLogging[1]  = "【缓存SQL框架的连接串】";
						break;
				}

				// fullTypeName ends with a dot, and the method name is passed separately to the
				// logger.
				LogHelper.LogUponDebugEnabled( fullTypeName, "GetSQLFrameworkConnString", argumentsForLogging);
              
        Debug.Assert(sqlFrameworkConnString != null || sqlFrameworkConnString.Length != 0, "The connection string capturing SQLFramework can not be null!");

				return sqlFrameworkConnString;

			}
			catch(Exception ex)
			{
				// Any failure, including the unsigned-token case, is logged at error level and
				// rethrown as a DACException that keeps the original as its inner exception.
				LogHelper.LogUponErrorEnabled(fullTypeName, "GetSQLFrameworkConnString", 
					ex.Message, ex.StackTrace);	
				throw new DACException(ex.Message, ex);

			}
			#endregion

		}

		/// <summary>
		/// Matching is exact and case-sensitive: "Text" maps to CommandType.Text, while "text" or
		/// an empty string throws DACException.
		/// </summary>
		private CommandType ResolveCommandType( string sCommandType)
		{
			if(sCommandType == "StoredProcedure")
			{
				return CommandType.StoredProcedure;
			}
			else if(sCommandType == "TableDirect")
			{
				return CommandType.TableDirect;
			}
			else if(sCommandType == "Text")
			{
				return CommandType.Text;
			}
			else
			{
				throw new DACException("Unreconized CommandType:" + sCommandType);
			}
		}
		#endregion
	
		#region public readonly properties

		public string ConnectionString
		{
			get
			{
				return m_ConnectionString;
			}
			set
			{
				Debug.Assert(value != "" || value.Length != 0);
				m_ConnectionString = value;
			}
		}
		#endregion
		
		#region private read only fields
		/// <summary>
		/// Static initializers run in textual order before first use; both values are fixed for the
		/// life of the process.
		/// </summary>
		private  static string fullTypeName = typeof(SQLFrameworkSystem).ToString() + ".";
		/// <summary>
		/// Built once from InitForCommon and appended by InitForPersist and InitForQuery on every
		/// single-ID lookup.
		/// </summary>
		private static string innerCommonCommandText = InitForCommon();
		#endregion
	
	}
}
