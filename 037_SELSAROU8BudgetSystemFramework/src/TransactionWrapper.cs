/*
 * Shares one SqlConnection and at most one SqlTransaction across nested callers by counting. Open
 * and Close adjust connRefCount; Begin and Commit or RollBack adjust transactionLayer; only the
 * outermost Begin and the call that brings the layer back to zero touch the real transaction.
 * NewCommand binds each command to the current transaction's connection when there is one, and
 * otherwise to the wrapper's own connection, which stays null until Open or Begin has run. Close
 * shuts the connection when no Open is outstanding and there is no transaction, or when a
 * transaction exists at layer zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// SqlTransaction包装类
    /// </summary>
    public class TransactionWrapper
    {
        private string connStr;
        private SqlConnection  conn=null;
        private int connRefCount=0;
        private SqlTransaction transaction=null;
        private int transactionLayer=0;

        /// <summary>
        /// A transaction passed in here is used by NewCommand and stops Begin from starting
        /// another; the layer count still starts at zero.
        /// </summary>
        public TransactionWrapper(string connStr, SqlTransaction transaction)
        {
            this.connStr = connStr;
            this.transaction = transaction;
        }

        public SqlCommand NewCommand()
        {
            // Uses the Short timeout option when the caller names none.
            return NewCommand(SqlCommandTimeOut.Short);
        }

        /// <summary>
        /// 新建命令包装
        /// </summary>
        /// <returns></returns>
        public SqlCommand NewCommand(SqlCommandTimeOut timeOutOption)
        {
            SqlCommand cmd = new SqlCommand();

            //超时时间
            cmd.CommandTimeout = Convert.ToInt32(timeOutOption);

            if (transaction != null)
            {
                cmd.Connection = transaction.Connection;
                cmd.Transaction = transaction;
            }
            else
            {
                // Without a transaction this is the wrapper's own connection, which is null if
                // neither Open nor Begin has run yet.
                cmd.Connection = conn;
            }

            return cmd;
        }

        /// <summary>
        ///     打开SqlConnection
        /// </summary>
        public void Open()
        {
            Interlocked.Increment(ref connRefCount);

            EnsureConnectionOpen();
        }

        /// <summary>
        /// Makes the connection on first use and opens it when it is closed.
        /// </summary>
        private void EnsureConnectionOpen()
        {
            if (conn == null)
            {
                conn = new SqlConnection(connStr);
            }

            // A connection closed by Close is reopened here, using the same SqlConnection object.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
        }

        public void Begin()
        {
            // The default isolation level is RepeatableRead.
            Begin(IsolationLevel.RepeatableRead);
        }

        public void Begin(IsolationLevel level)
        {  
            Interlocked.Increment(ref transactionLayer);

            // Only the outermost Begin starts a transaction; inner Begin calls only raise the
            // layer count, so the isolation level of an inner call is ignored.
            if (transaction == null)
            {
                // A connection already made by Open is reused, so Close still closes it.
                EnsureConnectionOpen();

                transaction = conn.BeginTransaction(level);
            }
            
        }

        public void Commit()
        {
            if (transaction == null)
            {
                throw new AppException("没有事务!", 0);
            }

            Interlocked.Decrement(ref transactionLayer);
            // The real commit happens only when the count returns to zero. Example: Begin, Begin,
            // Commit leaves the layer at 1 and commits nothing; the second Commit brings it to 0
            // and commits.
            if (transactionLayer == 0)
            {
                transaction.Commit();
                transaction = null;
            }
        
        }

        public void RollBack()
        {
            if (transaction == null)
            {
                throw new AppException("没有事务!", 0);
            }

            Interlocked.Decrement(ref transactionLayer);
            // An inner RollBack only lowers the count, so the outcome of the whole transaction is
            // decided by whichever Commit or RollBack brings the count to zero.
            if (transactionLayer == 0)
            {
                transaction.Rollback();
                // Clearing the field lets the next Begin start a new transaction.
                transaction = null;
            }
        }

        /// <summary>
        /// 关闭事务和连接
        /// </summary>
        public void Close()
        {
            Interlocked.Decrement(ref connRefCount);
            // Example: Open, Begin, Commit, Close leaves the count at 0 with no transaction, so
            // the connection closes; Open, Open, Close leaves the count at 1 and keeps the
            // connection open.
            if ((this.transaction == null && this.connRefCount == 0) || (this.transaction != null && this.transactionLayer == 0))
            {
                this.conn.Close();
            }
        }

        /// <summary>
        /// 获取包装类中是否有SqlTransaction
        /// </summary>
        public bool IsSqlTransactionExist
        {
            get
            {
                if (transaction != null)
                {
                    return true;
                }

                return false;
            }

        }
        /// <summary>
        /// 包装类中存储的SqlTransaction被父Transaction引用得计数
        /// </summary>
        public int GetTransactionCount
        { 
            get
            { 
                // The current nesting depth: Begin calls not yet matched by Commit or RollBack.
                return this.transactionLayer; 
            } 
        
        }
    }
}
