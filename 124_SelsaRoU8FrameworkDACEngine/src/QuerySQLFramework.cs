using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>
	/// Framework for querying SQL.
	/// </summary>
	/// <remarks>The QuerySQLFramework is responsible for storing query-SQL statement and relevant configurations.</remarks>
	public class QuerySQLFramework:SQLFramework
	{
		/// <summary>
		/// The reference of QuerySQLFrameworkSchema where the offline frameworks are stored.
		/// </summary>
		private QuerySQLFrameworkSchema m_QuerySQLFrameworkSchema;

		/// <summary>
		/// An instance of SQLUnit to encapsulate the query-SQL statement within.
		/// </summary>
		private SQLUnit m_suQuerySQLUnit;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public QuerySQLFramework():base()
		{
			// Capacity 1 matches the single "select" entry that the Schema getter adds to this
			// map.
			m_QuerySQLFrameworkSchema=new QuerySQLFrameworkSchema(1);
		}

		/// <summary>
		/// A private copy constructor.
		/// </summary>
		/// <param name="querySQLFramework">A specified QuerySQLFramework to copy from.</param>
		private QuerySQLFramework(QuerySQLFramework querySQLFramework):base(querySQLFramework)
		{
			// This instance is replaced two lines down by a clone of the source's schema.
			m_QuerySQLFrameworkSchema=new QuerySQLFrameworkSchema(1);
			// Cloning keeps the copy and the source from sharing one SQLUnit. If the source unit
			// is null, the getter asserts and Clone then throws NullReferenceException.
			m_suQuerySQLUnit=querySQLFramework.QuerySQLUnit.Clone() as SQLUnit;
			// Reading Schema on the source may first add its "select" entry, so the clone carries
			// that entry too.
			m_QuerySQLFrameworkSchema=querySQLFramework.Schema.Clone() as QuerySQLFrameworkSchema;
		}

		/// <summary>
		/// Constructor of QuerySQLFramework with a specified SQLUnit.
		/// </summary>
		/// <param name="suQuerySQLUnit">A specified SQLUnit.</param>
		public QuerySQLFramework(SQLUnit suQuerySQLUnit):base()
		{
			m_QuerySQLFrameworkSchema=new QuerySQLFrameworkSchema(1);
			// Unlike the QuerySQLUnit setter, this stores the caller's unit without cloning, so
			// later changes to that unit show here.
			m_suQuerySQLUnit=suQuerySQLUnit;
		}

		/// <summary>
		/// Constructor of QuerySQLFramework with a specified SQLUnit and a specified SQLFramwork ID.
		/// </summary>
		/// <param name="suQuerySQLUnit">A specified SQLUnit.</param>
		/// <param name="sFrameworkID">A specified SQLFramwork ID.</param>
		public QuerySQLFramework(SQLUnit suQuerySQLUnit, string sFrameworkID):base(sFrameworkID)
		{
			m_QuerySQLFrameworkSchema=new QuerySQLFrameworkSchema(1);
			m_suQuerySQLUnit=suQuerySQLUnit;
		}

		/// <summary>
		/// Constructor of QuerySQLFramework with a specified SQLUnit and a specified SQLFramwork ID and a specified FrameworkUnitType.
		/// </summary>
		/// <param name="suQuerySQLUnit">A specified SQLUnit.</param>
		/// <param name="sFrameworkID">A specified SQLFramwork ID.</param>
		/// <param name="futFrameworkType">A specified FrameworkUnitType.</param>
		public QuerySQLFramework(SQLUnit suQuerySQLUnit, string sFrameworkID, FrameworkUnitType futFrameworkType):this(suQuerySQLUnit, sFrameworkID)
		{
			// A mismatch only raises a debug assertion. The given type is still stored below.
			if(FrameworkUnitType.QUERY!=futFrameworkType)
			{
				DebugHelper.Assert(false, this.GetType(), "QuerySQLFramework", "The FrameworkType for a specified QuerySQLFramework should be FrameworkUnitType.QUERY!");
			}
			FrameworkType=futFrameworkType;
		}
		
		/// <summary>
		/// Constructor of QuerySQLFramework with a specified SQLUnit and a specified SQLFramwork ID and a specified FrameworkUnitType and a specified FrameworkDescription.
		/// </summary>
		/// <param name="suQuerySQLUnit">A specified SQLUnit.</param>
		/// <param name="sFrameworkID">A specified SQLFramwork ID.</param>
		/// <param name="futFrameworkType">A specified FrameworkUnitType.</param>
		/// <param name="sFrameworkDescription">Description for a specified SQLFramwork.</param>
		public QuerySQLFramework(SQLUnit suQuerySQLUnit, string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription):this(suQuerySQLUnit, sFrameworkID, futFrameworkType)
		{
			FrameworkDescription=sFrameworkDescription;
		}

		/// <summary>
		///  Creates a copy of the Query SQL framework.
		/// </summary>
		/// <returns>The Query SQL framework copy.</returns>
		public override object Clone()
		{
			// Goes through the private copy constructor, so the unit and the schema are cloned
			// rather than shared.
			return new QuerySQLFramework(this);
		}

		/// <summary>
		/// The schema owning SQLUnit of the Query SQL framework.
		/// </summary>
		public SQLUnit QuerySQLUnit
		{
			get
			{
				// A null unit raises the assertion but is still returned.
				if(null==m_suQuerySQLUnit)
				{
					DebugHelper.Assert(false, this.GetType(), "QuerySQLUnit", PropertyAccessor.Get);
				}
				return m_suQuerySQLUnit;
			}
			set
			{
				// Clone it first, so that won't add the refer of the SQLUnit in parameter 
				SQLUnit suTemp=value.Clone() as SQLUnit;
				// Null here means Clone returned something other than a SQLUnit. The assertion
				// fires, yet null is still stored. A null value throws earlier, on Clone.
				if(null==suTemp)
				{
					DebugHelper.Assert(false, this.GetType(), "QuerySQLUnit", PropertyAccessor.Set);
				}
				m_suQuerySQLUnit=suTemp;
			}
		}

		/// <summary>
		/// SQLUnit schemas owned by the QuerySQLFramework.
		/// </summary>
		public SQLFrameworkSchema Schema
		{
			get
			{
				// The "select" entry is added lazily on the first read after the unit has a
				// schema. It is a clone that is never refreshed, so later changes to the unit's
				// schema are not reflected.
				if(null!=QuerySQLUnit.Schema )
				{
					if(!m_QuerySQLFrameworkSchema.SchemasMap.Contains("select"))
					{
						m_QuerySQLFrameworkSchema.SchemasMap.Add("select", QuerySQLUnit.Schema.Clone() as SQLUnitSchema);
					}
				}
				return m_QuerySQLFrameworkSchema;
			}
		}
	}

	/// <summary>
	/// For internal use.
	/// Evolving control parameters.
	/// </summary>
	internal class ControlParameterAssigner
	{
		/// <summary>
		/// String for constructing keys in Cacher to identify cache items.
		/// </summary>
		private static string fullTypeName=typeof(ControlParameterAssigner)+".";
		private ControlParameterAssigner()
		{
		}
		/// <summary>
		/// Pick up control parameters.
		/// </summary>
		/// <param name="commandCstText">A SQL statement with means of Borland's C++ Highlighter markup.</param>
		/// <returns>The control parameters hashtable where key is the same as value.</returns>
		private static Hashtable PickUpControlParameters(string commandCstText)
		{
			// Example: age>=<%@ Property Name="Age" %> splits into "age", "", "", "", "", "
			// Property Name", "", "Age", " ", "", "". The token after "Property Name" is the
			// parameter name.
			string[] stringToken=commandCstText.Split(new char[]{'\"','<','%','@','>','='});
			int i=stringToken.Length;
			string strJudgeTemp="";
			Hashtable controlParameterSet=new Hashtable();
			for(int k=0; k<i; k++)
			{
				strJudgeTemp=stringToken[k].Trim().ToUpper();
				// Only the token that ends at a name's '=' qualifies. Every other token is
				// skipped.
				if(""==strJudgeTemp||"PROPERTY NAME"!=strJudgeTemp)
				{
					continue;
				}
				while(""==stringToken[++k]);  // find next
				// Key and value are the name as written, case unchanged. A property declared twice
				// makes Add throw ArgumentException.
				controlParameterSet.Add(stringToken[k], stringToken[k]);
			}
			return controlParameterSet;
		}
		/// <summary>
		/// Replace control parameter and call proper property setter of CodeTemplate.
		/// </summary>
		/// <param name="commandCstText">A SQL statement with means of Borland's C++ Highlighter markup. e.g. age>=<%@ Property Name="Age" %></param>
		/// <param name="sqlFromCodeTemplate">A CodeTemplate casted from SQLUnit that stores SQL statement.</param>
		/// <param name="cntrlParaFromHt">The control parameter Hashtable where keys are properties of Sql templates, returns are the correspondent control parameters.</param>
        internal static void ReplaceControlParameter(string commandCstText, CodeSmith.Engine.CodeTemplate sqlFromCodeTemplate, Hashtable cntrlParaFromHt)
		{
            SelsaRo.U8.Framework.Log.U8Log logger
                    = new SelsaRo.U8.Framework.Log.U8Log(fullTypeName + "ReplaceControlParameter");
			try
			{
				Hashtable controlParaHt=null;
				// Two callers may both miss the cache and both parse. The losing Add's
				// duplicate-key exception is swallowed below, so only the caching is lost.
				if(!Cacher.PickUpCache.Contains(commandCstText))
				{
#region Indivudual code to add item into Cascher by writer
					controlParaHt=PickUpControlParameters(commandCstText);
					if(!Cacher.PickUpCache.Contains(commandCstText))
					{
						try
						{
							// not neccessary to lock
							Cacher.PickUpCache.Add(commandCstText, controlParaHt.Clone() as Hashtable);
						}
						catch(Exception e)
						{
							e=null;
							// ignore current exception
						}
					}
#endregion
				}
				else
				{
#region  Indivudual cache operation code by reader
					// The cached table itself is used, not a copy. The loop below only reads it.
					Hashtable hashtableItemsFromCache=Cacher.PickUpCache[commandCstText] as Hashtable;
					controlParaHt=hashtableItemsFromCache;
#endregion
				}
				// This replacement relys on codesmith
                foreach(DictionaryEntry de in controlParaHt)
                {
                    // Every picked name must be a key of cntrlParaFromHt with a non-null value.
                    // Otherwise a NullReferenceException is raised, logged, and rethrown as
                    // DACException.
                    sqlFromCodeTemplate.SetProperty((de.Key).ToString(), cntrlParaFromHt[de.Value.ToString()].ToString());
                }
			}
			catch(Exception e)
			{
				if(logger.IsErrorEnabled)
				{
					logger.Error(e.Message);
					logger.Error(e.StackTrace);
				}
				// The original exception is kept as the inner exception.
				throw new SelsaRo.U8.Framework.DAC.Exceptions.DACException(e.Message, e);
			}
		}
	}

	/// <summary>
	/// The schema for Query SQL framework.
	/// </summary>
	internal class QuerySQLFrameworkSchema:SQLFrameworkSchema
	{
		/// <summary>
		/// Constructor of QuerySQLFrameworkSchema with a specified size.
		/// </summary>
		/// <param name="iCapacity">Size of a specified QuerySQLFrameworkSchema.</param>
		public QuerySQLFrameworkSchema(int iCapacity):base(iCapacity)
		{
		}

		/// <summary>
		/// A private copy constructor.
		/// </summary>
		/// <param name="querySQLFrameworkSchema">The QuerySQLFrameworkSchema to copy from.</param>
		private QuerySQLFrameworkSchema(QuerySQLFrameworkSchema querySQLFrameworkSchema):base(querySQLFrameworkSchema)
		{
		}
		/// <summary>
		/// Creates a copy of the Query SQL framework schema.
		/// </summary>
		/// <returns>The Query SQL framework schema copy.</returns>
		public override object Clone()
		{
			return new QuerySQLFrameworkSchema(this);
		}
	}
	
	/// <summary>
	/// For internal use.
	/// </summary>
	internal class CommandParameterMiner:ParameterMiner
	{
		internal CommandParameterMiner()
		{
		}
		internal Hashtable MineCommandParameters(DataTable cmdParaFromTable)
		{
			Hashtable hashtableCommandParameters=new Hashtable();
			string columnName=null;
			foreach(DataColumn dc in cmdParaFromTable.Columns)
			{
				columnName="@"+dc.ColumnName;
				// Only an empty column name yields "@". The check runs in Debug builds only.
				Debug.Assert(columnName!="@", this.GetType().ToString()+".MineCommandParameters", "The name of command parameter can not be null.");
				// Key and value are the same "@"-prefixed name, e.g. column Age gives "@Age".
				hashtableCommandParameters.Add(columnName, columnName);
			}
			return hashtableCommandParameters;
		}
		internal Hashtable MineCommandParameters(SQLFrameworkSchema sqlFrameworkSchema)
		{
			return MineParameters(sqlFrameworkSchema, ParameterType.CommandParameter);
		}

	}
}
