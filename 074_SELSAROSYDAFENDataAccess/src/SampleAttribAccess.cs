/*
 * Reads and writes sample definitions in SQL Server through stored procedures and a few inline
 * queries, returning them as SampleAttribData or plain DataSet tables. Each data method builds a
 * fresh connection from the base connection string, runs one command directly or through the
 * shared adapter, and closes the connection in its finally block. Deletes, updates and the
 * apply-state calls first run IsOldData with the caller's ID and stamp, and throw error 2057 when
 * the stamp no longer matches, so they act only on the version the caller last read. Failures
 * become a CommonException whose ErrorCause is a localized string looked up by key. The adapter
 * and parameter fields are overwritten by each call on an instance, and Dispose releases whatever
 * commands the adapter last held.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Diagnostics;

using log4net;
using log4net.Config;
using log4net.Core;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Builds on AccessBase, which supplies the connection string through GetAccConnStr and the
	/// commands through CreateSqlCommand.
	/// </summary>
	public class SampleAttribAccess :  AccessBase
	{
		/// <summary>
		/// Parameter names shared by every command; CreateParametersMapping binds each to the
		/// DataSet column with the same name minus the @ sign.
		/// </summary>
		private const string SAMPLEATTRIBID="@SampleAttribID";
		private const string SAMPLEATTRIBSTAMP="@SampleAttribStamp";
		private const string FIRMCODE="@FirmCode";
		private const string SNAME="@SName";
		private const string STYPE="@SType";
		private const string SEXCEPTION="@SException";
		private const string CREATEFIRMNAME="@CreateFirmName";
		private const string CREATETIME="@CreateTime";
		private const string MEMO="@Memo";
		private const string APPLY="@Apply";

		private const string SAMPLEGUID="@SampleGuid";
		private const string ROWCOUNT="@RowCount";

		/// <summary>
		/// Resource keys passed to rm.GetString, so the exception carries the localized text stored
		/// under the key rather than the key itself.
		/// </summary>
		private const string DBOPENFAILED="DbOpenFailed";
		private const string IFSAMPLEOUTOFDATEFAILED="IfSampleOutOfDateFailed";
		private const string DATAOUTOFDATE="DataOutOfDate";
		private const string GETSAMPLEAPPLYSTATUEFILED="GetSampleApplyStatueFiled";
		private const string DELETESAMPLEFAILED="DeleteSampleFailed";
		private const string UPDATESAMPLEFAILED="UpdateSampleFailed";
		private const string UPDATESAMPLESTATUSFAILED="UpdateSampleStatusFailed";
		private const string GETSAMPLEFAILED="GetSampleFailed";
		private const string GETCONSOLIDATIONSAMPLEFAILED="GetConsolidationSampleFailed";
		private const string GETCEASEDSAMPLEBYFIRMFAILED="GetCeasedSampleByFirmFailed";
		private const string ISCONSOLIDATIONSAMPLEFAILED="IsConsolidationSampleFailed";
		private const string INSERTSAMPLEFAILED="InsertSampleFailed";
		private const string GETSAMPLEBYIDFAILED="GetSamplebyIdFailed";
		private const string GETSAMPLEBYFIRMFAILED="GetSampleByFirmFailed";

		/// <summary>
		/// Error number given to FindErrorByNumber whenever IsOldData reports that the caller's
		/// stamp is out of date.
		/// </summary>
		private const int ERROR_DATAOLD_EXCEPTION=2057;
		private ResourceManager rm = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;	

		/// <summary>
		/// One adapter serves every call on the instance; each method reassigns its Select, Update
		/// or Insert command, while TableMappings added in LoadSampleAttribByID persist between
		/// calls.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter adapter = new SqlDataAdapter();
		/// <summary>
		/// Scratch slot reused by several methods to set the value of the parameter just added; it
		/// holds no state that matters between calls.
		/// </summary>
		private SqlParameter parameter = null;

		/// <summary>
		/// Static logger shared by all instances; only the failure path of IsConsolidationSample
		/// writes to it.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(SampleAttribAccess));

		public SampleAttribAccess(String AccConnStr):base(AccConnStr)		
		{
		}

		/// <summary>
		/// Returns a new, unopened connection each time, so every method owns and closes its own
		/// connection.
		/// </summary>
		private SqlConnection GetPublicDbConnection()
		{
			string strConnection = GetAccConnStr();
			return new SqlConnection(strConnection);
		}

		/// <summary>
		/// Sets CommandType to StoredProcedure, so ProcedureName must be a procedure name and
		/// parameters are matched by name, not position.
		/// </summary>
		private SqlCommand GetCommand(string ProcedureName, SqlConnection cnn)
		{
			SqlCommand cmd = CreateSqlCommand();
			cmd.Connection = cnn;
			cmd.CommandText = ProcedureName;
			cmd.CommandType = CommandType.StoredProcedure;

			return cmd;
		}

		/// <summary>
		/// Replaces any Open failure with a CommonException carrying the DbOpenFailed text and
		/// drops the original exception. Callers run this inside their own try, whose catch then
		/// replaces it again with the caller's message.
		/// </summary>
		private void OpenSqlConnection(SqlConnection cnn)
		{
			try
			{
				cnn.Open();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(DBOPENFAILED);

				throw ex;
			}
		}

		/// <summary>
		/// Prepares a command for adapter.Update: every parameter gets a SourceColumn, so for each
		/// changed row the adapter copies that row's column values into the parameters before
		/// running the procedure.
		/// </summary>
		private void CreateParametersMapping(SqlCommand cmd)
		{
			SqlParameterCollection parameters = cmd.Parameters;
			parameters.Add(new SqlParameter(SAMPLEATTRIBID, SqlDbType.Int ));
			parameters.Add(new SqlParameter(FIRMCODE, SqlDbType.NVarChar, 4));
			parameters.Add(new SqlParameter(SNAME, SqlDbType.NVarChar, 40));
			parameters.Add(new SqlParameter(STYPE, SqlDbType.NChar, 1));
			parameters.Add(new SqlParameter(SEXCEPTION, SqlDbType.NVarChar, 255));
			parameters.Add(new SqlParameter(CREATEFIRMNAME, SqlDbType.NVarChar, 20));
			parameters.Add(new SqlParameter(CREATETIME, SqlDbType.NVarChar, 40));
			parameters.Add(new SqlParameter(MEMO, SqlDbType.NVarChar, 127));
			parameters.Add(new SqlParameter(APPLY, SqlDbType.NChar, 1));
			parameters.Add(new SqlParameter(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40));

			//Here is the mapping between DataSet and DataBase Tables
			parameters[SAMPLEATTRIBID].SourceColumn="SampleAttribID";
			// InputOutput lets a value the procedure puts into @SampleAttribID be copied back into
			// the row's SampleAttribID. UpdateSampleAttrib resets this to Input.
			parameters[SAMPLEATTRIBID].Direction=ParameterDirection.InputOutput;
			parameters[FIRMCODE].SourceColumn="FirmCode";
			parameters[SNAME].SourceColumn="SName";
			parameters[STYPE].SourceColumn="SType";
			parameters[SEXCEPTION].SourceColumn="SException";
			parameters[CREATEFIRMNAME].SourceColumn="CreateFirmName";
			parameters[CREATETIME].SourceColumn="CreateTime";
			parameters[MEMO].SourceColumn="Memo";
			parameters[APPLY].SourceColumn="Apply";
			parameters[SAMPLEATTRIBSTAMP].SourceColumn="SampleAttribStamp";
			// InputOutput lets a stamp returned by the procedure replace the stamp held in the
			// row, so a later stamp check on that row compares against the value the database now
			// has.
			parameters[SAMPLEATTRIBSTAMP].Direction=ParameterDirection.InputOutput;
		}

		//判断是否为旧数据
		public Boolean IsOldData(int sampleAttribID,string SampleStamp)
		{
			// Asks HB_SA_GetSampleAttrib for a row matching both ID and stamp. A non-null first
			// cell means the caller's copy is current and returns false. No row makes
			// ExecuteScalar return null, so the result is true. Example: the row was saved with
			// stamp "500" and the caller still holds "499", so nothing matches and callers throw
			// 2057.
			Object obj=null; 
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetSampleAttrib",cnn);
			parameter=cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = sampleAttribID;
			parameter =cmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40);
			parameter.Value=SampleStamp;
			try
			{
				OpenSqlConnection(cnn);
				obj=cmd.ExecuteScalar();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(IFSAMPLEOUTOFDATEFAILED);

				throw ex;
			}
			finally
			{
				// Closes only a connection that is still open; the empty branch leaves an already
				// closed one alone.
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					 cnn.Close();
				}
			}
			if(obj!=null)
			{
				return false;
			}
			return true ;
		}

		public SampleAttribData.SampleState GetSampleApplyState(int SampleAttribID,string SampleStamp)
		{
			// The stamp check uses its own connection, opened and closed before this method
			// creates its own.
			if(IsOldData(SampleAttribID,SampleStamp))
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.FindErrorByNumber(ERROR_DATAOLD_EXCEPTION);

				throw ex;
			}
			string str=null;
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetSampleApplyState",cnn);
			parameter=cmd.Parameters.Add(SAMPLEATTRIBID, SqlDbType.Int);
			parameter.Value = SampleAttribID;
			parameter =cmd.Parameters.Add(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40);
			parameter.Value=SampleStamp;
			try
			{
				OpenSqlConnection(cnn);
				// A null result passes the cast and later maps to Ceased; a DBNull or non-string
				// value makes the cast throw, which the catch below turns into
				// GetSampleApplyStatueFiled.
				str = (string)cmd.ExecuteScalar();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEAPPLYSTATUEFILED);

				throw ex;
			}
			finally
			{
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			// 'F' maps to Unapplyed and 'T' to Applyed. Any other value, including null, maps to Ceased.
			if (str == "F")
				return SampleAttribData.SampleState.Unapplyed;
			if (str == "T")
				return SampleAttribData.SampleState.Applyed;
			
				return SampleAttribData.SampleState.Ceased;
		}

		public void DeleteSampleAttrib(int sampleAttribID,string sampleAttribStamp)
		{
			// Refuses to delete when the caller's stamp is stale; the procedure's affected-row
			// count is not examined afterwards.
			if(IsOldData(sampleAttribID,sampleAttribStamp))
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.FindErrorByNumber(ERROR_DATAOLD_EXCEPTION);

				throw ex;
			}

			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_DeleteUsedSample",cnn);			
			
			SqlParameterCollection parameters=cmd.Parameters;
			parameters.Add(new SqlParameter(SAMPLEATTRIBID, SqlDbType.Int));
			parameters[SAMPLEATTRIBID].Value=sampleAttribID;
			parameters.Add(new SqlParameter(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40));
			parameters[SAMPLEATTRIBSTAMP].Value=sampleAttribStamp;
			try
			{
				OpenSqlConnection(cnn);
				cmd.ExecuteNonQuery();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(DELETESAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					 cnn.Close();
				}
			}                                                  
		}
	
		public void UpdateSampleAttrib(SampleAttribData data)
		{
			// Only the first row of the SampleAttrib table supplies the ID and stamp for the
			// check. An empty table or a DBNull value throws here, before any try, so the
			// exception is not wrapped.
			string SampleAttribStamp=(string)data.Tables["SampleAttrib"].Rows[0]["SampleAttribStamp"];
			int SampleAttribId=(int)data.Tables["SampleAttrib"].Rows[0]["SampleAttribID"];
			if(IsOldData(SampleAttribId,SampleAttribStamp))
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.FindErrorByNumber(ERROR_DATAOLD_EXCEPTION);

				throw ex;
			}
			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_UpdateSampleAttrib",cnn);

			// Update runs this command once for each row in Modified state in the SampleAttrib
			// table; Update opens the closed connection itself and closes it when done.
			adapter.UpdateCommand=cmd;
			CreateParametersMapping(cmd);
			// Sends the ID as input only, so the procedure cannot change the row's key, while the
			// stamp stays InputOutput and picks up the new value.
			cmd.Parameters[SAMPLEATTRIBID].Direction=ParameterDirection.Input;

			try
			{
				adapter.Update(data,"SampleAttrib");
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(UPDATESAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					cnn.Close();
				}
			}
		}
		
		public void UpdateApplyState(int SampleAttribID, SampleAttribData.SampleState NewState,string SampleAttribStamp)
		{
			if(IsOldData(SampleAttribID,SampleAttribStamp))
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.FindErrorByNumber(ERROR_DATAOLD_EXCEPTION);

				throw ex;
			}

			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_UpdateSampleState",cnn);

			// The Add(name, value) overload infers the parameter type from the value, here an int.
			cmd.Parameters.Add(SAMPLEATTRIBID, SampleAttribID);
			
			cmd.Parameters.Add(new SqlParameter(SAMPLEATTRIBSTAMP, SqlDbType.NVarChar, 40));
			cmd.Parameters[SAMPLEATTRIBSTAMP].Value=SampleAttribStamp;

			// Applyed sends 'T' and Ceased sends 'U'. Unapplyed adds no @Apply parameter at all, so the
			// procedure's own handling of a missing @Apply decides the result.
			if (NewState == SampleAttribData.SampleState.Applyed)
			{
				cmd.Parameters.Add(APPLY, "T");
			}
			else if (NewState == SampleAttribData.SampleState.Ceased)
			{
				cmd.Parameters.Add(APPLY, "U");
			}
			try
			{
				OpenSqlConnection(cnn);
				cmd.ExecuteNonQuery();
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(UPDATESAMPLESTATUSFAILED);

				throw ex;
			}
			finally
			{
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					cnn.Close();
				}                   
			}
		

		}
					
		/// <summary>
		/// Fills the SampleAttrib table from HB_SA_GetSampleByNameExcSelf with the ID, name and
		/// firm code; Fill opens and closes the connection itself when it starts closed.
		/// </summary>
		public SampleAttribData GetSampleByNameExcSelf(int SampleAttribID,string SName,string FirmCode)
		{
			SampleAttribData data=new SampleAttribData();

			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_GetSampleByNameExcSelf",cnn);							
			SqlParameterCollection parameters=cmd.Parameters;
			// Unlike the one-argument GetSampleByName, these values are passed as given, with no
			// null-to-empty conversion.
			parameters.Add(SAMPLEATTRIBID, SampleAttribID);
			parameters.Add(SNAME, SName);
			parameters.Add(FIRMCODE, FirmCode);
				
			adapter.SelectCommand=cmd;				

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(cnn.State==ConnectionState.Closed)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		

		}

		//获取所有能汇总的列表
		//参数@FirmCode 机构代码
		//返回值SampleAttribData.SampleAttrib表
		public SampleAttribData GetCanConsolidationSampleList(string FirmCode)
		{
			// Lists samples for one firm code from HB_SA_GetCanConsolidationSampleList into the
			// SampleAttrib table.
			SampleAttribData data=new SampleAttribData();
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetCanConsolidationSampleList",cnn);
							
			cmd.Parameters.Add(FIRMCODE, FirmCode);

			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETCONSOLIDATIONSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				// adapter.SelectCommand.Connection is the cnn created above, so this is the same
				// close-if-open step as in the other methods.
				if(adapter.SelectCommand.Connection.State==ConnectionState.Closed)
				{
				}
				else
				{
					adapter.SelectCommand.Connection.Close();
				}
			}

			return data;		
		}
		
		public SampleAttribData GetAllCanConsolidationSampleList()
		{
			// Same as the firm-scoped list but without a firm filter, using
			// HB_SA_GetAllCanConsolidationSampleList.
			SampleAttribData data=new SampleAttribData();
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetAllCanConsolidationSampleList",cnn);
							
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETCONSOLIDATIONSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(adapter.SelectCommand.Connection.State==ConnectionState.Closed)
				{
				}
				else
				{
					adapter.SelectCommand.Connection.Close();
				}
			}

			return data;		
		}
		
		public SampleAttribData GetSampleByName(string SampleName,string FirmCode)
		{
			// Looks a sample up by name within one firm through HB_SA_GetSampleByName.
			SampleAttribData data=new SampleAttribData();


			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_GetSampleByName",cnn);							
			SqlParameterCollection parameters=cmd.Parameters;
			parameters.Add(SNAME, SampleName);
			parameters.Add(FIRMCODE, FirmCode);
				
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
			
		}

		public SampleAttribData GetSampleByName(string SampleName)
		{
			SampleAttribData data=new SampleAttribData();
			// Inline query matching on name across every firm; the inner join drops any sample
			// whose FirmCode has no Company row, and CreateFirmName comes from the company's short
			// name.
			string sql="SELECT SampleAttribID, FirmID, SName, SType, SException, Company.cComAbbName as CreateFirmName, CreateTime, Memo, Apply "+
						" FROM SampleAttrib"+
						"\tinner join Company on SampleAttrib.FirmCode = Company.cComCode "+
						" WHERE (SName=@SName)" ;

			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=new SqlCommand(sql,cnn);
			// A null name becomes an empty string, so the query runs and matches only samples
			// whose name is empty.
			cmd.Parameters.Add(SNAME, SampleName==null?string.Empty:SampleName);
				
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
			
		}


		public SampleAttribData GetUsedSampleByFirmID(string FirmCode)
		{
			// Fills the SampleAttrib table with the rows HB_SA_GetUsedSampleByFirmID returns for
			// one firm code.
			SampleAttribData data=new SampleAttribData();


			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_GetUsedSampleByFirmID",cnn);							
			SqlParameterCollection parameters=cmd.Parameters;
			parameters.Add(FIRMCODE, FirmCode);
				
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETCEASEDSAMPLEBYFIRMFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
			
		}

		//判断是否是汇总样表，即是否有其它样表归属于次样表
		public Boolean IsConsolidationSample(int SampleAttribID)
		{
			// Opens the connection directly rather than through OpenSqlConnection, so an Open
			// failure goes to the catch blocks below.
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetConsolidationSample",cnn);

			SqlParameterCollection parameters=cmd.Parameters;			
			parameters.Add(SAMPLEATTRIBID, SampleAttribID);
			
			parameters.Add(ROWCOUNT,SqlDbType.Int);
			// ReturnValue direction captures the procedure's RETURN value, which is then read as a
			// count.
			parameters[ROWCOUNT].Direction=ParameterDirection.ReturnValue;
			int Inum=-1;
			try
			{
				cnn.Open();
				cmd.ExecuteNonQuery();
			}
			catch(System.Runtime.InteropServices.COMException e)
			{
				// COMException is passed on to the caller unwrapped and unlogged.
				throw e;				
			}
			catch(Exception e)
			{				
				// Every other failure loads log4net settings from the application configuration,
				// logs the exception through log4net and ApplicationLog, then throws a
				// CommonException with the IsConsolidationSampleFailed text.
				DOMConfigurator.Configure();
				string ErrStr = "\r\n//填报错误 "+DateTime.Now.ToString()+" -------------------------------------------------------------------\r\n"+
					"样表ID             --" + SampleAttribID + "\r\n"+
					"Message          --" + e.Message + "\r\n"+
					"InnerException   --" + e.InnerException + "\r\n"+
					"Source           --" + e.Source + "\r\n"+
					"StachTrace       --" + e.StackTrace + "\r\n"+
					"TargetSite       --" + e.TargetSite + "\r\n"+
					"//结束-------------------------------------------------------------------\r\n\r\n";
				log.Debug("==================:\n"+e);
				ApplicationLog.WriteTrace(e.ToString());

				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				ex.ErrorCause = rm.GetString(ISCONSOLIDATIONSAMPLEFAILED);
				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			// Read after the connection is closed, since the return value is set once the command
			// has finished. Example: a return of 3 gives true, 0 gives false.
			Inum=(int)parameters[ROWCOUNT].Value;
			if (Inum>0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns one page of samples for a firm and passes the procedure's total through
		/// RowCount.
		/// </summary>
		public SampleAttribData LoadSampleAttribList(string FirmCode,ref int RowCount,int pageNo,int LineNumPerPage)
		{
			SampleAttribData data=new SampleAttribData();


			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_LoadSampleAttribList",cnn);		
			SqlParameterCollection parameters=cmd.Parameters;
			parameters.Add(FIRMCODE,FirmCode);
			parameters.Add(ROWCOUNT,SqlDbType.Int);
			// Output parameter through which the procedure passes back its total row count.
			parameters[ROWCOUNT].Direction=ParameterDirection.Output;

			adapter.SelectCommand=cmd;			

			try
			{
				// pageNo counts from zero: Fill skips LineNumPerPage * pageNo records and keeps at
				// most LineNumPerPage. Example: page 2 with 20 per page skips 40 and keeps records
				// 41 to 60. A negative start or size makes Fill throw, and the catch wraps it.
				adapter.Fill(data, LineNumPerPage * pageNo, LineNumPerPage, "SampleAttrib" );
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			// The output value is available only after Fill has finished reading; a DBNull here
			// makes the cast throw outside any try.
			RowCount=(int)parameters[ROWCOUNT].Value;
			return data;		
			
		}

		/// <summary>
		/// Inserts the rows in Added state through HB_SA_InsertSampleAttrib; no stamp check runs,
		/// and the InputOutput ID and stamp copy values the procedure returns back into each row.
		/// </summary>
		public void InsertSampleAttrib(SampleAttribData data)
		{
			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_InsertSampleAttrib",cnn);

			CreateParametersMapping(cmd);

			adapter.InsertCommand=cmd;
			try
			{
				adapter.Update(data,"SampleAttrib");
			}
			catch
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(INSERTSAMPLEFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}

		}

		public SampleAttribData LoadSampleAttribByID(int SampleAttribID)
		{
			SampleAttribData data=new SampleAttribData();

			SqlConnection cnn=GetPublicDbConnection();

			SqlCommand cmd=GetCommand("HB_SA_GetSampleAttribByID",cnn);

			parameter=cmd.Parameters.Add(new SqlParameter(SAMPLEATTRIBID, SqlDbType.Int));
			parameter.Value=SampleAttribID;

			adapter.SelectCommand=cmd;
			// Fill without a table name reads into source table "Table"; mapping it to
			// SampleAttrib puts the rows in the typed table, and the check skips adding the
			// mapping again on the shared adapter, where a duplicate add would throw.
			if(!adapter.TableMappings.Contains("Table"))
				adapter.TableMappings.Add("Table","SampleAttrib");
			try
			{
				adapter.Fill(data);
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEBYIDFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
		}

		//获取机构所有能使用的样表列表
		//参数@FirmCode 机构代码
		//返回值SampleAttribData.SampleAttrib表
		public SampleAttribData GetCanUsedSampleByFirmID(string FirmCode)
		{
			SampleAttribData data=new SampleAttribData();
			SqlConnection cnn=GetPublicDbConnection();
			SqlCommand cmd=GetCommand("HB_SA_GetCanUsedSampleByFirmID",cnn);

			SqlParameterCollection parameters=cmd.Parameters;
			parameters.Add(FIRMCODE, FirmCode);
				
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEBYFIRMFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
		}

/// <summary>
/// 根据机构列表获取可用样表
/// </summary>
/// <param name="FirmCodeList">机构ID字符串，以“，”号分割</param>
		public DataSet GetCanUsedSampleByFirmList(string FirmCodeList)
		{
			// Splits the comma list and gives each code its own parameter. Example: "01, '02'"
			// becomes @FirmCode0 = "01" and @FirmCode1 = "02" with IN (@FirmCode0,@FirmCode1). A
			// null or empty list yields one empty code.
			DataSet ds=new DataSet();
			SqlConnection cnn=GetPublicDbConnection();

			string[] firmCodes=(FirmCodeList==null?string.Empty:FirmCodeList).Split(',');
			string[] firmCodeParams=new string[firmCodes.Length];
			for(int i=0;i<firmCodes.Length;i++)
			{
				firmCodeParams[i]=FIRMCODE+i.ToString();
			}

			// Takes samples with Apply = 'T' together with the listed companies whose bSeal is 0;
			// the AsignFirm columns come from the company named by the sample's own FirmCode.
			string sql="SELECT Company.cComCode AS FirmCode,  "+
					   "Company.cComAbbName AS FirmName,  "+
					   "SampleAttrib.SampleGuid AS SampleGuid,  "+
					   "SampleAttribID AS SampleID,  "+
					   "SampleAttrib.SType AS SampleType,  "+
					   "SampleAttrib.SName AS SampleName,  "+
					   "SampleAttrib.FirmCode AS AsignFirmCode,  "+
					   "AssingCompany.cComAbbName AS AsignFirmName  "+
					   "FROM SampleAttrib inner join Company AssingCompany on SampleAttrib.FirmCode = AssingCompany.cComCode "+
					   "inner join Company on Company.bSeal=0 "+
					   "WHERE (Company.cComCode IN ("+string.Join(",",firmCodeParams)+")) AND (Apply = 'T')";
			SqlCommand cmd=CreateSqlCommand(sql, cnn );
			for(int i=0;i<firmCodes.Length;i++)
			{
				// Trims spaces first, then quote characters, so " '0102' " is sent as 0102.
				cmd.Parameters.Add(firmCodeParams[i], firmCodes[i].Trim().Trim('\'','"'));
			}
			
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(ds,"FirmSampleTable");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEBYFIRMFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{}
				else
				{
					cnn.Close();
				}
			}
			return ds;		
		}
		
		public SampleAttribData GetAllCanUsedSample()
		{
			SampleAttribData data=new SampleAttribData();
			SqlConnection cnn=GetPublicDbConnection();

			// Returns applied samples whose firm appears in HB_AnalyseFirm with Status 'o'. The
			// stamp is returned as the decimal text of its bigint value, trimmed of the padding
			// the nchar conversion adds.
			string sql="SELECT SName, "+
					   "SType, Company.cComAbbName as CreateFirmName, "+
					   "CreateTime, Apply, RTRIM(CONVERT(nchar, Convert(bigint, SampleAttribStamp), 121)) AS SampleAttribStamp, "+
					   "SampleAttribID, SampleGuid, FirmCode, Memo "+
					   "FROM SampleAttrib inner join Company on SampleAttrib.FirmCode = Company.cComCode "+
					   "INNER JOIN HB_AnalyseFirm on HB_AnalyseFirm.AnalyseFirmCode = SampleAttrib.FirmCode and HB_AnalyseFirm.Status='o' "+
					   "WHERE (Apply = 'T')";
			SqlCommand cmd=CreateSqlCommand(sql, cnn );
			
			
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEBYFIRMFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return data;		
		}

		public DataSet GetSampleAliasAndSheetDataBySampleID(string sampleID)
		{
			DataSet ds=new DataSet();
			SqlConnection cnn=GetPublicDbConnection();
			
			// Pairs each alias of the sample with sheets of the same sample whose name starts
			// CellCoor before a '!'. Example: CellCoor "Sheet1!B3" pairs with sheet "Sheet1". Rows
			// come back ordered by sheet ID.
			string sql="SELECT SampleAlias.SName As AliasName,SheetAttrib.SName As SheetName,SheetAttrib.SheetAttribID FROM SampleAlias INNER JOIN SheetAttrib";
			sql+=" ON SampleAlias.SampleAttribID = SheetAttrib.SampleAttribID";
			sql+=" WHERE SampleAlias.SampleAttribID = @SampleAttribID and SampleAlias.CellCoor like SheetAttrib.SName+'!%'";
			sql+=" order by SheetAttrib.SheetAttribID";
			SqlCommand cmd=CreateSqlCommand(sql, cnn );
			// The ID arrives as text and is sent as a string; SQL Server converts it when
			// comparing with SampleAttribID, and a null ID becomes an empty string.
			cmd.Parameters.Add(SAMPLEATTRIBID, sampleID==null?string.Empty:sampleID);
			
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(ds,"AliasSheetTable");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				ex.ErrorCause = rm.GetString(GETSAMPLEBYFIRMFAILED);
				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			return ds;	
		}
		public string[] GetAllSampleIDArrayByFirmCode(string firmCode)
		{
			SampleAttribData data=new SampleAttribData();
			SqlConnection cnn=GetPublicDbConnection();
			// Rows whose Apply is NULL also fail the <> 'F' test, so they are left out with the
			// 'F' rows.
			string sql="SELECT SampleAttribID FROM SampleAttrib WHERE FirmCode = @FirmCode And Apply <> 'F'";
			SqlCommand cmd=CreateSqlCommand(sql, cnn );
			cmd.Parameters.Add(FIRMCODE, firmCode==null?string.Empty:firmCode);
						
			adapter.SelectCommand=cmd;			

			try
			{
				adapter.Fill(data,"SampleAttrib");
			}
			catch 
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();

				ex.ErrorCause = rm.GetString(GETSAMPLEBYFIRMFAILED);

				throw ex;
			}
			finally
			{
				if(System.Data.ConnectionState.Closed==cnn.State)
				{
				}
				else
				{
					cnn.Close();
				}
			}
			DataTable dt=data.Tables["SampleAttrib"];
			// Each ID is returned as its text form; no matching rows gives an empty array.
			string[] arrayStr=new string[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				arrayStr[i]=dt.Rows[i]["SampleAttribID"].ToString();
			}
			return arrayStr;
		}
		#region IDisposable 成员
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}
		/// <summary>
		/// Disposes each command the shared adapter last held and that command's connection, then
		/// the adapter. The field is set to null, so a second call does nothing, while data methods
		/// called afterwards hit the null adapter.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(adapter!=null)
				{
					if(adapter.SelectCommand!=null)
					{
						if(adapter.SelectCommand.Connection!=null)
							adapter.SelectCommand.Connection.Dispose();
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
							adapter.InsertCommand.Connection.Dispose();
						adapter.InsertCommand.Dispose();
					}

					adapter.Dispose();
					adapter=null;
				}
			}
		}
		#endregion
	}
}
