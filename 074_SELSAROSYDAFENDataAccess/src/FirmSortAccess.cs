/*
 * Reads and writes the nodes of versioned classification trees stored in HB_FirmSort and
 * HB_FirmSort_Entity, using stored procedures and a few text queries against SQL Server. The
 * constructor opens one SqlConnection, which the cached commands are created on and the single
 * shared SqlDataAdapter runs on. The private command builders create each command on first use and
 * keep it in a field, so later calls mostly just reset parameter values. Insert, InsertDHBTree and
 * Update push the changed rows of a FirmSortData "FirmSort" table through that adapter, while the
 * query methods fill a new FirmSortData, FirmData or DataSet and return it. IsFirmSortChanged,
 * IsApplyedRootNodeByFirmCode and GetAllApplyedNode open their own connection from GetAccConnStr
 * instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using log4net;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.DataAccess
{    
	// The FirmSortAccess class.
	public class FirmSortAccess : AccessBase
	{
        public const string IS_INCLUDE_FRIM_LIST = "@IsIncludeFrimList";
        public const string NODEID = "@NodeID";
        public const string SORTID = "@SortID";
        public const string VERSIONID = "@VersionID";
        public const string NODECODE = "@NodeCode";
        public const string NODENAME = "@NodeName";
        public const string FATHERID = "@FatherID";
        public const string ROOTID = "@RootID";
        public const string NODEPROPERTY = "@NodeProperty";
        public const string STAMP = "@Stamp";
        public const string OPERATIONTYPE = "@OperationType";
        public const string LEVELCOUNT = "@LevelCount";
        public const string RESULT = "@Result";
        public const string NODEIDSTRING = "@NodeIDString";
        public const string STATUS = "@Status";

        /// <summary>
        /// Values of the intType argument to IsRepeated. IsRepeatedCommand maps 0 to
        /// HB_FS_IsSortNameRepeated, 1 to HB_FS_IsNodeNameRepeated and 2 to
        /// HB_FS_IsNodeCodeRepeated.
        /// </summary>
        private const int SORT_NAME_REPEATED = 0;
        private const int NODE_NAME_REPEATED = 1;
        private const int NODE_CODE_REPEATED = 2;

        /// <summary>
        /// Error number handed to CommonException.FindErrorByNumber when the constructor cannot
        /// create or open its connection.
        /// </summary>
        private const int ERROR_CONNECTTOPDB = 2051;                     //连接外部数据库错误
		
		/// <summary>
		/// Opened once by the constructor and left open. Because Fill and Update find it already
		/// open, they do not close it afterwards, so it stays usable across calls until Dispose
		/// disposes it and sets it to null.
		/// </summary>
		private SqlConnection connection;
		/// <summary>
		/// One adapter serves every call. Each method overwrites its SelectCommand, InsertCommand
		/// or UpdateCommand and the parameter values before use, so two calls running at once on
		/// the same instance would share that state. A null value here is how methods detect that
		/// Dispose has run.
		/// </summary>
		private SqlDataAdapter adapter;

		/// <summary>
		/// Commands cached per instance. Each is built the first time its builder method is called
		/// and then reused, with only parameter values reset per call. insertCommand, updateCommand
		/// and isRepeatedCommand are replaced when a call needs a different stored procedure from
		/// the one cached.
		/// </summary>
		private SqlCommand insertCommand;
		private SqlCommand deleteCommand;
		private SqlCommand updateCommand;
		private SqlCommand getAllRootCommand;
		private SqlCommand getAllNodeCommand;
		private SqlCommand getNodeInOneRootCommand;
        private SqlCommand getAllNodeIncludeOtherFirmListCommand;
        private SqlCommand getFatherNodeCommand;
        private SqlCommand getChildEntityCommand;
        private SqlCommand isRepeatedCommand;
        private SqlCommand getAllChildEntityCommand;
        private SqlCommand getSortStatusByIDCommand;
        private SqlCommand getRootsExistFirmCommand;
        private SqlCommand getApplyedRootsExistFirmCommand;
        private SqlCommand getChildNodesByFirmCommand;
        private SqlCommand getFirmSortByIDCommand;
        private SqlCommand updateFirmSortSatausCommand;
        private SqlCommand getApplyedRootsFirmExistAndHasChildCommand;
        private SqlCommand getBranchNodesCommand;
        private SqlCommand getAllBranchNodeCommand;
        private SqlCommand getSonChildNodesCommand;
        private SqlCommand getAllNodeByFirmCodeIncludeSelfCommand;
        private SqlCommand getAllNodeByFirmCodeCommand;
        private SqlCommand insertDHBTreeCommand;        
        private SqlCommand isApplyedRootNodeByFirmCodeCommand;

        #region "构造函数"

        public FirmSortAccess(string AccConnStr)
            : base(AccConnStr)
        {
            // The adapter exists before the connection is opened, so it is already set even if the
            // attempt to open fails below.
            adapter = new SqlDataAdapter();
            //创建数据库连接对象，以备以后使用
            try
            {
                // Any exception while creating or opening the connection, such as an
                // ArgumentException for a malformed string or a SqlException from the server, is
                // replaced below by a CommonException looked up from error number 2051. Callers
                // see that exception, not the underlying one.
                connection = new SqlConnection(AccConnStr);
                connection.Open();
            }
            catch (Exception e)
            {
                CommonException exp = new CommonException();
                exp.FindErrorByNumber(ERROR_CONNECTTOPDB);
                throw exp;
            }
        }
        #endregion

        #region "该部分用来实现IDisposable接口的实现"
        public void Dispose()
        {
            // Runs the managed cleanup in Dispose(bool). Afterwards the adapter is null, which
            // every method with an adapter check reports as ObjectDisposedException.
            Dispose(true);
            System.GC.SuppressFinalize(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Nothing is released when disposing is false.
            if (!disposing)
                return;
            if (connection != null)
            {
                // The shared connection goes first. The adapter's commands disposed below normally
                // point at this same connection, and disposing a SqlConnection a second time
                // raises no error.
                connection.Dispose();
                connection = null;
            }
            if (adapter != null)
            {
                // Disposes the last Select, Insert and Update commands the adapter was given,
                // together with whatever Connection each one holds.
                if (adapter.SelectCommand != null)
                {
                    if (adapter.SelectCommand.Connection != null)
                    {
                        adapter.SelectCommand.Connection.Dispose();
                    }
                    adapter.SelectCommand.Dispose();
                }
                if (adapter.InsertCommand != null)
                {
                    if (adapter.InsertCommand.Connection != null)
                    {
                        adapter.InsertCommand.Connection.Dispose();
                    }
                    adapter.InsertCommand.Dispose();
                }
                if (adapter.UpdateCommand != null)
                {
                    if (adapter.UpdateCommand.Connection != null)
                    {
                        adapter.UpdateCommand.Connection.Dispose();
                    }
                    adapter.UpdateCommand.Dispose();
                }
                adapter.Dispose();
                // Nulling the adapter is what turns later calls of the checked methods into
                // ObjectDisposedException.
                adapter = null;
            }
        }

        #endregion

        #region "方法"

        /// <summary>
        /// 根据HB_FirmSort的主键修改该条数据的当前版本到最新版本的数据
        /// </summary>
        /// <param name="intSortID"></param>
        /// <returns></returns>
        public bool CreateNewVersionBySortID(int intSortID)
        {
            // Creates a fresh command on each call rather than caching one, and runs it directly
            // on the shared connection without the adapter.
            SqlCommand command = CreateSqlCommand("HB_FS_CreateNewTreeVer", connection);
            command.CommandType = CommandType.StoredProcedure;

            SqlParameterCollection paramCol = command.Parameters;

            paramCol.Add(new SqlParameter(SORTID, SqlDbType.Int));
            paramCol[SORTID].Value = intSortID;

            try
            {
                // ExecuteNonQuery returns the row count the procedure reports. A count of 0 gives
                // true, which the note below reads as the current version already being the
                // newest; any positive count gives false. A procedure running with SET NOCOUNT ON
                // reports -1, which also gives false.
                int i = command.ExecuteNonQuery();
                if (i == 0)
                {//当前版本已是最新版本
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 插入FirmSortData里FirmSort表的记录	
        /// <summary>
        /// 操作转发取得insertCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetInsertCommand(FirmSortData fsData)
        {
            // The cached command is kept only while its procedure matches the kind of the first
            // row. Example: with HB_FS_InsertRoot cached and row 0 NodeProperty "E", true !=
            // false, so it is rebuilt as HB_FS_InsertEntity. With HB_FS_InsertEntity cached and
            // row 0 "X", false != false is false, so it is reused, matching the default case
            // below. With no rows the cached command is returned unchanged; with no rows and
            // nothing cached, the Rows[0] read throws IndexOutOfRangeException.
            if (insertCommand == null || (fsData.Tables["FirmSort"].Rows.Count > 0
                && (insertCommand.CommandText == "HB_FS_InsertRoot") != (SYDAFENString.ToString(fsData.Tables["FirmSort"].Rows[0]["NodeProperty"]) == "R")))
            {
                // Only row 0 decides the procedure. adapter.Update then sends every added row
                // through that one command, so a batch mixing roots and entities goes through
                // whichever procedure row 0 chose.
                DataRow row = fsData.Tables["FirmSort"].Rows[0];
                string strNodeProperty = SYDAFENString.ToString(row["NodeProperty"]);
                // Any value other than "R" selects HB_FS_InsertEntity, as the explicit "E" case
                // does.
                switch (strNodeProperty)
                {
                    case "R": // 根节点
                        insertCommand = CreateSqlCommand("HB_FS_InsertRoot", connection);
                        break;
                    case "E": // 叶子节点
                        insertCommand = CreateSqlCommand("HB_FS_InsertEntity", connection);
                        break;
                    default: // 默认是叶子节点
                        insertCommand = CreateSqlCommand("HB_FS_InsertEntity", connection);
                        break;
                }
                insertCommand.CommandType = CommandType.StoredProcedure;
                // All eight parameters are created for both procedures, so HB_FS_InsertRoot and
                // HB_FS_InsertEntity are each called with @SortID, @VersionID, @NodeID, @NodeCode,
                // @NodeName, @FatherID, @RootID and @Stamp. NodeCode and NodeName are sized
                // NVarChar(20), and SqlParameter cuts longer input strings to that size.
                SqlParameterCollection paramCol = insertCommand.Parameters;
                // 参数分别是:            
                paramCol.Add(new SqlParameter(SORTID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(NODEID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(NODENAME, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(FATHERID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(ROOTID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(STAMP, SqlDbType.BigInt));

                // SourceColumn ties each parameter to a FirmSortData column. adapter.Update copies
                // the row's current values in before running the procedure and, for output
                // parameters, writes the returned values back into these same columns.
                paramCol[NODECODE].SourceColumn = "NodeCode";
                paramCol[NODENAME].SourceColumn = "NodeName";
                paramCol[FATHERID].SourceColumn = "FatherID";
                paramCol[ROOTID].SourceColumn = "RootID";
                paramCol[SORTID].SourceColumn = "SortID";
                paramCol[VERSIONID].SourceColumn = "VersionID";
                paramCol[NODEID].SourceColumn = "NodeID";
                paramCol[STAMP].SourceColumn = "Stamp";

                // Set SP 参数的Direction
                paramCol[NODEID].Direction = ParameterDirection.Output;
                // NodeID and Stamp come back from the procedure. A command's UpdatedRowSource
                // defaults to Both, so the adapter stores them into each inserted row, and the
                // caller sees the new key and stamp in its own table.
                paramCol[STAMP].Direction = ParameterDirection.Output;
                //如果是根节点,需要添加SORTID,VERSIONID的方向设置为Output
                if (strNodeProperty == "R")
                {
                    // For a root, SortID and VersionID are produced by the procedure and written
                    // back to the row. For an entity they stay inputs, read from the row.
                    paramCol[SORTID].Direction = ParameterDirection.Output;
                    paramCol[VERSIONID].Direction = ParameterDirection.Output;
                }
            }

            return insertCommand;
        }

        /// <summary>
        /// Insert FirmSortData.FIRMSORT_TABLE里的数据
        /// </summary>
        /// <param name="fsData"></param>
        /// <returns></returns>
        public bool Insert(FirmSortData fsData)
        {
            // Sends the table's Added rows through the insert command chosen from row 0. The
            // adapter routes rows in other states to whatever UpdateCommand or DeleteCommand it
            // holds at the time, and a Modified row with no UpdateCommand set makes Update throw
            // InvalidOperationException.
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            try
            {
                adapter.InsertCommand = this.GetInsertCommand(fsData);
                adapter.Update(fsData, "FirmSort");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // HasErrors is true when any row carries a RowError. Only the first such row has its
            // errors cleared, and AcceptChanges is skipped, so the rows keep their pending state
            // and a later call sends them again. On success, AcceptChanges marks every row
            // Unchanged, so an immediate second call sends nothing.
            if (fsData.HasErrors)
            {
                fsData.Tables["FirmSort"].GetErrors()[0].ClearErrors();
                return false;
            }
            else
            {
                fsData.AcceptChanges();
                return true;
            }
        }        
        #endregion

        #region 插入DHB_FirmSort_Entity记录
        /// <summary>
        /// Built once and then reused unchanged. Unlike GetInsertCommand, the procedure is always
        /// HB_FS_InsertDHBTree whatever NodeProperty holds, and SortID, VersionID, NodeID and Stamp
        /// are all outputs, as for a root insert. The first build still reads Rows[0], so it needs
        /// at least one row.
        /// </summary>
        private SqlCommand GetInsertDHBTreeCommand(FirmSortData fsData)
        {
            if (insertDHBTreeCommand == null)
            {
                DataRow row = fsData.Tables["FirmSort"].Rows[0];
                string strNodeProperty = SYDAFENString.ToString(row["NodeProperty"]);

                insertDHBTreeCommand = CreateSqlCommand("HB_FS_InsertDHBTree", connection);
                insertDHBTreeCommand.CommandType = CommandType.StoredProcedure;
                SqlParameterCollection paramCol = insertDHBTreeCommand.Parameters;
                // 参数分别是:            
                paramCol.Add(new SqlParameter(SORTID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(NODEID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(NODENAME, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(FATHERID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(ROOTID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(STAMP, SqlDbType.BigInt));

                paramCol[NODECODE].SourceColumn = "NodeCode";
                paramCol[NODENAME].SourceColumn = "NodeName";
                paramCol[FATHERID].SourceColumn = "FatherID";
                paramCol[ROOTID].SourceColumn = "RootID";
                paramCol[SORTID].SourceColumn = "SortID";
                paramCol[VERSIONID].SourceColumn = "VersionID";
                paramCol[NODEID].SourceColumn = "NodeID";
                paramCol[STAMP].SourceColumn = "Stamp";

                // Set SP 参数的Direction
                paramCol[NODEID].Direction = ParameterDirection.Output;
                paramCol[STAMP].Direction = ParameterDirection.Output;
                paramCol[SORTID].Direction = ParameterDirection.Output;
                paramCol[VERSIONID].Direction = ParameterDirection.Output;
            }

            return insertDHBTreeCommand;
        }

        /// <summary>
        /// Insert FirmSortData.FIRMSORT_TABLE里的数据
        /// </summary>
        /// <param name="fsData"></param>
        /// <returns></returns>
        public bool InsertDHBTree(FirmSortData fsData)
        {
            // Same flow as Insert, including the HasErrors and AcceptChanges handling, but with
            // the HB_FS_InsertDHBTree command. Rows are read from and written back to the same
            // "FirmSort" table.
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            try
            {
                adapter.InsertCommand = this.GetInsertDHBTreeCommand(fsData);
                adapter.Update(fsData, "FirmSort");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (fsData.HasErrors)
            {
                fsData.Tables["FirmSort"].GetErrors()[0].ClearErrors();
                return false;
            }
            else
            {
                fsData.AcceptChanges();
                return true;
            }
        }  
        #endregion

        #region Update FirmSortData里的数据
        /// <summary>
        /// 操作转发取得UpdateCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetUpdateCommand(FirmSortData fsData)
        {
            // Same reuse rule as GetInsertCommand, keyed on HB_FS_UpdateRoot: the cached command
            // is rebuilt when it is the root procedure and row 0 is not "R", or the reverse.
            // Example: after updating a root, an update whose row 0 has NodeProperty "E" gets a
            // new HB_FS_UpdateEntity command.
            if (updateCommand == null || (fsData.Tables["FirmSort"].Rows.Count > 0
                && (updateCommand.CommandText == "HB_FS_UpdateRoot") != (SYDAFENString.ToString(fsData.Tables["FirmSort"].Rows[0]["NodeProperty"]) == "R")))
            {
                DataRow row = fsData.Tables["FirmSort"].Rows[0];
                string strNodeProperty = SYDAFENString.ToString(row["NodeProperty"]);
                switch (strNodeProperty)
                {
                    case "R"://根节点
                        updateCommand = CreateSqlCommand("HB_FS_UpdateRoot", connection);
                        break;
                    case "E": // 叶子节点
                        updateCommand = CreateSqlCommand("HB_FS_UpdateEntity", connection);
                        break;
                    default:
                        updateCommand = CreateSqlCommand("HB_FS_UpdateEntity", connection);
                        break;
                }
                updateCommand.CommandType = CommandType.StoredProcedure;
                // Only five parameters are sent: the node's key, code, name, father and stamp. The
                // row's SortID, VersionID and RootID are not passed to either update procedure.
                SqlParameterCollection paramCol = updateCommand.Parameters;
                // 参数分别是:
                paramCol.Add(new SqlParameter(NODEID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(NODENAME, SqlDbType.NVarChar, 20));
                paramCol.Add(new SqlParameter(FATHERID, SqlDbType.Int));
                paramCol.Add(new SqlParameter(STAMP, SqlDbType.BigInt));

                paramCol[NODEID].SourceColumn = "NodeID";
                paramCol[NODECODE].SourceColumn = "NodeCode";
                paramCol[NODENAME].SourceColumn = "NodeName";
                paramCol[FATHERID].SourceColumn = "FatherID";
                paramCol[STAMP].SourceColumn = "Stamp";

                // InputOutput: the row's Stamp is sent in, and the value the procedure leaves in
                // @Stamp is written back to the row after each update. The row then holds the
                // stamp to send with its next update.
                paramCol[STAMP].Direction = ParameterDirection.InputOutput;
            }
            return updateCommand;
        }

        /// <summary>
        /// Update FirmSortData里的FIRMSORT_TABLE
        /// </summary>
        /// <param name="fsData"></param>
        /// <returns></returns>
        public bool Update(FirmSortData fsData)
        {
            // Sends the table's Modified rows through the update command. Disposed checks,
            // HasErrors handling and AcceptChanges follow the same rules as Insert.
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            try
            {
                adapter.UpdateCommand = this.GetUpdateCommand(fsData);
                adapter.Update(fsData, "FirmSort");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (fsData.HasErrors)
            {
                fsData.Tables["FirmSort"].GetErrors()[0].ClearErrors();
                return false;
            }
            else
            {
                fsData.AcceptChanges();
                return true;
            }
        }        
        #endregion

        #region 从HB_FirmSort表Delete数据
        /// <summary>
        /// NodeProperty is a single NChar, the same "R"/"E" codes that pick the insert and update
        /// procedures. HB_FS_Delete receives it alongside the NodeID.
        /// </summary>
        private SqlCommand GetDeleteCommand()
        {
            if (deleteCommand == null)
            {
                deleteCommand = CreateSqlCommand("HB_FS_Delete", connection);
                deleteCommand.CommandType = CommandType.StoredProcedure;
                deleteCommand.Parameters.Add(new SqlParameter(NODEID, SqlDbType.Int));
                deleteCommand.Parameters.Add(new SqlParameter(NODEPROPERTY, SqlDbType.NChar, 1));
            }
            return deleteCommand;
        }
        /// <summary>
        /// Delete 分类数据表里的节点
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="NodeProperty"></param>
        /// <returns></returns>
        public bool Delete(int NodeID,string NodeProperty)
        {
            try
            {
                // Runs outside the adapter, so a delete here does not remove or mark any rows in a
                // FirmSortData the caller holds.
                deleteCommand = this.GetDeleteCommand();
                deleteCommand.Parameters[NODEID].Value = NodeID;
                deleteCommand.Parameters[NODEPROPERTY].Value = NodeProperty;
                // True needs at least one affected row reported. A count of 0, or -1 under SET
                // NOCOUNT ON, gives false.
                int i = deleteCommand.ExecuteNonQuery();
                if (i > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        #endregion

        #region 更改FirmSort的状态
        /// <summary>
        /// 首先构造GetSortStatusByIDCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetSortStatusByIDCommand()
        {
            if (getSortStatusByIDCommand == null)
            {
                // The SortID value travels in the parameter named @NodeID, giving "Where
                // sortid=@NodeID". The name only has to agree between the text and the parameter
                // collection.
                getSortStatusByIDCommand = CreateSqlCommand("Select status From HB_FirmSort Where sortid=" + NODEID, connection);
                getSortStatusByIDCommand.CommandType = CommandType.Text;
                getSortStatusByIDCommand.Parameters.Add(NODEID, SqlDbType.Int);
            }

            return getSortStatusByIDCommand;
        }

        /// <summary>
        /// 根据HB_FirmSort的主键SortID获取status值
        /// </summary>
        /// <param name="intSortID"></param>
        /// <returns></returns>
        public int GetSortStatusByID(int intSortID)
        {
            try
            {
                getSortStatusByIDCommand = this.GetSortStatusByIDCommand();
                getSortStatusByIDCommand.Parameters[NODEID].Value = intSortID;

                // ExecuteScalar returns the first column of the first row. If no row has this
                // SortID it returns null and ToString throws NullReferenceException. A NULL status
                // comes back as DBNull, whose string is empty, so int.Parse throws
                // FormatException.
                return int.Parse(getSortStatusByIDCommand.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 首先构造UpdateFirmSortSatusCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand UpdateFirmSortSatausCommand()
        {
            if (updateFirmSortSatausCommand == null)
            {
                // Produces "Update HB_FirmSort SET Status =@Status Where sortid=@NodeID"; as in
                // the status query, @NodeID carries a SortID.
                updateFirmSortSatausCommand = CreateSqlCommand("Update HB_FirmSort SET Status =" + STATUS + " Where sortid=" + NODEID, connection);
                updateFirmSortSatausCommand.CommandType = CommandType.Text;
                updateFirmSortSatausCommand.Parameters.Add(NODEID, SqlDbType.Int);
                updateFirmSortSatausCommand.Parameters.Add(STATUS, SqlDbType.Int);
            }

            return updateFirmSortSatausCommand;
        }

        /// <summary>
        /// 根据HB_FirmSort的主键SortID更新status值
        /// </summary>
        /// <param name="intSortID"></param>
        /// <param name="intStatus"></param>
        /// <returns></returns>
        public bool UpdateFirmSortSatus(int intSortID,int intStatus)
        {
            try
            {
                // This local shadows the getSortStatusByIDCommand field but holds the
                // status-update command. The field itself is not changed.
                SqlCommand getSortStatusByIDCommand = this.UpdateFirmSortSatausCommand();
                getSortStatusByIDCommand.Parameters[NODEID].Value = intSortID;
                getSortStatusByIDCommand.Parameters[STATUS].Value = intStatus;

                // True when at least one HB_FirmSort row was updated, so an unknown SortID gives
                // false rather than an exception.
                int i = getSortStatusByIDCommand.ExecuteNonQuery();
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                };              
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion

        #region 检查FirmSort表里的数据是否有重复
        /// <summary>
        /// 操作转发得到IDCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand IsRepeatedCommand(int intType)
        {
            // The cached command is reused only when its CommandText equals the procedure intType
            // maps to. The nested conditional gives HB_FS_IsSortNameRepeated for 0,
            // HB_FS_IsNodeNameRepeated for 1 and HB_FS_IsNodeCodeRepeated otherwise. Example:
            // after a name check (1), a code check (2) compares "HB_FS_IsNodeNameRepeated" with
            // "HB_FS_IsNodeCodeRepeated", finds them different and builds a new command.
            if (isRepeatedCommand == null || isRepeatedCommand.CommandText != (intType == SORT_NAME_REPEATED ? "HB_FS_IsSortNameRepeated"
                : intType == NODE_NAME_REPEATED ? "HB_FS_IsNodeNameRepeated" : "HB_FS_IsNodeCodeRepeated"))
            {
                if (intType == SORT_NAME_REPEATED)
                    isRepeatedCommand = CreateSqlCommand("HB_FS_IsSortNameRepeated", connection);
                if (intType == NODE_NAME_REPEATED)
                    isRepeatedCommand = CreateSqlCommand("HB_FS_IsNodeNameRepeated", connection);
                if (intType == NODE_CODE_REPEATED)
                    isRepeatedCommand = CreateSqlCommand("HB_FS_IsNodeCodeRepeated", connection);
            
                isRepeatedCommand.CommandType = CommandType.StoredProcedure;
                isRepeatedCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
                isRepeatedCommand.Parameters.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                isRepeatedCommand.Parameters.Add(new SqlParameter(NODEID, SqlDbType.Int));
                isRepeatedCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
                isRepeatedCommand.Parameters.Add(new SqlParameter(NODENAME, SqlDbType.NVarChar, 20));
                // OperationType is sized NVarChar(6), so a longer string is cut to six characters
                // before it reaches the procedure.
                isRepeatedCommand.Parameters.Add(new SqlParameter(OPERATIONTYPE, SqlDbType.NVarChar, 6));
                isRepeatedCommand.Parameters.Add(new SqlParameter(RESULT, SqlDbType.Bit));
                // The Bit output is the only value IsRepeated returns.
                isRepeatedCommand.Parameters[RESULT].Direction = ParameterDirection.Output;
            }
            return isRepeatedCommand;
        }
        /// <summary>
        /// 判断数据是否重复
        /// </summary>
        /// <returns></returns>
        public bool IsRepeated(int SortID, int VersionID, int NodeID, string NodeCode, string NodeName,string operationType,int intType)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            // The procedure runs through adapter.Fill, so any rows it returns land in this
            // throwaway table; only the @Result output is used.
            FirmSortData fsData = new FirmSortData();

            try
            {
                // SelectCommand is set first so the parameter values below go into the command the
                // adapter will actually run.
                adapter.SelectCommand = this.IsRepeatedCommand(intType);
                adapter.SelectCommand.Parameters[SORTID].Value = SortID;
                adapter.SelectCommand.Parameters[VERSIONID].Value = VersionID;
                adapter.SelectCommand.Parameters[NODEID].Value = NodeID;
                adapter.SelectCommand.Parameters[NODECODE].Value = NodeCode;
                adapter.SelectCommand.Parameters[NODENAME].Value = NodeName;
                adapter.SelectCommand.Parameters[OPERATIONTYPE].Value = operationType;
                adapter.Fill(fsData.Tables["FirmSort"]);
                // Output values are set only once the result reader closes, which Fill does before
                // returning. If the procedure leaves @Result NULL, Value is DBNull and the cast
                // throws InvalidCastException.
                return (bool)adapter.SelectCommand.Parameters[RESULT].Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 判断FirmSort表中的数据是否被修改
        public bool IsFirmSortChanged(int intFirmSortID,string strStamp)
        {
            // Uses its own connection built from GetAccConnStr rather than the shared one, and
            // disposes it in the finally block. The query counts HB_FirmSort rows with this SortID
            // whose CreateTimeStamp, converted to bigint, equals the stamp. The stamp is sent as
            // NVarChar(50) and SQL Server converts it to bigint for the comparison, so a
            // non-numeric string raises a SqlException.
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("Select IsNull(Count(*),0) FROM HB_FirmSort " + " Where convert(bigint,CreateTimeStamp)=" + STAMP + " And SortID=" + SORTID, new System.Data.SqlClient.SqlConnection(GetAccConnStr()));
            command.Parameters.Add(new SqlParameter(STAMP, SqlDbType.NVarChar, 50)).Value = strStamp;
            command.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int)).Value = intFirmSortID;

            try
            {
                command.Connection.Open();

                // True means no row matched: either the stored stamp no longer equals the one
                // given, or the SortID does not exist. Example: a Stamp of 1001 read through
                // GetAllRoot still matches, so the count is 1 and the result is false. Once the
                // row's stamp changes, the count drops to 0 and the result is true.
                return int.Parse(command.ExecuteScalar().ToString()) == 0;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (command != null)
                {
                    if (command.Connection != null)
                    {
                        command.Connection.Dispose();
                    }
                    command.Dispose();
                }
            }
        } 
        #endregion

        #region 取得所有的根节点

        private SqlCommand GetAllRootCommand()
        {
            if (getAllRootCommand == null)
            {
                // Returns every HB_FirmSort row, whatever its status, with CreateTimeStamp
                // converted to bigint under the name Stamp. That is the same form
                // IsFirmSortChanged compares, so a Stamp read here can be passed back there as a
                // string.
                getAllRootCommand = CreateSqlCommand("select SortID,SortName,CurrentVersionId,Status,  convert(bigint,CreateTimeStamp)  AS Stamp from HB_FirmSort", connection);
                getAllRootCommand.CommandType = CommandType.Text;
            }

            return getAllRootCommand;
        }

        /// <summary>
        /// 获得FirmSort的数据(根节点)
        /// </summary>
        /// <returns></returns>
        public FirmSortData GetAllRoot()
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            // Each query method fills a new FirmSortData, so results never mix with earlier calls.
            // Fill accepts changes by default, so the rows arrive Unchanged and an Insert or
            // Update on this data would send nothing until they are edited.
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetAllRootCommand();
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        /// <summary>
        /// 获得所有已经启用的根节点
        /// </summary>
        /// <returns></returns>
        public FirmSortData GetAllApplyedRoot()
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();
            // Builds a new text command on each call instead of caching one. Only rows with status
            // 1 are returned, and no Stamp column is read.
            string strSql = "SELECT SortID,SortName,CurrentVersionID,Status FROM HB_FirmSort WHERE status=1";
            adapter.SelectCommand = new SqlCommand(strSql,connection);
            adapter.SelectCommand.CommandType = CommandType.Text;
            try
            {
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }
        #endregion

        #region 根据FirmSort表的主键ID得到某条数据
        private SqlCommand GetFirmSortByIDCommand()
        {
            if (getFirmSortByIDCommand == null)
            {
                // CurrentVersionId is aliased to VersionID so Fill puts it in that column of the
                // FirmSort table, whereas GetAllRoot leaves it under CurrentVersionId.
                getFirmSortByIDCommand = CreateSqlCommand("select SortID,SortName,CurrentVersionId As VersionID,Status from HB_FirmSort Where SortID=" + SORTID, connection);
                getFirmSortByIDCommand.CommandType = CommandType.Text;
                getFirmSortByIDCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
            }

            return getFirmSortByIDCommand;
        }

        /// <summary>
        /// 根据HB_FirmSort的主键SortID获取该条数据
        /// </summary>
        /// <param name="intFirmSortID"></param>
        /// <returns></returns>
        public FirmSortData GetFirmSortByID(int intFirmSortID)
        {
                if (adapter == null)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }
                FirmSortData fsData = new FirmSortData();
                try
                {
                    adapter.SelectCommand = GetFirmSortByIDCommand();
                    adapter.SelectCommand.Parameters[SORTID].Value = intFirmSortID;
                    // An unknown SortID leaves the table empty rather than throwing.
                    adapter.Fill(fsData.Tables["FirmSort"]);

                }
                catch (Exception ex)
                {
                    throw ex;
                }

            return fsData;
        }
        #endregion
        #region 获取特定公司已经存在的根节点

        private SqlCommand GetRootsExistFirmCommand()
        {
            if (getRootsExistFirmCommand == null)
            {
                // Returns the HB_FirmSort rows whose SortID is among those the subquery yields for
                // entity rows with the given NodeCode. The NodeCode parameter has no fixed size,
                // so SqlParameter infers its size from each value.
                getRootsExistFirmCommand = CreateSqlCommand("select SortID,SortName,CurrentVersionId,Status from HB_FirmSort  WHERE SORTID IN(SELECT HB_FirmSort_Entity.SortID FROM HB_FirmSort_Entity,HB_FirmSort WHERE VersionID = CurrentVersionID AND NodeCode=" + NODECODE + ")", connection);
                getRootsExistFirmCommand.CommandType = CommandType.Text;
                getRootsExistFirmCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar));
            }

            return getRootsExistFirmCommand;
        }

        public FirmSortData GetRootsExistFirm(string strFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetRootsExistFirmCommand();
                adapter.SelectCommand.Parameters[NODECODE].Value = strFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        private SqlCommand IsApplyedRootNodeByFirmCodeCommand()
        {
            if (isApplyedRootNodeByFirmCodeCommand == null)
            {
                // Same subquery as GetRootsExistFirmCommand, but it also requires NodeProperty 'R'
                // and returns only a count.
                isApplyedRootNodeByFirmCodeCommand = CreateSqlCommand("select Count(*) from HB_FirmSort  WHERE SORTID IN(SELECT HB_FirmSort_Entity.SortID FROM HB_FirmSort_Entity,HB_FirmSort WHERE NodeProperty='R' AND VersionID = CurrentVersionID AND NodeCode=" + NODECODE + ")", connection);
                isApplyedRootNodeByFirmCodeCommand.CommandType = CommandType.Text;
                isApplyedRootNodeByFirmCodeCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar));
            }

            return isApplyedRootNodeByFirmCodeCommand;
        }

        /// <summary>
        /// 判断某个公司是否是已启用的某种分类的根节点
        /// </summary>
        /// <param name="strFirmCode"></param>
        /// <returns></returns>
        public bool IsApplyedRootNodeByFirmCode(string strFirmCode)
        {            
            FirmSortData fsData = new FirmSortData();

            // On every call the cached command is pointed at a new connection built from
            // GetAccConnStr, so it never runs on the shared connection. After the call, its
            // Connection stays set to that closed connection until the next call replaces it.
            SqlCommand myCommand = this.IsApplyedRootNodeByFirmCodeCommand();
            System.Data.SqlClient.SqlConnection myconn = new System.Data.SqlClient.SqlConnection(GetAccConnStr());
            myCommand.Connection = myconn;
            

            myCommand.Parameters[NODECODE].Value = strFirmCode;
            try
            {
                myconn.Open();

                object myobj = myCommand.ExecuteScalar();
                // Any positive count gives true; a count of 0 gives false.
                int intCount = int.Parse(myobj.ToString());
                return intCount > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the per-call connection whether ExecuteScalar succeeded or threw.
                if (System.Data.ConnectionState.Closed != myCommand.Connection.State)
                {
                    myCommand.Connection.Close();
                }
            }
        }


        private SqlCommand GetApplyedRootsExistFirmCommand()
        {
            if (getApplyedRootsExistFirmCommand == null)
            {
                // Same query as GetRootsExistFirmCommand with Status=1 added, so only trees with
                // that status are returned.
                getApplyedRootsExistFirmCommand = CreateSqlCommand("select SortID,SortName,CurrentVersionId,Status from HB_FirmSort  WHERE Status=1 AND SORTID IN(SELECT HB_FirmSort_Entity.SortID FROM HB_FirmSort_Entity,HB_FirmSort WHERE VersionID = CurrentVersionID AND NodeCode=" + NODECODE + ")", connection);
                getApplyedRootsExistFirmCommand.CommandType = CommandType.Text;
                getApplyedRootsExistFirmCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar));
            }

            return getApplyedRootsExistFirmCommand;
        }

        public FirmSortData GetApplyedRootsExistFirm(string strFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetApplyedRootsExistFirmCommand();
                adapter.SelectCommand.Parameters[NODECODE].Value = strFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }


        private SqlCommand GetApplyedRootsFirmExistAndHasChildCommand()
        {
            if (getApplyedRootsFirmExistAndHasChildCommand == null)
            {
                // A stored procedure taking only @NodeCode. Which roots count as having a child is
                // decided inside HB_FS_GetApplyedRootsFirmExistAndHasChild.
                getApplyedRootsFirmExistAndHasChildCommand = CreateSqlCommand("HB_FS_GetApplyedRootsFirmExistAndHasChild", connection);
                getApplyedRootsFirmExistAndHasChildCommand.CommandType = CommandType.StoredProcedure;
                getApplyedRootsFirmExistAndHasChildCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar));
            }

            return getApplyedRootsFirmExistAndHasChildCommand;
        }

        public FirmSortData GetApplyedRootsFirmExistAndHasChild(string strFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetApplyedRootsFirmExistAndHasChildCommand();
                adapter.SelectCommand.Parameters[NODECODE].Value = strFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        #endregion

        #region 取得所有的节点

        private SqlCommand GetAllNodeCommand()
        {
            if (getAllNodeCommand == null)
            {
                // Takes no parameters, so the command is built once and reused as is.
                getAllNodeCommand = CreateSqlCommand("HB_FS_GetAllNode", connection);
                getAllNodeCommand.CommandType = CommandType.StoredProcedure;
            }

            return getAllNodeCommand;
        }

        /// <summary>
        /// 获得FirmSort的所有数据
        /// </summary>
        /// <returns></returns>
        public FirmSortData GetAllNode()
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetAllNodeCommand();
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        /// <summary>
        /// 获得所有已启用的节点
        /// </summary>
        /// <returns></returns>
        public FirmSortData GetAllApplyedNode()
        {
            FirmSortData fsData = new FirmSortData();
            // Joins entities to company on nodecode = ccomcode where bseal = 0, and to HB_firmsort
            // on both SortID and that tree's CurrentVersionId. Only nodes of each tree's current
            // version appear, and only for trees with Status 1. Sorting by nodeproperty DESC puts
            // 'R' rows before 'E' rows, since 'R' sorts after 'E'. nodeid is returned a second
            // time as nodekey.
            string sql = "select sortname,status,entities.sortid,versionid,nodeid,nodecode, cComAbbName as CompanyName,nodename,fatherid,rootid, nodeproperty, convert(bigint,stamp) as stamp,nodeid as nodekey " +
                    "FROM  HB_FirmSort_Entity as entities inner join company on nodecode=ccomcode and bseal=0 " +
                    "inner join HB_firmsort on entities.SortID=HB_firmsort.SortID AND entities.versionid=HB_firmsort.CurrentVersionId " +
                    "WHERE Status =1 order by nodeproperty DESC,nodecode,nodeid";

            // These locals shadow the adapter and connection fields, so this method does not touch
            // the shared objects. Fill opens the closed connection itself and closes it again when
            // done, and the finally block then disposes the connection, command and adapter.
            SqlDataAdapter adapter = null;
            SqlConnection connection = new SqlConnection(GetAccConnStr());
            try
            {
                adapter = new SqlDataAdapter(sql, connection);
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adapter != null)
                {
                    if (adapter.SelectCommand != null)
                    {
                        if (adapter.SelectCommand.Connection != null)
                        {
                            adapter.SelectCommand.Connection.Dispose();
                        }
                        adapter.SelectCommand.Dispose();
                    }
                    adapter.Dispose();
                    adapter = null;
                }
            }
            return fsData;
        }

        private SqlCommand GetAllNodeByFirmCodeIncludeSelfCommand()
        {
            if (getAllNodeByFirmCodeIncludeSelfCommand == null)
            {
                getAllNodeByFirmCodeIncludeSelfCommand = CreateSqlCommand("HB_FS_GetAllNodeByFirmCodeIncludeSelf", connection);
                getAllNodeByFirmCodeIncludeSelfCommand.CommandType = CommandType.StoredProcedure;
                getAllNodeByFirmCodeIncludeSelfCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
            }

            return getAllNodeByFirmCodeIncludeSelfCommand;
        }

        private SqlCommand GetAllNodeByFirmCodeCommand()
        {
            if (getAllNodeByFirmCodeCommand == null)
            {
                getAllNodeByFirmCodeCommand = CreateSqlCommand("HB_FS_GetAllNodeByFirmCode", connection);
                getAllNodeByFirmCodeCommand.CommandType = CommandType.StoredProcedure;
                getAllNodeByFirmCodeCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
            }

            return getAllNodeByFirmCodeCommand;
        }

        public FirmData GetAllNodeByFirmCode(string strFirmCode, bool blIsIncludeSelf)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmData fData = new FirmData();

            try
            {
                // blIsIncludeSelf picks between two procedures that take the same @NodeCode
                // parameter. The result fills the "Company" table of a FirmData, not a
                // FirmSortData.
                if (blIsIncludeSelf)
                {
                    adapter.SelectCommand = this.GetAllNodeByFirmCodeIncludeSelfCommand();
                }
                else
                {
                    adapter.SelectCommand = this.GetAllNodeByFirmCodeCommand();
                }
                // The value is set after the command is chosen, because each cached command has
                // its own parameter collection.
                adapter.SelectCommand.Parameters[NODECODE].Value = strFirmCode;
                adapter.Fill(fData.Tables["Company"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fData;
        }

        private SqlCommand GetSonChildNodesCommand()
        {
            if (getSonChildNodesCommand == null)
            {
                // Takes the tree, its version and a father's NodeCode, which GetSonChildNodes
                // receives as strFatherFirmCode.
                getSonChildNodesCommand = CreateSqlCommand("HB_FS_GetSonChildNodes", connection);
                getSonChildNodesCommand.CommandType = CommandType.StoredProcedure;
                getSonChildNodesCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
                getSonChildNodesCommand.Parameters.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                getSonChildNodesCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
            }

            return getSonChildNodesCommand;
        }

        public FirmSortData GetSonChildNodes(int intFirmSortID,int intVersionID, string strFatherFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand =this.GetSonChildNodesCommand();
                // The values stay on this cached command after the call until the next call
                // overwrites them.
                adapter.SelectCommand.Parameters[SORTID].Value = intFirmSortID;
                adapter.SelectCommand.Parameters[VERSIONID].Value = intVersionID;
                adapter.SelectCommand.Parameters[NODECODE].Value = strFatherFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        private SqlCommand GetAllNodeIncludeOtherFirmListCommand()
        {
            if (getAllNodeIncludeOtherFirmListCommand == null)
            {
                // Takes no parameters and is built once.
                getAllNodeIncludeOtherFirmListCommand = CreateSqlCommand("HB_FS_GetAllNodeIncludeOtherFirmList", connection);
                getAllNodeIncludeOtherFirmListCommand.CommandType = CommandType.StoredProcedure;
            }

            return getAllNodeIncludeOtherFirmListCommand;
        }

        public FirmSortData GetAllNodeIncludeOtherFirmList()
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetAllNodeIncludeOtherFirmListCommand();
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }
        #endregion

        #region 获得某一棵树的所有节点

        private SqlCommand GetNodeInOneRootCommand()
        {
            if (getNodeInOneRootCommand == null)
            {
                getNodeInOneRootCommand = CreateSqlCommand("HB_FS_GetNodeInOneRoot", connection);
                getNodeInOneRootCommand.CommandType = CommandType.StoredProcedure;
                // Both SortID and VersionID are passed, so the caller chooses the version as well
                // as the tree.
                getNodeInOneRootCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
                getNodeInOneRootCommand.Parameters.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
            }

            return getNodeInOneRootCommand;
        }

        /// <summary>
        /// 获得在同一棵树上的所有节点
        /// </summary>
        /// <param name="intSortID"></param>
        /// <param name="intVersionID"></param>
        /// <returns></returns>
        public FirmSortData GetNodeInOneRoot(int intSortID, int intVersionID)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetNodeInOneRootCommand();
                adapter.SelectCommand.Parameters[SORTID].Value = intSortID;
                adapter.SelectCommand.Parameters[VERSIONID].Value = intVersionID;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }
        #endregion

        #region 获得所有父节点为某一个节点的数据

        private SqlCommand GetBranchNodesCommand()
        {
            if (getBranchNodesCommand == null)
            {
                // Same three parameters as GetSonChildNodesCommand, but run against
                // HB_FS_GetBranchNodes.
                getBranchNodesCommand = CreateSqlCommand("HB_FS_GetBranchNodes", connection);
                getBranchNodesCommand.CommandType = CommandType.StoredProcedure;
                getBranchNodesCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
                getBranchNodesCommand.Parameters.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                getBranchNodesCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar, 20));
            }

            return getBranchNodesCommand;
        }

        public FirmSortData GetBranchNodes(int intFirmSortID, int intVersionID, string strFatherFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetBranchNodesCommand();
                adapter.SelectCommand.Parameters[SORTID].Value = intFirmSortID;
                adapter.SelectCommand.Parameters[VERSIONID].Value = intVersionID;
                adapter.SelectCommand.Parameters[NODECODE].Value = strFatherFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;      
        }

        #endregion

        #region 获得每一棵树下指定某一个公司作为节点的节点集合

        private SqlCommand GetChildNodesByFirmCommand()
        {
            if (getChildNodesByFirmCommand == null)
            {
                getChildNodesByFirmCommand = CreateSqlCommand("HB_FS_GetChildNodesByFirm", connection);
                getChildNodesByFirmCommand.CommandType = CommandType.StoredProcedure;
                getChildNodesByFirmCommand.Parameters.Add(new SqlParameter(SORTID, SqlDbType.Int));
                getChildNodesByFirmCommand.Parameters.Add(new SqlParameter(VERSIONID, SqlDbType.Int));
                // NodeCode is unsized here, unlike the NVarChar(20) used for the same name in
                // several other commands, so its size follows each value.
                getChildNodesByFirmCommand.Parameters.Add(new SqlParameter(NODECODE, SqlDbType.NVarChar));
            }

            return getChildNodesByFirmCommand;
        }

        /// <summary>
        /// 在同一个版本的树上，公司作为某棵树的节点的所有节点
        /// </summary>
        /// <param name="intFirmSortID">树</param>
        /// <param name="intFirmSortVersionID">树的版本</param>
        /// <param name="strFirmCode">公司编码</param>
        /// <returns></returns>
        public FirmSortData GetChildNodesByFirm(int intFirmSortID,int intFirmSortVersionID,String strFirmCode)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetChildNodesByFirmCommand();
                adapter.SelectCommand.Parameters[SORTID].Value = intFirmSortID;
                adapter.SelectCommand.Parameters[VERSIONID].Value = intFirmSortVersionID;
                adapter.SelectCommand.Parameters[NODECODE].Value = strFirmCode;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;      
        }
        #endregion

        #region 获得某节点的叶子节点
        private SqlCommand GetAllApplyedChildEntityByIDListCommand()
        {
            if (getAllChildEntityCommand == null)
            {
                getAllChildEntityCommand = CreateSqlCommand("HB_FS_GetAllApplyedChildEntityByIDList", connection);
                getAllChildEntityCommand.CommandType = CommandType.StoredProcedure;
                // NodeIDString is one NVarChar(4000) value, and
                // HB_FS_GetAllApplyedChildEntityByIDList decides how the IDs inside it are
                // separated. A string longer than 4000 characters is cut to that size before it is
                // sent.
                getAllChildEntityCommand.Parameters.Add(new SqlParameter(NODEIDSTRING, SqlDbType.NVarChar, 4000));
            }

            return getAllChildEntityCommand;
        }

        /// <summary>
        /// 获取全部启用的叶子节点
        /// </summary>
        public DataSet GetAllApplyedChildEntityByIDList(string NodeIDString)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            DataSet ds = new DataSet();

            try
            {
                adapter.SelectCommand = this.GetAllApplyedChildEntityByIDListCommand();
                adapter.SelectCommand.Parameters[NODEIDSTRING].Value = NodeIDString;
                // Fill into an untyped DataSet creates one table per result set, named Table,
                // Table1 and so on, so callers read the results by those default names.
                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds;
        }
        #endregion

        #region 获取节点的父节点

        private SqlCommand GetFatherNodeCommand()
        {
            if (getFatherNodeCommand == null)
            {
                getFatherNodeCommand = CreateSqlCommand("HB_FS_GetFatherNode", connection);
                getFatherNodeCommand.CommandType = CommandType.StoredProcedure;
                getFatherNodeCommand.Parameters.Add(new SqlParameter(NODEID, SqlDbType.Int));
                // LevelCount is passed straight to HB_FS_GetFatherNode; per the method summary, it
                // selects the Nth ancestor.
                getFatherNodeCommand.Parameters.Add(new SqlParameter(LEVELCOUNT, SqlDbType.Int));
            }

            return getFatherNodeCommand;
        }

        /// <summary>
        /// 得到第N层父类
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="LevelCount"></param>
        /// <returns></returns>
        public FirmSortData GetFatherNode(int NodeID, int LevelCount)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetFatherNodeCommand();
                adapter.SelectCommand.Parameters[NODEID].Value = NodeID;
                // Both values are written into the cached command the adapter now holds before
                // Fill runs it.
                adapter.SelectCommand.Parameters[LEVELCOUNT].Value = LevelCount;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }
        #endregion

        #region 取得节点下的子节点
        /// <summary>
        /// 操作转发得到ChildEntityCommand
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetChildEntityCommand()
        {
            if (getChildEntityCommand == null)
            {
                getChildEntityCommand = CreateSqlCommand("HB_FS_GetChildEntity", connection);
                getChildEntityCommand.CommandType = CommandType.StoredProcedure;
                // The procedure receives only the node's ID.
                getChildEntityCommand.Parameters.Add(new SqlParameter(NODEID, SqlDbType.Int));
            }
            return getChildEntityCommand;
        }

        /// <summary>
        /// 取得此节点下的子节点 
        /// </summary>
        /// <param name="NodeID"></param>
        /// <returns></returns>
        public FirmSortData GetChildEntity(int NodeID)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            FirmSortData fsData = new FirmSortData();

            try
            {
                adapter.SelectCommand = this.GetChildEntityCommand();
                adapter.SelectCommand.Parameters[NODEID].Value = NodeID;
                adapter.Fill(fsData.Tables["FirmSort"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fsData;
        }

        #endregion

        #endregion

    }
}
