/*
 * Builds a table of parameter metadata for a framework schema, picking either command or control
 * parameters. A query schema yields a copy of its "select" unit's map directly. A persist schema
 * yields a table keyed "delete", "insert" and "update", each holding a copy of that unit's map,
 * and units that are not present are simply left out. Any other schema type or parameter type
 * throws DACException.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.DAC.Exceptions;

namespace SelsaRo.U8.Framework.DAC.Engine
{
    internal abstract class ParameterMiner
    {
		protected ParameterMiner()
		{
		}

		protected Hashtable MineParameters(SQLFrameworkSchema sqlFrameworkSchema, ParameterType parameterType)
		{
			Hashtable paraExpectHt = new Hashtable();

			if (sqlFrameworkSchema is QuerySQLFrameworkSchema)
			{
				QuerySQLFrameworkSchema qsqlFrameworkSchema = sqlFrameworkSchema as QuerySQLFrameworkSchema;
				if (qsqlFrameworkSchema.SchemasMap.Contains("select"))
				{
					SQLUnitSchema sqlUnitSchema = qsqlFrameworkSchema.SchemasMap["select"] as SQLUnitSchema;
					// Unlike the persist case, the result here is one level deep, mapping names
					// straight to metadata. A query schema without a "select" entry returns the
					// empty table.
					paraExpectHt = ResolveParameterHashtable(sqlUnitSchema, parameterType).Clone() as Hashtable;
				}
				return paraExpectHt;
			}
                    
			else if (sqlFrameworkSchema is PersistSQLFrameworkSchema)
			{
				PersistSQLFrameworkSchema psqlFrameworkSchema = sqlFrameworkSchema as PersistSQLFrameworkSchema;
				SQLUnitSchema deleteSQLUnitSchema = null;
				SQLUnitSchema insertSQLUnitSchema = null;
				SQLUnitSchema updateSQLUnitSchema = null;
				if (psqlFrameworkSchema.SchemasMap.Contains("delete"))
				{
					deleteSQLUnitSchema = psqlFrameworkSchema.SchemasMap["delete"] as SQLUnitSchema;
					// The outer key names the operation, and its value is that unit's
					// name-to-metadata map.
					paraExpectHt.Add("delete", ResolveParameterHashtable(deleteSQLUnitSchema, parameterType));
				}
				if (psqlFrameworkSchema.SchemasMap.Contains("insert"))
				{
					insertSQLUnitSchema = psqlFrameworkSchema.SchemasMap["insert"] as SQLUnitSchema;
					paraExpectHt.Add("insert", ResolveParameterHashtable(insertSQLUnitSchema, parameterType));
				}
				if (psqlFrameworkSchema.SchemasMap.Contains("update"))
				{
					updateSQLUnitSchema = psqlFrameworkSchema.SchemasMap["update"] as SQLUnitSchema;
					paraExpectHt.Add("update", ResolveParameterHashtable(updateSQLUnitSchema, parameterType));
				}
				return paraExpectHt;
			}
				
			else
			{
                throw new DACException("Unrecognized type of sqlFrameworkSchema, only 'QuerySQLFrameworkSchema' or 'PersistSQLFrameworkSchema' is permitted.");
			}
		}
        
		/// <summary>
		/// Hashtable.Clone is shallow, so adding or removing keys in the returned map leaves the
		/// schema untouched, while changes to a metadata object inside it are shared.
		/// </summary>
		private Hashtable ResolveParameterHashtable(SQLUnitSchema sqlUnitSchema, ParameterType parameterType)
		{
			if (parameterType == ParameterType.ControlParameter)
			{
				return sqlUnitSchema.ControlParameterMetadataMap.Clone() as Hashtable;
			}
			else if (parameterType == ParameterType.CommandParameter)

			{
				return sqlUnitSchema.CommandParameterMetadataMap.Clone() as Hashtable;
			}
			else 
			{
				throw new DACException("Unrecognized type of parameterType, only 'ParameterType.ControlParameter' or 'ParameterType.CommandParameter' is permitted");
			}
		}
    }
}
