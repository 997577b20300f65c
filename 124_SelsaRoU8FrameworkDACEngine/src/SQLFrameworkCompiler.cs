/*
 * Turns SQL units whose text is a CodeSmith template into plain SQL text. Build picks the units
 * flagged IsSQLIL (the single query unit, or the delete, insert and update units in that order)
 * and passes each to Evolve. Evolve gets a compiled template from Compile, assigns the caller's
 * control parameters and stores the rendered output back into the unit's SQLText. Compile keys
 * Cacher.CodeTemplateCache by the full template text, and only on a miss does CompileHelper write
 * the text to a .cst file named after the SQLID before compiling. Failures are logged and rethrown
 * as DACException.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using static SelsaRo.U8.Framework.DAC.Engine.Cacher;
using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.DAC.Engine;
using CodeSmith.Engine;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>
	/// used to evolve a sql Text which may contains codesmith controlparameter.
	/// </summary>
	internal class SQLFrameworkCompiler
	{
		internal SQLFrameworkCompiler()
		{
		}

		#region Member Methods
		/// <summary>
		/// Units are changed in place: after the call each processed unit's SQLText holds the
		/// rendered SQL, while its IsSQLIL flag is left as it was. The same control-parameter table
		/// is applied to every unit.
		/// </summary>
		internal void Build( ref SQLFramework sqlFramework, Hashtable paraFromHt )
		{
			string resName				= sqlFramework.FrameworkID;
			Hashtable cntrlParaFromHt	= paraFromHt;
			string sCommandPath			= DACHandler.CreateDirectory( "\\Bin\\CodeSmith" );
			string sCommandFile         = "";
			
			// Query frameworks carry one unit and persist frameworks carry three; any other
			// framework type ends in a DACException.
			if( sqlFramework is QuerySQLFramework )
			{
				QuerySQLFramework querySQLFramework = sqlFramework as QuerySQLFramework;
				if( null != querySQLFramework.QuerySQLUnit && true == querySQLFramework.QuerySQLUnit.IsSQLIL )
				{
					SQLUnit sqlUnit = querySQLFramework.QuerySQLUnit;
            
					string commandCstText = sqlUnit.SQLText;
					sCommandFile = sqlUnit.SQLID;

					Evolve( commandCstText, sCommandPath, sCommandFile, cntrlParaFromHt, sqlUnit );
				}
			}
			else if( sqlFramework is PersistSQLFramework )
			{
				PersistSQLFramework persistSQLFramework = sqlFramework as PersistSQLFramework;

				if( null != persistSQLFramework.DeleteSQLUnit && true == persistSQLFramework.DeleteSQLUnit.IsSQLIL )
				{
					SQLUnit deleteSQLUnit = persistSQLFramework.DeleteSQLUnit;
					string commandCstText = deleteSQLUnit.SQLText;
					sCommandFile = deleteSQLUnit.SQLID;

					Evolve( commandCstText, sCommandPath, sCommandFile, cntrlParaFromHt, deleteSQLUnit );
				}

				if( null != persistSQLFramework.InsertSQLUnit && true == persistSQLFramework.InsertSQLUnit.IsSQLIL )
				{
					SQLUnit insertSQLUnit = persistSQLFramework.InsertSQLUnit;
					string commandCstText = insertSQLUnit.SQLText;
					sCommandFile = insertSQLUnit.SQLID;
					
					Evolve( commandCstText, sCommandPath, sCommandFile, cntrlParaFromHt, insertSQLUnit );
				}

				if( null != persistSQLFramework.UpdateSQLUnit && true == persistSQLFramework.UpdateSQLUnit.IsSQLIL )
				{
					SQLUnit updateSQLUnit = persistSQLFramework.UpdateSQLUnit;
					string commandCstText = updateSQLUnit.SQLText;
					sCommandFile = updateSQLUnit.SQLID;

					Evolve( commandCstText, sCommandPath, sCommandFile, cntrlParaFromHt, updateSQLUnit );
				}

				sqlFramework = persistSQLFramework;
			}
			else
				throw new DACException( "Unrecognized type of sqlFramework, only 'QuerySQLFramework' or 'PersistSQLFramework' is permitted." );
		}

		private CodeTemplate Compile( string commandCstText, string sCommandPath, string sCommandFile )
		{
			U8Log u8log = new U8Log( fullTypeName + "Compile" );

			// A cache hit returns the stored compiled template without touching the file system or
			// the compiler. The key is the exact text, so any difference, even in whitespace,
			// compiles again.
			if( Cacher.CodeTemplateCache.Contains( commandCstText ) )
				return Cacher.CodeTemplateCache[ commandCstText ] as CodeTemplate;

			CompileHelper( commandCstText, sCommandPath, sCommandFile );

			//编译
			CodeTemplateCompiler ctCompiler = new CodeTemplateCompiler( sCommandPath + @"\" + sCommandFile + ".cst" );
			// The template is compiled from the file CompileHelper just wrote; for SQLID "Q1" that
			// is the command path followed by \Q1.cst.
			try
			{
				ctCompiler.Compile();
			}
			catch( Exception e )
			{
				if( u8log.IsErrorEnabled )
				{
					u8log.Error( e.Message );
					u8log.Error( e.StackTrace );
				}
				throw new DACException(e.Message,e);
			}

			// Compiler errors do not throw. They are collected here, and only an empty error list
			// yields an instance.
			if( 0 == ctCompiler.Errors.Count )
			{
				CodeTemplate evolvingCodeTemplate = ctCompiler.CreateInstance();
				// Any exception from Add is swallowed, so the fresh instance is still returned
				// when the entry cannot be cached.
				if( !Cacher.CodeTemplateCache.Contains( commandCstText ) )
				{
					try
					{
						Cacher.CodeTemplateCache.Add( commandCstText, evolvingCodeTemplate );
					}
					catch( Exception )
					{
					}
				}

				return evolvingCodeTemplate;
			}
			else
			{
				string sErrorContent = "";
				// Joins every error into one message, each followed by CRLF.
				for(int i=0;i<ctCompiler.Errors.Count;i++)
				{
					sErrorContent += ctCompiler.Errors[i].ToString() + "\r\n";
				}

				throw new DACException( sErrorContent );
			}
		}

		private static void CompileHelper( string commandCstText, string sCommandPath, string sCommandFile)
		{
			U8Log u8log = new U8Log( fullTypeName + "CompileHelper" );

			//建立目录
			DirectoryInfo dirCstLocation = new DirectoryInfo( sCommandPath );
			// A missing directory is created here; a failure is logged and rethrown as
			// DACException.
			if( !dirCstLocation.Exists )
			{
				try
				{
					dirCstLocation.Create();
				}
				catch(System.Exception ex)
				{
					if( u8log.IsErrorEnabled )
					{
						u8log.Error( ex.Message );
						u8log.Error( ex.StackTrace );
					}

					throw new DACException(ex.Message,ex);
				}
			}

			//建立文件(.cst)
			FileInfo fileWhetherExist = new FileInfo( sCommandPath + @"\" + sCommandFile + ".cst" );
			// An existing .cst file is rewritten only when its content differs from the stored text
			// for the SQLID, so the compiled file always matches the text it is cached under.
			if( !fileWhetherExist.Exists || File.ReadAllText( fileWhetherExist.FullName ) != commandCstText + Environment.NewLine )
			{
				// WriteLine appends Environment.NewLine, which is why the comparison above adds it
				// to the text. CreateText overwrites an existing file.
				using( StreamWriter fileWriter = fileWhetherExist.CreateText() )
				{
					//写入codesmith控制语言
					try
					{
						fileWriter.WriteLine( commandCstText );
					}
					catch(Exception ex)
					{
						if( u8log.IsErrorEnabled )
						{
							u8log.Error( ex.Message );
							u8log.Error( ex.StackTrace );
						}

						throw new DACException(ex.Message,ex);
					}
				}
			}
		}

		private void Evolve( string commandCstText, string sCommandPath, string sCommandFile, Hashtable cntrlParaFromHt, SQLUnit miscSQLUnit )
		{
			// The cached template is shared by every call with the same text, so each call renders
			// a new instance of its compiled type, which starts from the template's own defaults.
			CodeTemplate evolvingCodeTemplate = Activator.CreateInstance( Compile( commandCstText, sCommandPath, sCommandFile ).GetType() ) as CodeTemplate;

			// When the map is empty, assignment is skipped and the template renders with its own
			// property defaults.
			// The instance is this call's own, so no lock guards it.
			string evolvedComandText;
			if( cntrlParaFromHt.Count > 0 )
				ControlParameterAssigner.ReplaceControlParameter( commandCstText, evolvingCodeTemplate, cntrlParaFromHt );

			evolvedComandText = Render( evolvingCodeTemplate );
			// The unit's template text is replaced by the rendered SQL.
			miscSQLUnit.SQLText = evolvedComandText;
		}

		private string Render( CodeTemplate evolvingCodeTemplate )
		{
			string sResult;
			U8Log u8log = new U8Log( fullTypeName + "Render" );

			using(StringWriter sw = new StringWriter())
			{
				// The template is rendered through its Control base into an in-memory writer. Any
				// exception is logged and rethrown as DACException, so no partial text reaches the
				// unit.
				try
				{
					(evolvingCodeTemplate as Control).Render(sw);
					sResult = sw.ToString();
				}
				catch( Exception e )
				{
					if( u8log.IsErrorEnabled )
					{
						u8log.Error( e.Message );
						u8log.Error( e.StackTrace );
					}
					throw new DACException( e.Message, e );
				}
			}

			return sResult;
		}
		#endregion

		#region Member Fields
		/// <summary>
		/// Logger names are built from this prefix, for example
		/// "SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkCompiler.Compile".
		/// </summary>
		static string fullTypeName = typeof( SQLFrameworkCompiler ) + ".";
		#endregion
	}
}
