/*
 * Reads and saves the per-sample definitions that tie consolidated items to an alias, a cell
 * coordinate and a type, each against a database chosen for that sample. Every public method first
 * gets the sample's own connection from GetPrivateConn, which fails when the sample record is
 * gone. It then runs a stored procedure or a text query through the one shared adapter. The
 * adapter's SelectCommand is reused and reconfigured by each read, so one instance serves one read
 * at a time. Saving replaces all rows of a sample with a delete followed by adapter inserts in one
 * transaction, and failures surface as CommonException with a numbered error.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;

/// <summary> 数据访问层类业务处理定义
/// </summary>
namespace SELSARO.SYDAFEN.DataAccess
{
	/// 考察取值的数据访问操作
	public class InvestFetchAccess : AccessBase
	{
		//传递给存储过程的参数

		private const string ITEMID = "@ItemID";
		/// <summary>
		/// Names must match the stored procedures' own parameter names; in GetSqlParam the insert
		/// command binds each of them to a row column.
		/// </summary>
		private const string SAMPLEID = "@SampleID";
		private const string CONSOLIDATEITEMCODE = "@ConsolidateItemCode";
		private const string ALIASNAME = "@AliasName";
		private const string CELLCOOR = "@CellCoor";
		private const string TYPE = "@Type";

		//报错信息
		private const long FillDataFailedError = 1030;
		/// <summary>
		/// These numbers go to CommonException: the fill and update ones through FindErrorByNumber,
		/// the connection and deleted-sample ones through its constructor.
		/// </summary>
		private const long UpdateDataFailedError = 1031;
		private const long ConnectionPrivateDbError = 2052;
		//所要访问的样品指标定义记录已被删除
		private const long SampleIsDeletedError = 1044;

		/// <summary>
		/// One adapter serves the whole class: all three reads reuse its SelectCommand, and each
		/// save replaces its InsertCommand.
		/// </summary>
		private SqlDataAdapter dsCommand;
		private SqlCommand insertCommand;
		private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public InvestFetchAccess(string AccConnStr)
			: base(AccConnStr)
		{
			dsCommand = new SqlDataAdapter();
			//为DataAdapter的Select命令提供一个初始的SqlCommand对象
			dsCommand.SelectCommand = CreateSqlCommand();
			// When the whole typed set is filled, a procedure that returns two result sets loads
			// InvestFetch from the first and ConsolidateItem from the second.
			dsCommand.TableMappings.Add("Table", "InvestFetch");
			dsCommand.TableMappings.Add("Table1", "ConsolidateItem");
		}

		/// 根据样品ID获取样品指标数据和所有定性指标信息表
		/// <param name="sampleID">样品ID</param>
		/// <returns>指标DataSet</returns>
		public InvestFetchData GetInvestFetchAndConItemDataBySampleID(int sampleID)
		{
			// Every public method opens with this guard, which refuses use once the adapter field
			// is null.
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			InvestFetchData myDataSet = new InvestFetchData();

			SqlCommand command = dsCommand.SelectCommand;
			command.CommandText = "HB_IF_GetInvestFetchAndConItemDataBySampleID";
			command.CommandType = CommandType.StoredProcedure;//选择存储过程
			// The connection is left closed here; Fill opens it for the read and closes it again
			// afterwards.
			command.Connection = GetPrivateConn(sampleID);

			SqlParameter param = new SqlParameter(SAMPLEID, SqlDbType.Int);
			param.Value = sampleID;
			// Parameters left on the reused command by an earlier read are cleared before adding.
			command.Parameters.Clear();
			command.Parameters.Add(param);

			try
			{
				// Any failure, including a database error, is replaced by a CommonException
				// carrying FillDataFailedError, so the original exception does not reach the
				// caller.
				dsCommand.Fill(myDataSet);
			}
			catch (System.Exception)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(FillDataFailedError);
				throw exception;
			}
			return myDataSet;
		}

		/// 根据样品ID获取定性指标信息
		/// <param name="sampleID">样品ID</param>
		/// <returns>样品指标信息供前台定义列表</returns>
		/// $Comment: 获取所有的定性指标
		public InvestFetchData GetInvestConsolidateItemFetchData(int sampleID)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			InvestFetchData myDataSet = new InvestFetchData();

			SqlCommand command = dsCommand.SelectCommand;

			//获取所有的定性指标
			string SQLString = "select I.SampleID,C.ConsolidateItemCode as ConsolidateItemCode,C.ConsolidateItemName as ConsolidateItemName,I.AliasName,I.CellCoor,I.Type";
			// The sample condition sits in the join's ON clause and not in WHERE, so every active
			// type S item in the fixed code list still appears, with the InvestFetch columns null
			// when this sample has not defined it.
			SQLString += " from ConsolidateItem as C left OUTER " +
							 " join InvestFetch as I on C.ConsolidateItemCode = I.ConsolidateItemCode";
			SQLString = SQLString + " and I.SampleID='" + SYDAFENString.ToString(sampleID) + "'" +
						"\twhere C.ConsolidateItemType='S' and C.Status='1' and " +
							 " C.ConsolidateItemCode in ('1001','1002','1003','1004','A0001','A0002','A0003','A0004','A0005','A0006','A0007',";
			SQLString += " 'A0008','A0009','A0010','A0011','A0012','A0013','A0014','A0015')";

			command.CommandText = SQLString;
			command.CommandType = CommandType.Text;//选择表
			command.Connection = GetPrivateConn(sampleID);

			try
			{
				// Filling the table directly puts the rows into InvestFetch whatever the result
				// set is called, and ConsolidateItem stays empty.
				dsCommand.Fill(myDataSet.Tables["InvestFetch"]);
			}
			catch (System.Exception)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(FillDataFailedError);
				throw exception;
			}
			return myDataSet;
		}

		/// 根据样品ID获取已经被定义的样品定性指标
		/// <param name="sampleID">样品ID</param>
		/// <returns>已经被定义的样品指标信息</returns>
		/// $Comment: 获取已经被定义的定性指标，用于和自定义中的定性指标区分
		public InvestFetchData GetHasDefinedInvestFetchDataBySampleID(int sampleID)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			InvestFetchData myDataSet = new InvestFetchData();

			SqlCommand command = dsCommand.SelectCommand;
			command.CommandText = "HB_IF_GetHasDefinedInvestFetchDataBySampleID";
			command.Parameters.Clear();
			command.CommandType = CommandType.StoredProcedure;//选择存储过程
			command.Connection = GetPrivateConn(sampleID);


			SqlParameter param = new SqlParameter(SAMPLEID, SqlDbType.Int);
			param.Value = sampleID;
			command.Parameters.Add(param);
			try
			{
				// Only InvestFetch is filled, so the returned set holds just the rows this sample
				// has already defined.
				dsCommand.Fill(myDataSet.Tables["InvestFetch"]);
			}
			catch (System.Exception)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(FillDataFailedError);
				throw exception;
			}
			return myDataSet;
		}

		/// 对样品指标定义表和具体的指标值表执行相应的数据库更改
		/// <param name="sampleID">样品ID</param>
		/// <param name="data">样品定性指标定义结果集</param>
		/// <returns>是否成功</returns>
		/// $Comment: 保存样品指标定义
		public bool UpdateSampleInvestFetchData(int sampleID, InvestFetchData data)
		{
			// Saving replaces the sample's rows. The delete procedure removes the existing rows,
			// and the adapter then inserts the rows of data's InvestFetch table, both in one
			// transaction, so a failed insert brings the old rows back.
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			// Both commands share this one connection, which the single transaction needs;
			// GetPrivateConn may throw here before anything is opened.
			SqlConnection myConnection = GetPrivateConn(sampleID);
			SqlTransaction myTransaction = null;

			//删除原纪录
			SqlCommand deleteCommand = CreateSqlCommand("HB_IF_DeleteInvestFetchDataBySampleID", myConnection);
			deleteCommand.CommandType = CommandType.StoredProcedure;//选择存储过程
			SqlParameter param = new SqlParameter(SAMPLEID, SqlDbType.Int);
			param.Value = sampleID;
			deleteCommand.Parameters.Add(param);

			//修改数据库并接受修改
			insertCommand = CreateSqlCommand();
			dsCommand.InsertCommand = insertCommand;
			insertCommand.CommandType = CommandType.StoredProcedure;//存储过程
			insertCommand.CommandText = "HB_IF_InsertInvestFetchData";
			insertCommand.Connection = myConnection;
			// Binds each parameter to a row column; ItemID comes back as an output value and is
			// written into the inserted row.
			this.GetSqlParam(insertCommand);

			try
			{
				deleteCommand.Connection.Open();
				// Each command must be given the transaction before it runs, because SqlClient
				// rejects a command without it on a connection with a pending transaction.
				myTransaction = deleteCommand.Connection.BeginTransaction();
				deleteCommand.Transaction = myTransaction;
				deleteCommand.ExecuteNonQuery();

				insertCommand.Transaction = myTransaction;
				// Update sends one insert per added row of the InvestFetch table.
				dsCommand.Update(data, "InvestFetch");

				myTransaction.Commit();
			}
			catch (System.Exception)
			{
				// If the connection fails to open, myTransaction is still null here and there is
				// nothing to roll back.
				if (myTransaction != null)
				{
					myTransaction.Rollback();
				}
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(UpdateDataFailedError);
				throw exception;
			}
			finally
			{
				// Both close calls reach the same connection object, and closing an already closed
				// connection does nothing.
				deleteCommand.Connection.Close();
				dsCommand.InsertCommand.Connection.Close();
			}

			// When rows carry errors, the first error row of the DraftDefine table has its errors
			// cleared and false is returned without AcceptChanges. Otherwise AcceptChanges marks
			// the rows unchanged, so a later Update does not send them again.
			if (data.HasErrors)
			{
				data.Tables["DraftDefine"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}

		/// 根据 SampleID 获取连接对象
		/// <param name="sampleID">样品ID</param>
		/// <returns>连接对象</returns>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			// Gets the sample's own connection in two steps against the shared database: the
			// sample must appear exactly once in SampleAttrib, and its connection string is then
			// looked up by sample ID.
			string connStr;
			SampleAttribData samAttribData = new SampleAttribData();
			//查看样品指标定义的数据库是否存在
			int RecordCount;

			using (SampleAttribAccess samAttribAccess = new SampleAttribAccess(this.GetAccConnStr()))
			{
				samAttribData = samAttribAccess.LoadSampleAttribByID(sampleID);
				RecordCount = samAttribData.Tables["SampleAttrib"].Rows.Count;
			}

			// Zero rows means the sample was deleted, and more than one row is treated the same
			// way; this throw sits outside the try below, so it keeps its own error number.
			if (RecordCount != 1)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(SampleIsDeletedError);
				throw exception;
			}
			//由 SampleID 获取连接字符串
			try
			{
				using (DBConnString myConn = new DBConnString(this.GetAccConnStr()))
				{
					connStr = myConn.GetPrivateCnnStrBySampleID(sampleID);
				}
				// The connection comes back unopened, and the caller or Fill opens it.
				return new SqlConnection(connStr);
			}
			catch (System.Exception)
			{
				// Any failure while looking up or using the connection string becomes
				// ConnectionPrivateDbError.
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ConnectionPrivateDbError);
				throw exception;
			}
		}

		/// 为插入命令命令增加参数
		/// <param name="command">需要增加参数的对象</param>
		/// <returns>增加参数后的对象</returns>
		private SqlCommand GetSqlParam(SqlCommand command)
		{
			SqlParameterCollection param = command.Parameters;

			// The sizes cap the values sent: the code at 20 characters, alias and cell coordinate
			// at 500, and type at a single character.
			param.Add(new SqlParameter(ITEMID, SqlDbType.Int));
			param.Add(new SqlParameter(SAMPLEID, SqlDbType.Int));
			param.Add(new SqlParameter(CONSOLIDATEITEMCODE, SqlDbType.NVarChar, 20));
			param.Add(new SqlParameter(ALIASNAME, SqlDbType.NVarChar, 500));
			param.Add(new SqlParameter(CELLCOOR, SqlDbType.NVarChar, 500));
			param.Add(new SqlParameter(TYPE, SqlDbType.NChar, 1));

			// The output direction lets the procedure return the new ItemID, which the adapter
			// copies into the row's ItemID column after each insert.
			param[ITEMID].Direction = ParameterDirection.Output;
			param[ITEMID].SourceColumn = "ItemID";
			param[SAMPLEID].SourceColumn = "SampleID";
			param[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
			param[ALIASNAME].SourceColumn = "AliasName";
			param[CELLCOOR].SourceColumn = "CellCoor";
			param[TYPE].SourceColumn = "Type";

			return command;
		}
	}
}
