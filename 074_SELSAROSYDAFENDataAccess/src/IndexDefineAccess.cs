/*
 * Loads and saves a sample's basic and complex index definitions in the main database. The query
 * methods reuse one adapter and its select command, switching the stored procedure name on the
 * same @SampleID parameter and filling BasicIndex, ComplexIndex or SampleAlias according to an
 * operation type string. The sheet ID lookup builds its own adapter and disposes it before
 * returning. Saving deletes the sample's indexes of one kind and, for the Basic and Complex types,
 * inserts the table's added rows in the same transaction. Dispose releases the adapter, its
 * commands and their connections, after which the methods that check the adapter throw
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 样表指标定义的Access类
	/// </summary>
	public class IndexDefineAccess : AccessBase
	{
		#region 定义--基本表和逻辑项表,样表的逻辑项的Parameter常量变量
		private const string BASICINDEXID="@BasicIndexID";
		private const string SAMPLEID="@SampleID";
		private const string SHEETID="@SheetID";
		private const string BASICINDEXNAME="@BasicIndexName";
		private const string BASICINDEXCELLCOOR="@BasicIndexCellCoor";
		
		private const string BASICINDEXALIAS="@BasicIndexAlias";
		private const string COMPLEXINDEXID="@ComplexIndexID";
		private const string COMPLEXINDEXNAME="@ComplexIndexName";
		private const string COMPLEXINDEXCELLCOOR="@ComplexIndexCellCoor";
		private const string COMPLEXINDEXALIAS="@ComplexIndexAlias";
		private const string ISTOTAL="@IsTotal";
		#endregion
		//错误编号常量
		private const long FillDataFailedError = 1030;
		private const long UpdateDataFailedError = 1031;
		private const long ConnectionPrivateDbError = 2052;
		private const long SampleIsDeletedError = 1044;
		/// <summary>
		/// Shared adapter; each query method reconfigures its SelectCommand, and it is null after
		/// Dispose.
		/// </summary>
		private SqlDataAdapter dsCommand;
		/// <summary>
		/// Replaced by a new insert command on each Basic or Complex save.
		/// </summary>
		private SqlCommand insertCommand;
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr; 
		
		public IndexDefineAccess(string AccConnStr): base(AccConnStr)
		{
			// Mappings name the result sets Table to Table3 as BasicIndex, ComplexIndex,
			// CellContent and SampleAlias.
			dsCommand = new SqlDataAdapter();
			dsCommand.SelectCommand = CreateSqlCommand();
			dsCommand.TableMappings.Add("Table","BasicIndex");
			dsCommand.TableMappings.Add("Table1","ComplexIndex");
			dsCommand.TableMappings.Add("Table2","CellContent");
			dsCommand.TableMappings.Add("Table3","SampleAlias");
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);		
		}
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false nothing is released; otherwise each command's connection is
			// disposed before the command, then the adapter, and nulling the field makes a second
			// call a no-op.
			if(disposing==false)
				return;
			if(dsCommand!=null)
			{
				if(dsCommand.SelectCommand!=null)
				{
					if(dsCommand.SelectCommand.Connection!=null)
					{
						dsCommand.SelectCommand.Connection.Dispose();
					}
					dsCommand.SelectCommand.Dispose();
				}
				if(dsCommand.UpdateCommand!=null)
				{
					if(dsCommand.UpdateCommand.Connection!=null)
					{
						dsCommand.UpdateCommand.Connection.Dispose();
					}
					dsCommand.UpdateCommand.Dispose();
				}
				if(dsCommand.InsertCommand!=null)
				{
					if(dsCommand.InsertCommand.Connection!=null)
					{
						dsCommand.InsertCommand.Connection.Dispose();
					}
					dsCommand.InsertCommand.Dispose();
				}
				dsCommand.Dispose();
				dsCommand = null;
			}
		}
		#region 根据样表的制定状态加载指标数据
		
		/// <summary>
		/// 根据样表的制定状态加载指标数据
		/// </summary>
		/// <param name="sampleID">绑定样表ID</param>
		/// <param name="oprateType">操作类型</param>
		public IndexData GetDefineIndexNeedDataBySampleID(int sampleID,string oprateType)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			IndexData data = new IndexData();
			SqlCommand command = dsCommand.SelectCommand;
			command.CommandType = CommandType.StoredProcedure;
			// Each call gives the shared command a new main-database connection and a single
			// @SampleID parameter, clearing whatever an earlier call left.
			command.Connection = new SqlConnection(GetAccConnStr());
			SqlParameter param = new SqlParameter(SAMPLEID,SqlDbType.Int);
			param.Value = sampleID;
			command.Parameters.Clear();
			command.Parameters.Add(param);
			try
			{
				// Basic indexes and alias data are always loaded; complex indexes only when
				// oprateType is exactly "complex", compared case-sensitively.
				command.CommandText ="HB_INDEX_GetDefinedBasicIndexDataBySampleID";
				dsCommand.Fill(data.Tables["BasicIndex"]);
				if(oprateType=="complex")
				{
					command.CommandText ="HB_INDEX_GetDefinedComplexIndexDataBySampleID";
					dsCommand.Fill(data.Tables["ComplexIndex"]);
				}
				command.CommandText ="HB_INDEX_GetDefineIndexNeedAliasDataBySampleID";
				dsCommand.Fill(data.Tables["SampleAlias"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return data;
		}

		/// <summary>
		/// 根据样表的制定状态加载指标数据
		/// </summary>
		/// <param name="sampleID">绑定样表ID</param>
		/// <param name="oprateType">操作类型</param>
		public IndexData GetDefinedIndexDataBySampleID(int sampleID,string oprateType)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			IndexData data = new IndexData();
			SqlCommand command = dsCommand.SelectCommand;
			command.CommandType = CommandType.StoredProcedure;
			command.Connection = new SqlConnection(GetAccConnStr());
			SqlParameter param = new SqlParameter(SAMPLEID,SqlDbType.Int);
			param.Value = sampleID;
			command.Parameters.Clear();
			command.Parameters.Add(param);
			try
			{
				// Only "basic", "complex" and "all" trigger queries; any other value returns an
				// empty IndexData without touching the database.
				if(oprateType=="basic")
				{
					command.CommandText ="HB_INDEX_GetDefinedBasicIndexDataBySampleID";
					dsCommand.Fill(data.Tables["BasicIndex"]);
				}
				else if(oprateType=="complex")
				{
					command.CommandText ="HB_INDEX_GetDefinedComplexIndexDataBySampleID";
					dsCommand.Fill(data.Tables["ComplexIndex"]);
				}
				else if(oprateType=="all")
				{
					command.CommandText ="HB_INDEX_GetDefinedBasicIndexDataBySampleID";
					dsCommand.Fill(data.Tables["BasicIndex"]);
					command.CommandText ="HB_INDEX_GetDefinedComplexIndexDataBySampleID";
					dsCommand.Fill(data.Tables["ComplexIndex"]);
				}
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return data;
		}
		#endregion
		#region 根据表号取得基本指标
		/// <summary>
		/// 根据表号列表获得这些表的基本指标数据
		/// </summary>
		/// <param name="sheetIDArray"></param>
		/// <returns></returns>
		public IndexData GetDefinedIndexDataBySheetIDList(string[] sheetIDArray)
		{
			IndexData data = new IndexData();

			// Builds an OR chain with one parameter per sheet ID; for two IDs the text ends
			// "SheetID = @SheetID0 or HB_BasicIndex.SheetID = @SheetID1 or ", and the Remove below
			// cuts the final four characters " or ".
			string sql = "SELECT HB_BasicIndex.SheetID ,HB_BasicIndex.BasicIndexName ,HB_BasicIndex.BasicIndexAlias \n";
			sql += "FROM HB_BasicIndex WHERE \n";
			SqlParameter[] sheetParams = new SqlParameter[sheetIDArray.Length];
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string paramName = "@SheetID" + i.ToString();
				// Parameter types are inferred from the values; a null entry is sent as DBNull.
				sheetParams[i] = new SqlParameter(paramName,(object)sheetIDArray[i] ?? DBNull.Value);
				sql = sql +"HB_BasicIndex.SheetID = " + paramName + " or ";
			}
			sql = sql.Remove(sql.Length-4,4);
			
			// Uses its own adapter and connection rather than the shared ones, so the shared
			// command is left untouched and the method also works after Dispose.
			SqlDataAdapter DA=null;
			try
			{
				SqlConnection conn = new SqlConnection(GetAccConnStr());
				DA = new SqlDataAdapter(sql,conn);
				DA.SelectCommand.Parameters.AddRange(sheetParams);
				DA.Fill(data,"BasicIndex");
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);
				throw commonException;
			}
			finally
			{
				// Runs whether Fill succeeded or not, disposing the connection, the command and
				// the adapter in that order.
				if(DA!=null)
				{
					if(DA.SelectCommand!=null)
					{
						if(DA.SelectCommand.Connection!=null)
						{
							DA.SelectCommand.Connection.Dispose();
						}
						DA.SelectCommand.Dispose();
					}
					DA.Dispose();
					DA = null;
				}
			}
			return data;
		}
		#endregion

		
		

		/// <summary>
		/// 更新样表的指标定义数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="data"></param>
		public bool UpdateSampleDefinedIndexData(int sampleID,string operateType,IndexData data)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			// Delete and insert share this main-database connection so both run in one
			// transaction.
			SqlConnection conn = new SqlConnection(GetAccConnStr());
			SqlTransaction transaction = null;
			SqlCommand deleteCommand = CreateSqlCommand("HB_INDEX_DeleteDefinedIndexDataBySampleIDAndType",conn);
			deleteCommand.CommandType = CommandType.StoredProcedure;
			SqlParameter param = new SqlParameter(SAMPLEID,SqlDbType.Int);
			param.Value = sampleID;
			deleteCommand.Parameters.Add(param);
			SqlParameter param2 = new SqlParameter("@OperateType",SqlDbType.NChar);
			// "Basic" and "DeleteBasic" delete basic indexes; any other value, including "Complex"
			// and "DeleteComplex", deletes complex ones.
			if(operateType=="Basic" || operateType=="DeleteBasic")
				param2.Value = "Basic";
			else
				param2.Value = "Complex";
			deleteCommand.Parameters.Add(param2);
			// An insert command is built only for "Basic" and "Complex", so other types only
			// delete; the procedure name follows the type, e.g.
			// HB_INDEX_InsertSampleBasicIndexData.
			if(operateType=="Basic" || operateType=="Complex")
			{
				insertCommand = CreateSqlCommand();
				dsCommand.InsertCommand = insertCommand;
				insertCommand.CommandType = CommandType.StoredProcedure;
				insertCommand.CommandText = "HB_INDEX_InsertSample" + operateType + "IndexData";
				// Adds the type's parameters to the same command and returns it.
				insertCommand = GetSqlParam(insertCommand,operateType);
				insertCommand.Connection = conn;
			}
			try
			{
				// Opened explicitly so the transaction spans the delete and the Update that
				// follows; Update leaves an already open connection open.
				deleteCommand.Connection.Open();
				transaction = deleteCommand.Connection.BeginTransaction();
				deleteCommand.Transaction = transaction;
				deleteCommand.ExecuteNonQuery();
				if(operateType=="Basic")
				{
					// The insert must join the transaction; Added rows of BasicIndex go through
					// it, and their output IDs are written back.
					insertCommand.Transaction = transaction;
					dsCommand.Update(data,"BasicIndex");
				}
				else if(operateType=="Complex")
				{
					insertCommand.Transaction = transaction;
					dsCommand.Update(data,"ComplexIndex");
				}
				transaction.Commit();
			}
			catch(Exception)
			{
				// Rolls back only if the transaction was begun; any failure surfaces as error
				// 1031.
				if(transaction!=null)
					transaction.Rollback();
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(UpdateDataFailedError);
				throw commonException;
			}
			finally
			{       
				deleteCommand.Connection.Close();
				// The insert connection is the same one, so this second Close has no effect; it is
				// skipped when no insert command was built.
				if(operateType=="Basic" || operateType=="Complex")
					dsCommand.InsertCommand.Connection.Close();
			}
			// Errors are looked for in every table. The first error row found has its errors
			// cleared.
			if(data.HasErrors==true)
			{
				//数据校验失败
				foreach(DataTable table in data.Tables)
				{
					if(table.HasErrors)
					{
						table.GetErrors()[0].ClearErrors();
						break;
					}
				}
				return false;
			}
			// On success all rows become Unchanged, so a repeated Update doesn't send them again.
			data.AcceptChanges();
			return true;
		}

		
		#region private method
		
		/// <summary>
		/// 得到数据适配器insert命令中参数、参数类型、长度和数据列名称
		/// </summary>
		/// <param name="command">sqlcommand对象</param>
		/// <returns>sqlcommand对象</returns>
		private SqlCommand GetSqlParam(SqlCommand command,string oprateTable)
		{
			// "Basic" and "Complex" each add six parameters bound to columns, and any other value
			// adds none; the ID parameter is Output, so the new ID is copied into the row.
			SqlParameterCollection param = command.Parameters;
			if(oprateTable=="Basic")
			{
				param.Add(new SqlParameter(BASICINDEXID,SqlDbType.Int));
				param.Add(new SqlParameter(SAMPLEID,SqlDbType.Int));
				param.Add(new SqlParameter(SHEETID,SqlDbType.Int));
				param.Add(new SqlParameter(BASICINDEXNAME,SqlDbType.NVarChar,40));
				param.Add(new SqlParameter(BASICINDEXCELLCOOR,SqlDbType.NVarChar,40));
				param.Add(new SqlParameter(BASICINDEXALIAS,SqlDbType.NVarChar,20));
				
				param[BASICINDEXID].Direction = ParameterDirection.Output;
				param[BASICINDEXID].SourceColumn = "BasicIndexID";
				param[SAMPLEID].SourceColumn= "SampleID";
				param[SHEETID].SourceColumn = "SheetID";
				param[BASICINDEXNAME].SourceColumn = "BasicIndexName";
				param[BASICINDEXCELLCOOR].SourceColumn = "BasicIndexCellCoor";
				param[BASICINDEXALIAS].SourceColumn = "BasicIndexAlias";
			}
			else if(oprateTable=="Complex")
			{
				// Complex parameters have no sheet ID; coordinates and alias take up to 511
				// characters, against 40 and 20 for basic ones.
				param.Add(new SqlParameter(COMPLEXINDEXID,SqlDbType.Int));
				param.Add(new SqlParameter(SAMPLEID,SqlDbType.Int));
				param.Add(new SqlParameter(COMPLEXINDEXNAME,SqlDbType.NVarChar,40));
				param.Add(new SqlParameter(COMPLEXINDEXCELLCOOR,SqlDbType.NVarChar,511));
				param.Add(new SqlParameter(COMPLEXINDEXALIAS,SqlDbType.NVarChar,511));
				param.Add(new SqlParameter(ISTOTAL,SqlDbType.NChar,1));
				
				param[COMPLEXINDEXID].Direction = ParameterDirection.Output;
				param[COMPLEXINDEXID].SourceColumn = "ComplexIndexID";
				param[SAMPLEID].SourceColumn= "SampleID";
				param[COMPLEXINDEXNAME].SourceColumn = "ComplexIndexName";
				param[COMPLEXINDEXCELLCOOR].SourceColumn = "ComplexIndexCellCoor";
				param[COMPLEXINDEXALIAS].SourceColumn = "ComplexIndexAlias";
				param[ISTOTAL].SourceColumn = "IsTotal";
			}
			return command;
		}
		#endregion
	}
}
