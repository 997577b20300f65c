/*
 * Rewrites a sample's report-design data in the private database that owns that sample, and holds
 * the connection, command and parameter helpers that job uses. InsertTemplatePrivateData finds the
 * private connection from the sample ID and builds a delete command and an insert command for each
 * of four tables on that connection. Inside one transaction it then clears each table and replays
 * the rows of four data sets through the shared SqlDataAdapter by switching its InsertCommand.
 * Draft and fetch-formula rows go through stored procedures; consolidate items and elimination
 * relations go through inline SQL that writes explicit identity values. The adapter and the
 * command fields are instance state that each call overwrites, and once Dispose has nulled the
 * adapter the insert method throws ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 完成报表格式的创建、修改、删除
	/// </summary>
	public class TemplateAccess : AccessBase
	{
		#region 常量
		//自身较常使用的常量
		private const string PRIVATEDBCONNECTFAILED = "PrivateDbConnectFailed";				//连接私有库错误
		/// <summary>
		/// Both error keys are looked up in resMgr, and the text found becomes the ErrorCause of
		/// the CommonException that the connection helpers throw.
		/// </summary>
		private const string DBOPENFAILED = "DbOpenFailed";									//数据库打开失败

		//样表属性表
		private const string SAMPLEATTRIBID = "@SampleAttribID";

		//样表设计草稿数据表
		private const string DRAFTDEFINEID = "@DraftDefineID";
		/// <summary>
		/// Each parameter name must match the parameter names that the
		/// HB_DD_InsertSample…DraftDefineData procedures declare, because the command binds them by
		/// name.
		/// </summary>
		private const string DRAFTITEMNAME = "@DraftItemName";
		private const string ALIASNAME = "@AliasName";
		private const string SHEETNAME = "@SheetName";
		private const string CELLCOOR = "@CellCoor";
		private const string SHOWTYPE = "@ShowType";
		private const string COLIDATEITEMCODE = "@ColidateItemCode";
		private const string COLIDATEITEMNAME = "@ColidateItemName";
		private const string COLIDATEDIRECTION = "@ColidateDirection";
		private const string ISFORMULACELL = "@IsFormulaCell";

		//投资取数表
		private const string ITEMID = "@ItemID";
		/// <summary>
		/// SAMPLEID is used twice: the delete command gives it a fixed value, while the insert
		/// command reads it from each row.
		/// </summary>
		private const string SAMPLEID = "@SampleID";
		private const string CONSOLIDATEITEMCODE = "@ConsolidateItemCode";
		private const string TYPE = "@Type";

		//合并项目设定表
		public const string CONSOLIDATEITEM_ID = "@ConsolidateItemID";
		/// <summary>
		/// This holds the same text as CONSOLIDATEITEMCODE, so either constant names the same SQL
		/// parameter.
		/// </summary>
		public const string CONSOLIDATEITEM_CODE = "@ConsolidateItemCode";
		public const string FATHER_CODE = "@FatherCode";
		public const string CONSOLIDATEITEM_NAME = "@ConsolidateItemName";
		public const string SYSTEM_NAME = "@SystemName";
		public const string CONSOLIDATEITEM_TYPE = "@ConsolidateItemType";
		public const string TYPENAME = "@TypeName";
		public const string ISINCLUDE = "@IsInclude";
		public const string RATENAME = "@RateName";
		public const string STATUS = "@Status";
		/// <summary>
		/// STAMP is an output-only parameter; the database fills it during the consolidate-item
		/// insert.
		/// </summary>
		public const string STAMP = "@Stamp";

		//抵销关系设置
		private const string ELIMINATIONRELATE_ID = "@EliminationRelateID";
		private const string ELIMINATIONRELATE_NAME = "@EliminationRelateName";
		private const string DEBTORITEM_CODE = "@DebtorItemCode";
		private const string LENDERITEM_CODE = "@LenderItemCode";
		private const string BANLANCE_DEAL = "@BanlanceDeal";
		/// <summary>
		/// These names must match the @ placeholders in the inline INSERT text that
		/// GetInsertEliminationRelateCommand builds.
		/// </summary>
		private const string ChildID = "@ChildID";
		private const string STATE = "@State";

		//部分直接传SQL语句执行的存储过程的参数
		private const string PRIVATEDBTABLESQL = "@PrivateDbTableSql";
		/// <summary>
		/// No shown method uses these two parameter names.
		/// </summary>
		private const string PRIVATEDBPROCEDURESQL = "@PrivateDbProcedureSql";
		#endregion

		#region 语句对象
		/// <summary>
		/// InsertTemplatePrivateData rebuilds these command fields on every call, except
		/// deleteConsolidateItemCommand, which is created once and then only has its connection
		/// reassigned.
		/// </summary>
		private SqlCommand deleteDraftDataCommand;
		private SqlCommand insertDraftDataCommand;
		private SqlCommand deleteInvestFetchDataCommand;
		private SqlCommand insertInvestFetchDataCommand;
		private SqlCommand deleteConsolidateItemCommand;
		private SqlCommand insertConsolidateItemCommand;
		private SqlCommand deleteEliminationRelateCommand;
		private SqlCommand insertEliminationRelateCommand;
		#endregion

		#region 构造函数、创建连接字符串、创建语句对象
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="AccConnStr"></param>
		public TemplateAccess(string AccConnStr) : base(AccConnStr)
		{			
		}

		/// <summary>
		/// 根据输入的总帐数据库的连接字符得到总帐数据库的连接对象
		/// </summary>
		/// <returns></returns>
		private SqlConnection GetPublicDbConnection()
		{
			// Each call returns a new, unopened connection, and the caller must open and close it.
			string accCnnStr = GetAccConnStr();
			SqlConnection publicConnection = new SqlConnection(accCnnStr);

			return publicConnection;
		}

		/// <summary>
		/// 根据样表ID得到其所属私有库的连接对象
		/// </summary>
		/// <param name="SampleAttribID"></param>
		/// <returns></returns>
		private SqlConnection GetPrivateDbConnection(int SampleAttribID)
		{
			SqlConnection privateConnection;

			try
			{
				// The private connection string is looked up through the ledger connection string,
				// so a sample ID that cannot be resolved fails here.
				string privateCnnStr = new DBConnString(GetAccConnStr()).GetPrivateCnnStrBySampleID(SampleAttribID);

				//创建私有数据库的连接对象
				privateConnection = new SqlConnection(privateCnnStr);
			}
			catch
			{
				// Any exception from the lookup or from constructing the connection is replaced by
				// a CommonException carrying only the localized message, so the original cause is
				// not passed on.
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exc = new CommonException();
				exc.ErrorCause = resMgr.GetString(PRIVATEDBCONNECTFAILED);

				throw exc;
			}

			return privateConnection;
		}

		/// <summary>
		/// 根据单位的FirmCode返回单位所在私有库的连接对象
		/// </summary>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		private SqlConnection GetPrivateDbConnnectionByFirmCode(string firmCode)
		{
			SqlConnection privateCnn;

			try
			{
				// This works like GetPrivateDbConnection, but the private database is found from
				// the firm code rather than from a sample ID.
				string cnnStr = new DBConnString(GetAccConnStr()).GetPrivateCnnStrByFirmCode(firmCode);
				privateCnn = new SqlConnection(cnnStr);
			}
			catch
			{
				// A failure is reported with the same PrivateDbConnectFailed message as the
				// sample-ID lookup, so callers cannot tell the two paths apart.
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exc = new CommonException();
				exc.ErrorCause = resMgr.GetString(PRIVATEDBCONNECTFAILED);

				throw exc;
			}

			return privateCnn;
		}

		/// <summary>
		/// 根据输入的存储过程名称和数据库连接对象创建SqlCommand对象
		/// </summary>
		/// <param name="ProcedureName"></param>
		/// <param name="cnn"></param>
		/// <returns></returns>
		private SqlCommand GetCommand(string ProcedureName, SqlConnection cnn)
		{
			//调用基类的CreateSqlCommnad创建comand对象,关闭SqlDataAdapter自动关闭连接的作用
			SqlCommand command = AccessBase.CreateSqlCommand();

			// The connection is attached but not opened, so the caller opens it before executing.
			command.Connection = cnn;
			command.CommandText = ProcedureName;
			command.CommandType = CommandType.StoredProcedure;

			return command;
		}

		/// <summary>
		/// 根据命令表的名称判断参数表，并创建相应参数表中的参数映射语句
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="table"></param>
		private void CreateParametersMapping(SqlCommand cmd, string table)
		{
			SqlParameterCollection paramCollection = cmd.Parameters;
			
			// Every branch is empty, so the method adds no parameters for any table name, and
			// names not listed fall through silently.
			switch(table)
			{
				case "CellContent":
					break;

				case "SampleAlias":
					break;

				case "SampleFormula":
					break;

				case "SheetAttrib":
					break;
			}
		}
		#endregion

		#region 数据库连接的工具方法
		/// <summary>
		/// 打开数据库连接(从数据库连接置打开)
		/// </summary>
		/// <param name="cnn"></param>
		private void OpenSqlConnection(SqlConnection cnn)
		{
			try
			{
				// An open failure of any kind becomes a CommonException with the DbOpenFailed
				// message.
				cnn.Open();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exc = new CommonException();

				exc.ErrorCause = resMgr.GetString(DBOPENFAILED);

				throw exc;
			}		
		}
		#endregion

		/// <summary>
		/// 内维护资源
		/// </summary>
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;	//错误提示信息资源

		/// <summary>
		/// 数据适配器
		/// </summary>
		private SqlDataAdapter adapter = new SqlDataAdapter();

		/// <summary>
		/// 释放数据库资源
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) releases the adapter, its commands and their connections.
			Dispose(true);

			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// 释放数据库资源
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// When disposing is false, nothing is released, because the adapter and connections
			// are managed objects.
			if (!disposing)
			{
				return;
			}

			// After the first Dispose the adapter is null, so a second call does nothing.
			if (adapter != null)
			{
				if (adapter.SelectCommand != null)
				{
					if (adapter.SelectCommand.Connection != null)
					{
						// Each command's connection is disposed along with the command; the
						// InsertCommand left from the last insert run shares its connection with
						// the other commands of that run.
						adapter.SelectCommand.Connection.Dispose();
					}

					adapter.SelectCommand.Dispose();
				}

				if (adapter.DeleteCommand != null)
				{
					if (adapter.DeleteCommand.Connection != null)
					{
						adapter.DeleteCommand.Connection.Dispose();
					}

					adapter.DeleteCommand.Dispose();
				}

				if (adapter.UpdateCommand != null)
				{
					if (adapter.UpdateCommand.Connection != null)
					{
						adapter.UpdateCommand.Connection.Dispose();
					}

					adapter.UpdateCommand.Dispose();
				}

				if (adapter.InsertCommand != null)
				{
					if (adapter.InsertCommand.Connection != null)
					{
						adapter.InsertCommand.Connection.Dispose();
					}

					adapter.InsertCommand.Dispose();
				}

				adapter.Dispose();
				// Nulling the field is the disposed marker that InsertTemplatePrivateData checks
				// before doing any work.
				adapter = null;
			}
		}
				



		#region 报表格式设计的操作

		#region 向私有数据库中的一组样表录入公式、多维引用等自定义数据

		/// <summary>
		/// 重录私有库中一组样表的公式、多维引用等数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="draftData"></param>
		/// <param name="investFetchData"></param>
		/// <param name="itemData"></param>
		/// <param name="relateData"></param>
		/// <returns></returns>
		public bool InsertTemplatePrivateData(int sampleID, DefineDraftData draftData, InvestFetchData investFetchData, ConsolidateItemData itemData, EliminationRelateData relateData)
		{
			// The adapter is null only after Dispose, so this guard stops any use of a disposed
			// instance.
			if (adapter == null) 
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			//创建相关处理对象
			SqlConnection con = GetPrivateDbConnection(sampleID);
			// trans stays null until BeginTransaction succeeds, so the catch block can tell
			// whether there is anything to roll back.
			SqlTransaction trans = null;

			// All eight commands are built before the connection opens; the two draft commands and
			// the two fetch commands are specific to sampleID, while the other four act on whole
			// tables.
			deleteEliminationRelateCommand = GetDeleteEliminationRelateCommand(con);
			insertEliminationRelateCommand = GetInsertEliminationRelateCommand(con);

			deleteConsolidateItemCommand = GetDeleteConsolidateItemCommand(con);
			insertConsolidateItemCommand = GetInsertConsolidateItemCommand(con);

			deleteDraftDataCommand = GetDeleteDraftDataCommand(sampleID, con);
			insertDraftDataCommand = GetInsertDraftDataCommand(sampleID, con);
			
			deleteInvestFetchDataCommand = GetDeleteInvestFetchDataCommand(sampleID, con);
			insertInvestFetchDataCommand = GetInsertInvestFetchDataCommand(sampleID, con);

			// All deletes and inserts run in one transaction on the one connection, so either the
			// four tables are all replaced or, on failure, all left unchanged.
			try
			{
				// 打开数据库连接
				con.Open();

				//开始数据库事务的处理
				trans = con.BeginTransaction();
	
				//草稿表的处理
				deleteDraftDataCommand.Transaction = trans;
				// The per-sample delete procedure clears the existing draft rows before the data
				// set's rows are inserted again.
				deleteDraftDataCommand.ExecuteNonQuery();

				// The shared adapter sends rows in the Added state through InsertCommand; this
				// method sets no UpdateCommand or DeleteCommand on it.
				adapter.InsertCommand = insertDraftDataCommand;
				insertDraftDataCommand.Transaction = trans;

				// The DraftDefineID output returned for each inserted row is mapped back into that
				// row through the parameter's SourceColumn.
				adapter.Update(draftData, "DraftDefine");

				//取数公式的处理
				deleteInvestFetchDataCommand.Transaction = trans;
				// This removes only the fetch formulas whose SampleID equals the sampleID
				// argument.
				deleteInvestFetchDataCommand.ExecuteNonQuery();

				adapter.InsertCommand = insertInvestFetchDataCommand;
				insertInvestFetchDataCommand.Transaction = trans;

				// Each inserted row carries its own SampleID value, and that value is not checked
				// against the sampleID argument.
				adapter.Update(investFetchData, "InvestFetch");

				//合并项目和抵销关系的处理
				deleteEliminationRelateCommand.Transaction = trans;
				// Elimination relations are deleted before consolidate items, and they are
				// inserted again only after the items are.
				deleteEliminationRelateCommand.ExecuteNonQuery();

				deleteConsolidateItemCommand.Transaction = trans;
				deleteConsolidateItemCommand.ExecuteNonQuery();
	
				adapter.InsertCommand = insertConsolidateItemCommand;
				insertConsolidateItemCommand.Transaction = trans;

				// Consolidate items keep their existing IDs because the insert text turns on
				// identity_insert, and the new Stamp value is written back through an output
				// parameter.
				adapter.Update(itemData, "ConsolidateItem");

				adapter.InsertCommand = insertEliminationRelateCommand;
				insertEliminationRelateCommand.Transaction = trans;
				// This is the last step before the commit, so a failure while inserting relations
				// also rolls back the draft, fetch and item changes.
				adapter.Update(relateData, "EliminationRelate");	

				//提交事物
				trans.Commit();
			}
			catch(Exception exc)
			{
				if (trans != null)
				{
					// The rollback runs only if the transaction was begun; if Open fails, trans is
					// still null and the exception is simply rethrown.
					trans.Rollback();
				}

				throw exc;
			}
			finally
			{
				// The connection is closed whether the run succeeds or fails, but the command
				// fields still refer to it.
				con.Close();
			}

            // On success the method always returns true; every failure surfaces as an exception.
            return true;
		}

		/// <summary>
		/// 采用存储过程的方式删除一段临时样表草稿数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetDeleteDraftDataCommand(int sampleID, SqlConnection con)
		{
			// The procedure name includes the sample ID, so sample 12 calls
			// HB_DD_DeleteSample12DraftDefineData, and each sample needs its own procedure.
			SqlCommand deleteDraftDataCommand = CreateSqlCommand("HB_DD_DeleteSample"+ sampleID + "DraftDefineData", con);
			deleteDraftDataCommand.CommandType = CommandType.StoredProcedure;

			return deleteDraftDataCommand;
		}

		/// <summary>
		/// 对相应样表添加指定的草稿
		/// </summary>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetInsertDraftDataCommand(int sampleID, SqlConnection con)
		{
			SqlCommand command = AccessBase.CreateSqlCommand();
			command.CommandType = CommandType.StoredProcedure;
			// Just like the delete, the name is built per sample; for sample 12 it is
			// HB_DD_InsertSample12DraftDefineData.
			command.CommandText = "HB_DD_InsertSample" + sampleID + "DraftDefineData";
			command.Connection = con;
		
			//command参数设置
			this.GetDraftSqlParam(command);

			return command;
		}

		/// <summary>
		/// 添加参数
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private SqlCommand GetDraftSqlParam(SqlCommand command)
		{
			SqlParameterCollection sqlParam = command.Parameters;

			// The parameter sizes limit the text sent to the procedure, for example 40 characters
			// for the item name and 1 for each flag.
			sqlParam.Add(new SqlParameter(DRAFTDEFINEID, SqlDbType.Int));
			sqlParam.Add(new SqlParameter(DRAFTITEMNAME,SqlDbType.NVarChar, 40));
			sqlParam.Add(new SqlParameter(ALIASNAME,SqlDbType.NVarChar, 20));
			sqlParam.Add(new SqlParameter(SHEETNAME,SqlDbType.NVarChar, 20));
			sqlParam.Add(new SqlParameter(CELLCOOR,SqlDbType.NVarChar, 30));
			sqlParam.Add(new SqlParameter(SHOWTYPE,SqlDbType.NChar, 1));
			sqlParam.Add(new SqlParameter(COLIDATEITEMCODE,SqlDbType.NVarChar, 20));
			sqlParam.Add(new SqlParameter(COLIDATEITEMNAME,SqlDbType.NVarChar, 50));
			sqlParam.Add(new SqlParameter(COLIDATEDIRECTION,SqlDbType.NChar, 1));
			sqlParam.Add(new SqlParameter(ISFORMULACELL,SqlDbType.NChar, 1));

			//for return
			sqlParam[DRAFTDEFINEID].Direction = ParameterDirection.Output;

			//for update and add
			sqlParam[DRAFTDEFINEID].SourceColumn = "DraftDefineID";
			sqlParam[DRAFTITEMNAME].SourceColumn = "DraftItemName";
			sqlParam[ALIASNAME].SourceColumn = "AliasName";
			// The sheet-name parameter reads the data set column named SName, not SheetName.
			sqlParam[SHEETNAME].SourceColumn = "SName";
			sqlParam[CELLCOOR].SourceColumn = "CellCoor";
			sqlParam[SHOWTYPE].SourceColumn = "ShowType";
			sqlParam[COLIDATEITEMCODE].SourceColumn = "ColidateItemCode";
			sqlParam[COLIDATEITEMNAME].SourceColumn = "ColidateItemName";
			sqlParam[COLIDATEDIRECTION].SourceColumn = "ColidateDirection";
			sqlParam[ISFORMULACELL].SourceColumn = "IsFormulaCell";

			return command;
		}

		/// <summary>
		/// 删除所有抵销关系,与GetInsertEliminationRelateCommand一起使用
		/// </summary>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetDeleteEliminationRelateCommand(SqlConnection con)
		{
			// This statement has no WHERE clause, so it empties the whole EliminationRelate table
			// in the private database, not just the rows for one sample.
			SqlCommand command = CreateSqlCommand("delete from EliminationRelate", con);

			return command;
		}

		/// <summary>
		/// 插入指定的抵销关系
		/// </summary>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetInsertEliminationRelateCommand(SqlConnection con)
		{
			// identity_insert lets the batch write the EliminationRelateID from the row instead of
			// having the server generate one. The batch turns it off again at the end, because SQL
			// Server allows only one table per session to have it on.
			SqlCommand command = CreateSqlCommand("set identity_insert EliminationRelate on\n", con);
			command.CommandText += "insert into EliminationRelate (EliminationRelateID,EliminationRelateName,DebtorItemCode,LenderItemCode,BanlanceDeal,IsInclude,ChildID,State)\n";
			command.CommandText += "values (@EliminationRelateID,@EliminationRelateName,@DebtorItemCode,@LenderItemCode,@BanlanceDeal,@IsInclude,@ChildID,@State)\n";
			command.CommandText += "set identity_insert EliminationRelate off\n";

			SqlParameterCollection sqLParam = command.Parameters;
			sqLParam.Add(new SqlParameter(ELIMINATIONRELATE_ID, SqlDbType.Int));
			sqLParam.Add(new SqlParameter(ELIMINATIONRELATE_NAME, SqlDbType.NVarChar, 40));
			// These two NVarChar parameters are created without a size, so the size is taken from
			// each value when the command runs.
			sqLParam.Add(new SqlParameter(DEBTORITEM_CODE, SqlDbType.NVarChar));
			sqLParam.Add(new SqlParameter(LENDERITEM_CODE, SqlDbType.NVarChar));
			sqLParam.Add(new SqlParameter(BANLANCE_DEAL, SqlDbType.NChar, 1));
			// In this command IsInclude is a bit, while the consolidate-item command binds the
			// same parameter name as a one-character string; each command has its own parameter
			// object.
			sqLParam.Add(new SqlParameter(ISINCLUDE, SqlDbType.Bit, 1));
			sqLParam.Add(new SqlParameter(ChildID, SqlDbType.Int));
			sqLParam.Add(new SqlParameter(STATE, SqlDbType.Bit, 1));

			sqLParam[ELIMINATIONRELATE_ID].SourceColumn = "EliminationRelateID";
			sqLParam[ELIMINATIONRELATE_NAME].SourceColumn = "EliminationRelateName";
			sqLParam[DEBTORITEM_CODE].SourceColumn = "DebtorItemCode";
			sqLParam[LENDERITEM_CODE].SourceColumn = "LenderItemCode";
			sqLParam[BANLANCE_DEAL].SourceColumn = "BanlanceDeal";
			sqLParam[ISINCLUDE].SourceColumn = "IsInclude";
			sqLParam[ChildID].SourceColumn = "ChildID";
			sqLParam[STATE].SourceColumn = "State";

			return command;
		}

		/// <summary>
		/// 删除所有合并项目表，与GetInsertConsolidateItemCommand一起使用
		/// </summary>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetDeleteConsolidateItemCommand(SqlConnection con)
		{
			// This command is kept in its field after the first call and reused; only its
			// connection is updated, so later runs point it at their own connection.
			if (deleteConsolidateItemCommand == null)
			{
				deleteConsolidateItemCommand = CreateSqlCommand("delete from ConsolidateItem", con);
			}

			deleteConsolidateItemCommand.Connection = con;

			return deleteConsolidateItemCommand;
		}

		/// <summary>
		/// 按SelectionSample.ConsolidateItemInfo.Type插入指定的合并项目表
		/// </summary>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetInsertConsolidateItemCommand(SqlConnection con)
		{
			// This batch uses the same identity_insert on/off bracketing as the elimination
			// insert, so ConsolidateItemID values from the data set are preserved.
			SqlCommand command = CreateSqlCommand("set identity_insert ConsolidateItem on\n", con);
			command.CommandText += "insert into ConsolidateItem(ConsolidateItemID,ConsolidateItemCode,FatherCode,ConsolidateItemName,SystemName,ConsolidateItemType,TypeName,IsInclude,RateName,Status) ";
			command.CommandText += "select @ConsolidateItemID,@ConsolidateItemCode,@FatherCode,@ConsolidateItemName,@SystemName,@ConsolidateItemType,@TypeName,@IsInclude,@RateName,@Status\n";

			// After the insert, @Stamp receives @@DBTS converted to datetime and then to text
			// using style 121, with trailing spaces trimmed.
			command.CommandText += "SELECT @Stamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))\n";
			command.CommandText += "set identity_insert ConsolidateItem off\n";

			SqlParameterCollection sqlParam = command.Parameters;
			sqlParam.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int));
			sqlParam.Add(new SqlParameter(CONSOLIDATEITEM_CODE,SqlDbType.NVarChar,20));
			sqlParam.Add(new SqlParameter(FATHER_CODE,SqlDbType.NVarChar,20));
			sqlParam.Add(new SqlParameter(CONSOLIDATEITEM_NAME,SqlDbType.NVarChar,40));
			sqlParam.Add(new SqlParameter(SYSTEM_NAME,SqlDbType.NVarChar,40));
			sqlParam.Add(new SqlParameter(CONSOLIDATEITEM_TYPE,SqlDbType.NChar,1));
			sqlParam.Add(new SqlParameter(TYPENAME,SqlDbType.NVarChar,40));
			// IsInclude is bound here as NChar(1), while the elimination insert binds the same
			// parameter name as a bit.
			sqlParam.Add(new SqlParameter(ISINCLUDE,SqlDbType.NChar,1));
			sqlParam.Add(new SqlParameter(RATENAME,SqlDbType.NVarChar,50));
			sqlParam.Add(new SqlParameter(STATUS,SqlDbType.NChar,1));
			sqlParam.Add(new SqlParameter(STAMP,SqlDbType.NVarChar,40));

			sqlParam[STAMP].SourceColumn = "Stamp";
			// Stamp is an output parameter mapped to the Stamp column, so the batch's value can be
			// written back into the inserted row.
			sqlParam[STAMP].Direction = ParameterDirection.Output;
			sqlParam[CONSOLIDATEITEM_ID].SourceColumn = "ConsolidateItemID";
			sqlParam[CONSOLIDATEITEM_CODE].SourceColumn = "ConsolidateItemCode";
			sqlParam[FATHER_CODE].SourceColumn = "FatherCode";
			sqlParam[CONSOLIDATEITEM_NAME].SourceColumn = "ConsolidateItemName";
			sqlParam[SYSTEM_NAME].SourceColumn = "SystemName";
			sqlParam[CONSOLIDATEITEM_TYPE].SourceColumn = "ConsolidateItemType";
			sqlParam[TYPENAME].SourceColumn = "TypeName";
			sqlParam[ISINCLUDE].SourceColumn = "IsInclude";
			sqlParam[RATENAME].SourceColumn = "RateName";
			sqlParam[STATUS].SourceColumn = "Status";

			return command;
		}

		/// <summary>
		/// 删除指定样表中的所有取数公式的静态的存储过程语句,与GetInsertInvestFetchDataCommand一起使用
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetDeleteInvestFetchDataCommand(int sampleID, SqlConnection con)
		{
			// The delete runs a fixed stored procedure, and the sample is chosen by a parameter
			// rather than by the procedure name.
			SqlCommand command = CreateSqlCommand("HB_IF_DeleteInvestFetchDataBySampleID", con);
			command.CommandType = CommandType.StoredProcedure;

			SqlParameter sqlParam = new SqlParameter(SAMPLEID, SqlDbType.Int);
			// The value is bound when the command is built, so this command always deletes rows
			// for the sampleID it was created with.
			sqlParam.Value = sampleID;
			command.Parameters.Add(sqlParam);

			return command;
		}

		/// <summary>
		/// 添加指定的取数公式记录到指定的样表中的静态的存储过程语句
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="con"></param>
		/// <returns></returns>
		private SqlCommand GetInsertInvestFetchDataCommand(int sampleID, SqlConnection con)
		{
			SqlCommand command = AccessBase.CreateSqlCommand();
			command.CommandType = CommandType.StoredProcedure;
			// Unlike the draft commands, this procedure name is the same for every sample; the
			// sampleID argument is not used to build the insert.
			command.CommandText = "HB_IF_InsertInvestFetchData" ;
			command.Connection = con;
	
			//添加动态INSERTCOMMAND语处理的参数
			return this.GetInvestFetchSqlParam(command);
		}

		/// <summary>
		/// This adds the fetch-formula parameters and maps each one to its data set column.
		/// AliasName and CellCoor are sized at 500 here, compared with 20 and 30 in the draft
		/// command.
		/// </summary>
		private SqlCommand GetInvestFetchSqlParam(SqlCommand command)
		{
			SqlParameterCollection sqlParam = command.Parameters;
			sqlParam.Add(new SqlParameter(ITEMID, SqlDbType.Int));
			sqlParam.Add(new SqlParameter(SAMPLEID, SqlDbType.Int));
			sqlParam.Add(new SqlParameter(CONSOLIDATEITEMCODE, SqlDbType.NVarChar, 20));
			sqlParam.Add(new SqlParameter(ALIASNAME, SqlDbType.NVarChar, 500));
			sqlParam.Add(new SqlParameter(CELLCOOR, SqlDbType.NVarChar, 500));
			sqlParam.Add(new SqlParameter(TYPE, SqlDbType.NChar, 1));

			// for Return
			sqlParam[ITEMID].Direction = ParameterDirection.Output;

			// for update and insert
			sqlParam[ITEMID].SourceColumn = "ItemID";
			// SampleID is read from each row's own column, not set from the method's sampleID.
			sqlParam[SAMPLEID].SourceColumn = "SampleID";
			sqlParam[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
			sqlParam[ALIASNAME].SourceColumn = "AliasName";
			sqlParam[CELLCOOR].SourceColumn = "CellCoor";
			sqlParam[TYPE].SourceColumn = "Type";

			return command;
		}

		#endregion
		#endregion
	}
}
