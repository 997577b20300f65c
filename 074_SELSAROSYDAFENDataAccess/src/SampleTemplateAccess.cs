/*
 * Reads, inserts, renames, rewrites the cell content of, and deletes rows of HB_SampleTemplate in
 * SQL Server, and turns each failure into a CommonException looked up by an error number. One
 * SqlDataAdapter, built in the constructor, is shared by the class: every read method rewrites its
 * SelectCommand (text, type, connection, parameters) and fills a SampleTemplateData, and the
 * insert sets its InsertCommand. Writes take a fresh connection from GetPublicDbConnection, open
 * it, run in a transaction and close it in finally. TemplateStamp travels as decimal text; update
 * and delete send it back, and any row count other than one is reported as stale data.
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
	/// 标本模板访问类
	/// </summary>
	public class SampleTemplateAccess : AccessBase
	{
		#region 私有变量
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Shared adapter whose SelectCommand is reused and rewritten by every read; Dispose sets
		/// it to null, and the guards at the top of most public methods test that null to throw
		/// ObjectDisposedException.
		/// </summary>
		private SqlDataAdapter dsCommand;
		/// <summary>
		/// Replaced by a new command on each insert, so it only holds the command of the most
		/// recent call.
		/// </summary>
		private SqlCommand insertTemplateCommand;
		/// <summary>
		/// Replaced by a new command on each rename or content update, so it only holds the command
		/// of the most recent call.
		/// </summary>
		private SqlCommand updateTemplateCommand;
		#endregion

		#region 私有常量
		private const long ConnectionPrivateDbError = 2051; //"无法连接到数据库!"
		private const long SampleTemplateDataIsOldError = 3120; //"标本模板数据已经过时,请重新读入数据进行操作!"
		private const long GetSampleTemplateDataFailed = 3117; //"获得标本模板数据失败!"
		private const long UpdateSampleTemplateDataFailed = 3118; //"修改标本模板数据失败!"
		private const long DeleteSampleTemplateDataFailed = 3119; //"删除标本模板数据失败!"

		/// <summary>
		/// These names appear both in the SQL text and in Parameters.Add, so a placeholder and its
		/// parameter must use the same constant.
		/// </summary>
		private const string SAMPLETEMPLATEID = "@SampleTemplateID";
		private const string FIRMCODE = "@FirmCode";
		private const string TNAME = "@TName";
		private const string CELLCONTENT = "@CellContent";
		private const string TYPE = "@Type";
		private const string CREATETIME = "@CreateTime";
		private const string TEMPLATESTAMP = "@TemplateStamp";
		

		#endregion

		/// <summary>
		/// 初始化访问数据库设定
		/// </summary>
		/// <param name="AccConnStr">数据连接字符串</param>
		public SampleTemplateAccess(string AccConnStr) : base(AccConnStr)
		{
			dsCommand = new SqlDataAdapter();
			dsCommand.SelectCommand = CreateSqlCommand();
			dsCommand.TableMappings.Add("Table", "SampleTemplate");
		}

		#region 释放资源
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// When called with false, nothing is released.
			if (!disposing)
				return;
			// The connection of each command is disposed before the command itself, and each step
			// is skipped when that object is null.
			if (dsCommand != null)
			{
				if (dsCommand.SelectCommand != null)
				{
					if (dsCommand.SelectCommand.Connection != null)
					{
						dsCommand.SelectCommand.Connection.Dispose();
					}
					dsCommand.SelectCommand.Dispose();
				}
				if (dsCommand.UpdateCommand != null)
				{
					if (dsCommand.UpdateCommand.Connection != null)
					{
						dsCommand.UpdateCommand.Connection.Dispose();
					}
					dsCommand.UpdateCommand.Dispose();
				}
				if (dsCommand.InsertCommand != null)
				{
					if (dsCommand.InsertCommand.Connection != null)
					{
						dsCommand.InsertCommand.Connection.Dispose();
					}
					dsCommand.InsertCommand.Dispose();
				}
				dsCommand.Dispose();
			}
			// Nulling the adapter makes the disposed guards fire, and it makes a second Dispose do
			// nothing.
			dsCommand = null;
		}

		#endregion

		#region 取标本模板数据
		
		/// <summary>
		/// 按条件取得标本模板数据
		/// </summary>
		/// <param name="firmCode">厂商代码</param>
		/// <param name="templateName">标本模板名</param>
		/// <returns></returns>
		public SampleTemplateData GetSampleTemplateDataByNameAndFirmCode(string firmCode, string templateName)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}
			SampleTemplateData data = new SampleTemplateData();
			string selectString = "SELECT SampleTemplateID, FirmCode, TName,CellContent,Type,CreateTime, ";
			// The row version is cast to bigint and then to nchar, which defaults to 30
			// characters, and RTRIM removes the padding; a stamp whose bigint value is 2001 comes
			// back as the string "2001".
			selectString += " RTRIM(CONVERT(nchar, Convert(bigint, TemplateStamp), 121)) AS TemplateStamp ";
			selectString += " FROM HB_SampleTemplate" +
				"\tWHERE FirmCode = " + FIRMCODE;

			selectString += " and TName=" + TNAME;

			// The shared command may still carry the parameters of an earlier call, which is why
			// Parameters.Clear runs before the new ones are added.
			SqlCommand selectcmd = dsCommand.SelectCommand;
			selectcmd.CommandText = selectString;
			selectcmd.CommandType = CommandType.Text;
			// The connection is left closed; Fill opens a closed connection itself and closes it
			// again afterwards.
			selectcmd.Connection = GetPublicDbConnection();
			selectcmd.Parameters.Clear();
			// A null argument is sent as an empty string, so it only matches rows whose FirmCode
			// or TName is empty.
			selectcmd.Parameters.Add(FIRMCODE, SqlDbType.NVarChar).Value = firmCode ?? string.Empty;
			selectcmd.Parameters.Add(TNAME, SqlDbType.NVarChar).Value = templateName ?? string.Empty;
			try
			{
				// Fills the typed SampleTemplate table of the new dataset; when nothing matches,
				// the table is empty rather than the result being null.
				dsCommand.Fill(data.Tables["SampleTemplate"]);
			}
			catch (Exception)
			{
				// Any fill error is replaced by the get-data failure code, and the original
				// exception is not passed on.
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(GetSampleTemplateDataFailed);
				throw myException;
			}
			return data;
		}

		/// <summary>
		/// 按厂商代码取得标本模板数据
		/// </summary>
		/// <param name="firmCode">厂商代码</param>
		/// <returns></returns>
		public SampleTemplateData GetAllSampleTemplateByFirmCode(string firmCode)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}
			SampleTemplateData data = new SampleTemplateData();
			// Same columns and stamp conversion as the name lookup, but filtered on FirmCode only,
			// so it returns every template of one firm.
			string selectString = "SELECT SampleTemplateID, FirmCode, TName,CellContent,Type,CreateTime, ";
			selectString += " RTRIM(CONVERT(nchar, Convert(bigint, TemplateStamp), 121)) AS TemplateStamp ";
			selectString += " FROM HB_SampleTemplate" +
				"\tWHERE FirmCode = " + FIRMCODE;
			SqlCommand selectcmd = dsCommand.SelectCommand;
			selectcmd.CommandText = selectString;
			selectcmd.CommandType = CommandType.Text;
			selectcmd.Connection = GetPublicDbConnection();
			selectcmd.Parameters.Clear();
			selectcmd.Parameters.Add(FIRMCODE, SqlDbType.NVarChar).Value = firmCode ?? string.Empty;
			try
			{
				dsCommand.Fill(data.Tables["SampleTemplate"]);
			}
			catch (Exception)
			{
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(GetSampleTemplateDataFailed);
				throw myException;
			}
			return data;
		}

		/// <summary>
		/// 分页取得标本模板数据
		/// </summary>
		/// <param name="FirmCode">厂商代码</param>
		/// <param name="RowCount">返回总行数</param>
		/// <param name="pageNo">第几个页面数据</param>
		/// <param name="LineNumPerPage">一页的行数</param>
		/// <returns></returns>
		public SampleTemplateData GetSampleTemplateList(string FirmCode, ref int RowCount, int pageNo, int LineNumPerPage)
		{
			SampleTemplateData data = new SampleTemplateData();
			SqlConnection connection = GetPublicDbConnection();

			SqlCommand selectcmd = dsCommand.SelectCommand;
			selectcmd.Connection = connection;
			selectcmd.CommandText = "HB_ST_GetSampleTemplateList";
			selectcmd.CommandType = CommandType.StoredProcedure;

			SqlParameterCollection parameterCollection = selectcmd.Parameters;
			parameterCollection.Clear();
			parameterCollection.Add(FIRMCODE, FirmCode);
			// The stored procedure reports the total number of matching rows through this output
			// parameter, and it is copied to RowCount after the fill.
			parameterCollection.Add("@RowCount", SqlDbType.Int);
			parameterCollection["@RowCount"].Direction = ParameterDirection.Output;
			try
			{
				// Skips LineNumPerPage * pageNo rows and keeps up to LineNumPerPage rows, so
				// pageNo counts from zero: page 2 at 10 rows per page returns rows 20 to 29 of the
				// procedure result.
				dsCommand.Fill(data, LineNumPerPage * pageNo,LineNumPerPage,"SampleTemplate");
			}
			catch (Exception)
			{
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(GetSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				// Closes the connection whether or not the fill succeeded.
				if (!(System.Data.ConnectionState.Closed == connection.State))
				{
					connection.Close();
				}
			}
			// Read only after Fill, because an output parameter is set only once the data reader
			// has been closed.
			RowCount = (int)parameterCollection["@RowCount"].Value;
			return data;
		}

		/// <summary>
		/// 按ID号取得标本模板数据
		/// </summary>
		/// <param name="sampleTemplateID">标本模板ID</param>
		/// <returns></returns>
		public SampleTemplateData GetSampleTemplateDataByID(int sampleTemplateID)
		{
			SampleTemplateData data = new SampleTemplateData();
			string selectString = "SELECT SampleTemplateID, FirmCode, TName,CellContent,Type,CreateTime, ";
			selectString += " RTRIM(CONVERT(nchar, Convert(bigint, TemplateStamp), 121)) AS TemplateStamp ";
			selectString += " FROM HB_SampleTemplate" +
				"\tWHERE SampleTemplateID = '" + sampleTemplateID.ToString() + "'";

			SqlCommand selectcmd = dsCommand.SelectCommand;
			selectcmd.CommandText = selectString;
			selectcmd.CommandType = CommandType.Text;
			selectcmd.Connection = GetPublicDbConnection();
			try
			{
				// Fills the dataset under the table name SampleTemplate, so rows land in the typed
				// table.
				dsCommand.Fill(data, "SampleTemplate");
			}
			catch (Exception)
			{
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(GetSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				if (!(selectcmd.Connection.State == ConnectionState.Closed))
				{
					selectcmd.Connection.Close();
				}
			}
			return data;
		}

		#endregion

		#region 修改标本模板数据

		/// <summary>
		/// 修改标本模板名
		/// </summary>
		/// <param name="sampleTemplateID">标本模板ID</param>
		/// <param name="templateName">标本模板名</param>
		/// <param name="templateStamp">时间戳</param>
		/// <returns></returns>
		public bool UpdateSampleTemplateName(int sampleTemplateID, string templateName,ref string templateStamp)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			SqlConnection cn = GetPublicDbConnection();
			SqlTransaction myTrans = null;

			// A new command is created and connected to a new connection on every call.
			updateTemplateCommand = CreateSqlCommand();
			updateTemplateCommand.CommandType = CommandType.StoredProcedure;
			updateTemplateCommand.CommandText = "HB_ST_UpdateSampleTemplateName";
			updateTemplateCommand.Connection = cn;
			
			SqlParameter parameter0 = new SqlParameter(SAMPLETEMPLATEID,SqlDbType.Int);
			SqlParameter parameter1 = new SqlParameter(TNAME, SqlDbType.NVarChar, 40);
			// InputOutput: it carries the caller's stamp to the procedure and carries back the
			// stamp after the update.
			SqlParameter parameter2 = new SqlParameter(TEMPLATESTAMP, SqlDbType.NVarChar, 40);

			parameter0.Value = sampleTemplateID;
			parameter1.Value = templateName;
			parameter2.Value = templateStamp;

			parameter2.Direction = ParameterDirection.InputOutput;
		
			updateTemplateCommand.Parameters.Add(parameter0);
			updateTemplateCommand.Parameters.Add(parameter1);
			updateTemplateCommand.Parameters.Add(parameter2);

			try
			{
				// The connection must be open before BeginTransaction, and the command must be
				// enlisted in the transaction before it runs.
				cn.Open();
				myTrans = cn.BeginTransaction();
				updateTemplateCommand.Transaction = myTrans;
				
				// The procedure's affected row count; exactly one row means the ID and stamp
				// matched.
				int rowsAffected = updateTemplateCommand.ExecuteNonQuery();
				// The new stamp is read before Commit, while the command's output parameters still
				// hold it.
				string templateStampOutPut = SYDAFENString.ToString(updateTemplateCommand.Parameters[TEMPLATESTAMP].Value);
				// Commit runs before the row count is checked, so a call that touched no row is
				// still committed and then reported as stale.
				myTrans.Commit();
				if (rowsAffected == 1)
				{
					// The ref stamp changes only on success, so after any exception the caller
					// still holds its old stamp.
					templateStamp = templateStampOutPut;
					return true;
				}
				else
				{
					CommonException myException = new CommonException();
					myException.FindErrorByNumber(SampleTemplateDataIsOldError);
					throw myException;
				}
			}
			catch (CommonException myException)
			{
					throw myException;
			}
			catch (Exception ex)
			{
				// myTrans is still null when the failure happened while opening the connection or
				// starting the transaction, so there is nothing to roll back.
				if (myTrans != null)
				{
					myTrans.Rollback();
				}
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(UpdateSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				updateTemplateCommand.Connection.Close();
				cn.Close();
			}
		}

		/// <summary>
		/// 修改标本模板集
		/// </summary>
		/// <param name="sampleTemplateID">模板ID</param>
		/// <param name="cellContent">标本模板集</param>
		/// <param name="templateStamp">时间戳</param>
		/// <returns></returns>
		public bool UpdateSampleTemplateCellContent(int sampleTemplateID,string cellContent,ref string templateStamp)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			// cellContent must be Base64; it is decoded before any connection is made, so a null
			// or badly formed string throws its framework exception directly instead of a
			// CommonException.
			byte[] buf = Convert.FromBase64String(cellContent);

			SqlConnection cn = GetPublicDbConnection();
			SqlTransaction myTrans = null;

			updateTemplateCommand = CreateSqlCommand();
			updateTemplateCommand.CommandType = CommandType.StoredProcedure;
			updateTemplateCommand.CommandText = "HB_ST_UpdateSampleTemplateCellContent";
			updateTemplateCommand.Connection = cn;

			SqlParameter parameter0 = new SqlParameter(SAMPLETEMPLATEID, SqlDbType.Int);
			// The decoded bytes are sent as an Image parameter; the rest of the flow matches the
			// rename, including the stamp round trip and the row count check.
			SqlParameter parameter1 = new SqlParameter(CELLCONTENT, SqlDbType.Image);
			SqlParameter parameter2 = new SqlParameter(TEMPLATESTAMP, SqlDbType.NVarChar, 40);

			parameter0.Value = sampleTemplateID;
			parameter1.Value = buf;
			parameter2.Value = templateStamp;

			parameter2.Direction = ParameterDirection.InputOutput;
		
			updateTemplateCommand.Parameters.Add(parameter0);
			updateTemplateCommand.Parameters.Add(parameter1);
			updateTemplateCommand.Parameters.Add(parameter2);
			try
			{
				cn.Open();
				myTrans = cn.BeginTransaction();
				updateTemplateCommand.Transaction = myTrans;
				int rowsAffected = updateTemplateCommand.ExecuteNonQuery();
				string templateStampOutPut = SYDAFENString.ToString(updateTemplateCommand.Parameters[TEMPLATESTAMP].Value);
				myTrans.Commit();
				if (rowsAffected == 1)
				{
					templateStamp = templateStampOutPut;
					return true;
				}
				else
				{
					CommonException myException = new CommonException();
					myException.FindErrorByNumber(SampleTemplateDataIsOldError);
					throw myException;
				}
			}
			catch (CommonException myException)
			{
				throw myException;
			}
			catch (Exception ex)
			{
				if (myTrans != null)
				{
					myTrans.Rollback();
				}

				CommonException myException = new CommonException();
				myException.FindErrorByNumber(UpdateSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				updateTemplateCommand.Connection.Close();
				cn.Close();
			}
		}


		/// <summary>
		/// 添加标本模板数据
		/// </summary>
		/// <param name="data">添加后的标本模板数据</param>
		/// <returns></returns>
		public bool InsertSampleTemplate(SampleTemplateData data)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			SqlConnection cn = GetPublicDbConnection();
			SqlTransaction myTrans = null;
			insertTemplateCommand = CreateSqlCommand();
			insertTemplateCommand.CommandType = CommandType.StoredProcedure;
			insertTemplateCommand.CommandText = "HB_ST_InsertSampleTemplate";
			insertTemplateCommand.Connection = cn;
			
			// Adds the parameters and their source columns, so the adapter can take each row's
			// values for the procedure.
			GetSqlParam(insertTemplateCommand);
			try
			{
				cn.Open();
				myTrans = cn.BeginTransaction();
				// With InsertCommand set, Update runs the procedure for each Added row of the
				// table and writes the output ID and stamp back into that row through their source
				// columns.
				dsCommand.InsertCommand = insertTemplateCommand;
				insertTemplateCommand.Transaction = myTrans;
				// The command has no UpdateCommand or DeleteCommand, so a modified or deleted row
				// in the table makes Update throw, and that is reported as the update failure.
				dsCommand.Update(data, "SampleTemplate");
				myTrans.Commit();
			}
			catch (Exception)
			{
				if (myTrans != null)
				{
					myTrans.Rollback();
				}
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(UpdateSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				insertTemplateCommand.Connection.Close();
				cn.Close();
			}

			// If any row carries an error, only the first row with errors in the table is cleared,
			// the changes are not accepted, and false is returned.
			if (data.HasErrors)
			{
				data.Tables["SampleTemplate"].GetErrors()[0].ClearErrors(); //插入失败，则清除异常信息
				return false;
			}
			else
			{
				// Marks every row Unchanged, so calling again with the same data inserts nothing.
				data.AcceptChanges();
				return true;
			}
		}

		/// <summary>
		/// 删除标本模板
		/// </summary>
		/// <param name="sampleTemplateID">标本模板ID</param>
		/// <param name="templateStamp">时间戳</param>
		/// <returns></returns>
		public bool DeleteSampleTemplateByID(int sampleTemplateID, string templateStamp)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			SqlConnection cn = GetPublicDbConnection();
			SqlTransaction myTrans = null;

			string szSql = "delete from HB_SampleTemplate where SampleTemplateID='"+sampleTemplateID.ToString()+"'";
			// The stored stamp is turned into text the same way as in the reads, so a stamp taken
			// from a read compares equal only while the row is unchanged.
			szSql += " and RTRIM(CONVERT(nchar,Convert(bigint,TemplateStamp),121)) = " + TEMPLATESTAMP;
			SqlCommand deletecmd = CreateSqlCommand(szSql, cn);
			deletecmd.CommandType = CommandType.Text;
			// A null stamp is sent as an empty string, which never equals the converted stamp, so
			// the delete affects zero rows and ends in the stale-data error.
			deletecmd.Parameters.Add(TEMPLATESTAMP, SqlDbType.NVarChar).Value = templateStamp ?? string.Empty;

			try
			{
				cn.Open();
				myTrans = cn.BeginTransaction();
				deletecmd.Transaction = myTrans;
				int rowsAffected = deletecmd.ExecuteNonQuery();
				// Commits only when exactly one row was removed; with zero rows (wrong ID or
				// changed stamp) it rolls back and throws the stale-data error.
				if (rowsAffected == 1)
				{
					myTrans.Commit();
					return true;
				}
				else
				{
					myTrans.Rollback();
					CommonException myException = new CommonException();
					myException.FindErrorByNumber(SampleTemplateDataIsOldError);
					throw myException;
				}
			}
			catch (CommonException myException)
			{
				throw myException;
			}
			catch (Exception ex)
			{
				if (myTrans != null)
				{
					myTrans.Rollback();
				}
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(DeleteSampleTemplateDataFailed);
				throw myException;
			}
			finally
			{
				deletecmd.Connection.Close();
				cn.Close();
			}
		}

		#endregion

		#region 私有
		/// <summary>
		/// 得到连接到公共库的连接
		/// </summary>
		/// <returns></returns>
		private SqlConnection GetPublicDbConnection()
		{
			string accConnStr = "";
			SqlConnection connection;
			try
			{
				// GetAccConnStr comes from AccessBase; an error while getting the string or
				// building the connection is reported as the connection failure code.
				accConnStr = GetAccConnStr();
				connection = new SqlConnection(accConnStr);
			}
			catch (Exception ex)
			{
				CommonException myException = new CommonException();
				myException.FindErrorByNumber(ConnectionPrivateDbError);
				throw myException;
			}
			// The connection is returned unopened; callers open it themselves or let Fill open it.
			return connection;
		}

		/// <summary>
		/// 根据传进来的command对象，加上SQL参数Command对象
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private SqlCommand GetSqlParam(SqlCommand command)
		{
			SqlParameterCollection parameterCollection = command.Parameters;
			parameterCollection.Add(new SqlParameter(SAMPLETEMPLATEID,SqlDbType.Int));
			parameterCollection.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar,20));
			parameterCollection.Add(new SqlParameter(TNAME, SqlDbType.NVarChar, 40));
			parameterCollection.Add(new SqlParameter(CELLCONTENT, SqlDbType.Image));
			parameterCollection.Add(new SqlParameter(TYPE, SqlDbType.NChar, 1));
			parameterCollection.Add(new SqlParameter(CREATETIME, SqlDbType.DateTime, 8));
			parameterCollection.Add(new SqlParameter(TEMPLATESTAMP, SqlDbType.NVarChar, 40));
			
			// InputOutput lets the insert procedure return the new ID into the row, and the stamp
			// is output only because a new row has no stamp yet.
			parameterCollection[SAMPLETEMPLATEID].Direction = ParameterDirection.InputOutput;
			parameterCollection[TEMPLATESTAMP].Direction = ParameterDirection.Output;

			// SourceColumn ties each parameter to a DataRow column of the same name, both for
			// reading input values and for writing output values back.
			parameterCollection[SAMPLETEMPLATEID].SourceColumn = "SampleTemplateID";
			parameterCollection[FIRMCODE].SourceColumn = "FirmCode";
			parameterCollection[TNAME].SourceColumn = "TName";
			parameterCollection[CELLCONTENT].SourceColumn = "CellContent";
			parameterCollection[TYPE].SourceColumn = "Type";
			parameterCollection[CREATETIME].SourceColumn = "CreateTime";
			parameterCollection[TEMPLATESTAMP].SourceColumn = "TemplateStamp";

			return command;
		}
		#endregion

	}
}
