/*
 * Reads audit results from SQL Server into DataSets and writes new audit results through stored
 * procedures. Each query method builds its own connection and adapter for one call, fills a
 * DataSet from a joined SELECT, then disposes them in finally. The insert path uses the long-lived
 * adapter and the connection field made in the constructor. It swaps two lazily built
 * stored-procedure commands into the adapter, inserting the header row first so the ResultID it
 * gets back can be copied into the item rows before they are inserted. Dispose releases the
 * adapter, the cached commands and the connection, and nulls the adapter so later inserts throw
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <SUMMARY>
	/// 类AuditResultAccess实现审核结果报告的数据访问接口
	/// </SUMMARY>
	public class AuditResultAccess:AccessBase
	{
		//表名
		public const string  AUDITRESULT_TABLE = "@HB_AuditResult";

		//字段名
		public const string  RESULT_ID = "@ResultID";
		public const string  SAMPLE_ID = "@SampleID";
		public const string  PERIOD = "@Period";
		public const string  REPORT_TYPE = "@ReportType";
		public const string  AUDIT_DATE = "@AuditDate";
		public const string  ISPASS = "@IsPass";
		public const string  DEAL_TYPE = "@DealType";
		public const string  REFIRM_CODE = "@ReFirmCode";

		//表名
		public const string  AUDIT_RESULT_ITEM_TABLE = "@HB_AuditResultItem";

		//字段名
		public const string  ITEM_ID = "@ItemID";
		public const string  FORMULA_ID = "@FormulaID";

		/// <summary>
		/// Used only by InsertAuditResultData; a null value marks the instance as disposed.
		/// </summary>
		private SqlDataAdapter adapter;
		/// <summary>
		/// Not opened here; both cached insert commands are bound to it, and it is closed after
		/// each insert and disposed with the instance.
		/// </summary>
		private SqlConnection connection;
		/// <summary>
		/// Built on the first insert and reused by every later one.
		/// </summary>
		private SqlCommand insertAuditResultCommand;
		private SqlCommand insertAuditResultItemCommand;

		public AuditResultAccess(string AccConnStr) : base(AccConnStr)
		{
			adapter = new SqlDataAdapter();
			try
			{
				// Creating the connection does not open it, but a malformed connection string
				// makes this throw.
				connection = new SqlConnection(GetAccConnStr());
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}
		/// <summary>
		/// Declared with new, so a call through an AccessBase reference does not reach this method.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// Returns early when disposing is false or when the adapter is already null, so a second
		/// Dispose does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if( disposing != true )
				return;
			if( adapter == null ) 
				return;
			if( adapter.SelectCommand != null ) 
			{
				if( adapter.SelectCommand.Connection != null ) 
					adapter.SelectCommand.Connection.Dispose() ;

				adapter.SelectCommand.Dispose() ;
			}
			if( insertAuditResultCommand != null )
				insertAuditResultCommand.Dispose() ;
			if( insertAuditResultItemCommand != null )
				insertAuditResultItemCommand.Dispose() ;
			if( connection != null )
				connection.Dispose() ;
			// Nulling the adapter is what InsertAuditResultData checks to detect disposal.
			adapter.Dispose();
			adapter = null;

		}

		/// <SUMMARY>
		/// 得到审核结果报告数据
		/// </SUMMARY>
		/// <PARAM name="sampleID">样品ID</PARAM>
		/// <PARAM name="period">报告期</PARAM>
		/// <PARAM name="reportType">报告类型</PARAM>
		public DataSet GetAuditResultData(string sampleID,string period,string reportType,string formulaID,string searchType)
		{
			DataSet ds = new DataSet();
			string sSql="";
			SqlDataAdapter myAdapter=null;
			SqlConnection myConnection = new SqlConnection(GetAccConnStr());
			// reportType "1" returns one row per formula item; "0" with searchType "0" returns one
			// row per result header without the item joins; "0" with "1" adds a FormulaID filter
			// to the item query. reportType must not be null since Equals is called on it, and
			// searchType is read only when reportType is "0".
			if(reportType.Equals("1"))
			{
				sSql="SELECT Result.ReFirmCode as FirmCode, co.cComAbbName as FirmName, Formula.formulaName as formulaName"
					+" , Result.IsPass as IsPass, Result.AuditDate as AuditDate, Formula.MsgLayer as MsgLayer, Formula.MsgContent as MsgContent \n"
					+" FROM HB_AuditResult Result\n"
					+" INNER JOIN HB_AuditResultItem ResultItem ON ResultItem.ResultID = Result.ResultID\n"
					+" INNER JOIN Company co ON co.cComCode = Result.ReFirmCode\n"
					+" INNER JOIN HB_AuditFormula Formula ON Formula.FormulaID = ResultItem.FormulaID\n"
					+" WHERE Result.SampleID = @SampleID AND Result.Period = @Period AND Result.ReportType = @ReportType";
			}
			else if(reportType.Equals("0"))
			{
				if(searchType.Equals("0"))
				{
					sSql="SELECT Result.ReFirmCode as FirmCode, co.cComAbbName as FirmName, Result.IsPass as IsPass, Result.AuditDate as AuditDate \n"
						+" FROM HB_AuditResult Result\n"
						+" INNER JOIN Company co ON co.cComCode = Result.ReFirmCode\n"
						+" WHERE Result.SampleID = @SampleID AND Result.Period = @Period AND Result.ReportType = @ReportType";
				}
				else if(searchType.Equals("1"))
				{
					sSql="SELECT Result.ReFirmCode as FirmCode, co.cComAbbName as FirmName, Formula.formulaName as formulaName"
						+" , Result.IsPass as IsPass, Result.AuditDate as AuditDate, Formula.MsgLayer as MsgLayer, Formula.MsgContent as MsgContent \n"
						+" FROM HB_AuditResult Result\n"
						+" INNER JOIN HB_AuditResultItem ResultItem ON ResultItem.ResultID = Result.ResultID\n"
						+" INNER JOIN Company co ON co.cComCode = Result.ReFirmCode\n"
						+" INNER JOIN HB_AuditFormula Formula ON Formula.FormulaID = ResultItem.FormulaID\n"
						+" WHERE Result.SampleID = @SampleID AND Result.Period = @Period AND Result.ReportType = @ReportType AND ResultItem.formulaID = @FormulaID";
				}
			}
			try
			{
				myAdapter=new SqlDataAdapter(sSql,myConnection);
				// Null arguments are sent as empty strings. FormulaID is added in every branch,
				// and queries whose text has no @FormulaID just do not use it.
				myAdapter.SelectCommand.Parameters.AddWithValue(SAMPLE_ID, (object)sampleID ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(PERIOD, (object)period ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(REPORT_TYPE, (object)reportType ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(FORMULA_ID, (object)formulaID ?? "");
				// Fill opens the closed connection itself and closes it when done, so no explicit
				// Open is needed.
				myAdapter.Fill(ds);
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				if( myAdapter != null ) 
				{
					if( myAdapter.SelectCommand != null ) 
					{
						// This connection is the myConnection made for this call, so disposing it
						// here releases it.
						if( myAdapter.SelectCommand.Connection != null ) 
							myAdapter.SelectCommand.Connection.Dispose() ;

						myAdapter.SelectCommand.Dispose() ;
					}
					myAdapter.Dispose();
					myAdapter = null;
				}
			}
			return ds;
		}
		/// <SUMMARY>
		/// 得到审核结果报告的详细数据
		/// </SUMMARY>
		/// <PARAM name="sampleID">样品ID</PARAM>
		/// <PARAM name="period">报告期</PARAM>
		/// <PARAM name="reportFirmCode">上报企业代码</PARAM>
		/// <PARAM name="reportType">报告类型</PARAM>
		public DataSet GetAuditResultDetailData(string sampleID,string period,string reportFirmCode,string reportType)
		{
			DataSet ds = new DataSet();
			// The CASE turns MsgLayer 0 into one label and any other value into the other. The
			// unqualified MsgLayer in ORDER BY refers to this alias, so rows are sorted by that
			// label text.
			string sSql="SELECT Result.ReFirmCode as FirmCode, co.cComAbbName as FirmName, Formula.formulaName as formulaName"
				+" , Result.IsPass as IsPass, Result.AuditDate as AuditDate"+
				", case "+
				"when Formula.MsgLayer = 0 then '警告' else '错误' "+ "END as 'MsgLayer'"+
				", Formula.MsgContent as MsgContent "
				+" \n"
				+" FROM HB_AuditResult Result\n"
				+" INNER JOIN HB_AuditResultItem ResultItem ON ResultItem.ResultID = Result.ResultID\n"
				+" INNER JOIN Company co ON co.cComCode = Result.ReFirmCode\n"
				+" INNER JOIN HB_AuditFormula Formula ON Formula.FormulaID = ResultItem.FormulaID\n"
				+" WHERE Result.SampleID = @SampleID AND Result.Period = @Period AND Result.ReportType = @ReportType AND Result.ReFirmCode = @ReFirmCode Order by MsgLayer";

			SqlDataAdapter myAdapter=null;
			SqlConnection myConnection = new SqlConnection(GetAccConnStr());
			try
			{
				myAdapter=new SqlDataAdapter(sSql,myConnection);
				myAdapter.SelectCommand.Parameters.AddWithValue(SAMPLE_ID, (object)sampleID ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(PERIOD, (object)period ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(REPORT_TYPE, (object)reportType ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue(REFIRM_CODE, (object)reportFirmCode ?? "");
				myAdapter.Fill(ds);
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				if( myAdapter != null ) 
				{
					if( myAdapter.SelectCommand != null ) 
					{
						if( myAdapter.SelectCommand.Connection != null ) 
							myAdapter.SelectCommand.Connection.Dispose() ;

						myAdapter.SelectCommand.Dispose() ;
					}
					myAdapter.Dispose();
					myAdapter = null;
				}
			}
			return ds;
		}

		/// <summary>
		/// The command is created once. SourceColumn ties each parameter to a DataRow column, so
		/// adapter.Update reads each inserted row's values, and the Output ResultID is written back
		/// into the row after the procedure runs.
		/// </summary>
		private SqlCommand GetInsertAuditResultCommand()
		{
			if( insertAuditResultCommand == null )
			{
				insertAuditResultCommand = CreateSqlCommand("HB_AF_InsertAuditResult", connection);
				insertAuditResultCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection sqlParams = insertAuditResultCommand.Parameters;
				sqlParams.Add( new SqlParameter( RESULT_ID , SqlDbType.Int ) ) ;
				sqlParams.Add( new SqlParameter(SAMPLE_ID , SqlDbType.Int)) ;
				sqlParams.Add( new SqlParameter( PERIOD , SqlDbType.NVarChar , 20 ) ) ; 
				sqlParams.Add( new SqlParameter( REPORT_TYPE , SqlDbType.NChar , 1 ) ) ;   
				sqlParams.Add( new SqlParameter(AUDIT_DATE , SqlDbType.DateTime)) ;   
				sqlParams.Add( new SqlParameter( ISPASS , SqlDbType.NChar , 1 ) ) ;  
				sqlParams.Add( new SqlParameter( DEAL_TYPE , SqlDbType.NChar , 1 ) ) ;  
				sqlParams.Add( new SqlParameter( REFIRM_CODE , SqlDbType.NVarChar , 20 ) ) ;  

				sqlParams[ RESULT_ID ].SourceColumn = "ResultID";
				sqlParams[ RESULT_ID ].Direction = ParameterDirection.Output;

				sqlParams[ SAMPLE_ID ].SourceColumn = "SampleID";
				sqlParams[ PERIOD ].SourceColumn = "Period";
				sqlParams[ REPORT_TYPE ].SourceColumn = "ReportType";
				sqlParams[ AUDIT_DATE ].SourceColumn = "AuditDate";
				sqlParams[ ISPASS ].SourceColumn = "IsPass";
				sqlParams[ DEAL_TYPE ].SourceColumn = "DealType";
				sqlParams[ REFIRM_CODE ].SourceColumn = "ReFirmCode"; 
			}
			return insertAuditResultCommand;
		}
		/// <summary>
		/// Same pattern as the header command: FormulaID and ResultID are read from each item row,
		/// and the generated ItemID comes back through the Output parameter.
		/// </summary>
		private SqlCommand GetInsertAuditResultItemCommand()
		{
			if( insertAuditResultItemCommand == null )
			{
				insertAuditResultItemCommand = CreateSqlCommand("HB_AF_InsertAuditResultItem",connection);
				insertAuditResultItemCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection sqlParams = insertAuditResultItemCommand.Parameters;
				sqlParams.Add( new SqlParameter( ITEM_ID ,SqlDbType.Int ) ) ;
				sqlParams.Add( new SqlParameter(FORMULA_ID , SqlDbType.Int)) ;
				sqlParams.Add( new SqlParameter( RESULT_ID , SqlDbType.Int ) ) ;    

				sqlParams[ ITEM_ID ].SourceColumn = "ItemID";
				sqlParams[ ITEM_ID ].Direction = ParameterDirection.Output;

				sqlParams[ FORMULA_ID ].SourceColumn = "FormulaID";
				// ResultID is an input here; InsertAuditResultData fills it from the header insert
				// before this command runs.
				sqlParams[ RESULT_ID ].SourceColumn = "ResultID";
			}
			return insertAuditResultItemCommand;
		}

		/// <SUMMARY>
		/// 更新审核结果数据
		/// </SUMMARY>
		/// <PARAM name="ds">审核结果的数据集</PARAM>
		public bool InsertAuditResultData(AuditResultData ds)
		{
			// After Dispose the adapter is null, so a call on a disposed instance fails here.
			if( adapter == null ) 
				throw new System.ObjectDisposedException(GetType().FullName);

			try
			{
				// This Add runs on every call, so the mappings left by an earlier call are
				// cleared first.
				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table", "HB_AuditResult" );
				adapter.InsertCommand = this.GetInsertAuditResultCommand();
				// Update calls the stored procedure once for each Added row in the header table,
				// and writes the returned ResultID back into that row.
				adapter.Update( ds , "HB_AuditResult");
				// Only the first header row's key is used, so the header table needs at least one
				// row, and all item rows are linked to it. For example, if the procedure returns
				// 57, every item row gets ResultID 57 before the item insert.
				int resultID = Convert.ToInt32(ds.Tables["HB_AuditResult"].Rows[0]["ResultID"]);
				for(int i = 0 ; i < ds.Tables["HB_AuditResultItem"].Rows.Count ; i++)
				{
					ds.Tables["HB_AuditResultItem"].Rows[i]["ResultID"] = resultID;
				}
				adapter.TableMappings.Clear();
				adapter.TableMappings.Add("Table","HB_AuditResultItem");
				adapter.InsertCommand = this.GetInsertAuditResultItemCommand();
				// Runs only after the loop above, so each item row already carries its header key.
				adapter.Update( ds , "HB_AuditResultItem");
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				// Both insert commands share the connection field, so it is only closed here;
				// the connection and the cached commands are disposed with the instance.
				if( adapter.InsertCommand != null ) 
				{
					if( adapter.InsertCommand.Connection != null ) 
						adapter.InsertCommand.Connection.Close() ;
				}
			}

			//判断查询是否存在错误
			if(ds.HasErrors )
			{
				// On a row error the method returns false without AcceptChanges, so the rows keep
				// their Added state.
				ds.Tables["HB_AuditResult"].GetErrors()[0].ClearErrors();
				ds.Tables["HB_AuditResultItem"].GetErrors()[0].ClearErrors();
				return false;
			}
			//提交所作的更改
			ds.AcceptChanges();
			return true;
		}
	}
}
