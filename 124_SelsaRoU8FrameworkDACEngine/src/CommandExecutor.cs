/*
 * Runs SQL against the business database for the data access layer: it fills DataSets, executes
 * non-query commands and opens data readers. Every public call first resolves a connection string
 * from the caller's CalledContext token through GetBizDataDBConnString, which caches it per token.
 * It then branches on DACController.UseOuterTrans. When that is false, the work runs on a
 * connection built from that string. When it is true, the work runs on the connection of the
 * shared DACController.Trans transaction, which this class never commits or rolls back. Errors
 * raised while the SQL runs are logged through LogHelper and rethrown as a DACException that wraps
 * the original exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Microsoft.ApplicationBlocks.Data;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.DAC.Engine
{
    /// <summary>
    /// Holds no per-instance state: every member is static, and the only shared data it reads are
    /// the connection-string cache and DACController's transaction settings.
    /// </summary>
    internal class CommandExecutor
    {
        /// <summary>
        /// Prefix for every log entry, such as "SelsaRo.U8.Framework.DAC.Engine.CommandExecutor.".
        /// The method name is passed separately, so both together identify where the entry came
        /// from.
        /// </summary>
        private static string fullTypeName = typeof (CommandExecutor)+".";

        #region Fill DataSet

        /// <summary>
        /// 执行设定好表名称的数据集查询
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="preparedDataSet">已设定好表名与结构的输出数据集</param>
        /// <param name="tableNames">数据表名称数组</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        public static void ExecuteDataSet(string commandText, CommandType commandType,
                                                   DataSet preparedDataSet, string[] tableNames, CalledContext calledContextInfo)
        {
            // The connection string is resolved even when an outer transaction will be used, so a
            // failing token lookup throws a DACException before any SQL runs, in either mode.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteDataSet",
                                               commandText);
            try
            {
                // The mode is read on every call, so switching DACController.UseOuterTrans between
                // calls changes where the next statement runs.
                if (!DACController.UseOuterTrans) //本地事务
                {
                    // SqlHelper opens and closes its own connection for this string and fills
                    // preparedDataSet in place; result sets are mapped in order onto tableNames,
                    // so a command returning two SELECTs fills the tables named tableNames[0] and
                    // tableNames[1].
                    SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, preparedDataSet, tableNames);
                }
                else //使用外部事务
                {
                    // The query runs on the outer transaction's connection, which must already be
                    // open, and sees changes made earlier in that same transaction even if they
                    // are not yet committed.
                    SqlHelper.FillDataset(DACController.Trans, commandType, commandText, preparedDataSet, tableNames);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                   ex.Message, ex.StackTrace);
                // Keeps the original message and passes the exception as the inner exception, so
                // callers can still reach the SqlException details.
                throw new DACException(ex.Message, ex);
            }
        }

        /// <summary>
        /// 执行非指定表名的数据集查询
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="doType">数据实体结构类型</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <param name="tableNames">输出数据集包含的表名数组</param>
        /// <returns>填充好数据的输出数据集</returns>
        public static DataSet ExecuteDataSet(string commandText, CommandType commandType, Type doType,
                                                      string[] tableNames, CalledContext calledContextInfo)
        {
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);
            DataSet ds;
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteDataSet",
                                               commandText);
            // With a type given, the result is a typed DataSet whose table schema comes from that
            // type; without one, a plain DataSet receives whatever columns the query returns.
            if (doType != null)
            {
                // Activator.CreateInstance needs a parameterless constructor and runs outside the
                // try block, so its errors reach the caller unwrapped; a type that is not a
                // DataSet yields null through the as cast.
                ds = Activator.CreateInstance(doType) as DataSet;
                try
                {
                    if (!DACController.UseOuterTrans) //本地事务
                    {
                        SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, ds, tableNames);
                    }
                    else //使用外部事务
                    {
                        SqlHelper.FillDataset(DACController.Trans, commandType, commandText, ds, tableNames);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
                }
            }
            else
            {
                // The plain DataSet starts empty, so its tables are created by the fill and named
                // from tableNames.
                ds = new DataSet();
                try
                {
                    if (!DACController.UseOuterTrans) //本地事务
                    {
                        SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, ds, tableNames);
                    }
                    else //使用外部事务
                    {
                        SqlHelper.FillDataset(DACController.Trans, commandType, commandText, ds, tableNames);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
                }
            }

            // A new DataSet is returned on every call; nothing is reused between calls.
            return ds;
        }

        /// <summary>
        /// 执行设定好表名称的数据集查询
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="preparedDataSet">已设定好表名与结构的输出数据集</param>
        /// <param name="sqlParas">执行参数</param>
        /// <param name="tableNames">数据表名称数组</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        public static DataSet ExecuteDataSet(string commandText, CommandType commandType, SqlParameter[] sqlParas,
                                                      DataSet preparedDataSet, string[] tableNames, CalledContext calledContextInfo)
        {
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteDataSet",
                                               commandText);
            try
            {
                if (!DACController.UseOuterTrans) //本地事务
                {
                    // The parameter array is attached to the command for this one call; the same
                    // filling and table mapping apply as in the overload without parameters.
                    SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, preparedDataSet, tableNames, sqlParas);
                }
                else //使用外部事务
                {
                    SqlHelper.FillDataset(DACController.Trans, commandType, commandText, preparedDataSet, tableNames, sqlParas);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                   ex.Message, ex.StackTrace);
                throw new DACException(ex.Message, ex);
            }
            // Returns the same instance that was passed in, now filled, so callers may use either
            // reference.
            return preparedDataSet;
        }

        /// <summary>
        /// 执行非指定表名的数据集查询
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="doType">数据实体结构类型</param>
        /// <param name="sqlParas">执行参数</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <param name="tableNames">输出数据集包含的表名数组</param>
        /// <returns>填充好数据的输出数据集</returns>
        public static DataSet ExecuteDataSet(string commandText, CommandType commandType, SqlParameter[] sqlParas, Type doType,
                                                      string[] tableNames, CalledContext calledContextInfo)
        {
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);
            DataSet ds;
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteDataSet",
                                               commandText);
            if (doType != null)
            {
                // Same construction as the parameterless overload: a missing constructor fails
                // here, before the try block, and is not wrapped in a DACException.
                ds = Activator.CreateInstance(doType) as DataSet;
                try
                {
                    if (!DACController.UseOuterTrans) //本地事务
                    {
                        SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, ds, tableNames, sqlParas);
                    }
                    else //使用外部事务
                    {
                        SqlHelper.FillDataset(DACController.Trans, commandType, commandText, ds, tableNames, sqlParas);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
                }
            }
            else
            {
                ds = new DataSet();
                try
                {
                    if (!DACController.UseOuterTrans) //本地事务
                    {
                        SqlHelper.FillDataset(bizDataDBConnString, commandType, commandText, ds, tableNames, sqlParas);
                    }
                    else //使用外部事务
                    {
                        SqlHelper.FillDataset(DACController.Trans, commandType, commandText, ds, tableNames, sqlParas);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteDataSet",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
                }
            }
            // As in the other overloads, a caught failure is logged and rethrown before this line,
            // so the method never returns a partly filled DataSet.
            return ds;
        }

		#endregion

        #region Execute NoQuery

        /// <summary>
        /// 数据更新：指定命令文本、命令类型，在指定调用上下文中执行数据更新
        /// </summary>
		/// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
		/// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <returns>影响的行数</returns>
        public static int ExecuteNoQuery(string commandText, CommandType commandType, CalledContext calledContextInfo)
		{
            #region 内部参数预处理

            // Resolved before the try block; this lookup wraps its own failures in a DACException.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo); 

            #endregion

            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                               commandText);
			//声明影响的行数
			int rtnCnt;
			try
				{
                    if (!DACController.UseOuterTrans) //以本地事务方式调用
                    {
                        // Each call opens its own connection and the statement commits on its own,
                        // with no transaction spanning several calls; the count is what SQL Server
                        // reports, which is -1 when row counts are suppressed or the statement is
                        // not a data change.
                        rtnCnt = SqlHelper.ExecuteNonQuery(bizDataDBConnString, commandType, commandText);
                    }
                    else //以外部（消费者提供的）事务方式调用
                    {
                        // The statement joins the outer transaction; its effect becomes permanent
                        // only when the owner of DACController.Trans commits.
                        rtnCnt = SqlHelper.ExecuteNonQuery(DACController.Trans, commandType, commandText);
                    }
				}
			catch(Exception ex)
				{
					//记录错误日志
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
				}
			// Only reached when the statement succeeded, since every caught exception is rethrown.
			return rtnCnt;

		}

        /// <summary>
        /// 数据更新：数据增删改可以指定不同的命令定义、在指定调用上下文中执行数据更新，保持增删改操作的原子性     
        /// </summary>
        /// <param name="insertCommand">数据记录插入命令</param>
        /// <param name="updateCommand">数据记录更新命令</param>
        /// <param name="deleteCommand">数据记录删除命令</param>
		/// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <returns>增删改数据修改成功之后受影响的行数总和</returns>
        public static int ExecuteNoQuery(SqlCommand insertCommand, SqlCommand updateCommand, SqlCommand deleteCommand, CalledContext calledContextInfo)
        {
            #region 内部参数预处理

            // Any of the three commands may be null; only the non-null ones are logged and
            // executed.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);

            #endregion

            if (insertCommand != null)
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                               insertCommand.CommandText);

            if (updateCommand != null)
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                               updateCommand.CommandText);

            if (deleteCommand!=null)
            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                               deleteCommand.CommandText);
			//声明影响的行数
			int rtnCnt = 0;

            // In local mode a SqlTransaction is started on the shared connection. The three
            // commands commit together. If the insert fails after the delete succeeded, closing
            // the connection rolls the delete back.
            if (!DACController.UseOuterTrans) //以本地事务方式调用
            {   
                //定义数据连接对象
                using (SqlConnection insertConn = new SqlConnection(bizDataDBConnString))
                {
                    // One connection and one transaction carry all three commands, which is what
                    // lets them commit or fail as a unit.
                    insertConn.Open();//建立连接
                    // The transaction is opened before any command runs; every command below must
                    // be enlisted in it, because SqlClient rejects a command without the
                    // transaction on a connection that has one pending.
                    SqlTransaction localTrans = insertConn.BeginTransaction();
                    //定义执行对象
                    if (deleteCommand != null)
                    {
                        // The caller's command objects are changed in place and keep this
                        // Connection and Transaction after the method returns, even though the
                        // connection is disposed at the end of the using block.
                        deleteCommand.Connection = insertConn;
                        deleteCommand.Transaction = localTrans;
                        try
                        {
                            // Commands run in the order delete, insert, update and their counts
                            // add up: deleting 2 rows, inserting 3 and updating 1 returns 6.
                            rtnCnt += deleteCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            //记录错误日志
                            LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                               ex.Message, ex.StackTrace);
                            insertConn.Close();
                            CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                            throw new DACException(ex.Message, ex);
                        }
                    }
                    if (insertCommand!=null)
                    {
                        insertCommand.Connection = insertConn;
                        insertCommand.Transaction = localTrans;
                        //再来执行插入
                        try
                        {
                            // Runs after the delete, so an insert that reuses keys of the rows
                            // just deleted does not collide with them.
                            rtnCnt += insertCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            //记录错误日志
                            LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                               ex.Message, ex.StackTrace);
                            insertConn.Close();
                            CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                            throw new DACException(ex.Message, ex);
                        }
                    }
                    //先判断是否需要执行更新
                    if (updateCommand == null) { localTrans.Commit(); return rtnCnt; }
                    //更新
                    updateCommand.Connection = insertConn;
                    // Reached only when updateCommand is not null; a null update commits straight
                    // away with the delete and insert counts.
                    updateCommand.Transaction = localTrans;
                    try
                    {
                        // A failure here also closes the connection before the commit, so the
                        // delete and insert from this call are undone together with it.
                        rtnCnt += updateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        //记录错误日志
                        LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                           ex.Message, ex.StackTrace);
                        insertConn.Close();
                        CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                        throw new DACException(ex.Message, ex);
                    }
                    // The commit happens only after all present commands have succeeded; if it is
                    // skipped by an exception, disposing the connection ends the pending
                    // transaction uncommitted.
                    localTrans.Commit();
                }
            }
            else //以外部（消费者提供的）事务方式调用
            {
                // DACController.Trans must be non-null and its connection open; these lines sit
                // outside any try block, so a missing transaction surfaces as an unwrapped
                // exception.
                SqlTransaction trans = DACController.Trans;
                #region 准备命令
                if (deleteCommand != null)
                {
                    deleteCommand.Connection = trans.Connection;
                    deleteCommand.Transaction = trans;
                    try
                    {
                        // On failure nothing is rolled back here: changes already made in the
                        // outer transaction stay pending, and its owner decides whether to commit
                        // or roll back.
                        rtnCnt += deleteCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        //记录错误日志
                        LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                           ex.Message, ex.StackTrace);
                        CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                        throw new DACException(ex.Message, ex);
                    }
                }
                if (insertCommand != null)
                {
                    insertCommand.Connection = trans.Connection;
                    insertCommand.Transaction = trans;
                    //再来执行插入
                    try
                    {
                        rtnCnt += insertCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        //记录错误日志
                        LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                           ex.Message, ex.StackTrace);
                        CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                        throw new DACException(ex.Message, ex);
                    }
                }


                //先判断是否需要执行更新
                if (updateCommand == null) return rtnCnt;

                updateCommand.Connection = trans.Connection;
                updateCommand.Transaction = trans;
                //更新
                try
                {
                    rtnCnt += updateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    //记录错误日志
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                       ex.Message, ex.StackTrace);
                    CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                    throw new DACException(ex.Message, ex);
                }

                #endregion
            }
            // Reached in either mode only when updateCommand is not null and all commands
            // succeeded.
            return rtnCnt;
        }

        /// <summary>
        /// 数据更新： 指定命令文本、命令类型及命令参数，在指定调用上下文中执行数据更新
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <returns>影响的行数</returns>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <param name="cmdParaObjHt">命令参数对象哈希表</param>
        public static int ExecuteNoQuery(string commandText, CommandType commandType, CommandParameterObjectHashtable cmdParaObjHt, CalledContext calledContextInfo)
        {
            #region 内部参数预处理

            // Resolved outside the try block, like the other overloads, and throws its own
            // DACException on failure.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);

            #endregion

            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                               commandText);
            //声明影响的行数
			Int32 rtnCnt;
			try
				{
                    if (!DACController.UseOuterTrans) //以本地事务方式调用
                    {
                        // The hashtable's ToArray result becomes the command parameters; because
                        // the call sits inside the try block, a null cmdParaObjHt ends as a
                        // DACException wrapping a NullReferenceException.
                        rtnCnt = SqlHelper.ExecuteNonQuery(bizDataDBConnString, commandType, commandText, cmdParaObjHt.ToArray());
                    }
                    else
                    {
                        // Same statement inside the outer transaction, which keeps it uncommitted
                        // until that transaction's owner commits.
                        rtnCnt = SqlHelper.ExecuteNonQuery(DACController.Trans, commandType, commandText, cmdParaObjHt.ToArray());
                    }
				}
			catch(Exception ex)
				{
					//记录错误日志
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
				}
			return rtnCnt;

		}

        /// <summary>
        /// 数据更新： 指定命令定义集合、命令参数来源表，在指定调用上下文中执行数据更新
        /// </summary>
        /// <param name="insertCommand">数据记录插入命令</param>
        /// <param name="updateCommand">数据记录更新命令</param>
        /// <param name="deleteCommand">数据记录删除命令</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <param name="cmdParaFromDt">命令参数来源表，按行状态依次执行增删改命令</param>
        /// <returns>影响的行数</returns>
        public static int ExecuteNoQuery(SqlCommand insertCommand, SqlCommand updateCommand, SqlCommand deleteCommand, DataTable cmdParaFromDt, CalledContext calledContextInfo)
        {
            // Resolved before any command is prepared; the DataTable itself is not checked here,
            // so a null table fails later inside the try block.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo);
            if (insertCommand != null)
                LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                                   insertCommand.CommandText);

            if (updateCommand != null)
                LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                                   updateCommand.CommandText);

            if (deleteCommand != null)
                LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteNoQuery",
                                                   deleteCommand.CommandText);

            //声明影响的行数
			int rtnCnt = 0;

            // The adapter picks a command per row from its RowState: Added rows use InsertCommand,
            // Modified rows use UpdateCommand, Deleted rows use DeleteCommand, and unchanged rows
            // are skipped.
            if (!DACController.UseOuterTrans) //以本地事务方式调用
            {
                using (SqlConnection sqlCnn = new SqlConnection(bizDataDBConnString))
                {
                    // Opening the connection first makes the adapter reuse it and leave it open
                    // for all rows; the using block closes it afterwards.
                    sqlCnn.Open();
                    using (SqlDataAdapter sqlAdapter = new SqlDataAdapter())
                    {
                        #region 准备命令
                        if (deleteCommand != null)
                        {
                            deleteCommand.Connection = sqlCnn;
                            // In this mode no transaction is set on any command, so each row's
                            // statement commits on its own.
                            sqlAdapter.DeleteCommand = deleteCommand;
                        }
                        if (insertCommand != null)
                        {
                            insertCommand.Connection = sqlCnn;
                            sqlAdapter.InsertCommand = insertCommand;
                        }
                        if (updateCommand != null)
                        {
                            updateCommand.Connection = sqlCnn;
                            sqlAdapter.UpdateCommand = updateCommand;
                        }
                        #endregion

                        // A row whose state needs a command that was passed as null makes Update
                        // throw, which is logged and wrapped like any other failure.
                        try
                        {
                            // Update returns the number of rows processed: a table with 2 added, 1
                            // modified and 1 deleted row returns 4; each processed row is accepted
                            // in the DataTable as it succeeds.
                            rtnCnt = sqlAdapter.Update(cmdParaFromDt);
                        }
                        catch (Exception ex)
                        {
                            //记录错误日志
                            LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                               ex.Message, ex.StackTrace);
                            // There is no local transaction here. Rows processed before the
                            // failing row remain written to the database.
                            sqlCnn.Close();
                            CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                            throw new DACException(ex.Message, ex);
                        }
                        // Returning inside both using blocks disposes the adapter and then closes
                        // the connection.
                        return rtnCnt;
                    }
                }
            }
            else //以外部（消费者提供的）事务方式调用
            {
                // The outer transaction must be non-null with an open connection; the adapter then
                // uses that connection as it is and does not close it.
                SqlTransaction trans = DACController.Trans;
                using (SqlDataAdapter sqlAdapter = new SqlDataAdapter())
                {
                    #region 准备命令
                    if (deleteCommand != null)
                    {
                        deleteCommand.Connection = trans.Connection;
                        // Every command is enlisted in the outer transaction, so all row changes
                        // from Update stay pending until its owner commits.
                        deleteCommand.Transaction = trans;
                        sqlAdapter.DeleteCommand = deleteCommand;
                    }
                    
                    if (insertCommand != null)
                    {
                        insertCommand.Connection = trans.Connection;
                        insertCommand.Transaction = trans;
                        sqlAdapter.InsertCommand = insertCommand;
                    }
                    
                    if (updateCommand != null)
                    {
                        updateCommand.Connection = trans.Connection;
                        updateCommand.Transaction = trans;
                        sqlAdapter.UpdateCommand = updateCommand;
                    }
                    #endregion

                    try
                    {
                        // If a row fails, rows handled before it have already been accepted in the
                        // DataTable while their database changes are still pending in the outer
                        // transaction, so a later rollback leaves the table out of step with the
                        // database.
                        rtnCnt = sqlAdapter.Update(cmdParaFromDt);
                    }
                    catch (Exception ex)
                    {
                        //记录错误日志
                        LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteNoQuery",
                                                           ex.Message, ex.StackTrace);
                        CommandExecutor.ResetRowCountAffected(ref rtnCnt);
                        throw new DACException(ex.Message, ex);
                    }
                    // The count covers every row the adapter processed, summed over the three
                    // kinds of change.
                    return rtnCnt;
                }
            }
        }
        #endregion
       

        #region ExecuteReader

        /// <summary>
        /// 查询执行：指定命令文本、命令类型以及调用上下文，以查询所需结果集
        /// </summary>
		/// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
		/// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        /// <returns>IDataReader查询的结果集</returns>
        public static IDataReader ExecuteReader(string commandText, CommandType commandType, CalledContext calledContextInfo)
		{
            #region 内部参数预处理

            // Resolved outside the try block; failures here come back as the lookup's own
            // DACException.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo); 

            #endregion

            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteReader",
                                               commandText);
			//声明返回类型
			IDataReader rtnSdr = null;
			try
				{
                    if (!DACController.UseOuterTrans) //以本地事务方式调用
                    {
                        // SqlHelper creates the connection for this reader, so the caller must
                        // close or dispose the reader to release it.
                        rtnSdr = SqlHelper.ExecuteReader(bizDataDBConnString, commandType, commandText);
                    }
                    else
                    {
                        // The reader runs on the outer transaction's connection; while it is open,
                        // that connection generally cannot run another command unless the
                        // connection string enables multiple active result sets.
                        rtnSdr = SqlHelper.ExecuteReader(DACController.Trans, commandType, commandText);
                    }
				}
			catch(Exception ex)
				{
					//记录错误日志
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteReader",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
				}
			// Both branches either assign the reader or throw, so a successful call returns a
			// reader that is not null.
			return rtnSdr;

		}

        /// <summary>
        /// 查询执行：指定命令文本、命令类型、命令参数以及调用上下文，以查询所需结果集
        /// </summary>
        /// <param name="commandText">命令文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="sqlParas">命令参数</param>
        /// <param name="calledContextInfo">调用上下文信息，包含获取数据库连接的方式</param>
        ///  <returns>IDataReader查询的结果集</returns>
        public static IDataReader ExecuteReader(string commandText, CommandType commandType, 
            SqlParameter[] sqlParas, CalledContext calledContextInfo)
        {
            #region 内部参数预处理

            // Resolved outside the try block, as in the parameterless overload.
            string bizDataDBConnString = GetBizDataDBConnString(calledContextInfo); 

            #endregion

            LogHelper.LogUponDebugEnabled(fullTypeName, "ExecuteReader",commandText);
            
            //声明返回类型
			IDataReader rtnSdr = null;
			try
				{
                    if (!DACController.UseOuterTrans) //以本地事务方式调用
                    {
                        // The parameters are attached to the command that produces the reader; the
                        // caller again owns the reader and its connection until it is closed.
                        rtnSdr = SqlHelper.ExecuteReader(bizDataDBConnString, commandType, commandText, sqlParas);
                    }
                    else
                    {
                        // Same reader inside the outer transaction; it reads that transaction's
                        // own pending changes.
                        rtnSdr = SqlHelper.ExecuteReader(DACController.Trans, commandType, commandText, sqlParas);
                    }
				}
			catch(Exception ex)
				{
					//记录错误日志
                    LogHelper.LogUponErrorEnabled(fullTypeName, "ExecuteReader",
                                                       ex.Message, ex.StackTrace);
                    throw new DACException(ex.Message, ex);
				}
			// The returned reader is still open and positioned before its first row.
			return rtnSdr;
        }

		#endregion

		#region PrivateUtilities

        /// <summary>
        /// 取得业务数据连接字符串
        /// </summary>
        /// <param name="calledContext">调用上下文</param>
        /// <returns>业务数据连接字符串</returns>
        private static string GetBizDataDBConnString(CalledContext calledContext)
        {
            try
            {
                // The elapsed time of the lookup, whether from the cache or from the login
                // service, goes into the debug log below.
                DateTime before = DateTime.Now;
                // A null calledContext throws here, inside the try block, and reaches the caller
                // as a DACException.
                string token = calledContext.token;
                string bizDataDBConnString = "";
                // The length of args records which path ran: 2 for a cache miss and 1 for a hit,
                // and the switch below relies on this.
                object[] args = null;
                // The token is the cache key, so callers sharing a token share one connection
                // string after the first lookup.
                if (!Cacher.BizDataDBConnStringCache.Contains(token))
                {
                    args = new object[2];
                    //并没有从缓存中命中，那么直接调用U8LOGIN获取
                    clsLogin loginBusiness = new clsLogin();
                    // On a miss, the login service's connection string for this token is
                    // normalised through DACHandler.FormatConnectionString before it is cached and
                    // returned.
                    bizDataDBConnString = DACHandler.FormatConnectionString(loginBusiness.GetLoginInfo(token).ConnString);
                    //将其置入缓存
                    if (!Cacher.BizDataDBConnStringCache.Contains(token))
                    {
                        try
                        {
                            // The second Contains check skips Add when the token was cached
                            // meanwhile, and an exception from Add is ignored, so a failed cache
                            // insert still returns the string just obtained.
                            Cacher.BizDataDBConnStringCache.Add(token, bizDataDBConnString);
                        }
                        catch (Exception ex)
                        { }
                    }
                }
                else //缓存中已经存在
                {
                    args = new object[1];
                    // The as cast gives null if the cached value is not a string, which the
                    // assertion below only catches in debug builds.
                    bizDataDBConnString = Cacher.BizDataDBConnStringCache[token] as string;
                }
                DateTime after = DateTime.Now;
                TimeSpan ts = after - before;
                // A miss that took 12 ms logs the timing message in args[0] and the caching
                // message in args[1]; a hit logs only the timing message.
                switch(args.Length)
                {
                    case 1:
                        {
                            args[0] = "【获取业务数据的连接串】耗时"
                                      + ts.TotalMilliseconds + "毫秒；\t\t";
                            break;
                        }
                    case 2:
                        {
                            args[0] = "【获取业务数据的连接串】耗时"
                                      + ts.TotalMilliseconds + "毫秒；\t\t";
                            args[1] = "【缓存业务数据的连接串】";
                            break;
                        }
                }
                LogHelper.LogUponDebugEnabled(fullTypeName,"GetBizDataDBConnString",args);

                // Debug.Assert runs only in debug builds; in release builds a null or empty string
                // is returned without a check.
                Debug.Assert(bizDataDBConnString != null && bizDataDBConnString.Length != 0, "The connection string capturing business data can not be null!");
                return bizDataDBConnString;
            }
            catch (Exception ex)
            {
                LogHelper.LogUponErrorEnabled(fullTypeName, "GetBizDataDBConnString",
                                                   ex.Message, ex.StackTrace);
                // Any failure in the lookup, including one from the login service, reaches callers
                // as a DACException that wraps the original exception.
                throw new DACException(ex.Message, ex);
            }
        }

        /// <summary>
        /// 重置DML[增删改]的返回值
        /// </summary>
        /// <param name="rowCountAffected">受影响的行数</param>
        public static void ResetRowCountAffected(ref int rowCountAffected)
        {
            // Writes zero through the reference, so the caller's own counter changes: an rtnCnt of
            // 3 becomes 0.
            rowCountAffected = 0;
        }

        #endregion

    }
}
