/*
 * Reads and writes elimination relations in a firm's private SQL Server database, whose connection
 * string the constructors resolve through DBConnString by firm ID or by sample ID. One shared
 * connection, one adapter and several cached commands are instance state. Inserts and updates push
 * an EliminationRelateData dataset through the adapter inside a transaction. Deletes and state
 * changes call stored procedures directly, after IsRecordChanged compares the caller's timestamp
 * string. Listing, the name check and the timestamp check open their own connections from the
 * stored string, voucher queries use a connection for the first sample given, and most failures
 * surface as a CommonException with a numbered error.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using UserException = SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 抵消关系的数据访问层
	/// </summary>
	public class EliminationRelateAccess: AccessBase
	{

        #region 静态常量

        /// <summary>
        /// Parameter names bound into the commands below. ADO.NET matches stored-procedure
        /// parameters by these names, so each string has to equal the name the procedure declares,
        /// including the leading @.
        /// </summary>
        private const string ELIMINATIONRELATE_TABLE = "@EliminationRelate";
        private const string ELIMINATIONRELATE_ID = "@EliminationRelateID";
        private const string ELIMINATIONRELATE_NAME = "@EliminationRelateName";
        private const string DEBTORITEM_CODE = "@DebtorItemCode";
        private const string LENDERITEM_CODE = "@LenderItemCode";
        private const string BANLANCE_DEAL = "@BanlanceDeal";
        private const string ISINCLUDE = "@IsInclude";
        private const string ChildID = "@ChildID";
        private const string STATE = "@State";
        private const string TimeStamp = "@TimeStamp";
        private const string ROWCOUNT = "@RowCount";
        /// <summary>
        /// Error number passed to CommonException when a private connection cannot be prepared,
        /// both by the two constructors and by GetPrivateConn.
        /// </summary>
        private const long ConnectionPrivateDbError = 2052;//连接公司数据库发生异常

        /// <summary>
		/// 数据适配器
		/// </summary>  
        private System.Data.SqlClient.SqlDataAdapter adapter;
        #endregion
        #region 命令

        /// <summary>
        /// 加载一个抵消关系
        /// </summary>
        private SqlCommand loadCommand;
        /// <summary>
        /// 创建一个抵消关系的SQL命令
        /// </summary>
        private SqlCommand insertCommand;

        /// <summary>
        /// 更新一个抵消关系的SQL命令
        /// </summary>
        private SqlCommand updateCommand;

        /// <summary>
        /// 删除一个抵消关系的SQL命令
        /// </summary>
        private SqlCommand deleteCommand;
        #endregion			   
        /// <summary>
        /// Firm ID used to look up the private connection string. Only the firm constructor and the
        /// AccessFirmID setter assign it, so after the sample-ID constructor it stays null.
        /// </summary>
        private string myFirmID;
        /// <summary>
        /// Connection shared by the cached commands and by GetCount, GetMaxID, GetRateName,
        /// GetCodeName, AllIsApplyingInER and GetERListForExport. Methods open it when needed and
        /// close it before returning rather than keeping it open between calls.
        /// </summary>
        private SqlConnection connection;
        private ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// Private connection string resolved in the constructor. GetEliminationRelateList,
        /// IsNotOne and IsRecordChanged build their own SqlConnection from it, so they never touch
        /// the shared connection or its transaction state.
        /// </summary>
        private string strCon = "";

		#region 构造函数
		/// <summary>
		/// 初始化抵消关系的数据访问实例
		/// </summary>
		/// <param name="FirmID"></param>
		public EliminationRelateAccess(string FirmID, string AccConnStr): base( AccConnStr)
		{
			//得到FirmCode
			myFirmID = FirmID;
			//初始化表名
			adapter =new System.Data.SqlClient.SqlDataAdapter();
			// Maps the default source table name "Table" to EliminationRelate, so a Fill or Update
			// that uses the default name reads and writes the typed dataset's EliminationRelate
			// table.
			adapter.TableMappings.Add("Table", "EliminationRelate");

            // Any failure while resolving the connection string or creating the connection,
            // including one inside DBConnString, is replaced by a CommonException carrying
            // ConnectionPrivateDbError; the caught exception itself is not passed on.
            try
            {
                DBConnString dbConnString = new DBConnString(GetAccConnStr());
                strCon = dbConnString.GetPrivateCnnStrByFirmCode(myFirmID);
                // The connection is only created here, not opened; each method opens it on demand.
                connection = new SqlConnection(strCon);
            }
            catch (Exception se)
            {
                UserException.CommonException myce = new UserException.CommonException(ConnectionPrivateDbError);
                throw myce;
            }
        }

        /// <summary>
        /// 初始化抵消关系的数据访问实例
        /// </summary>
        /// <param name="intSampleID"></param>
        public EliminationRelateAccess(int intSampleID, string AccConnStr)
            : base(AccConnStr)
        {
            //初始化表名
            adapter = new System.Data.SqlClient.SqlDataAdapter();
            // Same setup as the firm constructor, except that the connection string is looked up
            // by sample ID and myFirmID is left unset.
            adapter.TableMappings.Add("Table", "EliminationRelate");

            try
            {
                DBConnString dbConnString = new DBConnString(GetAccConnStr());
                strCon = dbConnString.GetPrivateCnnStrBySampleID(intSampleID);
                connection = new SqlConnection(strCon);
            }
            catch (Exception se)
            {
                UserException.CommonException myce = new UserException.CommonException(ConnectionPrivateDbError);
                throw myce;
            }
        }
		/// <summary>
		/// 用户编码
		/// </summary>
		public string AccessFirmID
		{
			get { return myFirmID; }
			// Changing the firm ID after construction does not rebuild strCon or the connection,
			// which were both resolved once in the constructor.
			set { myFirmID = value; }
		}
        #endregion
		#region 释放资源
		
		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			// Only the adapter and its select command are released here. The cached insert, update
			// and delete command fields are left as they are.
			Dispose(true);
			//告诉.Net垃圾收集器不要调用Finalize释放资源。
            GC.SuppressFinalize(true);
		}
		
		/// <summary>
		/// 释放非托管资源
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			//为TRUE才释放
			if (disposing)
			{
				//释放SqlDataAdapter的资源
				if (adapter != null)
				{
					//释放选择命令的资源
					if (adapter.SelectCommand != null)
					{
						// The select command's connection is disposed along with it. When the
						// select command is the cached load command or the export command, that
						// connection is the shared connection field, so it stays disposed for
						// every later command of this instance.
						if (adapter.SelectCommand.Connection != null)
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					//释放SqlDataAdapter的资源
					adapter.Dispose();
					// A null adapter is the marker that the adapter-based public methods test
					// before throwing ObjectDisposedException.
					adapter=null;
				}

			}
		}


		#endregion

		#region 添加抵消关系

		/// <summary>
		/// 获取插入抵消关系的SQL命令
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertCommand ()
		{
			// BeginTransaction needs an open connection, so the shared connection is opened here
			// when it is not already open; InsertEliminationRelate closes it again in its finally
			// block.
			if(connection.State != ConnectionState.Open)
				connection.Open ();

            // A new transaction is begun on every call. It is bound to the insert command when
            // the cached command is first built, and to the cached command on later calls.
            SqlTransaction trans = connection.BeginTransaction();
			//构造插入SqlCommand
			if ( insertCommand == null )
			{
                //构造执行查询的SQL命令
                //执行存储过程
                insertCommand = CreateSqlCommand("HB_ER_InsertEliminationRelate", connection,trans);
                insertCommand.CommandType = CommandType.StoredProcedure;

                SqlParameterCollection parms = insertCommand.Parameters;

                // Only these six parameters take row values, and adapter.Update fills them for
                // each row through the SourceColumn mappings below, so the dataset columns must
                // carry exactly those names. The two item-code parameters have no size, so their
                // size follows each value sent.
                parms.Add(new SqlParameter(ELIMINATIONRELATE_NAME, SqlDbType.NVarChar, 40));
                parms.Add(new SqlParameter(DEBTORITEM_CODE, SqlDbType.NVarChar));
                parms.Add(new SqlParameter(LENDERITEM_CODE, SqlDbType.NVarChar));
                parms.Add(new SqlParameter(BANLANCE_DEAL, SqlDbType.NChar, 1));
                parms.Add(new SqlParameter(ISINCLUDE, SqlDbType.Bit, 1));
                parms.Add(new SqlParameter(ChildID, SqlDbType.Int));
                

                // SourceColumn names the column of each Added row that supplies the parameter
                // value, read from the row's Current version by default.
                parms[ELIMINATIONRELATE_NAME].SourceColumn = "EliminationRelateName";
                parms[DEBTORITEM_CODE].SourceColumn = "DebtorItemCode";
                parms[LENDERITEM_CODE].SourceColumn = "LenderItemCode";
                parms[BANLANCE_DEAL].SourceColumn = "BanlanceDeal";
                parms[ISINCLUDE].SourceColumn = "IsInclude";
                parms[ChildID].SourceColumn = "ChildID";
            }
            else
            {
                insertCommand.Transaction = trans;
            }
			return insertCommand ;
		}

		/// <summary>
		/// 添加一个抵消关系
		/// </summary> 
		/// <param name="erData">要添加的抵消关系信息</param>
		/// <returns>如果添加成功返回TRUE，否则返回FALSE</returns>
		public bool InsertEliminationRelate (EliminationRelateData erData)
		{
            //判断释放资源
			if ( adapter == null )
			{
				// A null adapter means Dispose or UpdateEliminationRelate has already run on this
				// instance.
				throw new ObjectDisposedException ( this.GetType ().FullName );
			}

			//执行插入操作，得到影响的行数
			try
			{
                //进行事务控制，如果报错则回滚
				try
				{
					//从抵消关系，添加SQL命令到数据适配器中
					adapter.InsertCommand = GetInsertCommand ();
                    // The three extra parameters are always added together. Checking for one name
                    // and removing all three clears the set left by the previous call before the
                    // new values are added.
                    if (adapter.InsertCommand.Parameters.Contains("@EliminationRelateName1"))
                    {
                        adapter.InsertCommand.Parameters.RemoveAt("@EliminationRelateName1");
                        adapter.InsertCommand.Parameters.RemoveAt("@DebtorItemCode1");
                        adapter.InsertCommand.Parameters.RemoveAt("@LenderItemCode1");
                    }
                    //选择数据不够两条，则说明定义的不是表间抵消分录
                    if (erData.Tables["EliminationRelate"].Rows.Count >1)
                    {
                        // These parameters are added to the cached command on every call; the
                        // ones left by an earlier call are removed above.
                        adapter.InsertCommand.Parameters.Add("@EliminationRelateName1", erData.Tables["EliminationRelate"].Rows[1]["EliminationRelateName"].ToString());
                        // Example: row 0 named A and row 1 named B. The command receives B's name
                        // and item codes through the parameters ending in 1, and row 1 is then
                        // deleted. If it is still in the Added state, Delete removes it from the
                        // table outright, so Update below inserts only row 0 with B's values
                        // attached. Rows after index 1 are neither read here nor removed.
                        adapter.InsertCommand.Parameters.Add("@DebtorItemCode1",erData.Tables["EliminationRelate"].Rows[1]["DebtorItemCode"].ToString());
                        adapter.InsertCommand.Parameters.Add("@LenderItemCode1", erData.Tables["EliminationRelate"].Rows[1]["LenderItemCode"].ToString());

                        //第二条数据已作为参数传入，从数据集中删除
                        erData.Tables["EliminationRelate"].Rows[1].Delete();
                    }
                    else
                    {
                        // With one row or none, the extra parameters are sent as empty strings.
                        // With no rows at all, Update finds nothing to insert and no procedure
                        // call is made.
                        adapter.InsertCommand.Parameters.Add("@EliminationRelateName1", "");
                        adapter.InsertCommand.Parameters.Add("@DebtorItemCode1", "");
                        adapter.InsertCommand.Parameters.Add("@LenderItemCode1", "");
                    }
                    // Update runs the insert procedure once for each row in the Added state, all
                    // inside the transaction begun by GetInsertCommand. A failing row raises an
                    // exception, which leads to the rollback below.
                    adapter.Update(erData,"EliminationRelate");
                    // The transaction is reached through the command because GetInsertCommand
                    // keeps it only in the command's Transaction property.
                    adapter.InsertCommand.Transaction.Commit();
				}
				catch (Exception ex)
				{
                    // Rollback sits in its own try, so the numbered exception in the finally block
                    // is thrown even when the rollback itself fails.
                    try
                    {
                        //操作不成功，则回滚
                        adapter.InsertCommand.Transaction.Rollback();
                        
                    }
                    finally
                    {
                        UserException.CommonException hbce = new UserException.CommonException();
                        // A SqlException raised from the EliminationRelate_valid procedure becomes
                        // error 3500. Every other failure, SQL or not, becomes 3518, so callers
                        // never see the underlying exception.
                        if (ex.GetType().FullName == "System.Data.SqlClient.SqlException")
                        {

                            if (((SqlException)ex).Procedure == "EliminationRelate_valid")
                            {
                                hbce.FindErrorByNumber(3500); //该抵消关系名称已存在

                            }
                            else
                                hbce.FindErrorByNumber(3518); //你所操作的记录已被删除

                        }
                        else
                            hbce.FindErrorByNumber(3518); //你所操作的记录已被删除

                        throw hbce;
                    }

				}
			}
			finally
			{
                //不管成功与否关闭数据库
				if ( System.Data.ConnectionState.Closed != adapter.InsertCommand.Connection.State )
				{
					// InsertCommand.Connection is the shared connection, so this closes it whether
					// the insert committed or not.
					adapter.InsertCommand.Connection.Close () ;
				}
			}
            //查询执行是否成功
            if (erData.HasErrors)
            {
                // If any row still carries an error, the errors of the first such row are cleared
                // and false is returned without accepting the changes.
                erData.Tables["EliminationRelate"].GetErrors()[0].ClearErrors();
                return false;
            }
            //接受执行结果
            erData.AcceptChanges();
            // AcceptChanges turns the inserted rows into Unchanged ones, so passing the same
            // dataset to Update again does not insert them a second time.
            return true;
		}

		#endregion

		#region 更新抵消关系

		/// <summary>
		/// Get a SqlCommand object for updating.
		/// </summary>
		private SqlCommand GetUpdateCommand ()
		{
			// This builder and SetState fill the same updateCommand field, so whichever runs first
			// on an instance decides which procedure and parameters the cached command has.
			if ( updateCommand == null )
			{
				updateCommand = CreateSqlCommand ( "HB_ER_UpdateEliminationRelate" , connection ) ;
				updateCommand.CommandType = CommandType.StoredProcedure;

				//创建 Parameters collection
				SqlParameterCollection parms = updateCommand.Parameters;

				parms.Add ( new SqlParameter ( ELIMINATIONRELATE_ID , SqlDbType.Int) ) ;
				parms.Add ( new SqlParameter ( ELIMINATIONRELATE_NAME , SqlDbType.NVarChar , 40 ) ) ;
				parms.Add ( new SqlParameter ( DEBTORITEM_CODE , SqlDbType.Int ) ) ;
				parms.Add ( new SqlParameter ( LENDERITEM_CODE , SqlDbType.Int ) ) ;
				parms.Add ( new SqlParameter ( BANLANCE_DEAL , SqlDbType.NChar , 1 ) ) ;
				parms.Add ( new SqlParameter ( ISINCLUDE , SqlDbType.NChar , 1 ) ) ;
				parms.Add ( new SqlParameter ( STATE , SqlDbType.NChar , 1 ) ) ;

				parms[ELIMINATIONRELATE_ID].SourceColumn = "EliminationRelateID";
				parms[ELIMINATIONRELATE_NAME].SourceColumn = "EliminationRelateName";
				parms[DEBTORITEM_CODE].SourceColumn = "DebtorItemCode";
				parms[LENDERITEM_CODE].SourceColumn = "LenderItemCode";
				parms[BANLANCE_DEAL].SourceColumn = "BanlanceDeal";
				parms[ISINCLUDE].SourceColumn = "IsInclude";
				parms[STATE].SourceColumn = "State";
			}
			return updateCommand ;
		}

		/// <summary>
		/// Update a EliminationRelate.
		/// </summary>
        /// <returns>True for successful, False otherwise.</returns>
        public bool UpdateEliminationRelate(EliminationRelateData erData, string stamp)
		{
            //判断数据访问对象是否还存在
			if ( adapter == null )
			{
				throw new ObjectDisposedException ( this.GetType ().FullName ) ;
			}

			// The shared connection has to be open before BeginTransaction; the finally block
			// below closes it again.
			if ( connection.State != ConnectionState.Open )
				connection.Open () ;

			SqlTransaction trans = connection.BeginTransaction () ;

			// reloadFail stays true on the normal path and becomes false only when the timestamp
			// check reports a change. The finally block reads it to throw the numbered error after
			// the commit.
			bool reloadFail = true ;

			try
			{
                //选择命令执行抵消关系的存储过程
				adapter.SelectCommand = GetLoadEliminationRelateByIDCommand () ;
                //为该命令的存储过程传递对应的抵消关系编号参数
                adapter.SelectCommand.Parameters[ELIMINATIONRELATE_ID].Value = erData.Tables[0].Rows[0][0];
				// A command run on a connection with a pending local transaction must be enlisted
				// in it. The select, which SqlCommandBuilder also runs to read the schema, is
				// therefore bound to trans.
				adapter.SelectCommand.Transaction = trans ;

				// IsRecordChanged runs on its own connection built from strCon, outside this
				// transaction. The dataset is written only when it returns false.
				if ( !IsRecordChanged ( "EliminationRelate" , stamp ) )
				{
					// The builder derives the update, insert and delete statements from the result
					// schema of the select procedure, so that result has to include the table's
					// key column.
					SqlCommandBuilder builder = new SqlCommandBuilder ( adapter ) ;
					adapter.Update(erData, "EliminationRelate");
					builder.Dispose();
					builder=null;
				}
				else
				{
					// Example: no row in the table has the caller's stamp, so IsRecordChanged
					// returns true. Nothing is written, the empty transaction is still committed,
					// and the finally block then throws 3518.
					reloadFail = false ;
				}

				trans.Commit () ;

                if (erData.HasErrors)
				{
                    erData.Tables["EliminationRelate"].GetErrors()[0].ClearErrors();
					return false;
				}

                erData.AcceptChanges();
				return true;
			}
            catch (Exception ex)
            {
                // As in InsertEliminationRelate, the rollback is guarded so that the mapped
                // CommonException is thrown even when the rollback fails. Error 3500 is used only
                // for errors from EliminationRelate_valid.
                try
                {
                    //报错操作回滚
                    trans.Rollback();
                }
                finally
                {
                    UserException.CommonException hbce = new UserException.CommonException();
                    if (ex.GetType().FullName == "System.Data.SqlClient.SqlException")
                    {

                        if (((SqlException)ex).Procedure == "EliminationRelate_valid")
                        {
                            hbce.FindErrorByNumber(3500); //该抵消关系名称已存在

                        }
                        else
                            hbce.FindErrorByNumber(3518); //你所操作的记录已被删除

                    }
                    else
                        hbce.FindErrorByNumber(3518); //你所操作的记录已被删除

                    throw hbce;
                }
            }

			finally
			{
                //无论操作是否成功关闭数据库
				if ( System.Data.ConnectionState.Closed != connection.State )
				{
					connection.Close () ;
				}
                
                //释放资源
				adapter.Dispose () ;
				adapter = null ;
                erData.Dispose();
                erData = null;

                //如果记录已被修改
				if ( !reloadFail )
				{
					// Throwing from finally replaces whatever the try block returned. A changed
					// record therefore reaches the caller as error 3518, even though the try block
					// had already chosen to return true.
					UserException.CommonException hbce = new UserException.CommonException();
					hbce.FindErrorByNumber ( 3518 ) ; //你所操作的记录已被删除

					throw hbce ;
				}
			}
        }
        #endregion
        #region 删除抵消关系



        /// <summary>
        /// Get a SqlCommand object for deleting.
        /// </summary>
        private SqlCommand GetDeleteCommand(int eliminationRelateID, string stamp)
        {
            // The ID and stamp are bound on every call, after the cached command is built.
            if (deleteCommand == null)
            {
                deleteCommand = CreateSqlCommand("HB_ER_DeleteEliminationRelate", connection); 
                deleteCommand.CommandType = CommandType.StoredProcedure;

                SqlParameterCollection parms = deleteCommand.Parameters;

                parms.Add(new SqlParameter(ELIMINATIONRELATE_ID, SqlDbType.Int));
                // The stamp travels as NVarChar with no size, so its length follows the string
                // passed in.
                parms.Add(new SqlParameter(TimeStamp, SqlDbType.NVarChar));
            }
            deleteCommand.Parameters[ELIMINATIONRELATE_ID].Value = eliminationRelateID;
            deleteCommand.Parameters[TimeStamp].Value = stamp;
            return deleteCommand;

        }
        /// <summary>
        /// Delete a eliminationRelate.
        /// </summary>
        /// <returns>True for successful, False otherwise.</returns>
        public bool DeleteEliminationRelate(int eliminationRelateID, string stamp)
        {
            //判断记录是否被其他人修改过
            if (IsRecordChanged("EliminationRelate", stamp))
            {
                // A changed stamp stops the delete before the procedure runs. It raises the same
                // error number used when no row is deleted.
                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3518);
                throw hbce;
            }

            int sdrowaff = 0;
            try
            {

                // GetDeleteCommand already stores the command in deleteCommand, so this assignment
                // refers to the same object.
                deleteCommand = GetDeleteCommand(eliminationRelateID, stamp);//获取删除的命令

                // The shared connection is opened only if it is closed, and the finally block
                // closes it.
                if (deleteCommand.Connection.State != ConnectionState.Open) deleteCommand.Connection.Open();
                //执行删除操作，得到影响的行数
                sdrowaff = deleteCommand.ExecuteNonQuery();

            }
            catch (Exception ec)
            {
                //出现异常不能删除
                UserException.CommonException hbce = new UserException.CommonException();
                // Every failure in the procedure call is reported as 3515, whatever its cause.
                hbce.FindErrorByNumber(3515);
                throw hbce;
            }
            finally
            {
                //无论操作是否成功，关闭数据库
                if (System.Data.ConnectionState.Closed != deleteCommand.Connection.State)
                {
                    deleteCommand.Connection.Close();
                }

            }
            //操作成功
            if (sdrowaff > 0) return true;

            //没有记录被删除
            UserException.CommonException hcce = new UserException.CommonException();
            // A count of zero, or -1 when the procedure reports no row count, raises 3518 instead
            // of returning false. The method therefore either returns true or throws.
            hcce.FindErrorByNumber(3518);
            throw hcce;
        }
		/// <summary>
		/// 判断抵消关系是否被虚拟抵消分录使用                                                （一）
		/// </summary>
		/// 
		public bool IsUsedERByVoucher(string[] sampleIDAry,int erID)
		{
            //如果查询的样本为空，则返回false
            if (sampleIDAry.Length == 0)
                return false;

            // Builds one SELECT that adds up the voucher counts of every sample table. Example:
            // samples {"3", "07"} and erID 12 give (select count(...) from EliminationVoucher_3
            // ... = '12') + (select count(...) from EliminationVoucher_7 ... = '12') as Num. Each
            // ID goes through int.Parse, so a non-numeric entry throws FormatException before any
            // query runs, and leading zeros are dropped from the table name.
            string sqlStr = " select (select count(EI.EliminationVoucherID) from EliminationVoucher_" + int.Parse(sampleIDAry[0]).ToString() + " as EI where EI.EliminationRelateID='" + erID + "')";
            for (int i = 1; i < sampleIDAry.Length; i++)
            {
                sqlStr += " + (select count(EI.EliminationVoucherID) from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() + " as EI where EI.EliminationRelateID='" + erID + "')";
            }
            sqlStr += " as Num";

            // The connection is resolved from the first sample only, so every EliminationVoucher
            // table in the list must be reachable from that sample's private database.
            SqlConnection PrivateConn = GetPrivateConn(int.Parse(sampleIDAry[0].ToString()));
            SqlCommand tempCommand = CreateSqlCommand(sqlStr,PrivateConn);
			try
			{
				tempCommand.Connection.Open () ;
				// COUNT returns int and a sum of ints stays int, so the unboxing cast holds. Any
				// total above zero means at least one voucher in some sample refers to the
				// relation.
				int stuCou = ( int ) tempCommand.ExecuteScalar () ;
				
                tempCommand.Connection.Close () ;

                if (stuCou > 0)
                    return true;//该抵消关系已经存在虚拟抵消分录

                return false;//该抵消关系没有被引用

			}
			catch( Exception se )
			{
                //抛出异常
                throw se;
			}
			finally
			{
                //无论是否成功都关闭数据库
				if ( tempCommand != null )
				{
					// The connection from GetPrivateConn is closed and the command is disposed
					// whether the query succeeded or not.
					if ( System.Data.ConnectionState.Closed
						!= tempCommand.Connection.State )
					{
						tempCommand.Connection.Close ();
					}
					tempCommand.Dispose ();
					tempCommand = null;
				}
			}
		}

        /// <summary>
        /// 清除抵消关系相关的分录                                                            （二）
        /// </summary>
        /// 
        public bool DeleteVoucherByER(string[] sampleIDAry, int erID)
        {
            //如果样本编号组为空，则不做操作
            if (sampleIDAry.Length == 0)
                return true;

            string sqlString = "";
            if (sampleIDAry.Length > 0)
            {
                // The script opens with variable declarations and three temporary tables, created
                // once. The block appended for each sample reuses them, so all samples run as one
                // batch on one connection.
                sqlString += " declare @ConInstanceID int " +
                    " declare @maxCode varchar(20)" +
                    " declare @i int" +
                    " declare @FirmCode varchar(20)" +
                    " declare @newVoucherCode int " +
                    " CREATE TABLE #ConInstanceIDStack" +
                    "	(" +
                    "	ConInstanceID	int" +
                    "	)" +
                    " CREATE TABLE #FirmCodeStack" +
                    "	(" +
                    "	FirmCode	varchar(20))" +
                    " CREATE TABLE #TempStack " +
                    "   ( " +
                    "	ConInstanceID	int " +
                    " ) ";
                // For each sample, the block first records the consolidation instance IDs and firm
                // codes of vouchers tied to relation erID, or to any relation whose childID is
                // erID. It then deletes those vouchers' items before the vouchers themselves,
                // because the item delete finds its rows through the voucher table. #FirmCodeStack
                // is emptied by its loop, while #ConInstanceIDStack keeps the rows from earlier
                // samples.
                for (int i = 0; i < sampleIDAry.Length; i++)
                {
                    // Renumbering: for each recorded firm code and instance ID, non-M voucher
                    // codes are compacted to 1..n in ascending order. Example: remaining codes 1,
                    // 3 and 4 give @maxCode 4; code 1 stays 1, i=2 is skipped, code 3 becomes 2
                    // and code 4 becomes 3. The new code is never above @i, so an update cannot
                    // land on a code still to be visited. When no voucher remains, MAX yields
                    // NULL, the loop test is not true and nothing runs.
                    sqlString += " insert into #ConInstanceIDStack" +
                     " select distinct(ConsolidateInstanceID) from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() +
                    "   where EliminationRelateID   in (select EliminationRelateID from EliminationRelate where EliminationRelateID = '" + erID + "' or childID = '" + erID + "')" +
                    "   insert into #FirmCodeStack" +
                     " select distinct(FirmCode) from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() +
                    "   where EliminationRelateID   in (select EliminationRelateID from EliminationRelate where EliminationRelateID = '" + erID + "' or childID = '" + erID + "')" +
                    "   delete from EliminationVoucherItem_" + int.Parse(sampleIDAry[i]).ToString() + " where EliminationVoucherID in" +
                  "   (select EliminationVoucherID from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() + " where EliminationRelateID " +
                  "   in (select EliminationRelateID from EliminationRelate where EliminationRelateID = '" + erID + "' or childID = '" + erID + "'))   " +
                    " delete from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() + " where EliminationRelateID   in (select EliminationRelateID from EliminationRelate where EliminationRelateID = '" + erID + "' or childID = '" + erID + "')   " +
                  " while exists (select top 1 * from #FirmCodeStack)" +
                  " begin" +
                "	select top 1  @FirmCode = FirmCode from #FirmCodeStack" +
                "	delete from #FirmCodeStack where FirmCode = @FirmCode" +
                "	insert into #TempStack select * from #ConInstanceIDStack " +

                " while exists (select top 1 * from #TempStack) " +
                " begin "+
               "	select top 1  @ConInstanceID = ConInstanceID from #TempStack " +
               "	delete from #TempStack where ConInstanceID = @ConInstanceID " +
                "	set @maxCode = (select max(cast(VoucherCode as int)) from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() +
                "		where ConsolidateInstanceID=@ConInstanceID and VoucherSort<>'M'  and FirmCode=@FirmCode ) " +
                " 	set @i=1 " +
                " 	set @newVoucherCode = 1 " +
                " 	 " +
                " 	while(@i<=@maxCode) " +
                " 	begin " +
                " 		if exists(select 1 from EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() +
                "								where VoucherCode = @i and ConsolidateInstanceID=@ConInstanceID and VoucherSort<>'M'  and FirmCode=@FirmCode)" +
                " 		    begin " +
                " 			update EliminationVoucher_" + int.Parse(sampleIDAry[i]).ToString() + " set VoucherCode=@newVoucherCode  " +
                "				where VoucherCode = @i and ConsolidateInstanceID=@ConInstanceID and VoucherSort<>'M'  and FirmCode=@FirmCode " +
                " 			set @newVoucherCode=@newVoucherCode+1 " +
                " 		    end " +
                " 		    set @i=@i+1 " +
                " 		end " +
                " 	end " +
                " end ";
            }
			}

            // As in IsUsedERByVoucher, the first sample decides the database for the whole script.
            SqlConnection PrivateConn = GetPrivateConn(int.Parse(sampleIDAry[0].ToString()));
            SqlCommand tempCommand = CreateSqlCommand(sqlString,PrivateConn);
			try
			{
                //执行
				tempCommand.Connection.Open () ;
				// ExecuteNonQuery returns the rows affected by the batch's statements together,
				// temporary-table inserts included. True means at least one statement touched a
				// row, not necessarily that a voucher was deleted; if nothing was touched, the
				// result is false.
				int balATC = tempCommand.ExecuteNonQuery () ;
				tempCommand.Connection.Close () ;

                if (balATC > 0)
                    return true;//抵消分录被刷新
                else
                    return false;//未知原因失败

			}
            catch (Exception se)
            {
                throw se;
            }
			finally
			{
                //无论成功与否关闭
				if ( tempCommand != null )
				{
					if ( System.Data.ConnectionState.Closed
						!= tempCommand.Connection.State )
					{
						tempCommand.Connection.Close () ;
					}
					tempCommand.Dispose () ;
					tempCommand = null ;
				}
			}
        }
		#endregion

		#region 应用/取消应用抵消关系
        /// <summary>
        /// 判断抵消关系涉及科目的下级科目是否全部是可应用的
        /// </summary>
        /// <param name="erID">抵消关系编号</param>
        /// <returns>真：是；假否</returns>
        public bool AllIsApplyingInER(int erID)
        {
            // Adds four counts of ConsolidateItem rows whose Status is not 1: those matching the
            // debtor and lender codes of relation erID, and those matching the debtor and lender
            // codes of the relation whose childID is erID. Each nested lookup is a scalar
            // subquery, so SQL Server raises an error if more than one relation has childID erID.
            // When no relation has it, the comparison with NULL matches nothing and adds 0.
            string allCodeControl = "SELECT (SELECT COUNT(*)           FROM ConsolidateItem           WHERE (ConsolidateItemCode =                     (SELECT DebtorItemCode                    FROM EliminationRelate                    WHERE EliminationRelateID = " + erID +
"                     )) AND (Status <> 1)) +           (SELECT COUNT(*)          FROM ConsolidateItem          WHERE (ConsolidateItemCode =                    (SELECT DebtorItemCode                   FROM EliminationRelate                   WHERE EliminationRelateID =                             (SELECT EliminationRelateID                            FROM EliminationRelate                            WHERE childID = " + erID +
"                           ))) AND (Status <> 1)) +           (SELECT COUNT(*)          FROM ConsolidateItem          WHERE (ConsolidateItemCode =                    (SELECT LenderItemCode                   FROM EliminationRelate                   WHERE EliminationRelateID =                             (SELECT EliminationRelateID                            FROM EliminationRelate                            WHERE childID = " + erID +
"                           ))) AND (Status <> 1)) +           (SELECT COUNT(*)          FROM ConsolidateItem          WHERE (ConsolidateItemCode =                    (SELECT LenderItemCode                   FROM EliminationRelate                   WHERE EliminationRelateID = " + erID +
"                    )) AND (Status <> 1)) AS num ";


                    //执行

            SqlCommand loadCommand = null;
            try
            {
                // A local command on the shared connection; it hides the loadCommand field, which
                // stays untouched.
                loadCommand = CreateSqlCommand(allCodeControl, connection);
                // Open is called without checking the state, so the shared connection must be
                // closed when this method starts or Open throws.
                loadCommand.Connection.Open();
                int stuCou = (int)loadCommand.ExecuteScalar();
                loadCommand.Connection.Close();

                // Example: one debtor item with Status 2 and none elsewhere gives a total of 1 and
                // returns false. Only a total of 0 returns true.
                if (stuCou > 0)
                    return false;//涉及科目的下级不全可应用

                //涉及科目的下级全部可应用
                return true;
            }
            catch (Exception se)
            {
                throw se;
            }
            finally
            {
                //无论成功与否关闭
                if (loadCommand != null)
                {
                    if (System.Data.ConnectionState.Closed
                        != loadCommand.Connection.State)
                    {
                        loadCommand.Connection.Close();
                    }
                    loadCommand.Dispose();
                    loadCommand = null;
                }
            }
        }
		#endregion 
        #region 加载抵消关系
        /// <summary>
        /// Get a SqlCommand object for loading.
        /// </summary>
        private SqlCommand GetLoadEliminationRelateByIDCommand()
        {
            // The loadCommand field is also filled by both GetLoadEliminationRelateListCommand
            // overloads, so whichever runs first on an instance fixes the procedure and parameter
            // list this method returns.
            if (loadCommand == null)
            {
                loadCommand = CreateSqlCommand("HB_ER_GetEliminationRelateByID", connection);

                loadCommand.CommandType = CommandType.StoredProcedure;

                loadCommand.Parameters.Add(new SqlParameter(ELIMINATIONRELATE_ID, SqlDbType.Int, 4));
            }
            return loadCommand;
        }

        /// <summary>
        /// 按照ID加载抵消关系
        /// </summary>
        /// <param name="eliminationRelateID">抵消关系编号</param>
        /// <returns>编号为eliminationRelateID的抵消关系</returns>
        public EliminationRelateData GetEliminationRelateByID(int eliminationRelateID)
        {
            if (adapter == null)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            //构造要返回的对象
            EliminationRelateData erData = new EliminationRelateData();
            try
            {
                //选择将要执行存储过程的命令并添加执行存储过程的必须参数
                adapter.SelectCommand = GetLoadEliminationRelateByIDCommand();

                adapter.SelectCommand.Parameters[ELIMINATIONRELATE_ID].Value = eliminationRelateID;
                //调用执行并读取返回结果
                adapter.Fill(erData.Tables["EliminationRelate"]);
                return erData;
            }
            catch (Exception se)
            {
                // Any failure here becomes error 3511, and its cause is not passed on.
                UserException.CommonException hbce = new UserException.CommonException();
                //操作发生异常
                hbce.FindErrorByNumber(3511);
                throw hbce;
            }
            //需释放资源
            finally
            {
                //无论操作是否成功关闭数据库
                if (System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
            }

        }
        #endregion
        #region 加载抵消关系的数据列表

        /// <summary>
        /// 获取列表可执行存储过程的命令
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetLoadEliminationRelateListCommand()
        {
            //如果命令为空则初始化命令
            if (loadCommand == null)
            {
                // Builds the list procedure call with no parameters, and only while the shared
                // field is still empty.
                loadCommand = CreateSqlCommand("HB_ER_GetEliminationRelateList", connection);

                loadCommand.CommandType = CommandType.StoredProcedure;
            }
            return loadCommand;
        }


        private SqlCommand GetLoadEliminationRelateListCommand(bool isInclude)
        {
            //如果命令为空则初始化命令
            if (loadCommand == null)
            {
                loadCommand = CreateSqlCommand("HB_ER_GetEliminationRelate", connection);

                loadCommand.CommandType = CommandType.StoredProcedure;
                if (isInclude)
                {
                    loadCommand.Parameters.Add("@isInclude", 1);
                }
                else
                {
                    loadCommand.Parameters.Add("@isInclude", SqlDbType.BigInt);
                }
            }
            return loadCommand;
        }
		/// <summary>
		/// 加载抵消关系的数据列表
		/// </summary>
        /// <param name="pageNo">页码，-1、-2、-3为不分页的查询方式</param>
        /// <param name="LineNumPerPage">每页显示的行数</param>
		/// <returns>抵消关系的数据列表</returns>
		public EliminationRelateData GetEliminationRelateList(int pageNo, int LineNumPerPage)
		{
            //创建数据集
			EliminationRelateData erData = new EliminationRelateData();

            //定义查询抵消关系的SQL语句
            string sqlStr = "";

            #region 查询所有表间抵消关系
            // The -1 mode selects relations with IsInclude set and state 1, -2 selects those with
            // state 1, and -3 selects those with IsInclude set. Any other pageNo uses the -3
            // filter without the ChildID column. The inner joins drop relations whose debtor or
            // lender code has no ConsolidateItem row.
            if (pageNo == -1)
            {
                // TimeStamp comes back as CONVERT(nchar, ..., 121): 23 characters of style 121
                // text, padded to nchar's default length of 30. IsRecordChanged right-trims both
                // sides, so this value can be passed back to it as the stamp.
                sqlStr = "SELECT EliminationRelate.EliminationRelateID, \tEliminationRelate.EliminationRelateName,     EliminationRelate.DebtorItemCode,     EliminationRelate.LenderItemCode,     item1.ConsolidateItemName AS DebtorItemName,     item2.ConsolidateItemName AS LenderItemName,     EliminationRelate.BanlanceDeal,     EliminationRelate.ChildID,     EliminationRelate.IsInclude,     EliminationRelate.State, \t   CONVERT(nchar, CONVERT(datetime, EliminationRelate.[TimeStamp]), 121) AS [TimeStamp]" +
                    " FROM EliminationRelate " +
                    "INNER JOIN ConsolidateItem item1 " +
                    "ON item1.ConsolidateItemCode = EliminationRelate.DebtorItemCode " +
                    "INNER JOIN ConsolidateItem item2 " +
                    "ON item2.ConsolidateItemCode = EliminationRelate.LenderItemCode " +
                    "WHERE (EliminationRelate.IsInclude is not null and EliminationRelate.state = 1)";
            }
            #endregion

            #region 查询所有内部抵消关系
            else if (pageNo == -2)
            {
                sqlStr = "SELECT EliminationRelate.EliminationRelateID, \tEliminationRelate.EliminationRelateName,     EliminationRelate.DebtorItemCode,     EliminationRelate.LenderItemCode,     item1.ConsolidateItemName AS DebtorItemName,     item2.ConsolidateItemName AS LenderItemName,     EliminationRelate.BanlanceDeal,     EliminationRelate.ChildID,     EliminationRelate.IsInclude,     EliminationRelate.State, \t   CONVERT(nchar, CONVERT(datetime, EliminationRelate.[TimeStamp]), 121) AS [TimeStamp]" +
                    " FROM EliminationRelate " +
                    "INNER JOIN ConsolidateItem item1 " +
                    "ON item1.ConsolidateItemCode = EliminationRelate.DebtorItemCode " +
                    "INNER JOIN ConsolidateItem item2 " +
                    "ON item2.ConsolidateItemCode = EliminationRelate.LenderItemCode " +
                    "WHERE (EliminationRelate.state = 1)";
            }
            #endregion

            #region 查询所有自定义抵消关系
            else if (pageNo == -3)
            {
                sqlStr = "SELECT EliminationRelate.EliminationRelateID, \tEliminationRelate.EliminationRelateName,     EliminationRelate.DebtorItemCode,     EliminationRelate.LenderItemCode,     item1.ConsolidateItemName AS DebtorItemName,     item2.ConsolidateItemName AS LenderItemName,     EliminationRelate.BanlanceDeal,     EliminationRelate.ChildID,     EliminationRelate.IsInclude,     EliminationRelate.State, \t   CONVERT(nchar, CONVERT(datetime, EliminationRelate.[TimeStamp]), 121) AS [TimeStamp]" +
                    " FROM EliminationRelate " +
                    "INNER JOIN ConsolidateItem item1 " +
                    "ON item1.ConsolidateItemCode = EliminationRelate.DebtorItemCode " +
                    "INNER JOIN ConsolidateItem item2 " +
                    "ON item2.ConsolidateItemCode = EliminationRelate.LenderItemCode " +
                    "WHERE (EliminationRelate.IsInclude IS NOT NULL)";
            }
            #endregion

            #region 查询所有自定义抵消关系
            else
            {
                // Every pageNo not matched above falls here, including -4 and below and every page
                // number from 0 up. This query leaves out ChildID.
                sqlStr = "SELECT EliminationRelate.EliminationRelateID, \tEliminationRelate.EliminationRelateName,     EliminationRelate.DebtorItemCode,     EliminationRelate.LenderItemCode,     item1.ConsolidateItemName AS DebtorItemName,     item2.ConsolidateItemName AS LenderItemName,     EliminationRelate.BanlanceDeal,     EliminationRelate.IsInclude,     EliminationRelate.State, \t   CONVERT(nchar, CONVERT(datetime, EliminationRelate.[TimeStamp]), 121) AS [TimeStamp]" +
                    " FROM EliminationRelate " +
                    "INNER JOIN ConsolidateItem item1 " +
                    "ON item1.ConsolidateItemCode = EliminationRelate.DebtorItemCode " +
                    "INNER JOIN ConsolidateItem item2 " +
                    "ON item2.ConsolidateItemCode = EliminationRelate.LenderItemCode " +
                    "WHERE (EliminationRelate.IsInclude IS NOT NULL)";
            }
            #endregion
			//定义数据适配器
			SqlDataAdapter adapter = null;
            //构造执行查询的SQL命令
            try
            {
                //构造数据适配器
                adapter = new System.Data.SqlClient.SqlDataAdapter(sqlStr, new SqlConnection(strCon));
                // A negative pageNo or a LineNumPerPage of -1 loads every row. Otherwise pageNo
                // counts from 0: page 2 at 10 rows per page starts at record 20 and takes at most
                // 10 rows. This form of Fill still reads the skipped rows from the server and
                // discards them.
                if (pageNo < 0 || LineNumPerPage == -1)
                {
                    // This local adapter hides the field, so listing still works after the field
                    // adapter has been disposed.
                    adapter.Fill(erData, "EliminationRelate");
                }
                else
                {
                    adapter.Fill(erData,
                LineNumPerPage * pageNo, LineNumPerPage, "EliminationRelate");
                }
			}
			catch ( Exception se )
			{
                //操作所抛出的异常
				throw se ;
			}
			finally
			{
                //无论成功与否，释放资源
				if ( adapter != null )
				{
					// The connection passed to the local adapter is reached only through
					// SelectCommand, which is the one reference kept to it.
					if ( adapter.SelectCommand != null )
					{
						if ( adapter.SelectCommand.Connection != null )
						{
							// This disposes the local adapter's own connection.
							adapter.SelectCommand.Connection.Dispose () ;
						}
						adapter.SelectCommand.Dispose () ;
					}
					adapter.Dispose () ;
					adapter = null ;
				}
			}

            //返回所查询的数据信息
			return erData;
        }
        #endregion

		#region 导出抵消关系

		/// <summary>
		/// 读取抵消关系，以便于导出
		/// </summary>
		public EliminationRelateData GetERListForExport()
		{
            //判断释放资源
			if ( adapter == null )
			{
				// Unlike the list queries, this read selects every relation with no join or
				// filter, returning raw item codes without item names. Any failure becomes 3510.
				throw new ObjectDisposedException ( GetType ().FullName ) ;
			}


			//构造返回值
			EliminationRelateData erData = new EliminationRelateData();

			try
			{
                //定义执行导出的SQL语句
                string sqlStr = "select EliminationRelateID,EliminationRelateName,DebtorItemCode,LenderItemCode,BanlanceDeal,IsInclude,ChildID,State," +
                    "CONVERT(nchar,CONVERT(datetime,[TimeStamp]),121) as [TimeStamp] from EliminationRelate";
                // A new command is created on each call and left in adapter.SelectCommand. Fill
                // opens and closes the shared connection around the read, and Dispose later
                // disposes this command together with that connection.
                SqlCommand cmd = CreateSqlCommand(sqlStr, connection);
                //为适配器对象选择要执行的SQL语句
                adapter.SelectCommand = cmd;
                adapter.Fill(erData.Tables["EliminationRelate"]);
                return erData;
			}
			catch ( Exception se )
			{
                UserException.CommonException hbce = new UserException.CommonException();
                //抛出导出失败的异常信息
				hbce.FindErrorByNumber ( 3510 ) ;
				throw hbce ;
			}

        }




        #endregion

		#region 非重复命名检查

        /// <summary>
        /// 非重复命名检查
        /// </summary>
        /// <param name="erID"></param>
        /// <param name="erName"></param>
        /// <returns>存在同名的抵消关系时返回真</returns>
        public bool IsNotOne(string erID, string erName)
        {
            System.Data.DataSet myList = new System.Data.DataSet();

            //定义查询抵消关系的SQL语句
            string sqlStr = "";
            // Without erID, the query finds any relation with IsInclude set and this name. With
            // erID, it excludes that relation, so keeping a relation's current name does not count
            // as a clash. Example: erID "5" and name "A" return true only if another relation,
            // such as ID 8, is named "A".
            if (erID == null)
                sqlStr = "select * from EliminationRelate where isinclude is not null and EliminationRelateName = @ERName";
            else
                sqlStr = "select * from EliminationRelate where isinclude is not null and EliminationRelateName = @ERName and EliminationRelateID <> @ERID";
            //定义数据适配器
            SqlDataAdapter adapter = null;
            //构造执行查询的SQL命令
            try
            {
                //构造数据适配器
                adapter = new System.Data.SqlClient.SqlDataAdapter(sqlStr, new SqlConnection(strCon));
                // Both values are sent as parameters. A null name is searched as the empty string,
                // and the string erID is compared with the ID column through SQL Server's own
                // conversion.
                adapter.SelectCommand.Parameters.AddWithValue("@ERName", erName == null ? "" : erName);
                if (erID != null)
                    adapter.SelectCommand.Parameters.AddWithValue("@ERID", erID);

                adapter.Fill(myList, "EliminationRelate");
            }
            catch (Exception se)
            {
                //操作所抛出的异常
                throw se;
            }
            finally
            {
                //无论成功与否，释放资源
                if (adapter != null)
                {
                    if (adapter.SelectCommand != null)
                    {
                        if (adapter.SelectCommand.Connection != null)
                        {
                            // Disposing this connection leaves the shared field connection
                            // used by the other methods untouched.
                            adapter.SelectCommand.Connection.Dispose();
                        }
                        adapter.SelectCommand.Dispose();
                    }
                    adapter.Dispose();
                    adapter = null;
                }
            }
            // Any matching row means the name is already used by another relation.
            if (myList.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

		#endregion
        #region 应用

        /// <summary>
        /// 应用实际上是修改抵消数据的状态
        /// </summary>
        /// <param name="eliminationRelateID"></param>
        /// <param name="state"></param>
        /// <param name="stamp"></param>
        /// <returns></returns>
        public bool SetState(int eliminationRelateID, int state, string stamp)
        {
            //判断数据集是否已经更新
            if (IsRecordChanged("EliminationRelate", stamp))
            {
                //已经更新
                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3518);
                throw hbce;
            }
            // updateCommand is cached and may already hold HB_ER_UpdateEliminationRelate from
            // GetUpdateCommand; in that case the apply procedure is never built. Its values are
            // bound on every call.
            if (updateCommand == null)
            {
                updateCommand = CreateSqlCommand("HB_ER_Apply", connection);
                updateCommand.CommandType = CommandType.StoredProcedure;
                SqlParameterCollection parms = updateCommand.Parameters;

                parms.Add(new SqlParameter(ELIMINATIONRELATE_ID, SqlDbType.Int));
                parms.Add(new SqlParameter(STATE, SqlDbType.NChar));
                parms.Add(new SqlParameter(TimeStamp, SqlDbType.NVarChar));
            }
            // Values are bound to whichever parameters the cached command holds; state is passed
            // as an int into a parameter declared NChar.
            updateCommand.Parameters[ELIMINATIONRELATE_ID].Value = eliminationRelateID;
            updateCommand.Parameters[STATE].Value = state;
            updateCommand.Parameters[TimeStamp].Value = stamp;
            int sdrowaff = 0;
            try
            {
                // The shared connection is opened only if it is closed, and the finally block
                // closes it. Any failure in the procedure call becomes 3513.
                if (updateCommand.Connection.State != ConnectionState.Open) updateCommand.Connection.Open();
                //执行应用操作，得到影响的行数
                sdrowaff = updateCommand.ExecuteNonQuery();
            }
            catch (Exception ec)
            {

                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3513);
                throw hbce;


            }
            finally
            {
                //关闭数据库
                if (System.Data.ConnectionState.Closed != updateCommand.Connection.State)
                {
                    updateCommand.Connection.Close();
                }
            }
            // Only a positive row count returns true. Zero, or -1 when the procedure reports no
            // count, ends in 3518, so the method never returns false.
            if (sdrowaff > 0)
                //操作成功
                return true;

            //记录必须重新加载
            UserException.CommonException hcce = new UserException.CommonException();
            hcce.FindErrorByNumber(3518);
            throw hcce;
        }
        #endregion
		#region 获得记录数
		/// <summary>
		/// 获取记录数 
		/// </summary>
		/// <returns></returns>
		public int GetCount ()
		{
            // This method, GetMaxID, GetRateName and GetCodeName use a local command and leave
            // the shared loadCommand field untouched.
            SqlCommand loadCommand = CreateSqlCommand("[HB_ER_GetCount]", connection);
			loadCommand.CommandType = CommandType.StoredProcedure;
			int i=-1;
			try
			{
				//执行存储过程
				loadCommand.Connection.Open();
				// The unboxing cast needs the procedure's scalar to be an int. A null or
				// otherwise-typed result throws and, like any failure here, becomes 3516, so the
				// initial -1 is never returned. Open is unconditional, so the shared connection
				// must be closed on entry.
				i = (int)loadCommand.ExecuteScalar();
                loadCommand.Connection.Close();
			}
			catch
			{
                UserException.CommonException hbce = new UserException.CommonException();
				hbce.FindErrorByNumber(3516);
				throw hbce;
			}
			finally
			{
				if (ConnectionState.Closed != loadCommand.Connection.State)
				{
					loadCommand.Connection.Close();
				}
			}
			return i;
		}

        /// <summary>
        /// Returns one more than the value HB_ER_GetMaxID yields. Example: 17 gives 18. A NULL
        /// result turns into an empty string through DBNull, leaves i at 0 and gives 1. With no
        /// result set at all, ExecuteScalar returns null, which fails on ToString and becomes 3511.
        /// </summary>
        public int GetMaxID()
        {
            SqlCommand loadCommand = CreateSqlCommand("[HB_ER_GetMaxID]", connection);
            loadCommand.CommandType = CommandType.StoredProcedure;
            int i = 0;
            try
            {
                //执行存储过程
                loadCommand.Connection.Open();
                string ss = loadCommand.ExecuteScalar().ToString();
                if (ss != "")
                    i = Convert.ToInt32(ss);
                loadCommand.Connection.Close();
            }
            catch
            {
                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3511);
                throw hbce;
            }
            finally
            {
                if (ConnectionState.Closed != loadCommand.Connection.State)
                {
                    loadCommand.Connection.Close();
                }
            }
            return i + 1;
        }
		#endregion
        #region 根据科目代码，获得科目名称
        /// <summary>
        /// 根据科目代码，获得科目名称
        /// </summary>
        /// <param name="eliminationRelateID"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        /// 
        public string GetRateName(int eliminationRelateID, string code)
        {
            SqlCommand loadCommand = CreateSqlCommand("[HB_ER_GetRateName]", connection);
            loadCommand.CommandType = CommandType.StoredProcedure;
            SqlParameterCollection parms = loadCommand.Parameters;

            // The relation ID and the code go to the procedure as typed parameters, with the code
            // declared as NVarChar of length 20.
            parms.Add(new SqlParameter(ELIMINATIONRELATE_ID, SqlDbType.Int, 4));
            parms[ELIMINATIONRELATE_ID].Value = eliminationRelateID;
            parms.Add(new SqlParameter("@code", SqlDbType.NVarChar, 20));
            parms["@code"].Value = code;

            string rateName = "";
            try
            {
                //执行存储过程
                loadCommand.Connection.Open();
                // A NULL result becomes the empty string through DBNull.ToString. With no result
                // set at all, ToString on null throws, and that surfaces as 3511.
                rateName = loadCommand.ExecuteScalar().ToString();
                loadCommand.Connection.Close();
            }
            catch
            {
                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3511);
                throw hbce;
            }
            finally
            {
                if (ConnectionState.Closed != loadCommand.Connection.State)
                {
                    loadCommand.Connection.Close();
                }
            }
            return rateName;
        }
        #endregion
        #region 根据科目代码，获得科目名称
        /// <summary>
        /// 根据科目代码，获得科目名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        /// 
        public string GetCodeName( string code)
        {
            SqlCommand loadCommand = CreateSqlCommand("[HB_CI_GetConsolidateItemByCode]", connection);
            loadCommand.CommandType = CommandType.StoredProcedure;
            SqlParameterCollection parms = loadCommand.Parameters;

            parms.Add(new SqlParameter("@ConsolidateItemCode", SqlDbType.NVarChar, 20));
            parms["@ConsolidateItemCode"].Value = code;

            string rateName = "";
            try
            {
                //执行存储过程
                loadCommand.Connection.Open();
                // With CloseConnection, closing the reader also closes the shared connection. The
                // result of Read is not checked, so a code with no row makes the column read
                // throw, which becomes 3511. Only the first row's name is used.
                SqlDataReader sdr = loadCommand.ExecuteReader(CommandBehavior.CloseConnection);
                sdr.Read();
                rateName = sdr["ConsolidateItemName"].ToString(); ;
                sdr.Close();
            }
            catch
            {
                UserException.CommonException hbce = new UserException.CommonException();
                hbce.FindErrorByNumber(3511);
                throw hbce;
            }
            finally
            {
                if (ConnectionState.Closed != loadCommand.Connection.State)
                {
                    loadCommand.Connection.Close();
                }
            }
            return rateName;
        }
        #endregion
		#region 判断记录是否被修改

		/// <summary>
		/// 检查记录是否被修改
		/// </summary>
		/// <param name="srcTable">要查找的表名</param>
		/// <param name="timeCondition">查询条件</param>
		/// <returns>如果被修改返回真，否则返回假</returns>
		public bool IsRecordChanged(string srcTable, string timeCondition)
		{
			int i = 0;
			SqlCommand loadCommand = null;

			try
			{
                //构造查询是否修改的SQL语句
                loadCommand = CreateSqlCommand("select count(*) from " + srcTable + " where rtrim(convert(nchar,convert(datetime,[TimeStamp]),121)) = @TimeCondition", new SqlConnection(strCon));
                // A null timeCondition throws here inside the try and is reported as 3511.
                loadCommand.Parameters.AddWithValue("@TimeCondition", timeCondition.Trim());

				// This command has its own connection from strCon, so the check works while the
				// shared connection holds UpdateEliminationRelate's transaction.
				if ( loadCommand.Connection.State != ConnectionState.Open ) loadCommand.Connection.Open () ;

				//执行查询语句
				i = ( int ) loadCommand.ExecuteScalar () ;
			}
			catch ( Exception se )
			{
                UserException.CommonException hbce = new UserException.CommonException();
                //抛出操作异常
				hbce.FindErrorByNumber ( 3511 ) ;

				throw hbce ;
			}
			finally
			{
                //无论是否成功关闭数据库
				if ( System.Data.ConnectionState.Closed != loadCommand.Connection.State )
				{
					loadCommand.Connection.Close () ;
				}
            }
            //判断是否已修改
			if ( i > 0 ) return false;
			// Example: if one row's formatted TimeStamp equals the trimmed stamp, the count is 1
			// and the result is false. A count of 0 gives true, which callers treat as a changed
			// record.
			return true;
        }
        #endregion
        #region  加载抵消关系定义样本时调用数据访问层

        /// <summary>
        /// 获取公司连接串
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private SqlConnection GetPrivateConn(int sampleID)
        {
            // Resolves a sample's private connection string through DBConnString, which the using
            // block disposes, and returns an unopened connection that callers open and close. Any
            // failure becomes ConnectionPrivateDbError.
            string connStr = "";
            SqlConnection privateConn = null;

            try
            {
                using (DBConnString dbConnString = new DBConnString(GetAccConnStr()))
                {
                    connStr = dbConnString.GetPrivateCnnStrBySampleID(sampleID);
                }
                privateConn = new SqlConnection(connStr);
            }
            catch (Exception)
            {
                UserException.CommonException hbce = new UserException.CommonException(ConnectionPrivateDbError);
                throw hbce;
            }

            return privateConn;
        }
        #endregion
    }
}
