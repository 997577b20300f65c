/*
 * Stores and reads fetch formula rows in HB_FetchFormula for a pair of sample ID and firm code,
 * and reads the stamp kept for that pair in HB_FetchFormulaStamp. A save runs three steps in one
 * transaction on one connection. It first deletes the pair's existing formulas, then inserts the
 * DataSet's added rows through the adapter's insert command, whose parameters take their values
 * from the row columns, and finally creates or touches the stamp row and reads its stamp back as
 * text. Reads fill a FetchFormulaData through the same adapter field. Its "Table" mapping directs
 * the rows to HB_FetchFormula, and each call replaces the adapter's select or insert command.
 */
using System;
using System.Data;
using System.Resources;
using System.Data.OleDb;
using System.Data.SqlClient;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;


namespace SELSARO.SYDAFEN.DataAccess
{
	public class FetchFormulaAccess : AccessBase
	{
		//从DataSet映射到相关的表字段
		private const string FORMULA_ID			="@FormulaID";

		private const string SAMPLE_ID			="@SampleID";

		private const string SHEET_ID			="@SheetID";

		private const string ROW_KEY_LOCATION	="@RowKeyLocation";

		private const string ROW_KEY_VALUE		="@RowKeyValue";

		private const string COL_KEY_LOCATION	="@ColKeyLocation";
		
		private const string COL_KEY_VALUE		="@ColKeyValue";

		private const string FORMULA_STRING		="@FormulaString";

		private const string U8_SERVICE_GUID	="@U8ServiceGUID";

		private const string FIRM_CODE			="@FirmCode";

		private SqlDataAdapter adapter;		
		//装载时命令对象
		private SqlCommand loadCommand;


		public FetchFormulaAccess(string AccConnStr):base(AccConnStr)
		{
			adapter=new SqlDataAdapter();
			// Fill without a table name writes to "Table", so this mapping puts selected rows into
			// the HB_FetchFormula table of the typed DataSet.
			adapter.TableMappings.Add("Table","HB_FetchFormula");
		}
		#region 对外接口
		/// <summary>
		/// Returns a new, unopened connection on each call, so every method manages the opening and
		/// closing of its own connection.
		/// </summary>
		private SqlConnection GetPublicDbConnection()
		{
			string cnnStr;
			cnnStr=this.GetAccConnStr();
			return new SqlConnection(cnnStr);
		}		

		//获取命令对象
		private SqlCommand GetLoadCommand(string commandText)
		{	
			// Each call builds a fresh stored procedure command on a new connection and overwrites
			// the loadCommand field with it.
			loadCommand = AccessBase.CreateSqlCommand();

			loadCommand.CommandText=commandText; 
			loadCommand.CommandType=CommandType.StoredProcedure;
			loadCommand.Connection=new SqlConnection(this.GetAccConnStr());
			return loadCommand;

		}

		private SqlCommand GetCommand(string ProcedureName,SqlConnection cnn)
		{
			// Unlike GetLoadCommand, this uses the caller's connection, so the command can join a
			// transaction already started on it.
			SqlCommand cmd=AccessBase.CreateSqlCommand();
			cmd.Connection=cnn;
			cmd.CommandText =ProcedureName;
			cmd.CommandType =CommandType.StoredProcedure;
			return cmd;
		}

