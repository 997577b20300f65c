/*
 * Loads and saves the fetch template rows that belong to a sample ID, using stored procedures and
 * one shared SqlDataAdapter. The constructor maps the adapter's default "Table" to
 * "HB_FetchTemplete", so filled data lands in that table name. Saving deletes the sample's
 * existing template rows and inserts the dataset's rows in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Summary description for FetchTempletAccess.
	/// </summary>
	public class FetchTempletAccess:AccessBase
	{

		private const string SAMPLE_ID="@SampleID";
		private const string IS_ADDTABLE="@IsAddTable" ;
		private const string SHEET="@Sheet" ;
		private const string COL="@Col" ;
		private const string ROW="@Row" ;
		private const string CONTENT="@Content" ;
		/// <summary>
		/// Shared by both public methods, which each replace its SelectCommand or InsertCommand
		/// before using it.
		/// </summary>
		private SqlDataAdapter adapter;

		public FetchTempletAccess(string AccConnStr):base(AccConnStr)
		{
			adapter=new SqlDataAdapter();
			adapter.TableMappings.Add("Table","HB_FetchTemplete");
		}

		private SqlConnection GetPublicDbConnection()
		{
			string connStr=GetAccConnStr();
			return new SqlConnection(connStr);
		}

		private SqlCommand loadCommand;
		/// <summary>
		/// Each call replaces loadCommand with a new stored-procedure command on a new connection.
		/// </summary>
		private SqlCommand GetLoadCommand( string commandText)
		{
			loadCommand = CreateSqlCommand();
			loadCommand.CommandText = commandText;
			loadCommand.CommandType = CommandType.StoredProcedure;
			loadCommand.Connection = new SqlConnection(GetAccConnStr());
			return loadCommand;
		}

		private SqlCommand GetCommand(string ProcedureName, SqlConnection cnn)
		{
			SqlCommand cmd=CreateSqlCommand();
			cmd.Connection=cnn;
			cmd.CommandText=ProcedureName;
			cmd.CommandType=CommandType.StoredProcedure;
			
			return cmd;
		}

		/// <summary>
		/// SourceColumn tells the adapter which DataRow column fills each parameter when Update
		/// runs the insert for a row.
		/// </summary>
		private void CreateParametersMapping(SqlCommand cmd)
		{
			SqlParameterCollection paras=cmd.Parameters;
			
			paras.Add(new SqlParameter(SAMPLE_ID,SqlDbType.Int));
			paras.Add(new SqlParameter(IS_ADDTABLE,SqlDbType.NChar,1));
			paras.Add(new SqlParameter(SHEET,SqlDbType.NVarChar,40));
			paras.Add(new SqlParameter(COL,SqlDbType.NVarChar,511));
			paras.Add(new SqlParameter(ROW,SqlDbType.NVarChar,511));
			paras.Add(new SqlParameter(CONTENT,SqlDbType.NVarChar,511));
			
			paras[SAMPLE_ID].SourceColumn="SampleID";
			paras[IS_ADDTABLE].SourceColumn="IsAddTable";
			paras[SHEET].SourceColumn="Sheet";
			paras[COL].SourceColumn="Col";
			paras[ROW].SourceColumn="Row";
			paras[CONTENT].SourceColumn="Content";
			
		}

		/// <summary>
		/// sampleID must parse as an int, otherwise int.Parse throws before the connection opens.
		/// </summary>
		public bool SaveFetchTemplet(string sampleID,FetchTempleteData templete)
		{
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand insertCommand=GetCommand("HB_Fetch_InsertFetchTemplete",cnn);
			CreateParametersMapping(insertCommand);
			adapter.InsertCommand=insertCommand;

			SqlCommand deleteCommand=GetCommand("HB_Fetch_DeleteTempleteBySampleID",cnn);
			SqlParameter parameter=deleteCommand.Parameters.Add(SAMPLE_ID,SqlDbType.Int);
			parameter.Value=int.Parse(sampleID);
			SqlTransaction trans=null;
			try
			{
				cnn.Open();
				trans=cnn.BeginTransaction();
				deleteCommand.Transaction=trans;
				// Deletes all existing rows for the sample first. Update then runs the insert
				// procedure for each added row, all inside the same transaction.
				deleteCommand.ExecuteNonQuery();

				adapter.InsertCommand.Transaction=trans;
				adapter.Update(templete,"HB_FetchTemplete");
				trans.Commit();
				
			}
			catch(Exception e)
			{
				// Rolls back both the delete and the inserts, so the sample keeps its old rows.
				if(trans!=null)
				{
					trans.Rollback();
				}
				throw e;
			}
			finally
			{
				cnn.Close();
			}
			// If rows carry errors, clears the errors of the first such row and returns false.
			// Otherwise AcceptChanges marks the rows unchanged, so a later save does not insert
			// them again.
			if(templete.HasErrors)
			{
				templete.Tables["HB_FetchTemplete"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				templete.AcceptChanges();
				return true;
			}
		}

		public FetchTempleteData GetFetchTempleData(string sampleID)
		{
			if(null==adapter)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			FetchTempleteData dataSet=new FetchTempleteData();
			try
			{
				FetchTempleteData dataResult=new FetchTempleteData();

				adapter.SelectCommand=GetLoadCommand("HB_Fetch_GetFetchTempleteBySampleID");
				SqlParameter parameter=new SqlParameter(SAMPLE_ID,SqlDbType.Int);
				adapter.SelectCommand.Parameters.Add(parameter);
				adapter.SelectCommand.Parameters[SAMPLE_ID].Value=int.Parse(sampleID);
				// Fill opens and closes the connection itself. Through the table mapping, the rows
				// land in HB_FetchTemplete.
				adapter.Fill(dataResult);

				return dataResult;

			}
			catch (Exception e)
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}			  
				throw e;
			}
			finally
			{
				// Closes the connection in case it was left open. This also runs after a
				// successful return.
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
	}
}
