/*
 * Reads and writes audit formulas and their item rows in SQL Server through ADO.NET, carrying them
 * in an AuditFormulaData dataset that holds an HB_AuditFormula table and an HB_AuditFormulaItem
 * table. Each read method builds a parameterized batch, fills a new dataset through a local
 * adapter and connection, and disposes both before it returns. Inserts and updates instead use the
 * instance adapter and shared connection inside one transaction. Cached stored-procedure commands
 * write the formula row first, and its FormulaID is then copied into every item row before the
 * items are written. After each insert or update the shared connection is replaced and the cached
 * commands are cleared, so the next call rebuilds them.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// AuditFormulaDefineAccess 的摘要说明。
	/// </summary>
	///
	public class AuditFormulaDefineAccess:AccessBase
	{
		#region 数据库相关常量
		public const string AUDIT_FORMULA_TABLE = "@HB_AuditFormula";
		/// <summary>
		/// Parameter names, each with the leading @ that SQL Server expects; the same constants are
		/// spliced into SQL text and used as keys into parameter collections, so a statement and
		/// its parameter must use the same constant.
		/// </summary>
		public const string FORMULA_ID = "@FormulaID";
		public const string FORMULA_NAME = "@FormulaName";
		public const string SAMPLE_ID = "@SampleID";
		public const string MSG_LAYER = "@MsgLayer";
		public const string MSG_CONTENT = "@MsgContent";
		public const string STAMP = "@Stamp";

		public const string AUDIT_FORMULA_ITEM_TABLE = "@HB_AuditFormulaItem";
		/// <summary>
		/// Parameter names for the item procedure; FORMULA_ID above is shared by the formula and
		/// item commands.
		/// </summary>
		public const string ITEM_ID = "@ItemID";
		public const string LBRACKETS = "@LBrackets";
		public const string LFORMULA = "@LFormula";
		public const string SYMBOL = "@Symbol";
		public const string RFORMULA = "@RFormula";
		public const string RBRACKETS = "@RBrackets";
		public const string RELATION = "@Relation";
		#endregion

		/// <summary>
		/// Adapter used by inserts and updates; a null value marks the instance as disposed.
		/// </summary>
		private SqlDataAdapter adapter;
		/// <summary>
		/// Connection shared by the cached commands and the delete methods; insert and update
		/// dispose it when they finish and put a new one in its place.
		/// </summary>
		private SqlConnection connection;

		/// <summary>
		/// These are built on demand by the Get...Command methods and set back to null after each
		/// insert or update, so a cached command is not reused once its connection has been
		/// disposed.
		/// </summary>
		private SqlCommand updateCommand = null;
		private SqlCommand insertAuditFormulaCommand = null;
		private SqlCommand insertAuditFormulaItemCommand = null;
		public AuditFormulaDefineAccess(string AccConnStr):base(AccConnStr)
		{
			adapter = new SqlDataAdapter();
			try 
			{
				// Created closed; the insert, update and delete methods open and close it within
				// each call.
				connection = new SqlConnection (this.GetAccConnStr());
			}
			catch (Exception Ex)
			{
				throw Ex;
			}

		}
		/// <summary>
		/// dispose method
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			
			// Take yourself off of the finalization queue
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(true);
		}

		/// <summary>
		///  dispose method within  interface
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Only the call from Dispose() releases anything; a false argument returns without
			// doing any work.
			if(!disposing)
				return;

			if(adapter != null)
			{
				// Dispose of the owned SelectCommand.
				if (adapter.SelectCommand != null)
				{
					if ( adapter.SelectCommand.Connection != null )
					{
						adapter.SelectCommand.Connection.Dispose();
					}
					adapter.SelectCommand.Dispose();
				}				
				//Now that the owned SelectCommand is disposed, 
				//clean up the resources used.
				adapter.Dispose();
				// A null adapter is the disposed flag that InsertAuditFormulaData and
				// UpdateAuditFormulaData check.
				adapter = null;
			}
		}
	
		/// <summary>
		/// 查询对应于该试卷的所有Item
		/// 日期：2005/03/25
		/// </summary>
		public AuditFormulaData GetAuditFormulaDataBySampleID(string sampleID)
		{
			AuditFormulaData auditFormulaData = new AuditFormulaData();
			// The batch holds two SELECT statements, so Fill receives two result sets named Table
			// and Table1, which the mappings below route to the dataset's two tables. Stamp is
			// read as bigint, the same form DeleteAuditFormulaData compares it in.
			string sqlCmd = "SELECT FormulaID,FormulaName,SampleID,MsgLayer,MsgContent,convert(bigint,Stamp) as Stamp\n FROM HB_AuditFormula where SampleID = "+SAMPLE_ID+"\n";
			// Item rows have no sample column, so they are found by joining them to the formulas
			// of that sample.
			sqlCmd +="SELECT HB_AuditFormulaItem.* \n FROM HB_AuditFormulaItem\n";
			sqlCmd +=" INNER JOIN HB_AuditFormula ON HB_AuditFormulaItem.FormulaID = HB_AuditFormula.FormulaID\n";
			sqlCmd += " AND HB_AuditFormula.sampleID = "+SAMPLE_ID;
			
			SqlDataAdapter adapter = null;
			// A local adapter and connection shadow the fields, so reads leave the shared
			// insert/update state alone; Fill opens the closed connection and closes it again.
			SqlConnection connection = new SqlConnection(this.GetAccConnStr());
			try
			{
				adapter = new SqlDataAdapter(sqlCmd,connection);
				// A null sampleID is sent as DBNull.
				adapter.SelectCommand.Parameters.AddWithValue(SAMPLE_ID, (object)sampleID ?? DBNull.Value);
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.TableMappings.Add("Table1","HB_AuditFormulaItem");
				adapter.Fill(auditFormulaData);
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally 
			{
				// The connection is reached through the select command and disposed together with
				// it.
				if(adapter!=null)
				{
					if (adapter.SelectCommand != null)
					{
						if ( adapter.SelectCommand.Connection != null )
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
			}
			return auditFormulaData;
		}

		public AuditFormulaData GetAuditFormulaDataByID( string formulaID )
		{
			AuditFormulaData auditFormulaData = new AuditFormulaData();
			// Here items are selected by their own FormulaID column with no join, and both
			// statements bind the single @FormulaID parameter.
			string sqlCmd = "SELECT FormulaID,FormulaName,SampleID,MsgLayer,MsgContent,convert(bigint,Stamp) as Stamp\n FROM HB_AuditFormula where formulaID = "+FORMULA_ID+"\n";
			sqlCmd +="SELECT * \n FROM HB_AuditFormulaItem\n";
			sqlCmd += "where formulaID = "+FORMULA_ID;
			
			SqlDataAdapter adapter = null;
			SqlConnection connection = new SqlConnection(this.GetAccConnStr());
			try
			{
				adapter = new SqlDataAdapter(sqlCmd,connection);
				adapter.SelectCommand.Parameters.AddWithValue(FORMULA_ID, (object)formulaID ?? DBNull.Value);
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.TableMappings.Add("Table1","HB_AuditFormulaItem");
				adapter.Fill(auditFormulaData);
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally 
			{
				if(adapter!=null)
				{
					if (adapter.SelectCommand != null)
					{
						if ( adapter.SelectCommand.Connection != null )
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
				// This clears the mappings of the instance adapter, not those of the local adapter
				// disposed above.
				this.adapter.TableMappings.Clear();
			}
			return auditFormulaData;
		}

		public AuditFormulaData GetAuditFormulaDataByIDList( string formulaIDList )
		{
			AuditFormulaData auditFormulaData = new AuditFormulaData();

			// A null list is treated as empty, and Split then yields one empty string, so the
			// query runs with a single empty parameter.
			string[] formulaIDs = (formulaIDList == null ? "" : formulaIDList).Split(',');
			string[] idParams = new string[formulaIDs.Length];
			// Each ID gets its own numbered parameter name. For example, "3, '7'" gives
			// @FormulaID0 and @FormulaID1, and the text formulaID in( @FormulaID0,@FormulaID1),
			// which keeps the values out of the SQL text.
			for (int i = 0; i < formulaIDs.Length; i++)
				idParams[i] = FORMULA_ID + i;

			// Only one statement runs, so only the formula table is filled. MsgLayer comes back as
			// a text label, with 0 shown as the warning label and any other value as the error
			// label. SampleID and Stamp are not selected.
			string sqlCmd = "SELECT FormulaID,FormulaName,case "					
				+" when MsgLayer = 0 then '警告' else '错误' END as 'MsgLayer',MsgContent\n "
				+"FROM HB_AuditFormula where formulaID in( "+string.Join(",", idParams)+")\n";


			SqlDataAdapter adapter = null;
			SqlConnection connection = new SqlConnection(this.GetAccConnStr());
			try
			{
				adapter = new SqlDataAdapter(sqlCmd,connection);
				for (int i = 0; i < formulaIDs.Length; i++)
					adapter.SelectCommand.Parameters.AddWithValue(idParams[i], formulaIDs[i].Trim().Trim('\''));
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.TableMappings.Add("Table1","HB_AuditFormulaItem");
				adapter.Fill(auditFormulaData);
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally 
			{
				if(adapter!=null)
				{
					if (adapter.SelectCommand != null)
					{
						if ( adapter.SelectCommand.Connection != null )
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
				this.adapter.TableMappings.Clear();
			}
			return auditFormulaData;
		}


		public AuditFormulaData GetAuditFormulaDataByName( string sampleID, 
			string formulaID, string formulaName )
		{
			AuditFormulaData auditFormulaData = new AuditFormulaData();
			string sqlCmd = "";

			// With no formulaID this finds any formula of the sample that has the same name; with
			// a formulaID, that formula itself is excluded, so saving a formula under its own name
			// finds no clash. An empty result means the name is free.
			if ( formulaID == null )
				sqlCmd = "SELECT FormulaID,FormulaName,SampleID,MsgLayer,MsgContent," 
					+"convert(bigint,Stamp) as Stamp\n FROM HB_AuditFormula where sampleID = " 
					+ SAMPLE_ID +" and formulaName = "+FORMULA_NAME+"\n";
			else
				sqlCmd = "SELECT FormulaID,FormulaName,SampleID,MsgLayer,MsgContent,"
					+"convert(bigint,Stamp) as Stamp\n FROM HB_AuditFormula where sampleID = " 
					+SAMPLE_ID +" and  formulaName = "+FORMULA_NAME
					+"\n and formulaID != "+FORMULA_ID;
			
			SqlDataAdapter adapter = null;
			SqlConnection connection = new SqlConnection(this.GetAccConnStr());
			try
			{
				adapter = new SqlDataAdapter(sqlCmd,connection);
				adapter.SelectCommand.Parameters.AddWithValue(SAMPLE_ID, (object)sampleID ?? DBNull.Value);
				// formulaName must not be null, because Trim is called on it; the name is matched
				// after trimming.
				adapter.SelectCommand.Parameters.AddWithValue(FORMULA_NAME, formulaName.Trim());
				if ( formulaID != null )
					adapter.SelectCommand.Parameters.AddWithValue(FORMULA_ID, formulaID);
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.Fill(auditFormulaData);
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally 
			{
				if(adapter!=null)
				{
					if (adapter.SelectCommand != null)
					{
						if ( adapter.SelectCommand.Connection != null )
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
				this.adapter.TableMappings.Clear();
			}
			return auditFormulaData;
		}
		#region 新增设定审核数据的相关操作
		/// <summary>
		/// 取得插入SQL命令行
		/// 1.先连接数据库，生成SqlCommand数据库连接对象
		/// 2.创建insertAuditFormulaCommand SqlCommand
		///		设置Command相关的参数
		/// 创建日期：2005/03/25
		/// </summary>
		private SqlCommand GetInsertAuditFormulaCommand()
		{
			// The command is built on first use and cached until an insert or update ends, and it
			// stays bound to the instance's shared connection.
			if (insertAuditFormulaCommand == null)
			{
				insertAuditFormulaCommand = CreateSqlCommand("HB_AF_InsertAuditFormula",connection);
				insertAuditFormulaCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection parameters = insertAuditFormulaCommand.Parameters;

				parameters.Add(new SqlParameter(FORMULA_ID,SqlDbType.Int));
				parameters.Add(new SqlParameter(FORMULA_NAME,SqlDbType.NVarChar,20));
				parameters.Add(new SqlParameter(SAMPLE_ID,SqlDbType.Int));
				parameters.Add(new SqlParameter(MSG_LAYER,SqlDbType.NChar,1));
				parameters.Add(new SqlParameter(MSG_CONTENT,SqlDbType.NVarChar,511));

				parameters[FORMULA_ID].SourceColumn = "FormulaID";
				// FormulaID is an output parameter: the procedure returns the new ID, and through
				// SourceColumn the adapter writes it back into the row's FormulaID column, where
				// InsertAuditFormulaData reads it.
				parameters[FORMULA_ID].Direction = ParameterDirection.Output;
				parameters[FORMULA_NAME].SourceColumn = "FormulaName";
				parameters[SAMPLE_ID].SourceColumn = "SampleID";
				parameters[MSG_LAYER].SourceColumn = "MsgLayer";
				parameters[MSG_CONTENT].SourceColumn = "MsgContent";
			}
			return insertAuditFormulaCommand;
		}

		/// <summary>
		/// 取得插入AuditFormulaItem SQL命令行
		/// 1.先连接数据库，生成SqlCommand数据库连接对象
		/// 2.创建insertAuditFormulaItemCommand SqlCommand
		///		设置Command相关的参数
		/// 创建日期：2005/03/25
		/// </summary>
		private SqlCommand GetInsertAuditFormulaItemCommand()
		{
			if (insertAuditFormulaItemCommand == null)
			{
				insertAuditFormulaItemCommand = CreateSqlCommand("HB_AF_InsertAuditItemFormula",connection);
				insertAuditFormulaItemCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection parameters = insertAuditFormulaItemCommand.Parameters;

				parameters.Add(new SqlParameter(ITEM_ID,SqlDbType.Int));
				parameters.Add(new SqlParameter(FORMULA_ID,SqlDbType.Int));
				parameters.Add(new SqlParameter(LBRACKETS,SqlDbType.NVarChar,10));
				parameters.Add(new SqlParameter(LFORMULA,SqlDbType.NVarChar,511));				
				parameters.Add(new SqlParameter(SYMBOL,SqlDbType.NVarChar,2));
				parameters.Add(new SqlParameter(RFORMULA,SqlDbType.NVarChar,511));
				parameters.Add(new SqlParameter(RBRACKETS,SqlDbType.NVarChar,10));
				parameters.Add(new SqlParameter(RELATION,SqlDbType.NChar,10));

				parameters[ITEM_ID].SourceColumn = "ItemID";
				// ItemID is likewise an output written back into each item row, while FormulaID is
				// an input read from the row, so it must be set before Update runs.
				parameters[ITEM_ID].Direction = ParameterDirection.Output;
				parameters[FORMULA_ID].SourceColumn = "FormulaID";
				parameters[LBRACKETS].SourceColumn = "Lbrackets";
				parameters[LFORMULA].SourceColumn = "Lformula";
				parameters[SYMBOL].SourceColumn = "Symbol";
				parameters[RFORMULA].SourceColumn = "Rformula";
				parameters[RBRACKETS].SourceColumn = "Rbrackets";
				parameters[RELATION].SourceColumn = "Relation";
			}
			return insertAuditFormulaItemCommand;
		}
		
		/// <summary>
		/// 将设定的审核数据插入数据库表HB_AuditFormula
		/// 创建日期：2005/03/25
		/// </summary>
		public bool InsertAuditFormulaData(AuditFormulaData auditData)
		{
			// A null adapter means Dispose has already run.
			if (adapter==null)
				throw new ObjectDisposedException(this.GetType().FullName);
			SqlTransaction myTrans = null;
			try
			{
				connection.Open();
				myTrans = connection.BeginTransaction();
				// Rows stay in the Added state through both Update calls, so they are marked
				// unchanged only by the AcceptChanges at the end, once no row errors remain.
				adapter.AcceptChangesDuringUpdate = false;
				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.InsertCommand = this.GetInsertAuditFormulaCommand();
				adapter.InsertCommand.Transaction = myTrans;
				// The formula rows are written first, inside the transaction, so their generated
				// FormulaID is known before any item is written.
				adapter.Update(auditData,"HB_AuditFormula");

				// Only the first formula row's ID is used, so one formula per call is expected; an
				// empty formula table makes Rows[0] throw, and the transaction is rolled back.
				int insertFormulaID = 
					Convert.ToInt32(auditData.Tables["HB_AuditFormula"].Rows[0]["FormulaID"]);

				// Every item row gets that ID; for example, a returned ID of 42 sets FormulaID =
				// 42 on each item before the items are inserted.
				for (int i = 0;
					i < auditData.Tables["HB_AuditFormulaItem"].Rows.Count;i++)
				{
					auditData.Tables["HB_AuditFormulaItem"].Rows[i]
						["FormulaID"]= insertFormulaID;
				}
				
				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table","HB_AuditFormulaItem");
				adapter.InsertCommand = GetInsertAuditFormulaItemCommand();
				adapter.InsertCommand.Transaction = myTrans;
				// The items are inserted in the same transaction, so a failure here also undoes
				// the formula row.
				adapter.Update(auditData,"HB_AuditFormulaItem");
				myTrans.Commit();

			}

			catch (Exception Ex)
			{
				// A transaction's Connection is null once it has ended, so Rollback runs only when
				// a transaction was begun and is still open.
				if (myTrans != null && myTrans.Connection != null)
					myTrans.Rollback();
				throw Ex;
			}

			finally
			{
				connection.Close();
				if(adapter.InsertCommand != null)
				{
					if ( adapter.InsertCommand.Connection != null )
					{
						// The insert command's connection is the shared field, which is why a new
						// connection and fresh commands are created below.
						adapter.InsertCommand.Connection.Dispose();
					}
					adapter.InsertCommand.Dispose();
				}
				connection = new SqlConnection(this.GetAccConnStr());
				updateCommand = null;
				insertAuditFormulaCommand = null;
				insertAuditFormulaItemCommand = null;
			}			
			// On row errors, the first errored row of each table has its errors cleared and false
			// is returned, with the changes left unaccepted; otherwise every row is marked
			// unchanged.
			if(auditData.HasErrors)
			{
				auditData.Tables["HB_AuditFormula"].GetErrors()[0].ClearErrors();
				auditData.Tables["HB_AuditFormulaItem"].GetErrors()[0].ClearErrors();
				return false;
			}

			auditData.AcceptChanges();
			return true;
		}
		#endregion
		#region 审核数据修改的相关操作
		/// <summary>
		/// 取得修改AuditFormula SQL命令行
		/// 1.先连接数据库，生成SqlCommand数据库连接对象
		/// 2.创建updataCommand SqlCommand
		///		设置Command相关的参数
		/// 创建日期：2005/03/25
		/// </summary>
		private SqlCommand GetUpdateCommand()
		{
			if (updateCommand == null)
			{
				updateCommand = CreateSqlCommand("HB_AF_UpdateAuditFormula",connection);
				updateCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection parameters = updateCommand.Parameters;

				parameters.Add(new SqlParameter(FORMULA_ID, SqlDbType.Int));
				parameters.Add(new SqlParameter(FORMULA_NAME, SqlDbType.NVarChar,20));
				parameters.Add(new SqlParameter(SAMPLE_ID, SqlDbType.Int));
				parameters.Add(new SqlParameter(MSG_LAYER, SqlDbType.NVarChar,40));
				parameters.Add(new SqlParameter(MSG_CONTENT, SqlDbType.NVarChar,511));
				parameters.Add(new SqlParameter(STAMP, SqlDbType.BigInt));


				parameters[STAMP].SourceColumn = "Stamp";
				// Stamp is sent in from the row, and the value the procedure returns is written
				// back into the row's Stamp column, so later calls see the current stamp.
				parameters[STAMP].Direction = ParameterDirection.InputOutput;
				parameters[FORMULA_ID].SourceColumn = "FormulaID";
				parameters[FORMULA_NAME ].SourceColumn = "FormulaName";
				parameters[SAMPLE_ID].SourceColumn = "SampleID";
				parameters[MSG_LAYER].SourceColumn = "MsgLayer";
				parameters[MSG_CONTENT ].SourceColumn = "MsgContent";

			}
			return updateCommand;
		}
		/// <summary>
		/// 将修改的审核数据更新至数据库表AuditFormula
		/// 创建日期：2005/03/25
		/// </summary>
		public bool UpdateAuditFormulaData(AuditFormulaData auditData)
		{
			if (adapter == null)
				throw new ObjectDisposedException(this.GetType().FullName);

			SqlTransaction myTrans;
			try
			{
				connection.Open();
				// Opening the connection and beginning the transaction sit outside the second try,
				// because that try's catch and finally use myTrans, which must already be
				// assigned.
				myTrans = connection.BeginTransaction();
			}
			catch (Exception Ex)
			{
				throw Ex;
			}
			try
			{
				// Updating replaces the whole item set rather than matching rows: every existing
				// item of the formula is deleted, and the dataset's item rows are inserted again
				// after the formula row is updated.
				string sqlCmd2 = "\n DELETE HB_AuditFormulaItem " 
					+ "where FormulaID = "+FORMULA_ID;
				SqlCommand deleteCommand = CreateSqlCommand(sqlCmd2, connection);
				deleteCommand.Parameters.AddWithValue(FORMULA_ID, Convert.ToString
					(auditData.Tables["HB_AuditFormula"].Rows[0]["FormulaID"]));

				deleteCommand.Transaction = myTrans;
				int rowsAffected = deleteCommand.ExecuteNonQuery();
				// Deleting zero items returns 0 and the method continues; only -1 is treated as
				// failure.
				if (rowsAffected==-1)
					throw new Exception();

				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table","HB_AuditFormula");
				adapter.UpdateCommand = this.GetUpdateCommand();
				adapter.UpdateCommand.Transaction = myTrans;
				// Modified formula rows are sent through the update procedure, inside the same
				// transaction as the delete.
				adapter.Update(auditData,"HB_AuditFormula");

				int insertFormulaID = 
					Convert.ToInt32(auditData.Tables["HB_AuditFormula"].Rows[0]["FormulaID"]);
				for (int i = 0;i < auditData.Tables["HB_AuditFormulaItem"].Rows.Count;i++)
				{
					auditData.Tables["HB_AuditFormulaItem"].
						Rows[i]["FormulaID"]= insertFormulaID;
				}

				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table","HB_AuditFormulaItem");
				// Item rows reach the insert procedure only if they are in the Added state, which
				// is how they re-create the items deleted above.
				adapter.InsertCommand = GetInsertAuditFormulaItemCommand();
				adapter.InsertCommand.Transaction = myTrans;
				adapter.Update(auditData,"HB_AuditFormulaItem");
			}
			catch (Exception Ex)
			{
				myTrans.Rollback();
				throw Ex;
			}
			finally
			{
				try
				{
					// Commit runs here after either path; a rolled-back transaction has a null
					// Connection and is skipped.
					if (myTrans.Connection != null)
						myTrans.Commit();
					connection.Close();
				}
				catch (Exception Ex)
				{
					throw Ex;
				}

				if( adapter.UpdateCommand != null )
				{
					// Both commands are bound to the one connection field, so it is disposed here
					// and replaced below along with the cached commands.
					if ( adapter.UpdateCommand.Connection != null )
					{
						adapter.UpdateCommand.Connection.Dispose();
					}
					adapter.UpdateCommand.Dispose();
				}
				if( adapter.InsertCommand != null )
				{
					if ( adapter.InsertCommand.Connection != null )
					{
						adapter.InsertCommand.Connection.Dispose();
					}
					adapter.InsertCommand.Dispose();
				}
				connection = new SqlConnection(this.GetAccConnStr());
				updateCommand = null;
				insertAuditFormulaCommand = null;
				insertAuditFormulaItemCommand = null;
			}
			// Errors are handled the same way as on the insert path.
			if(auditData.HasErrors)
			{
				auditData.Tables["HB_AuditFormula"].GetErrors()[0].ClearErrors();
				auditData.Tables["HB_AuditFormulaItem"].GetErrors()[0].ClearErrors();
				return false;
			}

			auditData.AcceptChanges();
			return true;
		}
		#endregion
		/// <summary>
		/// 根据查询到的被选的条目FormulaID删除对应数据库中的一条数据Item
		/// [i]根据记录查到该FormulaID
		/// [ii]根据FormulaID删除其对应于数据库中的条目HB_AuditFormula
		/// [iii]根据FormulaID删除其对应于数据库中的条目HB_AuditFormulaItem
		/// 创建日期：2005/03/25
		/// </summary>
		public bool DeleteAuditFormulaData(string formulaID,string stamp)
		{
			try
			{				
				// The formula row is deleted only if its Stamp, compared as bigint, still equals
				// the value the caller passes, so a row changed since it was read is left in
				// place.
				string sqlCmd = "\n DELETE HB_AuditFormula "
					+"where FormulaID = "+FORMULA_ID+" and convert(bigint, Stamp) = "+STAMP;
				connection.Open();

				SqlCommand command = CreateSqlCommand(sqlCmd, connection);
				command.Parameters.AddWithValue(FORMULA_ID, (object)formulaID ?? DBNull.Value);
				command.Parameters.AddWithValue(STAMP, (object)stamp ?? DBNull.Value);
				int returnValue = command.ExecuteNonQuery();

				// No matching row, whether from a wrong ID or a changed stamp, returns false and
				// leaves the items untouched; the finally block still closes the connection.
				if (returnValue < 1)
				{
					return false;
				}
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally
			{
				connection.Close();
			}
			// Items are removed only after the formula row is gone, in a separate open and close
			// of the same connection and outside any transaction.
			this.DeleteAuditFormulaItemData(formulaID);
			return true;
		}

		/// <summary>
		/// 删除审核数据关系表
		/// 创建日期:2005-03-31
		/// </summary>
		/// <param name="formulaID">审核公式ID</param>
		public bool DeleteAuditFormulaItemData(string formulaID)
		{
			try
			{				
				string sqlCmd = "\n DELETE HB_AuditFormulaItem where FormulaID = "+FORMULA_ID;
				connection.Open();

				SqlCommand command = CreateSqlCommand(sqlCmd, connection);
				command.Parameters.AddWithValue(FORMULA_ID, (object)formulaID ?? DBNull.Value);
				int returnValue = command.ExecuteNonQuery();
				// Deleting zero items still counts as success; only -1 returns false.
				if (returnValue == -1)
				{
					return false;
				}
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			finally
			{
				connection.Close();
			}
			return true;
		}
	}
}