		/// <summary>
		/// FORMULA_ID is not added here because the insert SQL leaves formulaid out. The Char and
		/// NVarChar parameters have no size, so the size comes from each value.
		/// </summary>
		private void CreateParametersMapping(SqlCommand cmd)
		{
			cmd.Parameters.Add(new SqlParameter(SAMPLE_ID,SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter(FIRM_CODE,SqlDbType.Char));

			cmd.Parameters.Add(new SqlParameter(SHEET_ID,SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter(ROW_KEY_LOCATION,SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter(COL_KEY_LOCATION,SqlDbType.Int));
			cmd.Parameters.Add(new SqlParameter(ROW_KEY_VALUE,SqlDbType.NVarChar));
			cmd.Parameters.Add(new SqlParameter(COL_KEY_VALUE,SqlDbType.NVarChar));
			cmd.Parameters.Add(new SqlParameter(FORMULA_STRING,SqlDbType.NVarChar));
			cmd.Parameters.Add(new SqlParameter(U8_SERVICE_GUID,SqlDbType.NVarChar));

			//Assign SourceColumn to parameters
			cmd.Parameters[SAMPLE_ID].SourceColumn="SampleID";
			// SourceColumn makes adapter.Update copy each added row's column value into the
			// parameter. For example, a row with SheetID 3 sends @SheetID = 3.
			cmd.Parameters[FIRM_CODE].SourceColumn="FirmCode";

			cmd.Parameters[SHEET_ID].SourceColumn="SheetID";
			cmd.Parameters[ROW_KEY_LOCATION].SourceColumn="RowKeyLocation";
			cmd.Parameters[COL_KEY_LOCATION].SourceColumn="ColKeyLocation";
			cmd.Parameters[ROW_KEY_VALUE].SourceColumn="RowKeyValue";
			cmd.Parameters[COL_KEY_VALUE].SourceColumn="ColKeyValue";
			cmd.Parameters[FORMULA_STRING].SourceColumn="FormulaString";
			cmd.Parameters[U8_SERVICE_GUID].SourceColumn="U8ServiceGUID";

			return;
		}

		/// <summary>
		/// Returns the pair's stamp text after a committed save, or "false" when the DataSet still
		/// holds row errors afterwards; any database failure rolls back and throws instead.
		/// </summary>
		public string SaveFetchFormula(string sampleID,string strFirmCode,FetchFormulaData formula)
		{
			string strStampResult;//记录保存成功后的数据统一标记

			// The delete, insert and stamp commands all use this one connection, which a single
			// transaction requires.
			SqlConnection cnn=GetPublicDbConnection();

			/*
			 *先删掉sampleid和firmcode对应的取数公式，再插入新的公式
			 *然后查询sampleid和firmcode对应的数据统一标记并返回
			 */
			string sql="insert into HB_FetchFormula(sampleid,firmcode,sheetid,rowkeylocation,rowkeyvalue,colkeylocation, colkeyvalue,formulastring,u8serviceguid) values(@SampleID,@FirmCode,@SheetID,@RowKeyLocation,@RowKeyValue,@ColKeyLocation,@ColKeyValue,@FormulaString,@U8ServiceGUID)";
			SqlCommand insertCmd=AccessBase.CreateSqlCommand();
			insertCmd.CommandText=sql;
			insertCmd.CommandType=CommandType.Text;
			insertCmd.Connection=cnn;
			
			//插入命令需要映射这9个参数
			CreateParametersMapping(insertCmd);
			
			//取数公式插入命令
			this.adapter.InsertCommand=insertCmd;			
			
			//删除SampleID和FirmCode对应的公式命令
			string strDeletSql="delete from HB_FetchFormula where sampleid=@SampleID and firmcode=@FirmCode";
			SqlCommand cmdDelete=new SqlCommand(strDeletSql,cnn);			
			cmdDelete.CommandType=CommandType.Text;
			cmdDelete.Parameters.AddWithValue(SAMPLE_ID,sampleID);
			// A null firm code is sent as an empty string, so the delete matches rows whose
			// firmcode is ''.
			cmdDelete.Parameters.AddWithValue(FIRM_CODE,strFirmCode ?? "");

			//插入公式后查询SampleID和FirmCode对应的数据统一标记的命令
			string strStampSql="if not exists(select id from HB_FetchFormulaStamp where sampleid=@SampleID and firmcode=@FirmCode) insert into HB_FetchFormulaStamp(sampleid,firmcode) values(@SampleID,@FirmCode) else "
				+" update HB_FetchFormulaStamp set firmcode=firmcode where sampleid=@SampleID and firmcode=@FirmCode select RTRIM(CONVERT(nchar,Convert(bigint,FormulaStamp),121)) as FormulaStamp "
				+"From HB_FetchFormulaStamp where sampleid=@SampleID and firmcode=@FirmCode";
			//查询的命令
			SqlCommand cmdStamp=new SqlCommand(strStampSql,cnn);
			// The if/else covers only the insert or the update that sets firmcode to its own
			// value. The final select runs in both cases, and ExecuteScalar returns its first
			// column, FormulaStamp converted through bigint to trimmed text.
			cmdStamp.CommandType=CommandType.Text;
			cmdStamp.Parameters.AddWithValue(SAMPLE_ID,sampleID);
			cmdStamp.Parameters.AddWithValue(FIRM_CODE,strFirmCode ?? "");
			
			
			//开启并设置该事务
			SqlTransaction saveFetchFormual=null;
			
			try
			{				
				cnn.Open();
				//开启事务
				saveFetchFormual=cnn.BeginTransaction();
				// SqlClient rejects a command on a connection with a pending transaction unless
				// that command's Transaction is set, so each of the three commands is enlisted
				// before it runs.
				cmdDelete.Transaction=saveFetchFormual;
				//执行删除公式命令
				cmdDelete.ExecuteNonQuery();
				
				// Deleting before inserting makes the saved set replace the old one rather than
				// add to it. The stamp is read only after both steps.
				this.adapter.InsertCommand.Transaction=saveFetchFormual;

				//更新取数公式				
				this.adapter.Update(formula,"HB_FetchFormula");
				
				//查询命令加入事务
				cmdStamp.Transaction=saveFetchFormual;					
				//执行查询操作				
				strStampResult=cmdStamp.ExecuteScalar().ToString();

				saveFetchFormual.Commit();		
				

			}
			catch(Exception e)
			{
				//回滚事务
				if(saveFetchFormual!=null)
					saveFetchFormual.Rollback();
				throw e;
			}
			finally
			{
				// The connection is closed on success and failure; an uncommitted transaction has
				// already been rolled back in the catch.
				cnn.Close();
			}

			if(formula.HasErrors)
			{
				// Only the first row with errors has them cleared. The rows are not accepted, so
				// they keep their pending state.
				formula.Tables["HB_FetchFormula"].GetErrors()[0].ClearErrors();
				return "false";
			}
			else
			{
				// Marks every row unchanged, so passing the same DataSet to another save does not
				// insert its rows again.
				formula.AcceptChanges();
				return strStampResult;
			}

			
		}

		public FetchFormulaData  GetFetchFormulaData(string sampleID,string strFirmCode)
		{
			if(this.adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			// Only rows for the exact sample ID and firm code pair are selected; a null firm code
			// is queried as ''.
			string getFetchSql="select formulaid,sampleid,firmcode,sheetid, rowkeylocation,rowkeyvalue,colkeylocation, colkeyvalue,formulastring,u8serviceguid from hb_fetchformula where sampleid=@SampleID and firmcode=@FirmCode";
			SqlCommand cmd=AccessBase.CreateSqlCommand();
			cmd.CommandType=CommandType.Text;
			cmd.CommandText=getFetchSql;
			cmd.Connection=GetPublicDbConnection();
			cmd.Parameters.AddWithValue(SAMPLE_ID,sampleID);
			cmd.Parameters.AddWithValue(FIRM_CODE,strFirmCode ?? "");
			
			try
			{				
				FetchFormulaData formula=new FetchFormulaData();
				this.adapter.SelectCommand=cmd;
				this.adapter.Fill(formula);				
				return formula;
			}
			catch(Exception e)
			{
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
				throw e;
			}
			finally
			{
				// Fill normally closes the connection it opened; this check covers the case where
				// it stays open after a failure.
				if(System.Data.ConnectionState.Closed!= this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}			
			 }
		}

		public string GetFetchFormualStamp(string strSampleID,string strFirmCode)
		{
			// isnull turns a null stamp into ''. If no stamp row exists, ExecuteScalar returns
			// null and the method also returns "", so callers cannot tell the two cases apart.
			string sqlGetStamp=" select isnull(RTRIM(CONVERT(nchar,Convert(bigint,formulastamp),121)),'')"
				+" from hb_fetchformulastamp where sampleid=@SampleID and firmcode=@FirmCode";
			SqlCommand cmd=null;
			SqlConnection cnn=new SqlConnection(this.GetAccConnStr());
			try
			{
				cmd=new SqlCommand(sqlGetStamp,cnn);
				cmd.Parameters.AddWithValue(SAMPLE_ID,strSampleID);
				cmd.Parameters.AddWithValue(FIRM_CODE,strFirmCode ?? "");
				cmd.Connection.Open();
				object result=null;
				result=cmd.ExecuteScalar();
				cmd.Connection.Close();
				if(result==null)
				{
					return "";
				}
				else
				{
					return result.ToString();
				}				
				
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// The command is closed and disposed whether the query succeeds or throws.
				if(null!=cmd)
				{
					if(System.Data.ConnectionState.Closed!= cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd=null;
				}
			 }
		}
		#endregion
	}
}
