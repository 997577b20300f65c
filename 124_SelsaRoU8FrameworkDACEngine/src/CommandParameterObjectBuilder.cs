/*
 * Builds maps of SqlParameter objects for a command from hashtables of caller values and parameter
 * metadata. The two metadata-driven methods create one parameter per metadata entry, copying type,
 * size, direction, nullability and source version from CommandParameterMetadata.
 * BuildCommandParameters then fills each value from the caller's table, a default or DBNull, while
 * BuildCommandParametersForDt binds each parameter to a source column instead. Both write back
 * into the caller's table: output and return-value parameters are keyed with an extra "@", and
 * such a key missing from that table is added to it with a null value.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.DAC.Engine;
using SelsaRo.U8.Framework.DAC.Exceptions;
using CodeSmith.Engine;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary> 
	/// used to construct a command parameter pair for SqlCommand object ,
	/// left is the name of the command parameter and right is
	/// the SqlParameter object including its value.
	/// </summary>
	internal class CommandParameterObjectBuilder
	{
		internal CommandParameterObjectBuilder()
		{
		}

		#region BuildCommandParameters
		/// <summary>
		/// Copies only the entries whose keys start with "@" into the result; every other key is
		/// treated as a control parameter and skipped. The SqlParameter built here is stored,
		/// so the map holds parameter objects, not the raw values.
		/// </summary>
		public CommandParameterObjectHashtable BuildCommandParameters( Hashtable paraFromHt )
		{
			CommandParameterObjectHashtable commandParameterObjectHashtable = new CommandParameterObjectHashtable();

			SqlParameter sp = null;
			string s = "";
			foreach( DictionaryEntry DE in paraFromHt )
			{
				s = DE.Key.ToString();
				if( s.StartsWith("@") ) 
				{
					sp = new SqlParameter( DE.Key.ToString(), DE.Value );
					commandParameterObjectHashtable.Add( s, sp );
				}
			}

			return commandParameterObjectHashtable;
		}

		public CommandParameterObjectHashtable BuildCommandParameters( Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt )
		{
			CommandParameterObjectHashtable cmdParaObjectHt = new CommandParameterObjectHashtable();

			SqlParameter sp = null;
			CommandParameterMetadata cpmd = null;
			string cmdParaName = "";
			foreach( DictionaryEntry DE in cmdParaMetadataHt )
			{
				cmdParaName = DE.Key.ToString();
				cpmd = DE.Value as CommandParameterMetadata;
				sp = new SqlParameter();
				sp.ParameterName = cmdParaName;
				// BigInt is never assigned here, so such a parameter keeps the type SqlParameter
				// infers from the value it is given.
				if( cpmd.Type != SqlDbType.BigInt ) 
					sp.SqlDbType = cpmd.Type;
				sp.Size = cpmd.Size;
				sp.Direction = cpmd.Direction;
				// Only the map key changes: metadata "@Total" with Output direction keeps
				// ParameterName "@Total" but is looked up, stored and returned as "@@Total".
				if( cpmd.Direction == ParameterDirection.Output  ||
					cpmd.Direction == ParameterDirection.ReturnValue )
					cmdParaName = "@" + cmdParaName;

				sp.IsNullable = cpmd.IsNullable;
				if( cpmd.SourceColumn != "")
					sp.SourceColumn = cpmd.SourceColumn;
				sp.SourceVersion = cpmd.SourceVersion;

				// The value is chosen in this order: the caller's entry (matched without regard to
				// case), the metadata default, then DBNull for nullable parameters. A non-nullable
				// input parameter with neither a value nor a default throws, while an output or
				// return-value parameter is left without a value.
				if( Exist( ref cmdParaName, cmdParaFromHt ) )
					sp.Value = cmdParaFromHt[ cmdParaName ];
				else
					if( cpmd.Default != null )
						sp.Value = cpmd.Default;
					else
						if( cpmd.IsNullable )
							sp.Value = DBNull.Value;
						else
							if( !( cpmd.Direction == ParameterDirection.Output ||
								cpmd.Direction == ParameterDirection.ReturnValue ) )
								throw new DACException( string.Format( "Command parameter: {0}'s value is expected",  sp.ParameterName ) );

				// Gives the caller's table a null slot under the same "@@" key the result map
				// uses, so after the call the caller holds an entry for every output and
				// return-value parameter.
				if( cmdParaName.StartsWith( "@@" ) && !cmdParaFromHt.ContainsKey( cmdParaName ) )
					cmdParaFromHt.Add( cmdParaName, null );

				cmdParaObjectHt.Add( cmdParaName, sp );
			}

			return cmdParaObjectHt;
		}

		public CommandParameterObjectHashtable BuildCommandParametersForDt( Hashtable colNameFromHt, Hashtable cmdParaMetadataHt )
		{
			string sMethodPosition = string.Format( "{0}.{1}", GetType().ToString(), "BuildCommandParameters:" );

			CommandParameterObjectHashtable cmdParaObjectHt = new CommandParameterObjectHashtable();

			SqlParameter sp = null;
			CommandParameterMetadata cpmd = null;
			string cmdParaName = null;
			string colName = null;
			foreach( DictionaryEntry DE in cmdParaMetadataHt )
			{
				cmdParaName = DE.Key.ToString();
				cpmd = DE.Value as CommandParameterMetadata;
				// Drops the first character of the key, so "@Name" gives the fallback column
				// "Name".
				colName = cmdParaName.Remove( 0, 1 );

				sp = new SqlParameter();
				sp.ParameterName = cmdParaName;
				if( cpmd.Type != SqlDbType.BigInt ) 
					sp.SqlDbType = cpmd.Type;
				sp.Size = cpmd.Size;
				sp.Direction = cpmd.Direction;
				if( cpmd.Direction == ParameterDirection.Output  ||
					cpmd.Direction == ParameterDirection.ReturnValue )
					cmdParaName = "@" + cmdParaName;
				sp.IsNullable = cpmd.IsNullable;
				sp.SourceVersion = cpmd.SourceVersion;
				// The metadata source column is used only when it is non-empty and is also a key
				// of colNameFromHt; otherwise the parameter binds to the column named after
				// itself.
				if( null != cpmd.SourceColumn && 0 != cpmd.SourceColumn.Length &&
					colNameFromHt.ContainsKey( cpmd.SourceColumn ) )
					sp.SourceColumn = cpmd.SourceColumn;
				else
					sp.SourceColumn = colName;

				// No caller values exist here, so a parameter gets only the metadata default or,
				// when nullable, DBNull; otherwise Value stays unset and no error is raised.
				if( cpmd.Default != null )
					sp.Value = cpmd.Default;
				else
					if( cpmd.IsNullable )
						sp.Value = DBNull.Value;

				if( cmdParaName.StartsWith( "@@" ) && !colNameFromHt.ContainsKey( cmdParaName ) )
					colNameFromHt.Add( cmdParaName, null );

				cmdParaObjectHt.Add( cmdParaName, sp );
			}

			return cmdParaObjectHt;
		}

		private bool Exist( ref string cmdParaName, Hashtable cmdParaFromHt )
		{
			string paraName = cmdParaName.ToLower();
			string dicKey = "";
			foreach( object key in cmdParaFromHt.Keys)
			{
				if( ( key as string ).StartsWith("@") )
				{
					dicKey = key as string;
					if( dicKey.ToLower() == paraName )
					{
						cmdParaName = dicKey;
						return true;
					}
				}
			}

			return false;
		}
		#endregion
	}
}
