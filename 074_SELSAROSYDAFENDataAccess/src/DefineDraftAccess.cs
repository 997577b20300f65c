/*
 * Reads and saves the draft definition of a sample. The draft rows live in a per-sample table
 * named DraftDefine_ plus the ID, with per-sample stored procedures; cell, sheet, alias, formula
 * and basic index data come from the main database. Every query method reuses the one adapter and
 * its single select command, overwriting its text, type and connection, and in some methods its
 * parameters, before each Fill. GetPrivateConn resolves the sample's own database connection for
 * the per-sample queries, while other reads use the main connection string. Saving deletes the
 * sample's draft rows and then pushes the DraftDefine table through an insert procedure, in one
 * transaction on the private connection.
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
	/// 样表的定义草稿数据的Access类
	/// </summary>
	public class DefineDraftAccess:AccessBase
	{
		#region 样表的定义草稿数据表Parameter常量变量
		/// <summary>
		/// Parameter names of the per-sample insert procedure; GetSqlParam binds each one to a
		/// DraftDefine column, and the sheet name parameter reads the SName column.
		/// </summary>
		private const string DRAFTDEFINEID="@DraftDefineID";
		private const string DRAFTITEMNAME="@DraftItemName";
		private const string ALIASNAME="@AliasName";
		private const string SHEETNAME="@SheetName";
		private const string CELLCOOR="@CellCoor";
		
		private const string SHOWTYPE="@ShowType";
		private const string COLIDATEITEMCODE="@ColidateItemCode";
		private const string COLIDATEITEMNAME="@ColidateItemName";
		private const string COLIDATEDIRECTION="@ColidateDirection";
		private const string ISFORMULACELL="@IsFormulaCell";
		#endregion
		//错误编号常量
		private const long FillDataFailedError = 1030;
		private const long UpdateDataFailedError = 1031;
		/// <summary>
		/// Raised by GetPrivateConn when resolving the sample's own connection fails; 1044 below is
		/// raised when the sample's attribute row count isn't exactly one.
		/// </summary>
		private const long ConnectionPrivateDbError = 2052;
		private const long SampleIsDeletedError = 1044;

		/// <summary>
		/// Shared adapter whose single SelectCommand each query method reconfigures before filling;
		/// the methods that check it treat null as disposed.
		/// </summary>
		private SqlDataAdapter dsCommand;
		/// <summary>
		/// Replaced by a new command on each save and attached to the adapter as its InsertCommand.
		/// </summary>
		private SqlCommand insertCommand;
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		public DefineDraftAccess(string AccConnStr): base(AccConnStr)
		{
			// The select command is made once here and then reused; the mappings name the result
			// sets Table to Table3 as DraftDefine, CellContent, SheetAttrib and SampleAlias.
			dsCommand = new SqlDataAdapter();
			dsCommand.SelectCommand = CreateSqlCommand();
			dsCommand.TableMappings.Add("Table","DraftDefine");
			dsCommand.TableMappings.Add("Table1","CellContent");
			dsCommand.TableMappings.Add("Table2","SheetAttrib");
			dsCommand.TableMappings.Add("Table3","SampleAlias");
		}

		/// <summary>
		/// 得到样表所定义的定义草稿对应的编码项(编码来自同一大编码体系下)
		/// </summary>
		/// <param name="sampleID"></param>
		public DefineDraftData GetHasDefinedDraftDataBySampleID(int sampleID)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			DefineDraftData defineDraftData = new DefineDraftData();
			SqlCommand command = dsCommand.SelectCommand;
			// The left outer join keeps every draft row even when its ColidateItemCode has no
			// ConsolidateItem match, leaving ColidateItemName null; the table name comes from the
			// integer ID, e.g. 12 gives DraftDefine_12.
			string sqlStr = "SELECT D.DraftDefineID,D.DraftItemName,D.AliasName,D.SName,D.CellCoor,D.ShowType,";
			sqlStr += "D.ColidateItemCode,C.ConsolidateItemName as ColidateItemName,D.ColidateDirection,D.IsFormulaCell ";
			sqlStr = sqlStr + "FROM DraftDefine_" + sampleID.ToString() + " As D left outer join ConsolidateItem As C on ";
			sqlStr += "D.ColidateItemCode = C.ConsolidateItemCode";
			command.CommandText = sqlStr;
			command.CommandType = CommandType.Text;
			// Each call gets a new, unopened connection to the sample's own database; Fill opens
			// and closes it itself.
			command.Connection = GetPrivateConn(sampleID);
			// GetPrivateConn runs before this try, so its 1044 and 2052 exceptions pass through
			// unchanged; only Fill failures become 1030.
			try
			{
				dsCommand.Fill(defineDraftData.Tables["DraftDefine"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return defineDraftData;
		}
		
		/// <summary>
		/// 得到样表所定义的定义草稿对应的编码项(编码来自同一大编码体系下)
		/// </summary>
		/// <param name="sampleID"></param>
		public DefineDraftData GetQYConsolidateCodeDraftDataBySampleID(int sampleID,String[] cItem)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			DefineDraftData defineDraftData = new DefineDraftData();
			// Selects every column of the per-sample draft table, without the ConsolidateItem
			// join.
			string sqlStr = "SELECT * from DraftDefine_" + sampleID.ToString() + " D where D.ColidateItemCode in \n";
			string itemStr  = "";
			SqlCommand command = dsCommand.SelectCommand;
			// Cleared first because the shared command may still carry parameters from an earlier
			// call, and the @Item names restart at 0 on each call.
			command.Parameters.Clear();
			// One parameter per code goes into the IN list, e.g. {"A","B"} gives ( @Item0, @Item1)
			// once the trailing comma is removed; null codes are sent as DBNull.
			for(int i = 0;i<cItem.Length;i++)
			{
				string paramName = "@Item" + i.ToString();
				itemStr +=" "+paramName+",";
				SqlParameter itemParam = new SqlParameter(paramName,SqlDbType.NVarChar);
				itemParam.Value = (object)cItem[i] ?? DBNull.Value;
				command.Parameters.Add(itemParam);
			}
			// Drops the comma after the last parameter name; skipped when the array is empty.
			if(itemStr != "")
				itemStr = itemStr.Remove(itemStr.Length-1,1);
			sqlStr = sqlStr + "(" + itemStr+")";
			command.CommandText = sqlStr;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			try
			{
				dsCommand.Fill(defineDraftData.Tables["DraftDefine"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return defineDraftData;
		}

		/// <summary>
		/// 得到样表定义草稿的初始状态
		/// </summary>
		/// <param name="sampleID"></param>
		public bool GetHasDefinedDraftStateBySampleID(int sampleID)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			DefineDraftData defineDraftData = new DefineDraftData();
			SqlCommand command = dsCommand.SelectCommand;
			// The procedure name is built from the ID, e.g. sampleID 7 calls
			// HB_DD_GetSample7DraftData on that sample's database.
			command.CommandText = "HB_DD_GetSample" + sampleID + "DraftData";
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Clear();
			command.Connection = GetPrivateConn(sampleID);
			try
			{
				dsCommand.Fill(defineDraftData.Tables["DraftDefine"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			// True only when the procedure returns no rows, i.e. the draft is still in its initial
			// state; one or more rows gives false.
			if(defineDraftData.Tables["DraftDefine"].Rows.Count>=1)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// 得到样表内定义草稿逻辑项的数据，仅从定义情况表得到
		/// </summary>
		/// <param name="sampleID"></param>
		public DefineDraftData GetSampleDefinedDraftDataBySampleID(int sampleID)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			DefineDraftData defineDraftData = new DefineDraftData();
			SqlCommand command = dsCommand.SelectCommand;
			string sqlStr = "SELECT D.DraftDefineID,D.DraftItemName,D.AliasName,D.SName,D.CellCoor,D.ShowType,";
			sqlStr += "D.ColidateItemCode,C.ConsolidateItemName as ColidateItemName,D.ColidateDirection,D.IsFormulaCell ";
			sqlStr = sqlStr + "FROM DraftDefine_" + sampleID.ToString() + " As D left outer join ConsolidateItem As C on ";
			sqlStr += "D.ColidateItemCode = C.ConsolidateItemCode";
			command.CommandText = sqlStr;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			try
			{
				dsCommand.Fill(defineDraftData.Tables["DraftDefine"]);
				//定义草稿细胞的样表数据
				command.Connection = new SqlConnection(GetAccConnStr());
				// The command was switched to a new main-database connection for this procedure;
				// both fills share one try, so a failure in either raises 1030 and no partial
				// result is returned.
				command.CommandText = "HB_DD_GetDefineDraftCellContentDataBySampleID";
				command.CommandType = CommandType.StoredProcedure;
				SqlParameter param = new SqlParameter("@SampleID",SqlDbType.Int);
				param.Value = sampleID;
				// Parameters left on the shared command by an earlier call are cleared before
				// this add.
				command.Parameters.Clear();
				command.Parameters.Add(param);
				dsCommand.Fill(defineDraftData.Tables["CellContent"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return defineDraftData;
		}

		/// <summary>
		/// 得到已经定义样表定义草稿所有数据
		/// </summary>
		/// <param name="sampleID"></param>
		public DefineDraftData GetDefineSampleDraftDataBySampleID(int sampleID)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			DefineDraftData defineDraftData = new DefineDraftData();
			SqlCommand command = dsCommand.SelectCommand;
			command.CommandType = CommandType.StoredProcedure;
			// Every procedure below runs against the main database with the same single @SampleID
			// parameter; only CommandText changes between fills.
			command.Connection = new SqlConnection(GetAccConnStr());
			SqlParameter param = new SqlParameter("@SampleID",SqlDbType.Int);
			param.Value = sampleID;
			command.Parameters.Clear();
			command.Parameters.Add(param);
			try
			{
				//定义草稿细胞的样表数据
				command.CommandText = "HB_DD_GetDefineDraftCellContentDataBySampleID";
				// Fills run in sequence; an exception in any of them discards the partly filled
				// data and raises 1030.
				dsCommand.Fill(defineDraftData.Tables["CellContent"]);

				//定义草稿表头sheet的数据
				command.CommandText = "HB_DD_GetDefineDraftHSheetDataBySampleID";
				dsCommand.Fill(defineDraftData.Tables["SheetAttrib"]);

				//样表定义定义草稿表头别名的数据
				command.CommandText = "HB_DD_GetDefineDraftHAliasDataBySampleID";
				dsCommand.Fill(defineDraftData.Tables["SampleAlias"]);

				//样表定义定义草稿公式单元的数据
				command.CommandText = "HB_DD_GetDefineDraftFormulaDataBySampleID";
				dsCommand.Fill(defineDraftData.Tables["SampleFormula"]);
				// The sample's basic index rows come from an index procedure and land in the
				// BasicIndex table of the same result.
				command.CommandText = "HB_INDEX_GetDefinedBasicIndexDataBySampleID";
				dsCommand.Fill(defineDraftData.Tables["BasicIndex"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return defineDraftData;
		}

		/// <summary>
		/// 更新样表定义草稿的数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="data"></param>
		public bool UpdateSampleDefineDraftData(int sampleID,DefineDraftData data)
		{
			if(dsCommand==null)
				throw new ObjectDisposedException(GetType().FullName);
			// The delete and insert commands share this private connection so both can join one
			// transaction.
			SqlConnection conn = GetPrivateConn(sampleID); 
			SqlTransaction transaction = null;
			// Per-sample delete procedure, e.g. sampleID 7 gives
			// HB_DD_DeleteSample7DraftDefineData; it runs before the rows are inserted again.
			SqlCommand deleteCommand = CreateSqlCommand("HB_DD_DeleteSample" + sampleID + "DraftDefineData",conn);
			deleteCommand.CommandType = CommandType.StoredProcedure;

			// A new insert command replaces the adapter's previous one on each save; GetSqlParam
			// binds its parameters to the DraftDefine columns.
			insertCommand = CreateSqlCommand();
			dsCommand.InsertCommand = insertCommand;
			insertCommand.CommandType = CommandType.StoredProcedure;
			insertCommand.CommandText = "HB_DD_InsertSample" + sampleID + "DraftDefineData";
			insertCommand.Connection = conn;
			GetSqlParam(insertCommand);
			try
			{
				// Opened explicitly so the transaction exists before Update; Update then uses the
				// open connection and leaves it open.
				deleteCommand.Connection.Open();
				transaction = deleteCommand.Connection.BeginTransaction();
				deleteCommand.Transaction = transaction;
				deleteCommand.ExecuteNonQuery();
			    
				// The insert command must carry the same transaction, since SqlClient rejects
				// commands on a connection with a pending local transaction unless they are
				// enlisted in it.
				insertCommand.Transaction = transaction;
				// Rows in the Added state go through the insert procedure, and its output
				// @DraftDefineID is written back into each row.
				dsCommand.Update(data, "DraftDefine");
			
				transaction.Commit();
			}
			catch(Exception)
			{
				// Rolls back only if BeginTransaction was reached; a failure while opening or
				// beginning just raises 1031.
				if(transaction!=null)
					transaction.Rollback();
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(UpdateDataFailedError);
				throw commonException;
			}
			finally
			{       
				// Both commands hold the same connection, so the second Close acts on an already
				// closed connection and has no effect.
				deleteCommand.Connection.Close();
				dsCommand.InsertCommand.Connection.Close();
			}
			// On row errors, the first error row of DraftDefine has its errors cleared and false
			// is returned without AcceptChanges, so the pending changes stay in the data.
			if(data.HasErrors==true)
			{
				//数据校验失败
				data.Tables["DraftDefine"].GetErrors()[0].ClearErrors();
				return false;
			}
			// Success marks every row Unchanged, so a later Update doesn't send them through the
			// insert procedure again.
			data.AcceptChanges();
			return true;
		}


		/// <summary>
		/// 得到样表定义草稿逻辑项的数据，除去汇总项目的记录,逻辑项值排序
		/// </summary>
		/// <param name="sampleID"></param>
		public DefineDraftData GetDraftDataExceptConsolidateItemBySampleID(int sampleID)
		{
			DefineDraftData defineDraftData = new DefineDraftData();
			SqlCommand command = dsCommand.SelectCommand;
			// Keeps one row per AliasName, the one with that alias's smallest DraftDefineID: rows
			// (1,A),(2,A),(3,B) return 1 and 3, in ID order. Rows with a null AliasName match
			// nothing in the subquery and are dropped.
			string tableName = "DraftDefine_"+SYDAFENString.ToString(sampleID);
			string sqlDraftAlias="select * from "+tableName+" a where a.DraftDefineID = (select min(DraftDefineID) from "+tableName+
				" b where a.AliasName=b.AliasName) order by DraftDefineID"; 
			command.CommandText = sqlDraftAlias;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			try
			{
				dsCommand.Fill(defineDraftData.Tables["DraftDefine"]);
			}
			catch(Exception)
			{
				CommonException commonException = new CommonException();
				commonException.FindErrorByNumber(FillDataFailedError);//取数据出错
				throw commonException;			
			}
			return defineDraftData;
		}
		
		#region private method

		/// <summary>
		/// 根据SampleID得到SampleAttrib,然后根据该表得到定义了指标库的样表的连接字符串
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			SampleAttribData sampleAttrib = new SampleAttribData();
			string PrivateConnStr;

			// The attribute lookup uses its own access object on the main connection string,
			// disposed by the using block.
			using(SampleAttribAccess SampleAttribAccess = new SampleAttribAccess(GetAccConnStr()))
			{
				sampleAttrib = SampleAttribAccess.LoadSampleAttribByID(sampleID);
			}
			int filledCount = sampleAttrib.Tables["SampleAttrib"].Rows.Count;
			// Zero rows, or more than one, counts as a deleted sample and raises 1044 before any
			// connection string lookup.
			if(filledCount!=1)
			{
				//样表已经被删除，请使用刷新功能更新系统数据后再进行操作！
				CommonException ex = new CommonException(SampleIsDeletedError);
				throw ex;
			}
			SqlConnection privateConn;
			try
			{

				// Any failure resolving the private connection string or building the connection
				// becomes error 2052; the returned connection is unopened and owned by the caller.
				using(DBConnString connStr = new DBConnString(GetAccConnStr()))
				{
					PrivateConnStr = connStr.GetPrivateCnnStrBySampleID(sampleID);
				}
				privateConn = new SqlConnection(PrivateConnStr);
			}
			catch(Exception)
			{
				//连接单户样表数据库失败，请检查是否已定义好该样表
				CommonException ex = new CommonException(ConnectionPrivateDbError);
				throw ex;
			}
			return privateConn;
		}
		
		/// <summary>
		/// 得到数据适配器insert命令中参数、参数类型、长度和数据列名称
		/// </summary>
		/// <param name="command">sqlcommand对象</param>
		/// <returns>sqlcommand对象</returns>
		private SqlCommand GetSqlParam(SqlCommand command)
		{
			// Adds ten parameters with their SQL types and sizes, then maps each one to a
			// DataTable column through SourceColumn so Update fills them from each row.
			SqlParameterCollection param = command.Parameters;
			param.Add(new SqlParameter(DRAFTDEFINEID,SqlDbType.Int));
			param.Add(new SqlParameter(DRAFTITEMNAME,SqlDbType.NVarChar,40));
			param.Add(new SqlParameter(ALIASNAME,SqlDbType.NVarChar,20));
			param.Add(new SqlParameter(SHEETNAME,SqlDbType.NVarChar,20));
			param.Add(new SqlParameter(CELLCOOR,SqlDbType.NVarChar,30));
			param.Add(new SqlParameter(SHOWTYPE,SqlDbType.NChar,1));
			param.Add(new SqlParameter(COLIDATEITEMCODE,SqlDbType.NVarChar,20));
			param.Add(new SqlParameter(COLIDATEITEMNAME,SqlDbType.NVarChar,50));
			param.Add(new SqlParameter(COLIDATEDIRECTION,SqlDbType.NChar,1));
			param.Add(new SqlParameter(ISFORMULACELL,SqlDbType.NChar,1));
			// Output direction lets the procedure hand back the new ID, which Update copies into
			// the row's DraftDefineID column.
			param[DRAFTDEFINEID].Direction = ParameterDirection.Output;
			param[DRAFTDEFINEID].SourceColumn = "DraftDefineID";
			param[DRAFTITEMNAME].SourceColumn = "DraftItemName";
			param[ALIASNAME].SourceColumn = "AliasName";
			// The sheet name parameter reads the SName column, the name the select queries return.
			param[SHEETNAME].SourceColumn = "SName";
			param[CELLCOOR].SourceColumn = "CellCoor";
			param[SHOWTYPE].SourceColumn = "ShowType";
			param[COLIDATEITEMCODE].SourceColumn = "ColidateItemCode";
			param[COLIDATEITEMNAME].SourceColumn = "ColidateItemName";
			param[COLIDATEDIRECTION].SourceColumn = "ColidateDirection";
			param[ISFORMULACELL].SourceColumn = "IsFormulaCell";
			return command;
		}

		#endregion
	}
}
