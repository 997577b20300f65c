/*
 * Wraps SQL Server stored procedures for analysis firms: linking a firm to a private database,
 * reading firm and report lists, changing link status, deleting firms, adding directory entries
 * and counting rows in a firm's private table. The constructor builds one SqlDataAdapter whose
 * select, insert, update and delete commands each own a separate SqlConnection. Methods reuse
 * these shared commands by clearing parameters and resetting the command text, so two calls
 * running at once on one instance would overwrite each other's settings. Queries go through the
 * adapter's Fill. The write and lookup methods open the update or delete connection and leave it
 * open for later calls until Dispose releases it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// AnalyseFirmData 的摘要说明
	/// </summary>
	public class AnalyseFirmAccess : AccessBase
	{
		/// <summary>
		/// Holds one command per kind, and each command has its own connection. Methods reuse these
		/// commands and clear the parameter collection before adding their own parameters.
		/// </summary>
		private SqlDataAdapter dsCommand = null;
		/// <summary>
		/// Account connection string from which each of the four command connections is built.
		/// </summary>
		private string cnnString = string.Empty;

		/// <summary>
		/// Supplies the localized messages for the two duplicate-key exceptions raised by
		/// InsertAnalyseFirm.
		/// </summary>
		private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// 对数据库进行操作
		/// </summary>
		/// <param name="accConnStr"></param>
		public AnalyseFirmAccess(string accConnStr)
			: base(accConnStr)
		{
			try
			{
				cnnString = accConnStr;
				// Separate connections let the update and delete commands stay open between calls,
				// while Fill on the select connection opens and closes it on its own when it
				// starts closed.
				dsCommand = new SqlDataAdapter();
				dsCommand.SelectCommand = CreateSqlCommand();
				dsCommand.SelectCommand.Connection = new SqlConnection(cnnString);

				dsCommand.InsertCommand = CreateSqlCommand();
				dsCommand.InsertCommand.Connection = new SqlConnection(cnnString);

				dsCommand.UpdateCommand = CreateSqlCommand();
				dsCommand.UpdateCommand.Connection = new SqlConnection(cnnString);

				dsCommand.DeleteCommand = CreateSqlCommand();
				dsCommand.DeleteCommand.Connection = new SqlConnection(cnnString);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 实现IDisposable接口的方法
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// 释放非托管资源
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path releases anything. Each command's connection is disposed
			// before the command itself. Nulling dsCommand at the end makes the other methods
			// throw ObjectDisposedException and turns a second Dispose into a no-op.
			if (!disposing) return;
			if (dsCommand != null)
			{
				if (dsCommand.SelectCommand != null)
				{
					if (dsCommand.SelectCommand.Connection != null) dsCommand.SelectCommand.Connection.Dispose();
					dsCommand.SelectCommand.Dispose();
				}
				if (dsCommand.InsertCommand != null)
				{
					if (dsCommand.InsertCommand.Connection != null) dsCommand.InsertCommand.Connection.Dispose();
					dsCommand.InsertCommand.Dispose();
				}
				if (dsCommand.UpdateCommand != null)
				{
					if (dsCommand.UpdateCommand.Connection != null) dsCommand.UpdateCommand.Connection.Dispose();
					dsCommand.UpdateCommand.Dispose();
				}
				if (dsCommand.DeleteCommand != null)
				{
					if (dsCommand.DeleteCommand.Connection != null) dsCommand.DeleteCommand.Connection.Dispose();
					dsCommand.DeleteCommand.Dispose();
				}
				dsCommand.Dispose();
				dsCommand = null;
			}
		}

		/// <summary>
		/// 把新增报表信息插入到相关的表中
		/// </summary>
		/// <param name="privateDbCode"></param>
		/// <param name="AnalyseFirmCode"></param>
		/// <param name="status"></param>
		/// <param name="cellData"></param>
		/// <returns>成功则返回true，否则返回false</returns>
		public bool InsertAnalyseFirm(string privateDbCode, string AnalyseFirmCode,
			 string status, string cellData, string strConCellData)
		{
			// A null adapter means Dispose has run; every data method except GetTableRecordCount
			// starts with this same guard.
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				// The update command is used so that the procedure and the template inserts below
				// share its connection and one transaction.
				SqlCommand cmd = dsCommand.UpdateCommand;

				//向FirmDbLink中插入新增分析报表数据
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_AddAnalyseFirmDb";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@PrivateDbCode", (privateDbCode));
				cmd.Parameters.Add("@AnalyseFirmCode", (AnalyseFirmCode));
				// @Status is sent as the literal F, the first of the status codes listed for
				// ChangeFirmDbStatus.
				cmd.Parameters.Add("@Status", "F");
				if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();

				//向HB_SampleTemplate表中插入模板常用模板数据
				string sql = "Insert INTO HB_SampleTemplate(FirmCode,TName,CellContent,Type,CreateTime) ";
				// The batch inserts two template rows for the firm, both with type S and the same
				// creation time: the first from cellData, the second from strConCellData, each
				// under a fixed template name.
				sql += " VALUES (@FirmCode, '常用合并报表',@content,";
				sql += "'S',@CreateTime)";
				sql += "Insert INTO HB_SampleTemplate(FirmCode,TName,CellContent,Type,CreateTime) ";
				sql += " VALUES (@FirmCode, '新会计制度合并报表',@ConCellContent,";
				sql += "'S',@CreateTime)";

				SqlCommand cmdSaveNewTmpl = CreateSqlCommand(sql);
				cmdSaveNewTmpl.Parameters.Add(new SqlParameter("@content", System.Data.SqlDbType.Image));
				cmdSaveNewTmpl.Parameters.Add(new SqlParameter("@ConCellContent", System.Data.SqlDbType.Image));
				// Both template bodies arrive as Base64 text and are stored as binary Image
				// values. Malformed Base64 throws FormatException here, before any transaction
				// starts, although the update connection is already open.
				cmdSaveNewTmpl.Parameters[0].Value = Convert.FromBase64String(cellData);
				cmdSaveNewTmpl.Parameters[1].Value = Convert.FromBase64String(strConCellData);
				// A null firm code is replaced by an empty string for the template rows only; the
				// procedure call above receives it as given.
				cmdSaveNewTmpl.Parameters.Add(new SqlParameter("@FirmCode", (AnalyseFirmCode ?? string.Empty)));
				cmdSaveNewTmpl.Parameters.Add(new SqlParameter("@CreateTime", Convert.ToString(SELSARO.SYDAFEN.Common.Util.SYDAFENDate.Now())));
				cmdSaveNewTmpl.Connection = cmd.Connection;

				int result = 0;
				// The transaction wraps both commands so the template rows and the link row are
				// written or rolled back together. The template batch runs first, and result
				// counts only the rows reported by the procedure.
				SqlTransaction transaction = cmd.Connection.BeginTransaction();
				try
				{
					cmdSaveNewTmpl.Transaction = transaction;
					cmd.Transaction = transaction;
					cmdSaveNewTmpl.ExecuteNonQuery();
					result = cmd.ExecuteNonQuery();
					transaction.Commit();
				}
				catch (SqlException sqlExp)
				{
					transaction.Rollback();
					// SQL Server error 2627 is a primary key or unique constraint violation. The
					// first error message decides the exception: PRIMARY means the firm and
					// database link already exists, UNIQUE means the database is already used. Any
					// other SqlException, or a 2627 matching neither word, is rolled back and
					// leaves result at 0, so the method returns false.
					if (sqlExp.Number == 2627)
					{
						if (sqlExp.Errors[0].Message.IndexOf("PRIMARY") >= 0)
							throw new SELSARO.SYDAFEN.SystemFramework.UserException.FirmDbLinkExistException(
								resMgr.GetString("Error.FirmDbLinkExist"));
						if (sqlExp.Errors[0].Message.IndexOf("UNIQUE") >= 0)
							throw new SELSARO.SYDAFEN.SystemFramework.UserException.FirmDbAlreadyUsedException(
								resMgr.GetString("Error.FirmDbAlreadyUsed"));
					}
				}

				// True only when the procedure reports exactly one affected row; 0 or 2 both give
				// false.
				if (result == 1) return true; else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 根据单位编码得到其私有库和报表信息
		/// </summary>
		/// <returns>分析单位相关信息</returns>
		/// <param name="firmCode"></param>
		public DataSet GetFirmResDetails(string firmCode)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.SelectCommand;

				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_GetAnalyseFirmDbByCode";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@FirmCode", (firmCode));
				dsCommand.Fill(ds, "FirmDB");

				// @FirmCode is not cleared, so this second procedure receives the same firm code.
				// Its rows go to a separate FirmResDetails table in the same DataSet.
				cmd.CommandText = "HB_RE_GetAnalyseFirmResListByCode";
				cmd.CommandType = CommandType.StoredProcedure;
				dsCommand.Fill(ds, "FirmResDetails");

				return ds;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 得到分析报表数据增加了单位状态属性
		/// </summary>
		/// <returns>分析报表数据</returns>
		public DataSet GetAnalyseFirmResList()
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.SelectCommand;
				// This procedure takes no parameters; clearing drops any left on the shared select
				// command by an earlier call.
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_GetAnalyseFirmResList";
				cmd.CommandType = CommandType.StoredProcedure;
				dsCommand.Fill(ds, "AnalyseFirmResList");

				return ds;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 得到所有的单位
		/// </summary>
		public DataSet GetAll()
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.SelectCommand;
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_GetFirmPrivateDbList";
				cmd.CommandType = CommandType.StoredProcedure;
				dsCommand.Fill(ds, "FirmPrivateDbList");

				return ds;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 删除私有库
		/// <param name="analyseFirmCode">分析单位编码</param>
		/// </summary>
		public bool DeleteAnalyseFirm(string analyseFirmCode)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.DeleteCommand;
				// Opens the delete connection only when it is closed; it stays open afterwards for
				// reuse by later calls.
				if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();

				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_DeleteAnalyseFirmByCode";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@FirmCode", analyseFirmCode));

				int result = cmd.ExecuteNonQuery();

				// True is returned whenever the procedure completes, whatever result holds, so a
				// code that matches nothing also yields true.
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 获取私有库和分析单位列表
		/// </summary>
		/// <returns>分析单位和私有库数据</returns>
		public DataSet GetFirmAndDbList()
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.SelectCommand;
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_GetAvailablePrivateDbs";
				cmd.CommandType = CommandType.StoredProcedure;
				dsCommand.Fill(ds, "PrivateDbs");

				// Parameters stay empty and CommandType stays StoredProcedure from the first fill,
				// so only the text changes. The two lists land in the PrivateDbs and Firms tables.
				cmd.CommandText = "HB_RE_GetNotAssignDbFirms";
				dsCommand.Fill(ds, "Firms");

				return ds;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 按单位更改单位私有库状态
		/// <param name="firmCode">单位编码</param>
		/// <param name="privateDbCode">私有库编码</param>
		/// <param name="status">状态，分为F,S1-S5,C</param>
		/// 
		/// </summary>
		public bool ChangeFirmDbStatus(string firmCode, string privateDbCode, string status)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.UpdateCommand;
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_SetFirmDbStatus";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@FirmCode", (firmCode));
				cmd.Parameters.Add("@PrivateDbCode", (privateDbCode));
				cmd.Parameters.Add("@Status", (status));
				if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();

				int result = cmd.ExecuteNonQuery();

				// True only when exactly one link row changed.
				if (result == 1) return true; else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		///  取得指定表的记录数
		/// </summary>
		/// <param name="firmCode">分析单位编码</param>
		/// <param name="tableName">对应报表的编码</param>
		/// <returns>记录数</returns>
		public int GetTableRecordCount(string firmCode, string tableName)
		{
			string prvCnnStr = string.Empty;
			// Resolves the firm's private database connection string from the account string, then
			// counts rows there through GenericDAL. The shared commands are not touched, which is
			// why there is no disposed check.
			DBConnString conn = new DBConnString(this.GetAccConnStr());
			prvCnnStr = conn.GetPrivateCnnStrByFirmCode(firmCode);
			try
			{
				GenericDAL dbAccess = new GenericDAL(new SqlStrategy(prvCnnStr));
				// The table name is bracket-quoted before it is concatenated into the SQL, so
				// dbo.Sales is sent as [dbo].[Sales].
				string strSql = "SELECT COUNT(*) FROM " + QuoteTableName(tableName);
				return Convert.ToInt32(dbAccess.ExecuteScalar(strSql));
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 将表名按标识符规则加上方括号
		/// </summary>
		/// <param name="tableName">表名，可带架构名</param>
		/// <returns>加上方括号的表名</returns>
		private static string QuoteTableName(string tableName)
		{
			// Each dot-separated part is wrapped in brackets with any closing bracket doubled,
			// e.g. dbo.My]Tab becomes [dbo].[My]]Tab]. Null or empty input gives [], and a dot is
			// always read as a separator.
			string[] parts = (tableName ?? string.Empty).Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}

		/// <summary>
		/// 通过分析单位编码来查询此分析单位是否存在
		/// </summary>
		/// <param name="firmCode">分析单位编码</param>
		/// <returns>bool</returns>
		public bool IsAnalyseFirm(string firmCode)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				// This lookup reuses the update command and its open connection. The procedure's
				// scalar must be an integer, and any value of 1 or more counts as existing.
				SqlCommand cmd = dsCommand.UpdateCommand;
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_GetAnalyseFirmByCode";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@FirmCode", (firmCode));
				if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();

				int result = (int)cmd.ExecuteScalar();

				return (result >= 1);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 把分析单位编码插入到分析单位的目录树中
		/// </summary>
		/// <param name="analyseFirmCode"></param>
		/// <returns></returns>
		public bool InsertAnalyseFirmDir(string analyseFirmCode)
		{
			if (dsCommand == null)
			{
				throw new System.ObjectDisposedException(GetType().FullName);
			}

			try
			{
				DataSet ds = new DataSet();
				SqlCommand cmd = dsCommand.UpdateCommand;
				cmd.Parameters.Clear();
				cmd.CommandText = "HB_RE_InserAnalyseFirmDir";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@AnalyseFirmCode", (analyseFirmCode));
				if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();

				int result = cmd.ExecuteNonQuery();

				// Unlike the exact-one checks elsewhere, any positive affected-row count counts as
				// success here.
				if (result >= 1) return true; else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 给报表模板表插入新会计制度报表的初始化记录以及新会准的相关表中的纪录
		/// </summary>
		/// <returns></returns>
		/// <param name="firmCode"></param>
		private string GetInsertSampleTemplateDataSql(string firmCode)
		{
			string strSql = "";
			string rootPath = SELSARO.SYDAFEN.SystemFramework.Application.FullPath;

			return strSql;
		}
	}
}
