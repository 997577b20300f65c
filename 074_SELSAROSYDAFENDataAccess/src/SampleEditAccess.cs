/*
 * Keeps sample (样表) definitions in a public database and, when a sample is applied, builds that
 * sample's own tables and stored procedures in the private database resolved for it. Reads fill a
 * SampleEditData through one shared SqlDataAdapter, and each call replaces the adapter's select
 * command and table mappings. Writes first check the caller's row stamp through
 * SampleAttribAccess.IsOldData, then delete the stored definition rows and re-insert the dataset's
 * tables in one transaction. SampleApply loads the alias rows, checks every SName as an
 * identifier, joins the table script and the procedure script from the builder methods, and runs
 * them with the public-side apply step, using one transaction per database. Failures surface as
 * CommonException, whose ErrorCause is read from the resource manager by key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Text;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 样表编辑模块数据存取层
	/// </summary>
	public class SampleEditAccess: AccessBase
	{
		#region 异常处理字段资源--------------------------------------------------

		//加载自定义公共数据库异常信息
		private const string PRIVATEDBCONNECTFAILED = "PrivateDbConnectFailed";
		/// <summary>
		/// These are resource keys, not message text: each is passed to rm.GetString to fill
		/// CommonException.ErrorCause, so renaming one needs a matching entry in the resource file.
		/// </summary>
		private const string DBOPENFAILED  = "DbOpenFailed";
		private const string DATAOUTOFDATE = "DataOutOfDate"; 
		private const string UPDATESAMPLEEDITDATAFAILED = "UpdateSampleEditDataFailed";
		private const string DELETEAPPLIEDSAMPLEFAILED = "DeleteAppliedSampleFailed";
		private const string GETSAMPLEAPPLYDATAFAILED = "GetSampleApplyDataFailed";
		
		private const string SAMPLEHAVENOTDRAW = "SampleHaveNotDraw";
        private const string SAMPLEAPPLYFAILED = "SampleApplyFailed";
		private const string GETSAMPLEEDITDATAFAILED = "GetSampleEditDataFailed";
		#endregion

		#region 参数常量字段------------------------------
		private const string SAMPLEATTRIBID = "@SampleAttribID";
		private const string ALIASID		="@AliasID";
		private const string CELLCOOR		="@CellCoor";
		private const string SNAME			="@SName";
		private const string STYPE			="@SType";
		private const string FORMULAID		="@FormulaID";
		private const string FTYPE			="@FType";
		private const string FCONTENT		="@Content";
		private const string USEFIRMID		="@UseFirmID";
		private const string SHEETATTRIBID	="@SheetAttribID";
		private const string SORDER			="@SOrder";
		private const string SYMBOL			="@Symbol";
		private const string CALEORDER		="@CaleOrder";
		private const string CELLCONTENTID	="@CellContentID";
		private const string CONTENTTYPE	="@ContentType";
		private const string CELLID			="@CellID";
		private const string CONTENT		="@Content";
		/// <summary>
		/// SAMPLEATTRIBSTAMP carries the sample's concurrency stamp as text of up to 40 characters.
		/// CELLCONTENTSTAMP names the cell-content stamp column in DataSet rows and is the
		/// parameter used when one cell blob is updated.
		/// </summary>
		private const string SAMPLEATTRIBSTAMP ="@SampleAttribStamp";
        private const string CELLCONTENTSTAMP = "@CellContentStamp";
		/// <summary>
		/// These two parameters carry whole generated T-SQL scripts as Text values to
		/// HB_SA_CreatePrivateDbObject during SampleApply, one for the tables and one for the
		/// procedures.
		/// </summary>
		private const string PRIVATEDBTABLESQL="@PrivateDbTableSql";
		private const string PRIVATEDBPROCEDURESQL	="@PrivateDbProcedureSql";
        #endregion

		/// <summary>
		/// One adapter is shared by every method of the instance. Each method overwrites its
		/// SelectCommand, InsertCommand or TableMappings before use, so calls on the same instance
		/// must not overlap.
		/// </summary>
		private SqlDataAdapter adapter=new SqlDataAdapter();
		/// <summary>
		/// Scratch reference that is reassigned each time a parameter is added and its Value set.
		/// It carries no state between calls.
		/// </summary>
		private SqlParameter parameter=null;
		/// <summary>
		/// Resource manager used only to turn the key constants above into ErrorCause text.
		/// </summary>
		private ResourceManager rm=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="AccConnStr">公共数据库连接字符串</param>
		public SampleEditAccess(string AccConnStr):base(AccConnStr)
		{
		}
		
		//----------------------处理函数------------------------
        #region 得到公有或者私有数据库连接------------
        #region 得到公共数据库连接
		/// <summary>
		/// 得到公共数据库连接
		/// </summary>
		/// <returns>公共数据库连接</returns>
		private SqlConnection GetPublicDbConnection()
		{
			// Each call returns a new, unopened connection built from the inherited connection
			// string. Callers open it themselves, through OpenSqlConnection or Fill, and close it
			// in their finally blocks.
			string cnnstr = GetAccConnStr();
			return new SqlConnection(cnnstr);
		}
        #endregion

        #region 得到自定义公共数据库连接
        /// <summary>
        /// 得到自定义公共数据库连接
        /// </summary>
        /// <param name="SampleAttribID">样表ID</param>
        /// <returns>自定义公共数据库连接</returns>        
		private SqlConnection GetPrivateDbConnection(int SampleAttribID)
		{
			SqlConnection cnn;
			try
			{
				// The private connection string is looked up from the public database by sample ID
				// through DBConnString. Any failure in the lookup or in building the connection is
				// replaced by a CommonException carrying PrivateDbConnectFailed, and the original
				// exception is dropped.
				DBConnString dbCnn = new DBConnString(GetAccConnStr());
				string privateDbConnStr = dbCnn.GetPrivateCnnStrBySampleID(SampleAttribID);
				cnn = new SqlConnection(privateDbConnStr);
			}
			catch
			{
				CommonException e = new CommonException();
				e.ErrorCause=rm.GetString(PRIVATEDBCONNECTFAILED);	
				throw e;
			}
			return cnn;
		}
		#endregion

        #region 根据企业代码获得自定义公共数据库连接
        /// <summary>
        /// 根据企业代码获得自定义公共数据库连接
        /// </summary>
        /// <param name="firmCode">企业代码</param>
        /// <returns>自定义公共数据库连接</returns>		
		private SqlConnection GetPrivateDbConnnectionByFirmCode(string  firmCode)
		{
			SqlConnection cnn;
			try
			{
				// Same as the lookup by sample ID, except the private database is found by firm
				// code. Errors are reported under the same PrivateDbConnectFailed key.
				DBConnString dbCnn = new DBConnString(GetAccConnStr());
				string privateDbConnStr = dbCnn.GetPrivateCnnStrByFirmCode(firmCode);
				cnn=new SqlConnection(privateDbConnStr);
			}
			catch
			{
				CommonException e = new CommonException();
				e.ErrorCause=rm.GetString(PRIVATEDBCONNECTFAILED);	
				throw e;
			}
			return cnn;
		}
		#endregion
        #endregion

        #region 得到Command
        /// <summary>
        /// 得到Command
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <param name="cnn">数据库连接</param>
        /// <returns>Command</returns>		
		SqlCommand GetCommand(string ProcedureName,SqlConnection cnn)
		{
			// Builds a stored-procedure command on the given connection. The command gets no
			// parameters and no transaction here; callers add both before executing it.
			SqlCommand cmd = CreateSqlCommand();
			cmd.Connection=cnn;
			cmd.CommandText=ProcedureName;
			cmd.CommandType=CommandType.StoredProcedure;
			return cmd;
		}
		#endregion

        #region 创建数据库列到Table的映射
        /// <summary>
		/// 创建数据库列到Table的映射
		/// </summary>
		private void CreateDbMapping()
		{
			// Maps the stored procedure's result sets, in the order it returns them, onto the
			// DataSet's tables. Changing the order of the SELECTs in HB_SA_GetSampleEditData would
			// load rows into the wrong tables. Clear runs first because mappings left by an
			// earlier read on the shared adapter would otherwise make Add fail on a duplicate
			// "Table" key.
			adapter.TableMappings.Clear();
            //CellContent单元格内容表
			adapter.TableMappings.Add("Table","CellContent");
            //SampleAlias样表函数引用表
			adapter.TableMappings.Add("Table1","SampleAlias");
            //SampleFormula样表函数编号表
			adapter.TableMappings.Add("Table2","SampleFormula");
            //SheetAttrib子表属性表
			adapter.TableMappings.Add("Table3","SheetAttrib");
		}
		#endregion

        #region 创建Parameter的映射
        /// <summary>
		/// 创建Parameter的映射
		/// </summary>
		/// <param name="cmd">插入命令</param>
		/// <param name="table">表名</param>
		private void CreateParametersMapping(SqlCommand cmd,string table)
		{
			// Adds the insert parameters for one of four DataSet tables and binds each to a source
			// column, so adapter.Update reads values from each Added row. An unknown table name
			// adds nothing, and the command then runs with no parameters.
			SqlParameterCollection pc = cmd.Parameters;
			switch(table)
			{
				case "CellContent":
					pc.Add(CELLID, SqlDbType.Int, 4);
					pc.Add(CONTENT, SqlDbType.Image);
					pc.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40);
					// CellID is fed from the row's SampleAttribID column, the stripped form of
					// "@SampleAttribID", not from a CellID column.
					pc[CELLID].SourceColumn = SAMPLEATTRIBID.Substring(1,SAMPLEATTRIBID.Length-1);
					pc[CONTENT].SourceColumn = "Content";
					pc[SAMPLEATTRIBSTAMP].SourceColumn = CELLCONTENTSTAMP.Substring(1,CELLCONTENTSTAMP.Length-1);
					// The stamp parameter is Output, so after each insert the adapter writes the
					// value the procedure returns back into the row's CellContentStamp column.
					pc[SAMPLEATTRIBSTAMP].Direction=ParameterDirection.Output;
					break;
				case "SampleAlias":
					pc.Add(SAMPLEATTRIBID, SqlDbType.Int, 4);
					pc.Add(CELLCOOR, SqlDbType.NVarChar, 30);
					pc.Add(SNAME, SqlDbType.NVarChar, 20);
					pc.Add(STYPE, SqlDbType.NChar, 1);
					pc[SAMPLEATTRIBID].SourceColumn = SAMPLEATTRIBID.Substring(1,SAMPLEATTRIBID.Length-1);
					pc[CELLCOOR].SourceColumn = "CellCoor";
					pc[SNAME].SourceColumn = "SName";
					pc[STYPE].SourceColumn = "SType";
					break;
				// FCONTENT has the text "@Content", so the formula text is sent under the same
				// parameter name that the cell insert uses for its blob. It is bound to the
				// Content column of SampleFormula rows and sized at 511 characters.
				case "SampleFormula":
					pc.Add(SAMPLEATTRIBID, SqlDbType.Int, 4);
					pc.Add(FTYPE, SqlDbType.NChar, 1);
					pc.Add(FCONTENT, SqlDbType.NVarChar, 511);
					pc.Add(USEFIRMID, SqlDbType.Int, 4);
					pc[SAMPLEATTRIBID].SourceColumn = SAMPLEATTRIBID.Substring(1,SAMPLEATTRIBID.Length-1);
					pc[FTYPE].SourceColumn = "FType";
					pc[FCONTENT].SourceColumn = "Content";
					pc[USEFIRMID].SourceColumn = "UseFirmID";
					break;
				// The SheetAttrib insert sends the sheet's order, name, Symbol flag and CaleOrder.
				// SheetAttribID is not sent, so the procedure or the table must supply it.
				case "SheetAttrib":
					pc.Add(SAMPLEATTRIBID, SqlDbType.Int, 4);
					pc.Add(SORDER, SqlDbType.Int, 4);
					pc.Add(SNAME, SqlDbType.NVarChar, 20);
					pc.Add(SYMBOL, SqlDbType.NChar, 1);
					pc.Add(CALEORDER, SqlDbType.Int, 4);
					pc[SAMPLEATTRIBID].SourceColumn = SAMPLEATTRIBID.Substring(1,SAMPLEATTRIBID.Length-1);
					pc[SORDER].SourceColumn = "SOrder";
					pc[SNAME].SourceColumn = "SName";
					pc[SYMBOL].SourceColumn = "Symbol";
					pc[CALEORDER].SourceColumn = "CaleOrder";
					break;
				default:
					break;
			}
		}
		#endregion

        #region 打开SQL连接
        /// <summary>
        /// 打开SQL连接
        /// </summary>
        /// <param name="cnn">连接</param>		
        private void OpenSqlConnection(SqlConnection cnn)
		{
			try
			{
				// Any exception from Open is replaced by a CommonException carrying DbOpenFailed.
				// The connection is left in whatever state Open reached, and the callers' finally
				// blocks check State before closing.
				cnn.Open();
			}
			catch
			{
				CommonException e= new CommonException();
				e.ErrorCause=rm.GetString(DBOPENFAILED);
				throw e;
			}
		}
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
		{
			// Public entry point of the dispose pattern: it runs the managed clean-up below.
			Dispose(true); 
			GC.SuppressFinalize(true);
		}
		
		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing">释放资源判断</param>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposing)
				return;

			// Each adapter command and the connection it holds are disposed separately, because
			// disposing the adapter does not dispose its commands. The field is then set to null,
			// so any later call on this instance that uses the adapter throws
			// NullReferenceException.
			if(adapter!=null)
			{
				if(adapter.SelectCommand!=null)
				{
					if(adapter.SelectCommand.Connection!=null)
					{
						adapter.SelectCommand.Connection.Dispose();
					}
					adapter.SelectCommand.Dispose();
				}

				if(adapter.DeleteCommand!=null)
				{
					if(adapter.DeleteCommand.Connection!=null)
					adapter.DeleteCommand.Connection.Dispose();
					adapter.DeleteCommand.Dispose();
				}
				if(adapter.UpdateCommand!=null)
				{
					if(adapter.UpdateCommand.Connection!=null)
					adapter.UpdateCommand.Connection.Dispose();
					adapter.UpdateCommand.Dispose();
				}
				if(adapter.InsertCommand!=null)
				{
					if(adapter.InsertCommand.Connection!=null)
					{
						adapter.InsertCommand.Connection.Dispose();
					}
					adapter.InsertCommand.Dispose();
				}
				adapter.Dispose();
				adapter =null;
			}
		}
        #endregion

        #region 更新样表
        /// <summary>
        /// 更新样表
        /// </summary>
        /// <param name="SampleAttribID">样表ID</param>
        /// <param name="data">样表数据对象</param>
		public void UpdateSampleEditData(int SampleAttribID,SampleEditData data)
		{
			// The concurrency stamp is taken from the first CellContent row, so the dataset must
			// hold at least one such row, or Rows[0] throws before anything is written.
			string SampleStamp = data.Tables["CellContent"].Rows[0]["CellContentStamp"].ToString();
			// If the stored stamp no longer matches, the update stops with DataOutOfDate before
			// any connection to the public database is opened.
			if(new SampleAttribAccess(GetAccConnStr()).IsOldData(SampleAttribID, SampleStamp))
			{
				CommonException ex = new CommonException();
				ex.ErrorCause = rm.GetString(DATAOUTOFDATE);
				throw ex;
			}

			SqlConnection cnn=GetPublicDbConnection();
            // The delete procedure also receives the stamp. The stamp check and the delete then
            // run inside the transaction below, ahead of all inserts.
            SqlCommand delCmd = GetCommand("HB_SA_DeleteSampleEditData", cnn);
            parameter = delCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			parameter = delCmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar,40);
			parameter.Value = SampleStamp;

			// All four insert commands are built and their parameters mapped before the connection
			// opens, so the transaction only has to attach itself to each one.
			SqlCommand insCellContentCmd = GetCommand("HB_SA_InsertCellContent", cnn);
			CreateParametersMapping(insCellContentCmd, "CellContent");

			SqlCommand insSampleAliasCmd = GetCommand("HB_SA_InsertSampleAlias", cnn);
			CreateParametersMapping(insSampleAliasCmd,"SampleAlias");

			SqlCommand insSheetAttribCmd = GetCommand("HB_SA_InsertSheetAttrib", cnn);
			CreateParametersMapping(insSheetAttribCmd, "SheetAttrib");

			SqlCommand insSampleFormulaCmd = GetCommand("HB_SA_InsertSampleFormula", cnn);
			CreateParametersMapping(insSampleFormulaCmd, "SampleFormula");	

			SqlTransaction transaction=null;
			try
			{
				OpenSqlConnection(cnn);
				// The delete and all four table inserts share this one transaction, so a failure
				// in any step rolls the sample back to its previous definition.
				transaction=cnn.BeginTransaction();
				delCmd.Transaction = transaction;
				delCmd.ExecuteNonQuery();
				
				// adapter.Update runs InsertCommand for rows in the Added state. Swapping
				// InsertCommand and setting its Transaction before each call sends each table
				// through its own procedure. The tables run in this order: CellContent,
				// SampleAlias, SheetAttrib, SampleFormula.
				adapter.InsertCommand = insCellContentCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "CellContent");

				adapter.InsertCommand = insSampleAliasCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SampleAlias");

				adapter.InsertCommand = insSheetAttribCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SheetAttrib");

				adapter.InsertCommand = insSampleFormulaCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SampleFormula");

				transaction.Commit();
			}
			catch
			{
				// The transaction is null only if the connection failed to open or
				// BeginTransaction threw. Every failure, whatever its cause, is reported as
				// UpdateSampleEditDataFailed.
				if(transaction!=null)
					transaction.Rollback();
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(UPDATESAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				// The close is conditional because the connection may never have opened if
				// OpenSqlConnection threw.
				if(cnn.State != ConnectionState.Closed)
				{
					cnn.Close();
				}			
			}
		}
		#endregion

		/// <summary>
		/// 追加子表时更新样表
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		public void UpdateSampleEditDataForAppendSheet(int SampleAttribID,SampleEditData data)
		{
			// Works like UpdateSampleEditData, with the same stamp precondition on the first
			// CellContent row. The difference is the delete step: inline SQL replaces the delete
			// procedure, and SheetAttrib rows are not deleted, so sheets already stored stay in
			// place while new ones are appended.
			string SampleStamp = data.Tables["CellContent"].Rows[0]["CellContentStamp"].ToString();
			if(new SampleAttribAccess(GetAccConnStr()).IsOldData(SampleAttribID, SampleStamp))
			{
				CommonException ex = new CommonException();
				ex.ErrorCause = rm.GetString(DATAOUTOFDATE);
				throw ex;
			}

			SqlConnection cnn=GetPublicDbConnection();
 
			#region --其它表删除部分的sql语句------------
			// The SELECT sets @@RowCount, and the block that follows runs only when a SampleAttrib
			// row has both this ID and a stamp equal to @SampleAttribStamp. The stamp is compared
			// as the rowversion cast to bigint and then to trimmed text. If they don't match,
			// nothing is deleted, and the inserts below still run.
			string sqlstr= 
				"select * from SampleAttrib " +
				" where ( SampleAttribID = @SampleAttribID) and " +
				"(RTRIM(CONVERT(nchar,Convert(bigint,SampleAttribStamp),121)) = @SampleAttribStamp) " + 
				" IF @@RowCount <> 0 " +
				" BEGIN " +
				"\tDELETE FROM CellContent " +
				"\tWHERE (CellID = @SampleAttribID) AND (ContentType = 'S') " +
				"\tDELETE FROM SampleAlias " +
				"\tWHERE (SampleAttribID = @SampleAttribID) " +
				"\tDELETE FROM SampleFormula " +
				"\tWHERE (SampleAttribID = @SampleAttribID) " +
				"\tUPDATE SampleAttrib " +
				"\tSET FirmCode = (select FirmCode from SampleAttrib where SampleAttribID = @SampleAttribID) " +
				"\t\twhere SampleAttribID = @SampleAttribID " +
				" END ";
            // Only CellContent rows with ContentType 'S' are removed for this sample. The UPDATE
            // assigns FirmCode its own current value, so the SampleAttrib row is written without
            // its data changing.
            SqlCommand delOtherCmd = new SqlCommand(sqlstr, cnn);
			delOtherCmd.CommandType = CommandType.Text;  
			parameter = delOtherCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			parameter = delOtherCmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar,40);
			parameter.Value = SampleStamp;
			#endregion
			SqlCommand insCellContentCmd = GetCommand("HB_SA_InsertCellContent", cnn);
			CreateParametersMapping(insCellContentCmd, "CellContent");

			SqlCommand insSampleAliasCmd = GetCommand("HB_SA_InsertSampleAlias", cnn);
			CreateParametersMapping(insSampleAliasCmd,"SampleAlias");

			SqlCommand insSheetAttribCmd = GetCommand("HB_SA_InsertSheetAttrib", cnn);
			CreateParametersMapping(insSheetAttribCmd, "SheetAttrib");

			SqlCommand insSampleFormulaCmd = GetCommand("HB_SA_InsertSampleFormula", cnn);
			CreateParametersMapping(insSampleFormulaCmd, "SampleFormula");	

			SqlTransaction transaction=null;
			try
			{
				OpenSqlConnection(cnn);
				transaction=cnn.BeginTransaction();
				delOtherCmd.Transaction = transaction;
				// The inline delete runs in the same transaction as the four adapter inserts that
				// follow, in the same table order as UpdateSampleEditData.
				delOtherCmd.ExecuteNonQuery();
				
				adapter.InsertCommand = insCellContentCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "CellContent");

				adapter.InsertCommand = insSampleAliasCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SampleAlias");

				adapter.InsertCommand = insSheetAttribCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SheetAttrib");

				adapter.InsertCommand = insSampleFormulaCmd;
				adapter.InsertCommand.Transaction = transaction;
				adapter.Update(data, "SampleFormula");

				transaction.Commit();
			}
			catch
			{
				if(transaction!=null)
					transaction.Rollback();
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(UPDATESAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(cnn.State != ConnectionState.Closed)
				{
					cnn.Close();
				}			
			}
		}
		
        #region 删除已投用的样表
        /// <summary>
        /// 删除已投用的样表
        /// </summary>
        /// <param name="SampleAttribID">样表ID</param>
        /// <param name="SampleStamp">时间戳</param>
		public void DeleteUsedSample(int SampleAttribID,string SampleStamp)
		{
			// Deletes an applied sample from both databases: its private procedure objects, its
			// BalanceDealRule and InvestFetch rows, the public records handled by
			// HB_SA_DeleteUsedSample, and its assignment data. The stamp must be current first.
			if(new SampleAttribAccess(GetAccConnStr()).IsOldData(SampleAttribID,SampleStamp))
			{
				CommonException ex = new CommonException();
				ex.ErrorCause = rm.GetString(DATAOUTOFDATE);
				throw ex;
			}

			SqlConnection cnnPublic=GetPublicDbConnection();
			// Looking up the private connection can throw PrivateDbConnectFailed before any
			// command is built.
			SqlConnection cnnPrivate	=GetPrivateDbConnection(SampleAttribID);
            SqlCommand delPrivateCmd = GetCommand("HB_SA_DeletePrivateSample", cnnPrivate);	
			parameter = delPrivateCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			// These two tables key on a text SampleID, so the integer ID is sent as its decimal
			// string, for example 12 as "12", in a 20-character NVarChar parameter.
			string strsql="delete from BalanceDealRule where SampleID=@SampleID";
			SqlCommand deleteRuletable=CreateSqlCommand(strsql,cnnPrivate);		
			parameter = deleteRuletable.Parameters.Add("@SampleID", SqlDbType.NVarChar, 20);
			parameter.Value = SampleAttribID.ToString();
			string strsql2="delete from InvestFetch where SampleID=@SampleID";
            SqlCommand deleteFetchtable = CreateSqlCommand(strsql2, cnnPrivate);	//删除抽取方法文件
			parameter = deleteFetchtable.Parameters.Add("@SampleID", SqlDbType.NVarChar, 20);
			parameter.Value = SampleAttribID.ToString();

            // The public-side delete carries the stamp, so its procedure can refuse a row whose
            // stamp changed after the IsOldData check.
            SqlCommand delPublicCmd = GetCommand("HB_SA_DeleteUsedSample", cnnPublic);
			parameter = delPublicCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			parameter = delPublicCmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar,40);
			parameter.Value = SampleStamp;
					
			SqlTransaction transactionPrivate=null;
			SqlTransaction transactionPublic=null;
			SampleAssignAccess assignDA = new SampleAssignAccess(GetAccConnStr());
			try
			{
				// Both connections are opened and both transactions begun before any statement
				// runs. A failure to open either one goes to the catch, where no transaction
				// exists yet.
				OpenSqlConnection(cnnPrivate);
				OpenSqlConnection(cnnPublic);

				transactionPrivate = cnnPrivate.BeginTransaction();
				transactionPublic  = cnnPublic.BeginTransaction();
				delPrivateCmd.Transaction = transactionPrivate;
				delPublicCmd.Transaction = transactionPublic;
				// The private procedure delete and the public delete run first, then the two
				// private table deletes. All three private statements are in transactionPrivate.
				delPrivateCmd.ExecuteNonQuery();
				delPublicCmd.ExecuteNonQuery();
				deleteRuletable.Transaction=transactionPrivate;
				deleteRuletable.ExecuteNonQuery();
				deleteFetchtable.Transaction=transactionPrivate;
				deleteFetchtable.ExecuteNonQuery();
						
				// Assignment data is deleted through SampleAssignAccess. It is called before
				// either commit, so an exception from it rolls back both transactions.
				assignDA.DeleteAssignData(SampleAttribID);

				// The private transaction is committed first, then the public one. Each database
				// has its own transaction.
				transactionPrivate.Commit();
				transactionPublic.Commit();
			}
			catch(Exception ex)
			{
				// Each non-null transaction is rolled back, and the failure is reported as
				// DeleteAppliedSampleFailed.
				if(transactionPrivate!=null)
					transactionPrivate.Rollback();
				if(transactionPublic!=null)
					transactionPublic.Rollback();
                	
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(DELETEAPPLIEDSAMPLEFAILED);
				throw e;
			}
			finally
			{
				if(cnnPrivate.State != ConnectionState.Closed)
				{
					cnnPrivate.Close();
				}
				if(cnnPublic.State != ConnectionState.Closed)
				{
					cnnPublic.Close();
				}
			}
		}
		#endregion
			
        #region 样表投用
        /// <summary>
        /// 样表投用
        /// </summary>
        /// <param name="SampleAttribID">样表ID</param>
        /// <param name="SampleStamp">时间戳</param>
		public void  SampleApply(int SampleAttribID,string SampleStamp)
		{
			// Applies (投用) a sample: checks the stamp, loads the alias rows that define its data
			// columns, validates them, generates the private-database scripts, records an
			// assignment if the sample's Apply state is "F", then runs the private scripts and the
			// public apply step in two transactions.
			if(new SampleAttribAccess(GetAccConnStr()).IsOldData(SampleAttribID,SampleStamp))
			{
				CommonException ex = new CommonException();
				ex.ErrorCause = rm.GetString(DATAOUTOFDATE);
				throw ex;
			}
			SampleEditData data =new SampleEditData();
			SqlConnection publicConnection=GetPublicDbConnection();
			SqlConnection privateConnection	=GetPrivateDbConnection(SampleAttribID);
			SqlCommand loadApplyDataCmd = GetCommand("HB_SA_LoadSampleApplyData", publicConnection);
			parameter = loadApplyDataCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			// The adapter's select command becomes the load-apply procedure, and its first result
			// set is filled into the SampleAlias table. Fill opens and closes the connection
			// itself when it starts closed; the finally block also closes it if an error left it
			// open.
			adapter.SelectCommand = loadApplyDataCmd;
			try
			{
                adapter.Fill(data, "SampleAlias");
            }
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEAPPLYDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}			
			}
			
			//样表没有取数则不能投用
			if(data.Tables["SampleAlias"].Rows.Count == 0)
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(SAMPLEHAVENOTDRAW);
				throw e;
			}

			//取数名称将作为列名和过程参数名
			foreach(DataRow aliasRow in data.Tables["SampleAlias"].Rows)
			{
				// The first SName that breaks the identifier rule aborts the apply with
				// SampleApplyFailed, before any script is built or any private object is touched.
				if(!IsColumnName(aliasRow["SName"].ToString()))
				{
					CommonException e=new CommonException();
					e.ErrorCause=rm.GetString(SAMPLEAPPLYFAILED);
					throw e;
				}
			}

			// HB_SA_DeletePrivateProcedure runs in the private transaction before the create step.
			// The generated CREATE PROCEDURE statements have no existence checks and fail if a
			// procedure of the same name is still there.
			SqlCommand dropPrivateProcedureCmd = GetCommand("HB_SA_DeletePrivateProcedure", privateConnection);	
			parameter = dropPrivateProcedureCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;

			// The two script strings are built now, outside any transaction. Building them calls
			// GetApplyedSampleSheetAttribIds and IsConsolidationSample, which open their own
			// connections.
			SqlCommand createDbObjectCmd = GetCommand("HB_SA_CreatePrivateDbObject", privateConnection);	
			parameter = createDbObjectCmd.Parameters.Add(PRIVATEDBTABLESQL, SqlDbType.Text);
			parameter.Value = GetCreatePrivateDbTableSql(SampleAttribID,data);
			parameter = createDbObjectCmd.Parameters.Add(PRIVATEDBPROCEDURESQL, SqlDbType.Text);
			parameter.Value = GetCreatePrivateDbProcedureSql(SampleAttribID,data);

			//得到样表投用状态
			string SampleApplyState=GetSampleApplyState(SampleAttribID);
			// Only Apply state "F" (upper or lower case) triggers the assignment insert. An empty
			// state returned for a missing row skips it.
			if(SampleApplyState.ToUpper()=="F")
			{
				SampleAttribAccess sampleAccess=new SampleAttribAccess(GetAccConnStr());
				SampleAttribData sampleAttribData=sampleAccess.LoadSampleAttribByID(SampleAttribID);
				SampleAssignData assignData=new SampleAssignData();
				System.Data.DataTable assigntable;
				System.Data.DataRow rowAssign;
				assigntable=assignData.Tables["SampleOperate"];
				rowAssign=assigntable.NewRow();
				// The assignment row records operator "demo", the sample's FirmCode from
				// SampleAttrib, the current time and IsMustAudite "N". It is inserted here, before
				// the transactional block below, and is not part of it.
				rowAssign["OperatorID"]="demo";
				rowAssign["SampleID"]=SampleAttribID;
				rowAssign["AssignFirmCode"]=(string)sampleAttribData.Tables["SampleAttrib"].Rows[0]["FirmCode"];
				rowAssign["AssignTime"]=DateTime.Now;
				rowAssign["IsMustAudite"]="N";
				assigntable.Rows.Add(rowAssign);
				SampleAssignAccess sampleAssignAccess=new SampleAssignAccess(GetAccConnStr());
				sampleAssignAccess.InsertSampleAssign(assignData);
			}

            
			// The public apply procedure receives the stamp, like the other public write
			// procedures.
			SqlCommand sampleToPublicDBCmd = GetCommand("HB_SA_SampleApplyToPublicDB", publicConnection);
			parameter = sampleToPublicDBCmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID ;
			parameter = sampleToPublicDBCmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40);
			parameter.Value = SampleStamp;

			SqlTransaction privateTransaction = null;
			SqlTransaction publicTransaction = null;

			try
			{
				OpenSqlConnection(privateConnection);
				OpenSqlConnection(publicConnection);
				
				// Both transactions are begun only after both connections open. The private one
				// covers the drop and create steps; the public one covers only the apply step.
				privateTransaction = privateConnection.BeginTransaction();
				publicTransaction  = publicConnection.BeginTransaction();				

				dropPrivateProcedureCmd.Transaction=privateTransaction;
				createDbObjectCmd.Transaction = privateTransaction;
				sampleToPublicDBCmd.Transaction = publicTransaction;

				// Order matters: the old procedures are dropped before the new ones are created.
				// The public record is marked last, so a failed create never reaches the public
				// update.
				dropPrivateProcedureCmd.ExecuteNonQuery();
				createDbObjectCmd.ExecuteNonQuery();
				sampleToPublicDBCmd.ExecuteNonQuery();
				
				// The private commit comes first, then the public one. Any failure before that
				// rolls both back and is reported as SampleApplyFailed.
				privateTransaction.Commit();
				publicTransaction.Commit();
			}
			catch(Exception ex)
			{
				if(privateTransaction!=null)
					privateTransaction.Rollback();
				if(publicTransaction!=null)
					publicTransaction.Rollback();
                	
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(SAMPLEAPPLYFAILED);
				throw e;
			}
			finally
			{
				if(privateConnection.State != ConnectionState.Closed)
				{
					privateConnection.Close();
				}
				if(publicConnection.State != ConnectionState.Closed)
				{
					publicConnection.Close();
				}
			}
		}
		#endregion
		
        #region 得到合并样表数据
        /// <summary>
        /// 得到合并样表数据
        /// </summary>
        /// <param name="SampleAttribID">合并样表ID</param>
        /// <returns>合并样表数据对象</returns>
		
		public SampleEditData GetConsolidationSampleEditData(int SampleAttribID)
		{
			// Loads the two result sets of HB_SA_GetConsolidationSampleEditData into SampleAlias
			// and SheetAttrib, in that order. Other tables of the returned SampleEditData stay
			// empty.
			SampleEditData data =new SampleEditData();
			SqlConnection cnn=GetPublicDbConnection();
            SqlCommand cmd = GetCommand("HB_SA_GetConsolidationSampleEditData", cnn);
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID,SqlDbType.Int);
			parameter.Value=SampleAttribID;
			adapter.SelectCommand=cmd;
			// Mappings left on the shared adapter by an earlier read are cleared first, so
			// "Table" can be mapped again.
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table","SampleAlias");
			adapter.TableMappings.Add("Table1","SheetAttrib");
			try
			{
				adapter.Fill(data);
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			return data;
		}

		/// <summary>
		/// 根据样表ID获取样表sheetAtteributeData
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>获取的样表sheetAtteributeData</returns>
		public SampleEditData GetConsolidationSampleSheetAttributeData(string sampleID)
		{
			// Returns only the sheets of the sample whose Symbol is 'H', ordered by SOrder, in the
			// SheetAttrib table. The ID arrives as a string and is sent as NVarChar(40), so SQL
			// Server compares it with the integer column after an implicit conversion.
			SampleEditData data =new SampleEditData();
			SqlConnection cnn=GetPublicDbConnection();
			string strSql = "SELECT SheetAttribID, SampleAttribID, SName, SOrder, Symbol, CaleOrder";
					strSql+="\tFROM SheetAttrib";
					strSql+=" WHERE (SampleAttribID = @SampleAttribID AND (Symbol = 'H')) order by SOrder";
			SqlCommand cmd = CreateSqlCommand();
			cmd.CommandText = strSql;
			cmd.CommandType = CommandType.Text;
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.NVarChar, 40);
			// A null ID is sent as an empty string, not as DBNull.
			parameter.Value = sampleID==null ? string.Empty : sampleID;
			cmd.Connection=cnn;
			adapter.SelectCommand = cmd;
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table","SheetAttrib");
			try
			{
				adapter.Fill(data);
			}
			catch
			{
				CommonException e = new CommonException();
				e.ErrorCause = rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			return data;
		}
        #endregion

        #region 得到样表数据对象
        /// <summary>
        /// 得到样表数据对象
        /// </summary>
        /// <param name="SampleAttribID">样表ID</param>
        /// <returns>样表数据对象</returns>
			
		public SampleEditData GetSampleEditData(int SampleAttribID)
		{
			// Reads the whole editable definition through one procedure whose four result sets
			// CreateDbMapping routes to CellContent, SampleAlias, SampleFormula and SheetAttrib.
			SampleEditData data =new SampleEditData();
			SqlConnection cnn=GetPublicDbConnection();
            SqlCommand cmd = GetCommand("HB_SA_GetSampleEditData", cnn);
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID,SqlDbType.Int);
			parameter.Value=SampleAttribID;
			adapter.SelectCommand=cmd;
			CreateDbMapping();
			try
			{
				adapter.Fill(data);
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			return data;
		}
		#endregion

		//得到sheet属性ByOrder
		public SampleEditData GetSampleSheetAttribDataBySOrder(int SampleAttribID)
		{
			// Returns every sheet of the sample in SOrder order. Unlike the consolidation read, it
			// applies no Symbol filter.
			SampleEditData data =new SampleEditData();
			SqlConnection cnn=GetPublicDbConnection();
			string strSql="SELECT SheetAttribID, SampleAttribID, SName, SOrder, Symbol, CaleOrder";
			strSql+="\tFROM SheetAttrib";
			strSql+=" WHERE SampleAttribID = @SampleAttribID Order by SOrder";
			SqlCommand cmd = CreateSqlCommand();
			cmd.Connection = cnn;
			cmd.CommandText = strSql;
			cmd.CommandType = CommandType.Text;
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID;
			
			adapter.SelectCommand = cmd;
			CreateDbMapping();
			try
			{
                // Fill is given the DataTable itself, so rows go straight into SheetAttrib
                // whatever the table mappings say.
                adapter.Fill(data.Tables["SheetAttrib"]);
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			return data;
		}

		/// <summary>
		/// 获取已投用样表的子表名称，以逗号分隔
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>子表名称列表</returns>
		public string GetApplyedSampleSheetAttribNames(int SampleAttribID)
		{
			// Returns the names of the sheets that already have a content table in the private
			// database, joined by commas in SOrder order. For example, ID list "5,7" with names A
			// and B gives "A,B". With no such tables the ID list is empty, no IN filter is added,
			// and the names of every sheet of the sample are returned.
			string sheetAttribs=GetApplyedSampleSheetAttribIds(SampleAttribID);
			SampleEditData data =new SampleEditData();
			string strSql="Select * from SheetAttrib Where SampleAttribID=@SampleAttribID";
			// The ID list is put straight into the SQL text. It comes from
			// GetApplyedSampleSheetAttribIds, which builds it from the numeric suffixes of table
			// names.
			if(sheetAttribs!=String.Empty)
				strSql=strSql + " and SheetAttribID IN(" + sheetAttribs + ")";
			strSql+=" order by SOrder";
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd = CreateSqlCommand(strSql,cnn);
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID,SqlDbType.Int);
			parameter.Value=SampleAttribID;
			adapter.SelectCommand=cmd;
			try
			{
				adapter.Fill(data.Tables["SheetAttrib"]);
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			// The names are joined with a comma before each one except the first, so no trailing
			// separator is left and no rows give an empty string.
			int i=data.Tables["SheetAttrib"].Rows.Count;
			string str=String.Empty;
			for(int j=0; j<i; j++)
			{
				if(str!=String.Empty) str+=",";
				str+=data.Tables["SheetAttrib"].Rows[j]["SName"].ToString();
			}
			return str;
		}
		

		private string GetApplyedSampleSheetAttribIds(int SampleAttribID)
		{
			// Finds the sheet IDs of the content tables that exist in the sample's private
			// database by reading sysobjects. Each name that begins with the prefix has the prefix
			// cut off and the remainder appended with a comma. For sample 12 with tables
			// Content_12_5 and Content_12_7 the query returns "5,7,", and the method returns
			// "5,7".
			string str=string.Empty;
			DataSet ds=new SampleEditData();
			SqlConnection cnnPublic=GetPublicDbConnection();
			//读取有关sheet数据
			string strSql="declare @strSheetIDs varchar(8000) "+
				"select @strSheetIDs='' "+
				"select @strSheetIDs = @strSheetIDs " +
				" + convert(varchar,(right(name,len(name)-len(@TablePrefix)))) + ',' from sysobjects where name like replace(@TablePrefix,'_','[_]') + '%' "+
				"select @strSheetIDs";
			SqlConnection cnnPrivate	=GetPrivateDbConnection(SampleAttribID);
			SqlCommand cmd = new SqlCommand(strSql, cnnPrivate);
			parameter = cmd.Parameters.Add("@TablePrefix", SqlDbType.NVarChar, 128);
			// LIKE treats "_" as a single-character wildcard, so each "_" in the prefix is
			// bracketed in the query to match only itself.
			parameter.Value = "Content_"+SampleAttribID+"_";
			try
			{
				cnnPrivate.Open();
				// The accumulator is varchar(8000), so a very long ID list is cut off at that
				// length by the server. A null result leaves the empty string.
				object obj=cmd.ExecuteScalar();
				if(obj!=null)
				{
					str=obj.ToString();
					// Drops the trailing comma that the SQL concatenation leaves after the last
					// ID. An empty result stays empty.
					if(str.Length>0)
					str=str.Substring(0,str.Length-1);
				}
				cnnPrivate.Close();
			}
			catch
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}			
			}
			return str;
		}
	
		
		/// <summary>
		/// 判断名称是否符合T-SQL常规标识符规则
		/// </summary>
		/// <param name="name">名称</param>
		/// <returns>是否符合</returns>
		private static bool IsColumnName(string name)
		{
			// Checks a name against the T-SQL regular-identifier shape, because alias names are
			// used as column and parameter names in the generated scripts. Null or empty fails.
			// The first character must be a letter, '_' or '#'. The rest may be letters, digits,
			// '_', '@', '#' or '$'. "Total_1" passes, while "1Total" and "a-b" fail.
			if(name == null || name.Length == 0)
				return false;
			char first = name[0];
			// char.IsLetter accepts any Unicode letter, so Chinese names pass.
			if(!(char.IsLetter(first) || first == '_' || first == '#'))
				return false;
			for(int k = 1; k < name.Length; k++)
			{
				char c = name[k];
				if(!(char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$'))
					return false;
			}
			return true;
		}

		/// <summary>
		/// 获取样表投用状态
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>样表投用状态</returns>
		private string GetSampleApplyState(int SampleAttribID)
		{
			// Reads the SampleAttrib.Apply value with surrounding spaces trimmed. A missing row
			// gives null from ExecuteScalar, so the empty string is returned. Errors are reported
			// as GetSampleEditDataFailed.
			string str=string.Empty;
			DataSet ds=new SampleEditData();
			SqlConnection cnnPublic=GetPublicDbConnection();
			string strSql=""+
				" SELECT Apply FROM SampleAttrib"+
				" WHERE (SampleAttribID = @SampleAttribID)";
			SqlCommand cmd = new SqlCommand(strSql, cnnPublic);
			parameter = cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID;
			try
			{
				cnnPublic.Open();
				object obj=cmd.ExecuteScalar();
				if(obj!=null)
				{
					str=obj.ToString().Trim();
				}
				cnnPublic.Close();
			}
			catch
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}			
			}
			return str;
		}

		/// <summary>
		/// 获取子表ID值数组
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>子表ID数组</returns>
		public string[] GetConsolidationSampleSheetArrayData(int SampleAttribID)
		{
			// Returns the SheetAttribID values of the sample's 'H' sheets as strings, in SOrder
			// order. A sample with no such sheet gives an empty array, not null.
			SampleEditData data =new SampleEditData();
			string strSql="Select * from SheetAttrib Where SampleAttribID=@SampleAttribID and Symbol = 'H' order by SOrder";
			SqlConnection cnn=GetPublicDbConnection();
			
			SqlCommand cmd = CreateSqlCommand(strSql,cnn);
            parameter = cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value =SampleAttribID; 
			adapter.SelectCommand=cmd;
			try
            {
                adapter.Fill(data.Tables["SheetAttrib"]);
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			int i=data.Tables["SheetAttrib"].Rows.Count;
			string[] str=new string[i];
			for(int j=0;j<i;j++)
			{
				str[j]=data.Tables["SheetAttrib"].Rows[j]["SheetAttribID"].ToString();
			}
			return str;
		}
		//更新样表单元格内容
		public void UpdateSampleCellData(int sampleID, string cellContent, ref string timeStamp)
		{
			// The cell blob arrives base64-encoded. A malformed string throws FormatException
			// here, before any connection is made and outside the try, so it is not wrapped in a
			// CommonException.
			byte[] content = Convert.FromBase64String(cellContent);
			SqlConnection cnn=GetPublicDbConnection();
			SqlTransaction transaction = null;
                SqlCommand cmd = GetCommand("HB_SA_UpdateCellContent", cnn);
			parameter = cmd.Parameters.Add(CELLID, SqlDbType.Int);
			parameter.Value = sampleID ;
			parameter = cmd.Parameters.Add(CONTENT, SqlDbType.Image);
			parameter.Value = content;
			// The stamp is InputOutput: the caller's current stamp goes in, and the procedure's
			// new stamp comes back in the same parameter.
			SqlParameter p = new SqlParameter(CELLCONTENTSTAMP, SqlDbType.NVarChar, 40);
			p.Value = timeStamp;
			p.Direction = ParameterDirection.InputOutput;
			cmd.Parameters.Add(p);


			try
			{
				OpenSqlConnection(cnn);
				transaction= cnn.BeginTransaction();
				cmd.Transaction = transaction;
				// The affected-row count decides the outcome. Exactly one updated row means the
				// stamp matched, and the caller's timeStamp is replaced with the returned value.
				// Any other count raises DataOutOfDate.
				int res = cmd.ExecuteNonQuery();
				string timestamp=SYDAFENString.ToString(cmd.Parameters[CELLCONTENTSTAMP].Value);
				transaction.Commit();
				if(res==1)
					timeStamp=timestamp;
				else 
				{
					CommonException e=new CommonException();
					e.ErrorCause=rm.GetString(DATAOUTOFDATE);
					throw e;
				}
			}
			catch
			{
				// After Commit, SqlTransaction.Connection is null, so this check skips Rollback on
				// a transaction that has already been committed.
				if(transaction!=null && transaction.Connection!=null)
					transaction.Rollback();
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(UPDATESAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(cnn.State != ConnectionState.Closed)
				{
					cnn.Close();
				}			
			}
		}

		public SampleEditData GetSampleCellAndTimeStampByID(int sampleID)
		{
			// Loads the sample's CellContent rows with the stamp as text: the rowversion is cast
			// to bigint and then to trimmed nchar, the same form that the stamp comparisons in the
			// append-sheet delete use.
			SampleEditData data =new SampleEditData();
			#region sql statement
			string strSql=
				" SELECT C.CellContentID, C.CellID, C.Content," +
				"RTRIM(CONVERT(nchar, CONVERT(bigint, C.CellContentStamp), 121)) AS CellContentStamp ";
			strSql+=" FROM CellContent C"+
				"\tWHERE C.CellID = @CellID";
			#endregion
			SqlCommand cmd = CreateSqlCommand();
			cmd.CommandText = strSql;
			cmd.CommandType = CommandType.Text;
			parameter = cmd.Parameters.Add(CELLID, SqlDbType.Int);
			parameter.Value = sampleID;
			cmd.Connection=GetPublicDbConnection();
			adapter.SelectCommand=cmd;
			try
			{
				adapter.Fill(data,"CellContent");
			}
			catch
			{
				CommonException e=new CommonException();
				e.ErrorCause=rm.GetString(GETSAMPLEEDITDATAFAILED);
				throw e;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State != ConnectionState.Closed)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
			return data;
		}
			
			
		#region 创建样表业务数据时用的数据表结构和存储过程脚本
		/// <summary>
		/// 创建样表业务数据时用的数据表结构脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建表脚本</returns>
		private string GetCreatePrivateDbTableSql(int SampleAttribID, SampleEditData data)
		{
			// Joins, in order: CREATE TABLE statements for the content tables of new sheets, then
			// guarded creates for the Surface, Process, DraftDefine, Invest, Sell, Trade,
			// EliminationVoucher, EliminationVoucherItem and ReadyRate tables. Every piece after
			// the content tables is wrapped in IF NOT EXISTS, so applying again leaves those
			// tables and their data in place.
			string sqlStr="";
			StringBuilder SqlStrBld=new StringBuilder(sqlStr);		
			SqlStrBld.Append(GetCreateContentTableSql(SampleAttribID,data));
			SqlStrBld.Append(GetCreateSurfaceTableSql(SampleAttribID));		
			SqlStrBld.Append(GetCreateProcessTableSql(SampleAttribID));
			SqlStrBld.Append(GetCreateSampleDraftDefineTable(SampleAttribID));
			SqlStrBld.Append(GetCreateSampleInvestTable(SampleAttribID));
			SqlStrBld.Append(GetCreateSampleSellTable(SampleAttribID));
			SqlStrBld.Append(GetCreateSampleTradeTable(SampleAttribID));
			SqlStrBld.Append(GetEVCreateEliminationVoucherTableProcedure(SampleAttribID));
			SqlStrBld.Append(GetEVCreateEliminationVoucherItemTableProcedure(SampleAttribID));
			SqlStrBld.Append(GetCreateReadyRateTable(SampleAttribID));
			return SqlStrBld.ToString();
		}
		
		/// <summary>
		/// 创建样表各子表脚本
		/// </summary>
		/// <returns>创建表脚本</returns>
		private string GetCreateContentTableSql(int SampleAttribID, SampleEditData data)
		{
			// Builds one CREATE TABLE per sheet in the SampleAlias rows that has no
			// Content_<sample>_<sheet> table yet. Rows of one sheet must be adjacent, because a
			// new table starts whenever SheetAttribID differs from the previous row's.
			string sqlStr=string.Empty;
			string sqlStr1="";
			// Wrapping the list in commas lets IndexOf match whole IDs. In ",5,7,", a search for
			// ",7," finds the table, while ",8," and ",57," do not.
			string strSheetIds=","+this.GetApplyedSampleSheetAttribIds(SampleAttribID)+",";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					if(strSheetIds.IndexOf(","+sheetID.ToString()+",")<0)//判断只创建新增的子表
					{
						string sheetTableName="Content_"+SampleAttribID.ToString()+"_"+sheetID.ToString();
						if(sqlStr!=string.Empty)
						{
							// Before a new table starts, the trailing comma of the previous
							// table's last column is replaced by ")". The statements follow each
							// other with no separator between them.
							sqlStr =sqlStr.Substring(0,sqlStr.Length-1)+")";
						}
						sqlStr+="Create Table "+sheetTableName+"(";
						// Index statements are collected separately and appended after every
						// CREATE TABLE, so each index is created once its table exists. For sample
						// 12, sheet 5, this gives IX_Content_12_5 on Content_12_5(SurfaceID).
						sqlStr1+="\nCREATE  CLUSTERED  INDEX IX_Content_"+SampleAttribID.ToString()+"_"+sheetID.ToString()+" ON Content_"+SampleAttribID.ToString()+"_"+sheetID.ToString()+"(SurfaceID) ";

						// Every content table starts with an identity column named after the
						// table, for example Content_12_5_ID, followed by the SurfaceID, Grade,
						// ModeType and ModeID columns, and then one column per alias.
						sqlStr=sqlStr+sheetTableName+"_ID int IDENTITY (1, 1) NOT NULL,SurfaceID int,Grade int,ModeType nchar(1) COLLATE Chinese_PRC_CI_AS,ModeID int,";
						// SType "D" gives a Decimal(16,4) column; any other value gives
						// nvarchar(40). Rows of the same sheet take the same choice in the else
						// branch below.
						if(row["SType"].ToString()=="D")
						{
							sqlStr=sqlStr+row["SName"].ToString()+" Decimal(16,4),";
						}
						else
						{
							sqlStr=sqlStr+row["SName"].ToString()+" nvarchar(40) COLLATE Chinese_PRC_CI_AS,";
						}
					}
				}
				else
				{
					if(strSheetIds.IndexOf(","+sheetID.ToString()+",")<0)//判断只创建新增的子表
					{
						if(row["SType"].ToString()=="D")
						{
							sqlStr=sqlStr+row["SName"].ToString()+" Decimal(16,4),";
						}
						else
						{
							sqlStr=sqlStr+row["SName"].ToString()+" nvarchar(40) COLLATE Chinese_PRC_CI_AS,";
						}
					}
				}
			}
			// Closes the last table's column list. If every sheet already exists, sqlStr stays
			// empty and only the separator is returned.
			if(sqlStr!=string.Empty)
			{
				sqlStr=sqlStr.Substring(0,sqlStr.Length-1)+")";
			}
			return sqlStr+"\n "+sqlStr1;
		}

		/// <summary>
		/// 创建样表主表脚本
		/// </summary>
		/// <returns>创建样表主表脚本</returns>
		private string GetCreateSurfaceTableSql(int SampleAttribID)
		{
			// Creates Surface_<sample> only if no user table of that name exists. Its timestamp
			// column STimeStamp is the value the generated procedures compare for concurrency.
			string sqlStr;
			sqlStr="IF NOT Exists(select * from dbo.sysobjects " +
				" where id = object_id(N'[dbo].[Surface_"+SampleAttribID.ToString()+"]') " +
				" and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
				"BEGIN " +
				" Create Table Surface_"+SampleAttribID.ToString()+" (SurfaceID int IDENTITY (1, 1) "+
				"NOT NULL , " +
				"ReportFirmCode nvarchar(20) COLLATE Chinese_PRC_CI_AS Null, "+
				"ReportFirmName nvarchar(40) COLLATE Chinese_PRC_CI_AS DEFAULT '''', "+
				"TypeValue nvarchar(40) COLLATE Chinese_PRC_CI_AS DEFAULT '''', "+
				"SType nchar(1) COLLATE Chinese_PRC_CI_AS, "+
				"STimeStamp Timestamp, " +
				"SDealFirmCode nvarchar(20) COLLATE Chinese_PRC_CI_AS, "+
				"ReportNote nvarchar(511) DEFAULT '''', Version int) " +
				"END ";

			return sqlStr;
		}
		
		/// <summary>
		/// 创建样表过程表脚本
		/// </summary>
		/// <returns>创建样表过程表脚本</returns>
		private string GetCreateProcessTableSql(int SampleAttribID)
		{
			// The Process table holds one state row per Surface row, with reporter, checker and
			// sender fields and their times. Its ProcessStamp rowversion is matched by the delete
			// and state-update procedures.
			string sqlStr;
			sqlStr="IF NOT Exists " +
				"(select * from dbo.sysobjects " +
				" where id = object_id(N'[dbo].[Process_"+SampleAttribID.ToString()+"]') " +
				" and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
				"BEGIN " +
				" Create Table Process_"+SampleAttribID.ToString()+" (ProcessID int IDENTITY "+
				"(1, 1) NOT NULL, SurfaceID int, State nchar(1) COLLATE Chinese_PRC_CI_AS, "+
				"Reporter nvarchar(20) COLLATE Chinese_PRC_CI_AS DEFAULT '''', ReportTime\tDateTime, "+
				"Checker nvarchar(20) COLLATE Chinese_PRC_CI_AS DEFAULT '''', CheckTime DateTime, "+
				"Sender nvarchar(20) COLLATE Chinese_PRC_CI_AS DEFAULT '''', SendTime DateTime, "+
				"ProcessStamp TimeStamp) "+
				"END ";
			return sqlStr;
		}

		/// <summary>
		/// 创建抽取规则脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建表脚本</returns>
		public string  GetCreateSampleDraftDefineTable(int SampleAttribID)
		{
			// The clustered index is created in the same BEGIN…END block, so it is built only when
			// the table itself is created.
			string sqlStr;			
			sqlStr="IF NOT Exists (select * from dbo.sysobjects  " +
				"where id = object_id(N'[dbo].[DraftDefine_"+SampleAttribID.ToString()+"]')  "+
				"and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
				"BEGIN "+
				"Create Table DraftDefine_"+SampleAttribID.ToString()+"(DraftDefineID int IDENTITY (1, 1) NOT NULL,"+
				"DraftItemName nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"AliasName nvarchar(40) COLLATE Chinese_PRC_CI_AS NOT NULL ,"+
				"SName nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL\t,"+
				"CellCoor nVarchar(30) COLLATE Chinese_PRC_CI_AS NOT NULL ,"+
				"ShowType nchar(1) COLLATE Chinese_PRC_CI_AS NOT NULL ,"+
				"ColidateItemCode nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL,"+
				"ColidateItemName nvarchar(50) COLLATE Chinese_PRC_CI_AS NULL,"+
				"ColidateDirection nchar(1) COLLATE Chinese_PRC_CI_AS NULL,"+
				"IsFormulaCell nchar(1) COLLATE Chinese_PRC_CI_AS NOT NULL)"+
				"CREATE CLUSTERED INDEX IX_DraftDefine_"+SampleAttribID+" ON dbo.DraftDefine_"+SampleAttribID+"(DraftDefineID) ON [PRIMARY] "+
				"END ";

			return sqlStr;
		}

		/// <summary>
		/// 创建投资数据表脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建表脚本</returns>
		public string  GetCreateSampleInvestTable(int SampleAttribID)
		{
			// Invest, Sell, Trade and ReadyRate tables key their rows on SurfaceID with no
			// identity column of their own. Like the other fixed tables, each is created only when
			// missing.
			string sqlStr;
			sqlStr="IF NOT Exists(select * from dbo.sysobjects  "+
				"where id = object_id(N'[dbo].[Invest_"+SampleAttribID.ToString()+"]')  "+
				"and OBJECTPROPERTY(id, N'IsUserTable') = 1) BEGIN Create Table Invest_"+SampleAttribID.ToString()+"("+
				"SurfaceID   int  NOT NULL ,"+
				"SelfFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"SelfFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"OtherFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"OtherFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"InvestShare   decimal (18, 5) NULL ,"+
				"InvestValue   decimal (18, 5) NULL ,"+
				"InvestDevalueArranged   decimal (18, 5) NULL"+
				",InvestmentIncome   decimal (18, 5) NULL"+
				",AccountingMethod   tinyint NULL) END ";

			return sqlStr;
		}

		/// <summary>
		/// 创建销售数据表脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建表脚本</returns>
		public string GetCreateSampleSellTable(int SampleAttribID)
		{
			string sqlStr;
			sqlStr="IF NOT Exists(select * from dbo.sysobjects  "+
				"where id = object_id(N'[dbo].[Sell_"+SampleAttribID.ToString()+"]')  "+
				"and OBJECTPROPERTY(id, N'IsUserTable') = 1) BEGIN Create Table Sell_"+SampleAttribID.ToString()+"("+
				"SurfaceID   int  NOT NULL ,"+
				"SelfFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"SelfFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"OtherFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"OtherFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"SellIncome   decimal (18, 5) NULL ,"+
				"SellGrossProfitsRate   decimal (18, 5) NULL ,"+
				"SellInnerStock   decimal (18, 5) NULL "+
				") END ";

			return sqlStr;
		}

		/// <summary>
		/// 创建交易数据表脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建表脚本</returns>
		public string  GetCreateSampleTradeTable(int SampleAttribID)
		{
			string sqlStr;
			sqlStr="IF NOT Exists(select * from dbo.sysobjects  "+
				"where id = object_id(N'[dbo].[Trade_"+SampleAttribID.ToString()+"]')  "+
				"and OBJECTPROPERTY(id, N'IsUserTable') = 1) BEGIN Create Table Trade_"+SampleAttribID.ToString()+"("+
				"SurfaceID   int  NOT NULL ,"+
				"SelfFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"SelfFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"OtherFirmCode   nvarchar(20) COLLATE Chinese_PRC_CI_AS  NULL ,"+
				"OtherFirmName   nvarchar(40) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"ItemCode   nvarchar  (20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"TradeValue   decimal (18, 5) NULL ) END ";

			return sqlStr;
		}

		/// <summary>
		/// 创建权益金表脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建表脚本</returns>
		public string GetCreateReadyRateTable(int SampleAttribID)
		{
			string sqlStr;
			sqlStr="IF NOT Exists(select * from dbo.sysobjects  "+
				"where id = object_id(N'[dbo].[ReadyRate_"+SampleAttribID.ToString()+"]')  "+
				"and OBJECTPROPERTY(id, N'IsUserTable') = 1) BEGIN Create Table ReadyRate_"+SampleAttribID.ToString()+"("+
				"SurfaceID   int  NOT NULL ,"+
				"ItemCode   nvarchar  (20) COLLATE Chinese_PRC_CI_AS NULL ,"+
				"ReadyRateValue   decimal (18, 5) NOT NULL ) END ";
			return sqlStr;
		}
		/// <summary>
		/// Creates the voucher header table for the sample if it is missing. VoucherTimeStamp is
		/// the rowversion that the update procedures below compare as text.
		/// </summary>
		public string GetEVCreateEliminationVoucherTableProcedure(int sampleID)
		{
				string sqlString = "if not exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EliminationVoucher_"+
					sampleID.ToString()+
					"]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\n BEGIN CREATE TABLE [dbo].[EliminationVoucher_"+sampleID.ToString()+"] (\n"+
					"[EliminationVoucherID] [int] IDENTITY (1, 1) NOT NULL ,\n"+
					"[ConsolidateInstanceID] [int] NOT NULL ,\n"+
					"[VoucherCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[VoucherSort] [nchar] (1) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[EliminationRelateID] [int] NULL ,\n"+
					"[Status] [nchar] (1) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[DateFill] [datetime] NOT NULL ,\n"+
					"[Filler] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[FirmCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[FirmName] [nvarchar] (40) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
					"[During] [nvarchar] (40) NULL ,\n"+
					"[VoucherTimeStamp] [timestamp] NOT NULL ,\n"+
					"[OtherFirmCode] [nvarchar] (20) NULL ,\n"+
					"[OtherFirmName] [nvarchar] (20) NULL \n) ON [PRIMARY]\n END ";
				return sqlString;
		}
		/// <summary>
		/// Voucher item table for the sample. EliminationVoucherID links each item to a header row,
		/// but no foreign key is declared.
		/// </summary>
		public string GetEVCreateEliminationVoucherItemTableProcedure(int sampleID)
		{
				return "if not exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EliminationVoucherItem_"+
					sampleID.ToString()+
					"]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\n BEGIN CREATE TABLE [dbo].[EliminationVoucherItem_"+sampleID.ToString()+"] (\n"+
				"[VoucherItemID] [int] IDENTITY (1, 1) NOT NULL ,\n"+
				"[EliminationVoucherID] [int] NOT NULL ,\n"+
				"[VoucherSummary] [nvarchar] (100) COLLATE Chinese_PRC_CI_AS NULL ,\n"+
				"[ConsolidateItemCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
				"[ConsolidateItemName] [nvarchar] (40) COLLATE Chinese_PRC_CI_AS NOT NULL ,\n"+
				"[DebtorMoney] [money] NULL ,\n"+
				"[LenderMoney] [money] NULL ,\n"+
				"[OtherFirmCode] [nvarchar] (20) NULL ,\n"+
				"[OtherFirmName] [nvarchar] (20) NULL \n) ON [PRIMARY]\n END ";
		}
		#endregion
		
		#region 创建样表过程脚本
		/// <summary>
		/// 创建样表过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建过程脚本</returns>
		private string GetCreatePrivateDbProcedureSql(int SampleAttribID, SampleEditData data)
		{
			// Each builder returns an EXECUTE('CREATE PROCEDURE …') statement. CREATE PROCEDURE
			// must begin its own batch, so wrapping it in EXECUTE lets every procedure sit in one
			// script that is sent as a single parameter. Inside the quoted text, quotes are
			// doubled, as in ''3''.
			string sqlStr="";
			StringBuilder SqlStrBld=new StringBuilder(sqlStr);
			SqlStrBld.Append(GetInsertSampleDataProcedure(SampleAttribID, data)+"\n");
			SqlStrBld.Append(GetUpdateSurfaceDataProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetInsertSurfaceDataProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectSurfaceDataProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectProcessStampProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectSurfaceDataByPeriodProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectPeriodReportListProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectFirmReportListProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetUpdateProcessDataProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetDeleteSampleDataProcedure(SampleAttribID,data) + "\n");
			SqlStrBld.Append(GetDeleteContentDataProcedure(SampleAttribID,data) + "\n");
			SqlStrBld.Append(GetIsExistDataProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(GetSelectPeriodReportListByAnalyseProcedure(SampleAttribID) + "\n");
			SqlStrBld.Append(this.GetDraftDefineDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetDeleteDraftDefineDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInsertDraftDefineDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInvestDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetSellDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetTradeDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetReadyRateDataDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetPeriodInvestDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetPeriodSellDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetPeriodTradeDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetPeriodReadyRateDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInsertInvestDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInsertSellDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInsertTradeDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetInsertReadyRateDataProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetReportFirmListProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetSelectConsolidateItemForPeriodData(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetSelectReportFirmListForPeriodData(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetDeleteConsolidateDataProcedure(SampleAttribID.ToString(),data) + "\n");
			SqlStrBld.Append(this.GetDeleteConsolidateDataBySortProcedure(SampleAttribID.ToString(),data) + "\n");
			SqlStrBld.Append(this.GetEVDeleteVoucherItemByVoucherIDProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVInsertBatchVoucherProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVInsertBatchVoucherItemProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVInsertSingleVoucherProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVInsertSingleVoucherItemProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVUpdateSingleVoucherProcedure(SampleAttribID.ToString()) + "\n");
			SqlStrBld.Append(this.GetEVUpdateSingleManualVoucherStatusProcedure(SampleAttribID.ToString()) + "\n");
			return SqlStrBld.ToString();
		}

		/// <summary>
		/// 创建样表插入过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建样表插入过程脚本</returns>
		private string GetInsertSampleDataProcedure(int SampleAttribID, SampleEditData data)
		{
			// Builds one HB_RP_InsertContent_<sample>_<sheet>Data procedure per sheet from the
			// adjacent alias rows. sqlStr1 holds the parameter list, sqlStr2 the INSERT column
			// list and sqlStr3 the SELECT value list. All three grow row by row and are joined
			// when the sheet ends.
			string sqlStr="";
			string sqlStr1="";
			string sqlStr2="";
			string sqlStr3="";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					// The four fixed parameters are declared nvarchar(40) and default to NULL. SQL
					// Server converts them when inserting into the int and nchar columns of the
					// content table.
					sqlStr1=sqlStr1+"EXECUTE('CREATE PROCEDURE HB_RP_InsertContent_"+SampleAttribID+"_"+sheetID+"Data \n";
					sqlStr1=sqlStr1+"    @SurfaceID nvarchar(40)\t= NULL,\n";
					sqlStr1=sqlStr1+"    @Grade     nvarchar(40)\t= NULL,\n";
					sqlStr1=sqlStr1+"    @ModeType  nvarchar(40)\t= NULL,\n";
					sqlStr1=sqlStr1+"    @ModeID    nvarchar(40)\t= NULL,\n";
					sqlStr2=sqlStr2+"AS \n    SET NOCOUNT ON \n    BEGIN TRANSACTION  \n";
					sqlStr2=sqlStr2+"    INSERT Content_"+SampleAttribID+"_"+sheetID+"(\n";
					sqlStr2=sqlStr2+"        SurfaceID,\n";
					sqlStr2=sqlStr2+"        Grade,\n";
					sqlStr2=sqlStr2+"        ModeType,\n";
					sqlStr2=sqlStr2+"        ModeID,\n";
					sqlStr3=sqlStr3+")\n";
					sqlStr3=sqlStr3+"    SELECT\n";
					sqlStr3=sqlStr3+"        @SurfaceID,\n";
					sqlStr3=sqlStr3+"        @Grade,\n";
					sqlStr3=sqlStr3+"        @ModeType,\n";
					sqlStr3=sqlStr3+"        @ModeID,\n";
					// Decimal aliases become DECIMAL(18,5) parameters and others nvarchar(40). All
					// default to NULL, so callers may pass any subset.
					if(row["SType"].ToString()=="D")
					{
						sqlStr1=sqlStr1+"    @"+row["SName"].ToString()+" DECIMAL(18,5) = NULL,\n";
					}
					else
					{
						sqlStr1=sqlStr1+"    @"+row["SName"].ToString()+" nvarchar(40) = NULL,\n";
					}
					sqlStr2=sqlStr2+"     "+row["SName"].ToString()+" ,\n";
					sqlStr3=sqlStr3+"        @"+row["SName"].ToString()+",\n";
					
				}
				else
				{
					if(row["SType"].ToString()=="D")
					{
						sqlStr1=sqlStr1+"    @"+row["SName"].ToString()+" DECIMAL(18,5) = NULL,\n";
					}
					else
					{
						sqlStr1=sqlStr1+"    @"+row["SName"].ToString()+" nvarchar(40) = NULL,\n";
					}
					sqlStr2=sqlStr2+"     "+row["SName"].ToString()+" ,\n";
					sqlStr3=sqlStr3+"        @"+row["SName"].ToString()+",\n";
				}
				// The sheet is closed when the next row belongs to another sheet or when this is
				// the last row. Remove(Length-2, 2) strips the trailing ",\n" from each of the
				// three parts. For aliases A and B this leaves "@B nvarchar(40) = NULL" with no
				// comma after it.
				if(i+1!=dtAlias.Rows.Count)
				{
					System.Data.DataRow row1=dtAlias.Rows[i+1];
					if(sheetID!=(int)row1["SheetAttribID"])
					{
						sqlStr1 =sqlStr1.Remove(sqlStr1.Length-2,2);
						sqlStr2 =sqlStr2.Remove(sqlStr2.Length-2,2);
						sqlStr3 =sqlStr3.Remove(sqlStr3.Length-2,2);
						sqlStr=sqlStr+sqlStr1+"\n"+sqlStr2+"\n"+sqlStr3;
						sqlStr=sqlStr+"\n\n";
						sqlStr=sqlStr+"\n COMMIT TRANSACTION \n RETURN 0')\n\n";
						sqlStr1="";
						sqlStr2="";
						sqlStr3="";
					}
				}
				else
				{
					sqlStr1 =sqlStr1.Remove(sqlStr1.Length-2,2);
					sqlStr2 =sqlStr2.Remove(sqlStr2.Length-2,2);
					sqlStr3 =sqlStr3.Remove(sqlStr3.Length-2,2);
					sqlStr=sqlStr+sqlStr1+"\n"+sqlStr2+"\n"+sqlStr3;
					sqlStr=sqlStr+"\n\n";
					sqlStr=sqlStr+"\n COMMIT TRANSACTION \n RETURN 0')\n\n";
				}
			}
			return sqlStr;
		}

		/// <summary>
		/// 创建样表查询过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建样表查询过程脚本</returns>
		private string GetSelectSampleDataProcedure(int SampleAttribID, SampleEditData data)
		{

			// Builds HB_RP_Get<sample>Data. It joins Surface to each sheet's content table on
			// SurfaceID and selects every alias column for one SurfaceID. The closing WHERE and
			// RETURN are added only when the final row is reached, and no rows gives an empty
			// string.
			string sqlStr="";
			string sqlStr1="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID+"Data \n";
			sqlStr1=sqlStr1+"    @SurfaceID INT\n AS \n";
			sqlStr1=sqlStr1+"SET NOCOUNT ON \n  SELECT\n ";
			string sqlStr2="    FROM Surface_"+SampleAttribID+"\n";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					sqlStr1=sqlStr1+"     "+row["SName"].ToString()+",\n";
					sqlStr2=sqlStr2+"        INNER JOIN Content_"+SampleAttribID+"_"+sheetID+" ON Surface_"+SampleAttribID+".SurfaceID = Content_"+SampleAttribID+"_"+sheetID+".SurfaceID\n";
				}
				else
				{
					sqlStr1=sqlStr1+"     "+row["SName"].ToString()+" ,\n";
				}
				if(i+1==dtAlias.Rows.Count)
				{
					sqlStr1 =sqlStr1.Remove(sqlStr1.Length-2,2);
					sqlStr =sqlStr+sqlStr1+"\n"+sqlStr2;
					sqlStr=sqlStr+"\n    WHERE (Surface_"+SampleAttribID+".SurfaceID = @SurfaceID)\n\n";
					sqlStr=sqlStr+"\n  RETURN 0')\n";
				}
			}
			return sqlStr;
		}

		/// <summary>
		/// 创建按期间和企业代码查询样表过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建样表查询过程脚本</returns>
		private string GetSelectSampleDataByPeriodAndFirmCodeProcedure(int SampleAttribID, SampleEditData data)
		{

			// Like the per-surface select, but it filters on period (TypeValue) and reporting firm
			// code instead of SurfaceID.
			string sqlStr="";
			string sqlStr1="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID+"DataByPeriodAndFirmCode \n";
			sqlStr1=sqlStr1+"    @TypeValue    nvarchar(40),\n";
			sqlStr1=sqlStr1+"    @ReportFirmCode nvarchar(20)\n AS \n";
			sqlStr1=sqlStr1+"SET NOCOUNT ON \n  SELECT\n ";
			string sqlStr2="    FROM Surface_"+SampleAttribID+"\n";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					sqlStr1=sqlStr1+"     "+row["SName"].ToString()+",\n";
					sqlStr2=sqlStr2+"        INNER JOIN Content_"+SampleAttribID+"_"+sheetID+" ON Surface_"+SampleAttribID+".SurfaceID = Content_"+SampleAttribID+"_"+sheetID+".SurfaceID\n";
				}
				else
				{
					sqlStr1=sqlStr1+"     "+row["SName"].ToString()+" ,\n";
				}
				if(i+1==dtAlias.Rows.Count)
				{
					sqlStr1 =sqlStr1.Remove(sqlStr1.Length-2,2);
					sqlStr =sqlStr+sqlStr1+"\n"+sqlStr2;
					sqlStr=sqlStr+"\n    WHERE (Surface_"+SampleAttribID+".TypeValue = @TypeValue)\n";
					sqlStr=sqlStr+" AND Surface_"+SampleAttribID+".ReportFirmCode = @ReportFirmCode\n";
					sqlStr=sqlStr+"  RETURN 0')\n";
				}
			}
			return sqlStr;
		}

				
		/// <summary>
		/// 创建更新样表主表记录过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建更新样表主表记录过程脚本</returns>
		private string GetUpdateSurfaceDataProcedure(int SampleAttribID)
		{
			// Updates the note and firm name of one Surface row, but only if its stamp still
			// matches and its Process state is not 3, 5, 6 or 7. The new database timestamp @@DBTS
			// is returned through @STimeStamp in the same text form.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_UPDATE"+SampleAttribID.ToString()+"SurfaceData";
			sqlStr=sqlStr+@"
	@SurfaceID int,
	@ReportNote nvarchar(511) = NULL,
	@ReportFirmName nvarchar(40) = NULL,
	@STimeStamp		nvarchar(40) = NULL OUTPUT
AS
	SET XACT_ABORT ON
	BEGIN TRANSACTION

	UPDATE SURFACE_"+SampleAttribID.ToString()+@" SET ReportNote = @ReportNote,
 ReportFirmName = @ReportFirmName
	WHERE (SurfaceID = @SurfaceID)
	   AND (RTRIM(CONVERT(nchar,CONVERT(datetime,STimeStamp),121)) = @STimeStamp)
	   AND SurfaceID in (SELECT Process_"+SampleAttribID.ToString()+@".SurfaceID FROM Process_"+SampleAttribID.ToString()+@" WHERE Process_"+SampleAttribID.ToString()+@".SurfaceID = @SurfaceID AND
			Process_"+SampleAttribID.ToString()+@".State not in (''3'',''5'',''6'',''7''))

	SELECT @STimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121)) 
	COMMIT TRANSACTION
	RETURN 0')
";
			return sqlStr;
		}

		/// <summary>
		/// 创建插入样表主表记录过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建插入样表主表记录过程脚本</returns>
		private string GetInsertSurfaceDataProcedure(int SampleAttribID)
		{
			// Inserts a Surface row and then a Process row with state '1', the operator as
			// Reporter and the current time. @@IDENTITY is read right after the Surface insert, so
			// the Process row is linked to the new SurfaceID. Both inserts share one transaction
			// under XACT_ABORT.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Insert"+SampleAttribID.ToString()+"SurfaceData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         = NULL OUTPUT,
    @sType             nchar(1)     = NULL,
    @TypeValue         nvarchar(40) = NULL,
    @OperatorID        nvarchar(20) = NULL,
    @SDealFirmCode     nvarchar(20) = NULL,
    
    @ReportFirmCode    nvarchar(20) = NULL,
    @ReportFirmName    nvarchar(40) = NULL,
    @Version			INT			= 0,
    @ReportNote        nvarchar(511)= NULL,
	 @STimeStamp		nvarchar(40) = NULL OUTPUT

AS
    SET NOCOUNT ON

    SET XACT_ABORT ON
 BEGIN TRANSACTION

        INSERT Surface_"+SampleAttribID.ToString()+@"
            (sType,
            TypeValue,
            SDealFirmCode,

            ReportFirmCode,
            ReportFirmName,
            Version,
            ReportNote)

        SELECT @sType,
            @TypeValue,
            @SDealFirmCode,

            @ReportFirmCode,
            @ReportFirmName,
            @Version,
            @ReportNote

	SELECT @STimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121)) 

        --Get PKId from inserted Order
        SELECT @SurfaceID = @@IDENTITY

        INSERT Process_"+SampleAttribID.ToString()+@"
            (SurfaceID,
            State,
            Reporter,
            ReportTime)

        SELECT @SurfaceID,
            ''1'',
            @OperatorID,
            GetDate()

     COMMIT TRANSACTION
       RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建查询样表主表记录过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建查询样表主表记录过程脚本</returns>
		private string GetSelectSurfaceDataProcedure(int SampleAttribID)
		{
			// Returns one Surface row with STimeStamp formatted as text, the form the update and
			// delete procedures expect back as their stamp argument.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"SurfaceData";
			sqlStr=sqlStr+@"
	@SurfaceID int
AS
	SET NOCOUNT ON

	SELECT  SurfaceID, ReportFirmCode, ReportFirmName, TypeValue, SType,SDealFirmCode, ReportNote, Version,
       RTRIM(CONVERT(nchar,CONVERT(datetime,STimeStamp),121)) as STimeStamp
		FROM Surface_"+SampleAttribID.ToString()+@"
	WHERE (SurfaceID = @SurfaceID)

	RETURN 0')
";
			return sqlStr;
		}

		/// <summary>
		/// 创建查询样表过程实例记录过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建查询样表过程实例记录过程脚本</returns>
		private string GetSelectProcessStampProcedure(int SampleAttribID)
		{
			// Returns the Process stamp text for one surface. The delete and state-update
			// procedures compare against this value.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"ProcessStamp";
			sqlStr=sqlStr+@"
	@SurfaceID int
AS
	SET NOCOUNT ON

	SELECT RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as ProcessStamp
		FROM Process_"+SampleAttribID.ToString()+@"
	WHERE (SurfaceID = @SurfaceID)

	RETURN 0')
";
			return sqlStr;
		}

		/// <summary>
		/// 创建按期间查询样表主表记录过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建过程脚本</returns>
		private string GetSelectSurfaceDataByPeriodProcedure(int SampleAttribID)
		{
			// Selects Surface rows that match period, firm and Version together. Any of the three
			// left NULL by the caller matches nothing.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"SurfaceDataByPeriod";
			sqlStr=sqlStr+@"
	@TypeValue	nvarchar(40),
	@ReportFirmCode 	nvarchar(20),
	@Version	INT
AS 
SET NOCOUNT ON 
	SELECT
    	SurfaceID, 
		ReportFirmCode, 
		ReportFirmName, 
		TypeValue, 
		SType,
		SDealFirmCode,
		ReportNote, Version,
		RTRIM(CONVERT(nchar,CONVERT(datetime,STimeStamp),121)) as STimeStamp
	FROM Surface_"+SampleAttribID.ToString()+@"
	WHERE (Surface_"+SampleAttribID.ToString()+@".TypeValue = @TypeValue)
		AND Surface_"+SampleAttribID.ToString()+@".ReportFirmCode = @ReportFirmCode
 		AND Surface_"+SampleAttribID.ToString()+@".Version = @Version

	RETURN 0')
";
			return sqlStr;
		}

		/// <summary>
		/// 创建查询指定企业各期间报表状态列表过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建过程脚本</returns>
		private string GetSelectPeriodReportListProcedure(int SampleAttribID)
		{
			// Lists the firm's Version 0 reports with their Process state, newest period first,
			// and returns the row count through @RowCount. The stamp column returned here comes
			// from ProcessStamp, not STimeStamp.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"PeriodReportStateList\n";
			sqlStr=sqlStr+@"	@ReportFirmCode nvarchar(20),
@RowCount int=NULL OUTPUT
AS
	SELECT Process_"+SampleAttribID.ToString()+@".State, 
		Surface_"+SampleAttribID.ToString()+@".SurfaceID, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmCode, 
		Surface_"+SampleAttribID.ToString()+@".TypeValue, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmName,
		RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID.ToString()+@".ProcessStamp),121)) as STimeStamp
	FROM Surface_"+SampleAttribID.ToString()+@" INNER JOIN
		Process_"+SampleAttribID.ToString()+@" ON Surface_"+SampleAttribID.ToString()+@".SurfaceID = Process_"+SampleAttribID.ToString()+@".SurfaceID
	WHERE (Surface_"+SampleAttribID.ToString()+@".ReportFirmCode = @ReportFirmCode)
	AND (Surface_"+SampleAttribID.ToString()+@".Version = ''0'')

    ORDER BY Surface_"+SampleAttribID.ToString()+@".TypeValue DESC
   SELECT @RowCount=@@RowCount
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建按处理企业查询各期间报表状态列表过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建过程脚本</returns>
		private string GetSelectPeriodReportListByAnalyseProcedure(int SampleAttribID)
		{
			// Identical to the firm report list except that it matches @ReportFirmCode against
			// SDealFirmCode instead of ReportFirmCode.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"PeriodReportStateListByAnalyse\n";
			sqlStr=sqlStr+@"	@ReportFirmCode nvarchar(20),
@RowCount int=NULL OUTPUT
AS
	SELECT Process_"+SampleAttribID.ToString()+@".State, 
		Surface_"+SampleAttribID.ToString()+@".SurfaceID, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmCode, 
		Surface_"+SampleAttribID.ToString()+@".TypeValue, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmName,
		RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID.ToString()+@".ProcessStamp),121)) as STimeStamp
	FROM Surface_"+SampleAttribID.ToString()+@" INNER JOIN
		Process_"+SampleAttribID.ToString()+@" ON Surface_"+SampleAttribID.ToString()+@".SurfaceID = Process_"+SampleAttribID.ToString()+@".SurfaceID
	WHERE (Surface_"+SampleAttribID.ToString()+@".SDealFirmCode = @ReportFirmCode)
	AND (Surface_"+SampleAttribID.ToString()+@".Version = ''0'')

    ORDER BY Surface_"+SampleAttribID.ToString()+@".TypeValue DESC
   SELECT @RowCount=@@RowCount
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建查询指定期间各企业报表状态列表过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建过程脚本</returns>
		private string GetSelectFirmReportListProcedure(int SampleAttribID)
		{
			// Lists all firms' Version 0 reports for one period with their Process state. It has
			// no @RowCount output.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID.ToString()+"FirmReportStateList\n";
			sqlStr=sqlStr+@"	@TypeValue 	nvarchar(40)
AS
	SET NOCOUNT ON

	SELECT Process_"+SampleAttribID.ToString()+@".State, 
		Surface_"+SampleAttribID.ToString()+@".SurfaceID, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmCode, 
		Surface_"+SampleAttribID.ToString()+@".TypeValue, 
		Surface_"+SampleAttribID.ToString()+@".ReportFirmName, 
		RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID.ToString()+@".ProcessStamp),121)) as STimeStamp
	FROM Surface_"+SampleAttribID.ToString()+@" INNER JOIN
		Process_"+SampleAttribID.ToString()+@" ON Surface_"+SampleAttribID.ToString()+@".SurfaceID = Process_"+SampleAttribID.ToString()+@".SurfaceID
	WHERE (Surface_"+SampleAttribID.ToString()+@".TypeValue = @TypeValue)  AND (Surface_"+SampleAttribID.ToString()+@".Version = ''0'')

    ORDER BY Surface_"+SampleAttribID.ToString()+@".TypeValue DESC
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建更新样表过程实例状态信息过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建过程脚本</returns>

		private string GetUpdateProcessDataProcedure(int SampleAttribID)
		{
			// Sets the state of a Process row only when its stamp matches. A stale stamp updates
			// no row and raises no error.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Set"+SampleAttribID.ToString()+"Data \n";
			sqlStr=sqlStr+@"    @State	nchar(1),
    @SurfaceID int,
    @STimeStamp nvarchar(40)

AS
 BEGIN TRANSACTION
	UPDATE Process_"+SampleAttribID.ToString()+@"
	SET State = @State
	WHERE  SurfaceID = @SurfaceID
	AND RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) = @STimeStamp

	COMMIT TRANSACTION 
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建删除样表数据过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建删除样表数据过程脚本</returns>
		private string GetDeleteSampleDataProcedure(int SampleAttribID,SampleEditData data)
		{
			// Builds HB_RP_Delete<sample>Data. Every DELETE is limited to the surface whose
			// Process stamp equals @stamp, so a stale stamp deletes nothing.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Delete"+SampleAttribID+"Data \n";
			sqlStr=sqlStr+"    @SurfaceID    int,\n    @stamp\t\t   nvarchar(40)";
			sqlStr=sqlStr+@"
AS 
     BEGIN TRANSACTION
     DELETE FROM Surface_"+SampleAttribID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
 SELECT SurfaceID from Process_"+SampleAttribID+@" where
 RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					// One delete is added per sheet in the alias rows, emitted once for each run
					// of adjacent rows with the same SheetAttribID.
					sqlStr=sqlStr+"    DELETE FROM Content_"+SampleAttribID+"_"+sheetID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
SELECT SurfaceID from Process_"+SampleAttribID+@" where 
RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
				}
			}
			// Whether the sample is a consolidation sample is read from the database while the
			// script is built. Only then are the Sell, Trade, Invest and ReadyRate deletes
			// included.
			bool Isconligate=false;
			SampleAttribAccess SA=new SampleAttribAccess(GetAccConnStr());
			try{
				Isconligate = SA.IsConsolidationSample(SampleAttribID);
			}
			finally{
				if(SA!=null)SA.Dispose();
			}
			if(Isconligate)
			{
				//用于抵消样表
				sqlStr+="    DELETE FROM Sell_"+SampleAttribID+@"
 WHERE  SurfaceID = @SurfaceID and SurfaceID in (
SELECT SurfaceID from Process_"+SampleAttribID+@" where 
RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
				sqlStr+="    DELETE FROM Trade_"+SampleAttribID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
SELECT SurfaceID from Process_"+SampleAttribID+@" where 
RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
				sqlStr+="    DELETE FROM Invest_"+SampleAttribID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
SELECT SurfaceID from Process_"+SampleAttribID+@" where 
RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
							
				sqlStr+="    DELETE FROM ReadyRate_"+SampleAttribID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
SELECT SurfaceID from Process_"+SampleAttribID+@" where 
RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
			}
			// Process is deleted last because every earlier DELETE finds its rows through a
			// subquery on Process and its stamp. Deleting Process first would make those
			// subqueries match nothing.
			sqlStr+="    DELETE FROM Process_"+SampleAttribID+@"
 WHERE SurfaceID = @SurfaceID and SurfaceID in (
 SELECT SurfaceID from Process_"+SampleAttribID+@" where
 RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+SampleAttribID+@".ProcessStamp),121)) = @stamp )
";
			sqlStr+=" \nCOMMIT TRANSACTION \n  RETURN')\n ";

			return sqlStr;
		}

		/// <summary>
		/// 创建删除样表内容数据过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建删除样表数据过程脚本</returns>
		private string GetDeleteContentDataProcedure(int SampleAttribID,SampleEditData data)
		{
			// Clears a surface's content rows, plus the Sell, Trade, Invest and ReadyRate rows for
			// consolidation samples. Surface and Process rows stay, and no stamp is checked.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Delete"+SampleAttribID+"ContentData \n";
			sqlStr=sqlStr+"    @SurfaceID    int\n";
			sqlStr=sqlStr+"AS \n     BEGIN TRANSACTION\n ";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					sqlStr=sqlStr+"    DELETE FROM Content_"+SampleAttribID+"_"+sheetID+" WHERE Content_"+SampleAttribID+"_"+sheetID+".SurfaceID = @SurfaceID\n";
				}
			}
			//判断是不是合并样表
			bool Isconligate=false;
			SampleAttribAccess SA=new SampleAttribAccess(GetAccConnStr());
			try{
				Isconligate = SA.IsConsolidationSample(SampleAttribID);
			}
			finally{
				if(SA!=null)SA.Dispose();
			}
			if(Isconligate)
			{
				//用于抵消样表
				sqlStr+="    DELETE FROM Sell_"+SampleAttribID+" WHERE Sell_"+SampleAttribID+".SurfaceID = @SurfaceID\n";
				sqlStr+="    DELETE FROM Trade_"+SampleAttribID+" WHERE Trade_"+SampleAttribID+".SurfaceID = @SurfaceID\n";
				sqlStr+="    DELETE FROM Invest_"+SampleAttribID+" WHERE Invest_"+SampleAttribID+".SurfaceID = @SurfaceID\n";
				sqlStr+="    DELETE FROM ReadyRate_"+SampleAttribID+" WHERE ReadyRate_"+SampleAttribID+".SurfaceID = @SurfaceID\n";
			}
			sqlStr+=" \nCOMMIT TRANSACTION \n  RETURN')\n ";

			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		private string GetIsExistDataProcedure(int SampleAttribID)
		{
			// Returns the TypeValue of a Version 0 report for this period and firm. The caller
			// tests whether any row comes back.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_ISEXIST"+SampleAttribID.ToString()+"Data";
			sqlStr=sqlStr+@"
	@TypeValue 		nvarchar(40)	= NULL,
	@ReportFirmCode	nvarchar(20)	= NULL
AS
	SET NOCOUNT ON

	SELECT TypeValue
		FROM Surface_"+SampleAttribID.ToString()+@"
	WHERE (TypeValue = @TypeValue) AND (ReportFirmCode = @ReportFirmCode) AND(Version = ''0'')

	RETURN 0')
";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetDraftDefineDataProcedure(string sampleID)
		{
			// DraftDefine procedures take the sample ID as text and splice it into table and
			// procedure names. Get returns every row and Delete removes every row.
			string sqlStr="Execute('CREATE PROCEDURE HB_DD_GetSample"+sampleID+"DraftData\n";
			sqlStr=sqlStr+" AS\n\tSELECT * ";
			sqlStr=sqlStr+"\nFROM DraftDefine_"+sampleID;
			sqlStr=sqlStr+"\n\tRETURN 0')\n\n";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetDeleteDraftDefineDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_DD_DeleteSample"+sampleID+"DraftDefineData\n";
			sqlStr=sqlStr+" AS\n BEGIN TRANSACTION\n\tDELETE FROM DraftDefine_"+sampleID;
			sqlStr=sqlStr+"\n COMMIT TRANSACTION\n RETURN 0')\n\n";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetInsertDraftDefineDataProcedure(string sampleID)
		{
			// @SheetName is stored in the SName column. @IsFormulaCell is declared output, but the
			// procedure only reads it.
			string sqlStr="Execute('CREATE PROCEDURE HB_DD_InsertSample"+sampleID+"DraftDefineData\n";
			sqlStr=sqlStr+" @DraftDefineID\t\tInt = NULL OUTPUT ,\n";
			sqlStr=sqlStr+" @DraftItemName\t\tnvarchar(40) = NULL,\n";
			sqlStr=sqlStr+" @AliasName\t\t    nvarchar(20) = NULL,\n";
			sqlStr=sqlStr+" @SheetName\t\t\tnvarchar(20) = NULL,\n";
			sqlStr=sqlStr+" @CellCoor\t\t\t\tnVarChar(30) = NULL,\n";
			sqlStr=sqlStr+" @ShowType\t\t\t\tnchar(1), \n";
			sqlStr=sqlStr+" @ColidateItemCode\t\tnvarchar(20) = NULL, \n";
			sqlStr=sqlStr+" @ColidateItemName\t\tnvarchar(50) = NULL, \n";
			sqlStr=sqlStr+" @ColidateDirection\tnchar(1), \n";
			sqlStr=sqlStr+" @IsFormulaCell\t\tnchar(1) output \n";
			sqlStr=sqlStr+" AS\n SET NOCOUNT ON\n BEGIN TRANSACTION\n";
            sqlStr=sqlStr+" INSERT DraftDefine_"+sampleID+"(DraftItemName,AliasName,SName,CellCoor,ShowType,\n";
			sqlStr=sqlStr+" ColidateItemCode,ColidateItemName,ColidateDirection,IsFormulaCell)\n";
			sqlStr=sqlStr+" SELECT \n";
			sqlStr=sqlStr+" @DraftItemName,\n";
			sqlStr=sqlStr+" @AliasName,\n";
			sqlStr=sqlStr+" @SheetName,\n";
			sqlStr=sqlStr+" @CellCoor,\n";
			sqlStr=sqlStr+" @ShowType,\n";
			sqlStr=sqlStr+" @ColidateItemCode,\n";
			sqlStr=sqlStr+" @ColidateItemName,\n";
			sqlStr=sqlStr+"  @ColidateDirection,\n";
			sqlStr=sqlStr+" @IsFormulaCell\n";
			sqlStr=sqlStr+" COMMIT TRANSACTION\n";
			sqlStr=sqlStr+" RETURN 0')\n";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetInvestDataProcedure(string sampleID)
		{
			// Per-surface reads of the Invest, Sell and Trade tables, ordered by counterparty
			// code. Trade is also ordered by item code.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"InvestData\n";
			sqlStr=sqlStr+"    @SurfaceID     INT";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	*
	FROM Invest_"+sampleID+@"
	WHERE Invest_"+sampleID+@".SurfaceID = @SurfaceID
	ORDER BY OtherFirmCode
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetSellDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"SellData\n";
			sqlStr=sqlStr+"    @SurfaceID     INT";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	*
	FROM Sell_"+sampleID+@"
	WHERE Sell_"+sampleID+@".SurfaceID = @SurfaceID
	ORDER BY OtherFirmCode
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetTradeDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"TradeData\n";
			sqlStr=sqlStr+"    @SurfaceID     INT";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	SurfaceID, SelfFirmCode, SelfFirmName, OtherFirmCode, OtherFirmName, ItemCode, TradeValue
	FROM Trade_"+sampleID+@"
	WHERE Trade_"+sampleID+@".SurfaceID = @SurfaceID
	ORDER BY OtherFirmCode, ItemCode
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetPeriodTradeDataProcedure(string sampleID)
		{
			// Returns a period's Trade rows for surfaces in Process states 3, 5, 6 or 7. @State is
			// accepted but not used in the query.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"PeriodTradeData\n";
			sqlStr=sqlStr+"\t@TypeValue nvarchar(20) = NULL,\n\t@State nchar(1) = NULL";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	Trade_"+sampleID+@".* 
    FROM Trade_"+sampleID+@" 
    	Inner join Surface_"+sampleID+@" On Surface_"+sampleID+@".SurfaceID = Trade_"+sampleID+@".SurfaceID
    	Inner join Process_"+sampleID+@" ON Surface_"+sampleID+@".SurfaceID = Process_"+sampleID+@".SurfaceID
	WHERE (Surface_"+sampleID+@".TypeValue = @TypeValue) AND (Process_"+sampleID+@".State in(''3'',''5'',''6'', ''7''))
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetPeriodSellDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"PeriodSellData\n";
			sqlStr=sqlStr+"\t@TypeValue nvarchar(20) = NULL,\n\t@State nchar(1) = NULL";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	Sell_"+sampleID+@".* 
    FROM Sell_"+sampleID+@" 
    	Inner join Surface_"+sampleID+@" On Surface_"+sampleID+@".SurfaceID = Sell_"+sampleID+@".SurfaceID
    	Inner join Process_"+sampleID+@" ON Surface_"+sampleID+@".SurfaceID = Process_"+sampleID+@".SurfaceID
	WHERE (Surface_"+sampleID+@".TypeValue = @TypeValue) AND (Process_"+sampleID+@".State in(''3'', ''5'',''6'', ''7''))
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetPeriodReadyRateDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"PeriodReadyRateData\n";
			sqlStr=sqlStr+"\t@TypeValue nvarchar(20) = NULL,\n\t@State nchar(1) = NULL";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	SELECT
	ReadyRate_"+sampleID+@".*, 
	Surface_"+sampleID+@".ReportFirmCode
    FROM ReadyRate_"+sampleID+@" 
    	Inner join Surface_"+sampleID+@" On Surface_"+sampleID+@".SurfaceID = ReadyRate_"+sampleID+@".SurfaceID
    	Inner join Process_"+sampleID+@" ON Surface_"+sampleID+@".SurfaceID = Process_"+sampleID+@".SurfaceID
	WHERE (Surface_"+sampleID+@".TypeValue = @TypeValue) AND (Process_"+sampleID+@".State in(''3'', ''5'',''6'', ''7''))
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetPeriodInvestDataProcedure(string sampleID)
		{
			// Only @State 'R' and 'A' return data. 'R' keeps the state 3/5/6/7 filter, 'A' returns
			// every Invest row of the period, and any other value, NULL included, returns no
			// result set.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"PeriodInvestData\n";
			sqlStr=sqlStr+"\t@TypeValue nvarchar(20) = NULL,\n\t@State nchar(1) = NULL";
			sqlStr=sqlStr+@"
AS 
SET NOCOUNT ON 
	if (@State = ''R'')
	begin
		SELECT
	Invest_"+sampleID+@".* 
    	FROM Invest_"+sampleID+@" 
    		Inner join Surface_"+sampleID+@" On Surface_"+sampleID+@".SurfaceID = Invest_"+sampleID+@".SurfaceID
    		Inner join Process_"+sampleID+@" ON Surface_"+sampleID+@".SurfaceID = Process_"+sampleID+@".SurfaceID
		WHERE (Surface_"+sampleID+@".TypeValue = @TypeValue) AND (Process_"+sampleID+@".State in(''3'', ''5'',''6'', ''7''))
	end
	
	if (@State = ''A'')
	begin
		SELECT
	Invest_"+sampleID+@".* 
    	FROM Invest_"+sampleID+@" 
    		Inner join Surface_"+sampleID+@" On Surface_"+sampleID+@".SurfaceID = Invest_"+sampleID+@".SurfaceID
		WHERE Surface_"+sampleID+@".TypeValue = @TypeValue
	end
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建报表企业列表过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetReportFirmListProcedure(string sampleID)
		{
			// Lists firms with a Version 0 report for the period in Process states 3, 5, 6 or 7,
			// with the Process stamp text.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"ReportFirmList\n";
			sqlStr=sqlStr+@"	@TypeValue nvarchar(20)
AS
	SET NOCOUNT ON
	SELECT 
		Surface_"+sampleID+@".ReportFirmCode, 
		Surface_"+sampleID+@".ReportFirmName, 
		RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as ProcessStamp
	FROM Surface_"+sampleID+@" INNER JOIN
		Process_"+sampleID+@" ON Surface_"+sampleID+@".SurfaceID = Process_"+sampleID+@".SurfaceID
	WHERE (Surface_"+sampleID+@".TypeValue = @TypeValue) AND (Surface_"+sampleID+@".Version = 0) AND (Process_"+sampleID+@".State in(''3'', ''5'',''6'', ''7''))
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建删除合并数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建删除合并数据过程脚本</returns>
		public string GetDeleteConsolidateDataBySortProcedure(string sampleID,SampleEditData data)
		{
			// Deletes Content and Surface rows whose Version is any of up to five values. Unused
			// slots default to -1, so they match no row unless a row really has Version -1.
			// Content is deleted before Surface because its subquery reads Surface.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Delete"+sampleID+"ConsolidateDataBySort  \n";
			sqlStr=sqlStr+@"    @Version1	int = -1,
    @Version2	int = -1,
    @Version3	int = -1,
    @Version4	int = -1,
    @Version5	int = -1
AS 
     BEGIN TRANSACTION
 ";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					sqlStr=sqlStr+@"    DELETE FROM Content_"+sampleID+"_"+sheetID+@"
	WHERE Content_"+sampleID+"_"+sheetID+@".SurfaceID in 
		(Select Surface_"+sampleID+@".SurfaceID from Surface_"+sampleID+@"
		WHERE (Surface_"+sampleID+@".Version in (@Version1,@Version2,@Version3,@Version4,@Version5)))
";
				}
			}
			sqlStr+=@"DELETE FROM Surface_"+sampleID+@"
	WHERE Surface_"+sampleID+@".SurfaceID in 
		(Select Surface_"+sampleID+@".SurfaceID from Surface_"+sampleID+@"
		WHERE (Surface_"+sampleID+@".Version in (@Version1,@Version2,@Version3,@Version4,@Version5)))
";
			sqlStr+=" \nCOMMIT TRANSACTION \n  RETURN')\n ";
			return sqlStr;
		}

		/// <summary>
		/// 创建删除合并数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建删除合并数据过程脚本</returns>
		public string GetDeleteConsolidateDataProcedure(string sampleID,SampleEditData data)
		{
			// Same as the by-sort delete, but also limited to one TypeValue. Under default
			// ANSI_NULLS, leaving @TypeValue NULL matches no row, so nothing is deleted.
			string sqlStr="EXECUTE('CREATE PROCEDURE HB_RP_Delete"+sampleID+"ConsolidateData  \n";
			sqlStr=sqlStr+@"    @Version1	int = -1,
    @Version2	int = -1,
    @Version3	int = -1,
    @Version4	int = -1,
    @Version5	int = -1,
    @TypeValue	nvarchar(400) = NULL	
AS 
     BEGIN TRANSACTION
 ";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				if(sheetID!=(int)row["SheetAttribID"])
				{
					sheetID=(int)row["SheetAttribID"];
					sqlStr=sqlStr+@"    DELETE FROM Content_"+sampleID+"_"+sheetID+@"
	WHERE Content_"+sampleID+"_"+sheetID+@".SurfaceID in 
		(Select Surface_"+sampleID+@".SurfaceID from Surface_"+sampleID+@"
		WHERE (Surface_"+sampleID+@".Version in (@Version1,@Version2,@Version3,@Version4,@Version5)) 
			AND (Surface_"+sampleID+@".TypeValue = @TypeValue))
";
				}
			}
			sqlStr+=@"DELETE FROM Surface_"+sampleID+@"
	WHERE Surface_"+sampleID+@".SurfaceID in 
		(Select Surface_"+sampleID+@".SurfaceID from Surface_"+sampleID+@"
		WHERE (Surface_"+sampleID+@".Version in (@Version1,@Version2,@Version3,@Version4,@Version5))
			AND (Surface_"+sampleID+@".TypeValue = @TypeValue))
";
			sqlStr+=" \nCOMMIT TRANSACTION \n  RETURN')\n ";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetReadyRateDataDataProcedure(string sampleID)
		{
			// Returns every ReadyRate row of one surface, with no ordering.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"ReadyRateData\n";
			sqlStr=sqlStr+"    @SurfaceID     INT";
			sqlStr=sqlStr+@"
AS 
	SET NOCOUNT ON 
	SELECT
	*
	FROM ReadyRate_"+sampleID+@"
	WHERE ReadyRate_"+sampleID+@".SurfaceID = @SurfaceID
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取数据过程脚本</returns>
		public string GetInsertInvestDataProcedure(string sampleID)
		{
			// Insert procedures for Invest, Sell, Trade and ReadyRate run a single INSERT … SELECT
			// with no explicit transaction and return 0. Every parameter defaults to NULL, except
			// that the ReadyRate table rejects a NULL ReadyRateValue.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Insert"+sampleID+"InvestData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         	= NULL,
    @SelfFirmCode      nvarchar(20)		= NULL,
    @OtherFirmCode     nvarchar(20) 	= NULL,
    @SelfFirmName      nvarchar(40)		= NULL,
    @OtherFirmName     nvarchar(40)		= NULL,
    @InvestShare       DECIMAL(18,5) 	= NULL,
    @InvestValue       DECIMAL(18,5)    		= NULL,
    @InvestDevalueArranged    DECIMAL(18,5)	= NULL,
    @InvestmentIncome   DECIMAL (18, 5) =NULL,
    @AccountingMethod   tinyint =NULL
AS
    SET NOCOUNT ON
    INSERT Invest_"+sampleID+@"
        (SurfaceID,
        SelfFirmCode,
        OtherFirmCode,
        SelfFirmName,
        OtherFirmName,
        InvestShare,
        InvestValue,
        InvestDevalueArranged,
        InvestmentIncome,
        AccountingMethod)
    SELECT @SurfaceID,
        @SelfFirmCode,
        @OtherFirmCode,
        @SelfFirmName,
        @OtherFirmName,
        @InvestShare,
        @InvestValue,
        @InvestDevalueArranged,
        @InvestmentIncome,
        @AccountingMethod
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建插入数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetInsertSellDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Insert"+sampleID+"SellData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT	= NULL,
    @SelfFirmCode      nvarchar(20)		= NULL,
    @SelfFirmName      nvarchar(40)		= NULL,
    @OtherFirmCode     nvarchar(20) 	= NULL,
    @OtherFirmName     nvarchar(40) 	= NULL,
    @SellIncome        DECIMAL(18,5)	= NULL,
    @SellGrossProfitsRate	DECIMAL(18,5)	= NULL,
    @SellInnerStock    DECIMAL(18,5)	= NULL
AS
    SET NOCOUNT ON
    INSERT Sell_"+sampleID+@"
        (SurfaceID,
        SelfFirmCode,
        SelfFirmName,
        OtherFirmCode,
        OtherFirmName,
        SellIncome,
        SellGrossProfitsRate,
        SellInnerStock)
    SELECT @SurfaceID,
        @SelfFirmCode,
        @SelfFirmName,
        @OtherFirmCode,
        @OtherFirmName,
        @SellIncome,
        @SellGrossProfitsRate,
        @SellInnerStock
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建插入数据过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetInsertTradeDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Insert"+sampleID+"TradeData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         	= NULL,
    @SelfFirmCode      nvarchar(20) 	= NULL,
    @SelfFirmName      nvarchar(40)		= NULL,
    @OtherFirmCode     nvarchar(20) 	= NULL,
    @OtherFirmName     nvarchar(40)		= NULL,
    @ItemCode          nvarchar(20) 	= NULL,
    @TradeValue        DECIMAL(18,5)    		= NULL
AS
    SET NOCOUNT ON
    INSERT Trade_"+sampleID+@"
        (SurfaceID,
        SelfFirmCode,
        SelfFirmName,
        OtherFirmCode,
        OtherFirmName,
        ItemCode,
        TradeValue)
    SELECT @SurfaceID,
        @SelfFirmCode,
        @SelfFirmName,
        @OtherFirmCode,
        @OtherFirmName,
        @ItemCode,
        @TradeValue
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建插入过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入过程脚本</returns>
		public string GetInsertReadyRateDataProcedure(string sampleID)
		{
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Insert"+sampleID+"ReadyRateData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         	= NULL,
    @ReadyRateValue	DECIMAL(18,5)			= NULL,
    @ItemCode          nvarchar(20) 	= NULL
AS
    SET NOCOUNT ON
    INSERT ReadyRate_"+sampleID+@"
        (SurfaceID,
        ReadyRateValue,
        ItemCode)
    SELECT @SurfaceID,
        @ReadyRateValue,
        @ItemCode
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取过程脚本</returns>
		public string GetSelectConsolidateItemForPeriodData(string sampleID)
		{
			// Lists the distinct item codes in a surface's Trade rows that have a match in
			// ConsolidateItem, with their names. Codes with no match are dropped by the inner
			// join.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"ConsolidateItemForPeriodData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         	= NULL
AS
    SET NOCOUNT ON
	SELECT DISTINCT tr.ItemCode as ConsolidateItemCode, 
		ci.ConsolidateItemName
	FROM Trade_"+sampleID+@" tr 
	INNER JOIN ConsolidateItem ci ON tr.ItemCode = ci.ConsolidateItemCode
	WHERE (tr.SurfaceID = @SurfaceID)
	RETURN 0')

";
			return sqlStr;
		}

		/// <summary>
		/// 创建存取过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建存取过程脚本</returns>
		public string GetSelectReportFirmListForPeriodData(string sampleID)
		{
			// Lists the distinct counterparties in a surface's Invest rows and renames them as
			// report firm columns.
			string sqlStr="Execute('CREATE PROCEDURE HB_RP_Get"+sampleID+"ReportFirmListForPeriodData\n";
			sqlStr=sqlStr+@"    @SurfaceID         INT         	= NULL
AS
   SET NOCOUNT ON
	SELECT DISTINCT tr.OtherFirmCode as ReportFirmCode, 
		tr.OtherFirmName as ReportFirmName
	FROM Invest_"+sampleID+@" tr 
	WHERE (tr.SurfaceID = @SurfaceID)
	RETURN 0')

";
			return sqlStr;
		}

		#region evDelete 重复凭证过程脚本
		/// <summary>
		/// delete ev过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建删除数据过程脚本</returns>
		public string GetEVDeleteVoucherItemByVoucherIDProcedure(string sampleID)
		{
			// Removes every item row of one voucher inside a transaction.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_DeleteSample"+sampleID+"EliminationVoucherItemByVoucherID\n";
			sqlStr+=" @EliminationVoucherID   Int\nAS\nbegin transaction\n\tdelete  from EliminationVoucherItem_"+sampleID;
			sqlStr+="\n\t\twhere\tEliminationVoucherID = @EliminationVoucherID\ncommit transaction\nRETURN 0\n')";
			return sqlStr;

		}
		#endregion

		#region evInsertBatch 重复凭证过程脚本
		/// <summary>
		/// insert ev过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetEVInsertBatchVoucherProcedure(string sampleID)
		{
			// Inserts one voucher header and returns its new ID as a result set through
			// SCOPE_IDENTITY(). The @@DBTS text comes back through @VoucherTimeStamp for later
			// stamped updates.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_InsertSample"+sampleID+"BatchEliminationVoucher\n";
			sqlStr=sqlStr+@"	@ConsolidateInstanceID	Int = null,
	@VoucherCode	nvarchar(20) = NULL,
	@VoucherSort	nchar(1),
	@EliminationRelateID	Int = NULL,
	@Status		nchar(1),
	@DateFill	DateTime,
 @Filler 	nvarchar(20) = NULL,
	@FirmCode	nvarchar(20) = NULL,
	@FirmName	nvarchar(40) = NULL,
@During	nvarchar(40) = NULL,
	@VoucherTimeStamp	nvarchar(40)=null output
AS
SET NOCOUNT ON
BEGIN TRANSACTION
    INSERT EliminationVoucher_"+sampleID+@"(ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,Status,
DateFill,Filler,FirmCode,FirmName,During)
    SELECT
  @ConsolidateInstanceID,
	 @VoucherCode,
  @VoucherSort,
  @EliminationRelateID,
  @Status,
  @DateFill,
  @Filler,
  @FirmCode,
  @FirmName,
  @During
SELECT SCOPE_IDENTITY() as EliminationVoucherID
SELECT  @VoucherTimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		/// <summary>
		/// insert ev过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetEVInsertBatchVoucherItemProcedure(string sampleID)
		{
			// The item name passed in is replaced by the name looked up from ConsolidateItem by
			// code. An unknown code yields NULL, which the NOT NULL ConsolidateItemName column
			// rejects.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_InsertSample"+sampleID+"BatchEliminationVoucherItem\n";
			sqlStr=sqlStr+@"	@EliminationVoucherID	Int = null,
	@VoucherSummary	nvarchar(100) = NULL,
	@ConsolidateItemCode	nvarchar(20) = NULL,
	@ConsolidateItemName  nvarchar(40) = NULL,
	@DebtorMoney	Money,
 @LenderMoney	Money
AS
SET NOCOUNT ON
BEGIN TRANSACTION
	SELECT @ConsolidateItemName = (select ConsolidateItemName from ConsolidateItem where ConsolidateItemCode = @ConsolidateItemCode)
		INSERT EliminationVoucherItem_"+sampleID+@"(EliminationVoucherID,VoucherSummary,ConsolidateItemCode,ConsolidateItemName,DebtorMoney,LenderMoney)
SELECT
	@EliminationVoucherID,
	@VoucherSummary,
	 @ConsolidateItemCode,
  @ConsolidateItemName,
	@DebtorMoney,
	@LenderMoney
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		/// <summary>
		/// insert ev过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetEVInsertSingleVoucherProcedure(string sampleID)
		{
			// The voucher code is one more than the count of manual ('M') vouchers already stored
			// for the same instance, firm and period. For example, two such vouchers give code 3.
			// The code is returned through @VoucherCode and the new ID as a result set.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_InsertSample"+sampleID+"SingleEliminationVoucher\n";
			sqlStr=sqlStr+@"  @ConsolidateInstanceID	Int = null,
	@VoucherCode  nvarchar(20) = NULL OUTPUT,
  @VoucherSort	nchar(1),
  @EliminationRelateID	Int = NULL,
  @Status		nchar(1),
  @DateFill	DateTime,
  @Filler	nvarchar(20) = NULL,
  @FirmCode	nvarchar(20) = NULL,
  @FirmName	nvarchar(40) = NULL,
 @During	nvarchar(40) = NULL,
  @VoucherTimeStamp	nvarchar(40)=null output
AS
DECLARE @Count Int
SET NOCOUNT ON
BEGIN TRANSACTION
		SELECT @Count = COUNT(*)
		FROM EliminationVoucher_"+sampleID+@" WHERE ConsolidateInstanceID = @ConsolidateInstanceID AND VoucherSort = ''M'' AND FirmCode = @FirmCode and During = @During
INSERT EliminationVoucher_"+sampleID+@"(ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,Status,DateFill,Filler,FirmCode,FirmName,During)
		SELECT
	@ConsolidateInstanceID,
	@Count+1,
	@VoucherSort,
	@EliminationRelateID,
	@Status,
	@DateFill,
	@Filler,
	@FirmCode,
	@FirmName,
@During
		SELECT @VoucherCode = @Count+1
SELECT SCOPE_IDENTITY() as EliminationVoucherID
SELECT  @VoucherTimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		/// <summary>
		/// insert ev过程脚本
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建插入数据过程脚本</returns>
		public string GetEVInsertSingleVoucherItemProcedure(string sampleID)
		{
			// Inserts one voucher item and returns its ID through @VoucherItemID, read from
			// @@IDENTITY.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_InsertSample"+sampleID+"SingleEliminationVoucherItem\n";
			sqlStr=sqlStr+@"	@VoucherItemID	Int = NULL OUTPUT ,
	@EliminationVoucherID	Int = null,
	@VoucherSummary	nvarchar(100) = NULL,
	@ConsolidateItemCode	nvarchar(20) = NULL,
	@ConsolidateItemName  nvarchar(40) = NULL,
 @DebtorMoney	Money,
 @LenderMoney	Money
AS
SET NOCOUNT ON
BEGIN TRANSACTION
    INSERT EliminationVoucherItem_"+sampleID+@"(EliminationVoucherID,VoucherSummary,ConsolidateItemCode,ConsolidateItemName,DebtorMoney,LenderMoney)
    SELECT
	@EliminationVoucherID,
	@VoucherSummary,
 @ConsolidateItemCode,
	@ConsolidateItemName,
	@DebtorMoney,
	@LenderMoney
  SELECT @VoucherItemID = @@IDENTITY
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		/// <summary>
		/// update ev过程
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建更新数据过程脚本</returns>
		public string GetEVUpdateSingleVoucherProcedure(string sampleID)
		{
			// Rewrites every header field of a voucher only if its stored stamp still matches
			// @VoucherTimeStamp. The current @@DBTS text is returned whether or not a row was
			// updated.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_UpdateSample"+sampleID+"SingleEliminationVoucher\n";
			sqlStr=sqlStr+@"	@EliminationVoucherID   Int = NULL,
	@ConsolidateInstanceID	Int = null,
	@VoucherCode	nvarchar(20) = NULL,
	@VoucherSort	nchar(1),
	@EliminationRelateID	Int = NULL,
	@Status		nchar(1),
	@DateFill	DateTime,
 @Filler 	nvarchar(20) = NULL,
	@FirmCode	nvarchar(20) = NULL,
	@FirmName	nvarchar(40) = NULL,
@During	nvarchar(40) = NULL,
	@VoucherTimeStamp	nvarchar(40)=null output
AS
SET XACT_ABORT ON
BEGIN TRANSACTION
		UPDATE EliminationVoucher_"+sampleID+@"
SET
		ConsolidateInstanceID 	= @ConsolidateInstanceID,
		VoucherCode 	= @VoucherCode,
		VoucherSort 	= @VoucherSort,
		EliminationRelateID 	= @EliminationRelateID,
		Status 	= @Status,
		DateFill 	= @DateFill,
		Filler 	= @Filler,
	FirmCode 	= @FirmCode,
     During		= @During,
		FirmName 	= @FirmName
WHERE EliminationVoucherID = @EliminationVoucherID
and RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTimeStamp),121)) = @VoucherTimeStamp
SELECT @VoucherTimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		/// <summary>
		/// update ev过程
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>创建更新数据过程脚本</returns>
		public string GetEVUpdateSingleManualVoucherStatusProcedure(string sampleID)
		{
			// Changes only the Status of a voucher, with the same stamp check and the same @@DBTS
			// return as the full update.
			string sqlStr="Execute('CREATE PROCEDURE HB_EV_UpdateSample"+sampleID+"SingleManualEliminationVoucherStatus\n";
			sqlStr=sqlStr+@"	@EliminationVoucherID  Int = NULL,
 @Status  nchar(1) = NULL,
 @VoucherTimeStamp	nvarchar(40) output
AS
SET XACT_ABORT ON
BEGIN TRANSACTION
	UPDATE  EliminationVoucher_"+sampleID+@"
		SET	Status = @Status
WHERE  EliminationVoucherID = @EliminationVoucherID and
RTRIM(CONVERT(nchar,CONVERT(datetime,VoucherTimeStamp),121)) = @VoucherTimeStamp
SELECT @VoucherTimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))
COMMIT TRANSACTION
RETURN 0
')";

			return sqlStr;
		}

		#endregion

		#region 创建样表总数据存储过程脚本
		/// <summary>
		/// 创建样表总数据查询过程脚本
		/// </summary>
		/// <param name="SampleAttribID">样表ID</param>
		/// <param name="data">样表数据对象</param>
		/// <returns>创建样表总数据查询过程脚本</returns>
		private string GetSelectTotalDataProcedure(int SampleAttribID, SampleEditData data)
		{
			// Builds HB_RP_Get<sample>TotalData for 'H' sheets only. It joins their content tables
			// to Surface and filters on Version and TypeValue.
			string sqlStr="";
			string sqlStr1="EXECUTE('CREATE PROCEDURE HB_RP_Get"+SampleAttribID+"TotalData \n";
			sqlStr1=sqlStr1+"    @TypeValue nvarchar(40) = NULL,\n @Version INT = NULL\n AS \nSET NOCOUNT ON \n  SELECT\n ";
			string sqlStr2="    FROM Surface_"+SampleAttribID+"\n";
			System.Data.DataTable dtAlias = data.Tables["SampleAlias"];
			int sheetID=-1,i=0;
			for(;i<dtAlias.Rows.Count;i++)
			{
				System.Data.DataRow row=dtAlias.Rows[i];
				// The cast to string requires a Symbol column in the alias rows. A missing column
				// or a DBNull value makes this line throw.
				if(((string)row["Symbol"]).Equals("H"))
				{
					if(sheetID!=(int)row["SheetAttribID"])
					{
						sheetID=(int)row["SheetAttribID"];
						sqlStr1=sqlStr1+"     "+row["SName"].ToString()+",\n";
						sqlStr2=sqlStr2+"        INNER JOIN Content_"+SampleAttribID+"_"+sheetID+" ON Surface_"+SampleAttribID+".SurfaceID = Content_"+SampleAttribID+"_"+sheetID+".SurfaceID\n";
					}
					else
					{
						sqlStr1=sqlStr1+"     "+row["SName"].ToString()+" ,\n";
					}
					if(i+1==dtAlias.Rows.Count)
					{
						sqlStr1 =sqlStr1.Remove(sqlStr1.Length-2,2);
						sqlStr =sqlStr+sqlStr1+"\n"+sqlStr2;
						sqlStr=sqlStr+"\n    WHERE (Surface_"+SampleAttribID+".Version = @Version)\n";
						sqlStr=sqlStr+"\n    AND (Surface_"+SampleAttribID+".TypeValue = @TypeValue)\n\n";
						sqlStr=sqlStr+"\n  RETURN 0')\n";
					}
				}
			}
			return sqlStr;
		}
		#endregion

		#region 合并样表动态建表过程
		public string GetDeleteConsolidateItemProcedure()
		{
			// These HB_CI_* builders take no sample ID. They script procedures over one shared
			// ConsolidateItem table. Delete removes a row by ID.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_DeleteConsolidateItem\n";
			sqlStr+=" \t@ConsolidateItemID INT\nAS\n\tSET XACT_ABORT ON\n\tBEGIN TRANSACTION\n\n\tDELETE FROM ConsolidateItem\n\tWHERE ConsolidateItemID = @ConsolidateItemID\n\tCOMMIT TRANSACTION\n\tRETURN')\n\n";
			return sqlStr;

		}
		#endregion

		#region  合并样表动态建表过程

		public string GetSelectAllConsolidateItemListProcedure()
		{
			// Returns every ConsolidateItem row with all nine listed columns, with no filter or
			// ordering.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_GetAllConsolidateItemList\n";
			sqlStr+="AS\nSET NOCOUNT ON\nSelect \tConsolidateItemID,\n\tConsolidateItemCode,\n\tFatherCode,\n   ConsolidateItemName,\n   ConsolidateItemType,\n\tTypeName,\n\tIsInclude,\n\tRateName,\n\tStatus\nfrom ConsolidateItem\nRETURN 0')\n\n";
			return sqlStr;
		}

		#endregion

		#region  合并样表动态建表过程

		public string GetSelectConsolidateItemByCodeProcedure()
		{
			// Returns the ConsolidateItem rows whose code equals the argument.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_GetConsolidateItemByCode\n";
			sqlStr+="\t@ConsolidateItemCode nvarchar(20)\nAS\nSET NOCOUNT ON\nSelect \tConsolidateItemID,\n\tConsolidateItemCode,\n\tFatherCode,\n\tConsolidateItemName,\n\tConsolidateItemType,\n\tTypeName,\n\tIsInclude,\n\tRateName,\n\tStatus\nfrom ConsolidateItem\nwhere\n\tConsolidateItemCode = @ConsolidateItemCode\nRETURN 0')\n\n";
			return sqlStr;
		}

		#endregion

		#region 合并样表动态建表过程

		public string GetSelectConsolidateItemByTypeProcedure()
		{
			// Type 'A' returns every item; any other type returns only items of that type.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_GetConsolidateItemByType\n";
			sqlStr+="\t\t@ConsolidateItemType nchar(1)\nAS\n\tSET NOCOUNT ON\n    if(@ConsolidateItemType = ''A'')\n\t\tbegin\n\t\tSelect \tConsolidateItemID,\n    \t\tConsolidateItemCode,\n\t\t\tFatherCode,\n    \t    ConsolidateItemName,\n    \t    ConsolidateItemType,\n\t\t\tTypeName,\n\t\t\tIsInclude,\n\t\t\tRateName,\n\t\t\tStatus\n\t\tfrom ConsolidateItem\n      \tend\n    else\n      \tbegin\n\t\tSelect \tConsolidateItemID,\n    \t\tConsolidateItemCode,\n\t\t\tFatherCode,\n    \t    ConsolidateItemName,\n    \t    ConsolidateItemType,\n\t\t\tTypeName,\n\t\t\tIsInclude,\n\t\t\tRateName,\n\t\t\tStatus\n\t\tfrom ConsolidateItem\n\t\twhere\n\t\t\tConsolidateItemType = @ConsolidateItemType\n      \tend\n\tRETURN 0')\n\n";
			return sqlStr;
		}
		#endregion

		#region  合并样表动态建表过程

		public string GetInsertConsolidateItemProcedure()
		{
			// Inserts an item and returns its new ID through @ConsolidateItemID, read from
			// @@IDENTITY, inside a transaction under XACT_ABORT.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_InsertConsolidateItem\n";
			sqlStr+="    @ConsolidateItemID    \tINT = NULL OUTPUT,\n    @ConsolidateItemCode\tnvarchar(20) = NULL,\n    @FatherCode     \t\tnvarchar(20) = NULL,\n    @ConsolidateItemName  \tnvarchar(50) = NULL,\n    @ConsolidateItemType  \tnchar(1) = NULL,\n    @TypeName\t\t\t\tnvarchar(40) = NULL,\n    @IsInclude  \t\t\tnchar(1) = NULL,\n    @RateName  \t\t\tnvarchar(50) = NULL,\n    @Status\t\t\t\tnchar(1) = NULL\nAS\n    SET XACT_ABORT ON\n\t\n    BEGIN TRANSACTION\n\n    INSERT ConsolidateItem( ConsolidateItemCode,\n\t\tFatherCode,\n       ConsolidateItemName,\n       ConsolidateItemType,\n\t\tTypeName,\n\t\tIsInclude,\n\t\tRateName,\n\t\tStatus)\n\n    SELECT @ConsolidateItemCode,\n       @FatherCode,\n       @ConsolidateItemName,\n       @ConsolidateItemType,\n       @TypeName,\n       @IsInclude,\n       @RateName,\n       @Status\n   SELECT @ConsolidateItemID = @@IDENTITY\n   COMMIT TRANSACTION\n\n    RETURN 0')\n\n";
			return sqlStr;
		}

		#endregion

		#region  合并样表动态建表过程

		public string GetSetStateProcedureProcedure()
		{
			// Sets STATUS to '1' for one item, with no stamp check.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_SetState\n";
			sqlStr+="    @ConsolidateItemID    \tINT\nAS\n \n\tSET XACT_ABORT ON\n\tBEGIN TRANSACTION\n\tUPDATE ConsolidateItem\n\tSET\tSTATUS\t= ''1''\n\tWHERE\n\t\tConsolidateItemID = @ConsolidateItemID\n\t \t\n\tCOMMIT TRANSACTION\n\tRETURN 0')\n\n";
			return sqlStr;
		}

		#endregion

		#region  合并样表动态建表过程

		public string GetUpdateConsolidateItemProcedureProcedure()
		{
			// Updates an item's fields by its code. The code itself and Status are not changed.
			string sqlStr="Execute('CREATE PROCEDURE HB_CI_UpdateConsolidateItem\n";
			sqlStr+="    @ConsolidateItemCode   \tnvarchar(20) = NULL,\n    @FatherCode\t\t\tnvarchar(20) = NULL,\n    @ConsolidateItemName  \tnvarchar(50) = NULL,\n    @ConsolidateItemType  \tnchar(1) = NULL,\n    @TypeName\t\t\t\tnvarchar(40) = NULL,\n    @IsInclude  \t\t\tnchar(1) = NULL,\n    @RateName  \t\t\tnvarchar(50) = NULL\nAS\n \nSET XACT_ABORT ON\nBEGIN TRANSACTION\nUPDATE ConsolidateItem\nSET\tFatherCode\t\t= @FatherCode,\n\tConsolidateItemName\t= @ConsolidateItemName,\n\tConsolidateItemType\t= @ConsolidateItemType,\n\tTypeName\t\t\t= @TypeName,\n\tIsInclude\t\t\t= @IsInclude,\n\tRateName\t\t\t= @RateName\nWHERE\n\tConsolidateItemCode = @ConsolidateItemCode\n\nCOMMIT TRANSACTION\n\tRETURN 0')\n\n";
			return sqlStr;
		}
		#endregion

		#endregion
	}
}
