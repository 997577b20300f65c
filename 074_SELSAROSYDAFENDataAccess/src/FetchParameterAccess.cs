/*
 * Reads and writes fetch-parameter rows in hb_fetchparameter, one settings row per company (firm
 * code), and returns them in a FetchParameterData table named "FetchParameter". Each method opens
 * its own connection from GetAccConnStr() and closes or disposes it in a finally block, so no
 * connection is shared between calls. The read queries join company data so each row carries a
 * firm name. Create and Update read only the first row of the dataset's first table, so the caller
 * must fill that row before calling.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Summary description for FetchParameterAccess.
	/// </summary>
	public class FetchParameterAccess:AccessBase
	{
		public FetchParameterAccess(string AccConnStr):base(AccConnStr)
		{
		}

		private const string APP_SERVER_NAME="@AppServerName";
		private const string DATA_SOURCE_NAME="@DataSourceName";
		private const string ACC_ID="@AccID";
		private const string ACC_DATE="@AccDate";
		private const string FIRM_CODE="@FirmCode";
		private const string FETCH_PARAMETER_ID="@FetchParameterID";

		public FetchParameterData GetFetchParameterListByUserCode(string strUserCode,string isAdmin)
		{
			FetchParameterData fetchParameterData=new FetchParameterData();
			// Joins the table-valued function HB_GetCompanyByUserCode, so only firms that function
			// returns for this user code and admin flag appear. The timestamp column is converted
			// to bigint and returned as trimmed text.
			string strSqlSelect="select fetchparameterid, appservername, datasourcename,accid, accdate, a.firmcode," 
				+"  RTRIM(CONVERT(nchar,Convert(bigint,timestamp),121)) as timestamp, firmname from hb_fetchparameter "
				+ "a inner join  HB_GetCompanyByUserCode(@UserCode,@IsAdmin) b on a.firmcode=b.firmcode";

			SqlDataAdapter objAdapter=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			try
			{
				objAdapter = new SqlDataAdapter(strSqlSelect, cnn);
				// A null user code or admin flag is sent as an empty string, not as SQL NULL.
				objAdapter.SelectCommand.Parameters.Add("@UserCode",SqlDbType.NVarChar).Value=strUserCode ?? string.Empty;
				objAdapter.SelectCommand.Parameters.Add("@IsAdmin",SqlDbType.NVarChar).Value=isAdmin ?? string.Empty;
				objAdapter.SelectCommand.Connection.Open();
				objAdapter.Fill(fetchParameterData,"FetchParameter");
				return fetchParameterData;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				// Disposes the connection, then the command, then the adapter. Each step is
				// guarded because the adapter stays null if its constructor failed.
				if(objAdapter != null)
				{
					if(objAdapter.SelectCommand != null)
					{
						if(objAdapter.SelectCommand.Connection!=null)
							objAdapter.SelectCommand.Connection.Dispose();
						objAdapter.SelectCommand.Dispose();
					}
					objAdapter.Dispose();
					objAdapter = null;
				}
			}
		}

		/// <summary>
		/// 获取面向用户的数据,带分页的
		/// </summary>
		/// <param name="pageNo">页号</param>
		/// <param name="RowCount">的总行数</param>
		public  FetchParameterData GetFetchParameterListByUserCode(string strUserCode,string isAdmin,ref int RowCount,int pageNo,int LineNumPerPage)
		{
			// Paged variant of the query above. pageNo is zero-based: with LineNumPerPage 20 and
			// pageNo 2, rows 40 to 59 are kept.
			FetchParameterData fetchParameterData=new FetchParameterData();
			string strSqlSelect="select fetchparameterid, appservername, datasourcename,accid, accdate, a.firmcode,"
					+"  RTRIM(CONVERT(nchar,Convert(bigint,timestamp),121)) as timestamp, firmname from hb_fetchparameter "
					+ "a inner join  HB_GetCompanyByUserCode(@UserCode,@IsAdmin) b on a.firmcode=b.firmcode"
					+"  select @RowCount=@@ROWCOUNT";
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			SqlCommand cmd=new SqlCommand(strSqlSelect,cnn);
			SqlParameterCollection paras=cmd.Parameters;
			paras.Add("@RowCount",SqlDbType.Int);
			paras["@RowCount"].Direction=ParameterDirection.Output;
			paras.Add("@UserCode",SqlDbType.NVarChar).Value=strUserCode ?? string.Empty;
			paras.Add("@IsAdmin",SqlDbType.NVarChar).Value=isAdmin ?? string.Empty;
			// The connection is never opened here, so Fill opens it and closes it again.
			SqlDataAdapter objAdapter=new SqlDataAdapter();
			objAdapter.SelectCommand=cmd;
			try
			{
				// Fill reads every row from the server and keeps only the requested page in the
				// dataset.
				objAdapter.Fill(fetchParameterData,LineNumPerPage*(pageNo),LineNumPerPage,"FetchParameter");
			}
			catch(Exception)
			{
				// Any failure is reported as a new CommonException, and the original exception is
				// not attached.
				CommonException commonException=new CommonException();
				throw commonException;
			}
			finally
			{
				if( ConnectionState.Closed!=objAdapter.SelectCommand.Connection.State)
				{
					objAdapter.SelectCommand.Connection.Close();
				}
			}
			// The output value is read only after the adapter has finished reading the results.
			RowCount=(int)paras["@RowCount"].Value;
			return fetchParameterData;
		}

		public FetchParameterData GetFetchParameterByFirmCode(string strFirmCode)
		{
			FetchParameterData fetchParameterData=new FetchParameterData();
			// Filters on firm code and joins company on cComCode with bSeal=0. A firm whose bSeal
			// is not 0 returns no row, even when settings exist for it.
			string strSqlSelect="select  fetchparameterid,  appservername, datasourcename,accid, accdate, firmcode, " 
				+" RTRIM(CONVERT(nchar,Convert(bigint,timestamp),121)) as timestamp, cComAbbName as firmname from hb_fetchparameter "
				+"inner join company "
				+" on firmcode=cComCode and bSeal=0 "
				+" where firmcode=@FirmCode";

			SqlDataAdapter objAdapter=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());

			try
			{
				objAdapter = new SqlDataAdapter(strSqlSelect, cnn);
				objAdapter.SelectCommand.Parameters.Add(FIRM_CODE,SqlDbType.NVarChar).Value=strFirmCode ?? string.Empty;
				objAdapter.SelectCommand.Connection.Open();
				objAdapter.Fill(fetchParameterData,"FetchParameter");
				return fetchParameterData;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(objAdapter != null)
				{
					if(objAdapter.SelectCommand != null)
					{
						if(objAdapter.SelectCommand.Connection!=null)
							objAdapter.SelectCommand.Connection.Dispose();
						objAdapter.SelectCommand.Dispose();
					}
					objAdapter.Dispose();
					objAdapter = null;
				}
			}
		}

		public FetchParameterData GetFetchParameterByID(string strFetchParameterID)
		{
			FetchParameterData fetchParameterData=new FetchParameterData();
			string strSqlSelect="select  fetchparameterid,  appservername, datasourcename,accid, accdate, firmcode," 
				+" RTRIM(CONVERT(nchar,Convert(bigint,timestamp),121)) as timestamp, cComAbbName as firmname from hb_fetchparameter "
				+"inner join company "
				+" on firmcode=cComCode and bSeal=0 "
				+" where fetchparameterid=@FetchParameterID";

			SqlDataAdapter objAdapter=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			try
			{
				objAdapter = new SqlDataAdapter(strSqlSelect, cnn);
				// A null ID is sent as DBNull, so the comparison with NULL matches no row and the
				// table comes back empty.
				objAdapter.SelectCommand.Parameters.Add(FETCH_PARAMETER_ID,SqlDbType.NVarChar).Value=(object)strFetchParameterID ?? DBNull.Value;
				objAdapter.SelectCommand.Connection.Open();
				objAdapter.Fill(fetchParameterData,"FetchParameter");
				return fetchParameterData;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(objAdapter != null)
				{
					if(objAdapter.SelectCommand != null)
					{
						if(objAdapter.SelectCommand.Connection!=null)
							objAdapter.SelectCommand.Connection.Dispose();
						objAdapter.SelectCommand.Dispose();
					}
					objAdapter.Dispose();
					objAdapter = null;
				}
			}
		}

		public  bool CreateFetchParameter(FetchParameterData fetchParameterData)
		{
			// Deleting first leaves each company with at most one settings row. Both statements
			// run in one transaction, so a failed insert also undoes the delete.
			string sqlInsertCmd="set xact_abort on begin tran "
								+"delete from hb_fetchparameter where firmcode=@FirmCode "
								+"insert into hb_fetchparameter(appservername,datasourcename,accid,accdate,firmcode)"
								+" values(@AppServerName,@DataSourceName,@AccID,@AccDate,@FirmCode) "
								+"commit tran";
			SqlCommand cmd=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			cmd=new SqlCommand(sqlInsertCmd,cnn);
			SqlParameterCollection paras=cmd.Parameters;
			paras.Add(new SqlParameter(APP_SERVER_NAME,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(DATA_SOURCE_NAME,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(ACC_ID,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(ACC_DATE,SqlDbType.NVarChar));
			paras.Add( new SqlParameter(FIRM_CODE,SqlDbType.NVarChar));

			// ToString() turns a DBNull column into an empty string, so missing values are stored
			// as empty text and not as NULL.
			paras[APP_SERVER_NAME].Value=fetchParameterData.Tables[0].Rows[0]["AppServerName"].ToString();
			paras[DATA_SOURCE_NAME].Value=fetchParameterData.Tables[0].Rows[0]["DataSourceName"].ToString();
			paras[ACC_ID].Value=fetchParameterData.Tables[0].Rows[0]["AccID"].ToString();
			paras[ACC_DATE].Value=fetchParameterData.Tables[0].Rows[0]["AccDate"].ToString();
			paras[FIRM_CODE].Value=fetchParameterData.Tables[0].Rows[0]["FirmCode"].ToString();
			try
			{
				cmd.Connection.Open();
				// The count covers the rows removed by the delete plus the inserted row, so a
				// successful insert gives true.
				return cmd.ExecuteNonQuery()>0; 
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(cmd!=null)
				{
					if(ConnectionState.Closed!=cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd=null;
				}
			}
		}

		public  bool UpdateFetchParameter(FetchParameterData fetchParameterData)
		{
			// Can also move the row to another firm code. The Create method's one-row-per-firm
			// delete is not applied here.
			string sqlUpdateCmd="Update hb_fetchparameter set " 
										+ " appservername=@AppServerName "
										+",datasourcename=@DataSourceName "
										+",accdate=@AccDate "
										+",accid=@AccID "
										+",firmcode=@FirmCode where fetchparameterid = @FetchParameterID";
			SqlCommand cmd=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			cmd=new SqlCommand(sqlUpdateCmd,cnn);
			SqlParameterCollection paras=cmd.Parameters;
			paras.Add(new SqlParameter(FETCH_PARAMETER_ID,SqlDbType.Int));
			paras.Add(new SqlParameter(APP_SERVER_NAME,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(DATA_SOURCE_NAME,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(ACC_ID,SqlDbType.NVarChar));
			paras.Add(new SqlParameter(ACC_DATE,SqlDbType.NVarChar));
			paras.Add( new SqlParameter(FIRM_CODE,SqlDbType.NVarChar));
			
			// The ID is passed as a string to an Int parameter and is converted when the command
			// runs.
			paras[FETCH_PARAMETER_ID].Value=fetchParameterData.Tables[0].Rows[0]["FetchParameterID"].ToString();
			paras[APP_SERVER_NAME].Value=fetchParameterData.Tables[0].Rows[0]["AppServerName"].ToString();
			paras[DATA_SOURCE_NAME].Value=fetchParameterData.Tables[0].Rows[0]["DataSourceName"].ToString();
			paras[ACC_ID].Value=fetchParameterData.Tables[0].Rows[0]["AccID"].ToString();
			paras[ACC_DATE].Value=fetchParameterData.Tables[0].Rows[0]["AccDate"].ToString();
			paras[FIRM_CODE].Value=fetchParameterData.Tables[0].Rows[0]["FirmCode"].ToString();
			try
			{
				cmd.Connection.Open();
				// True only when exactly one row with this ID was changed, and false when no row
				// matched.
				return cmd.ExecuteNonQuery()==1; 
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(cmd!=null)
				{
					if(ConnectionState.Closed!=cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd=null;
				}
			}
		}

		public bool DeleteFetchParameterByID(int intFetchParmeterID)
		{
			// The int ID is written into the SQL text as its decimal digits.
			string sqlDeleteCmd="delete from hb_fetchparameter where fetchparameterid = "+intFetchParmeterID;
			SqlCommand cmd=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			try
			{
				cmd=new SqlCommand(sqlDeleteCmd,cnn);
				cmd.Connection.Open();
				return cmd.ExecuteNonQuery()==1; 
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(cmd!=null)
				{
					if(ConnectionState.Closed!=cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd=null;
				}
			}
		}

		public bool IsFetchParameterDefined(string strFirmCode)
		{
			string cmdText="select count(*) from hb_fetchparameter where firmcode =@FirmCode";
			SqlCommand cmd=null;
			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			try
			{
				cmd=new SqlCommand(cmdText,cnn);
				cmd.Parameters.Add(FIRM_CODE,SqlDbType.NVarChar).Value=strFirmCode ?? string.Empty;
				cmd.Connection.Open();
				// The count comes back as a scalar and is parsed from its string form. Any count
				// above zero means settings already exist for the firm.
				return int.Parse(cmd.ExecuteScalar().ToString())>0; 
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(cmd!=null)
				{
					if(ConnectionState.Closed!=cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd=null;
				}
			}
		}
	}
}
