/*
 * Forwards every query and update call to a DbStrategy given at construction, so callers use one
 * API whether the strategy targets SQL Server or OLE DB. It keeps no state besides that strategy.
 * Connection lifetime, command building and parameter handling all happen in the strategy, and
 * CloseConnection should be called when the instance is no longer needed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.SystemFramework;
using System.Data.Common;

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// 这是一个可适应多数据库的数据访问类，在构造函数中确定并连接数据库，而其他函数可以一致的
    /// 方式来实现，内部的具体操作有构造函数中创建的strategy来具体实现。
    /// </summary>
    public class GenericDAL 
    {
       // 构造函数中初始化的数据存取对象
        private DbStrategy dbsLocal; 

        /// <summary>
        /// 使用完成后关闭连接，局部变量上使用。
        /// </summary>
        public void CloseConnection()
        {
            // Any exception from closing is swallowed.
            try
            {
                // Catching Exception covers any exception type, including a NullReferenceException
                // when the strategy is null, so callers get no signal if closing fails.
                dbsLocal.CloseConnection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbs">数据存取类</param>
        public GenericDAL(DbStrategy dbs)
        {
            // The strategy is stored as given, with no null check, so a null value surfaces as a
            // NullReferenceException on the first Execute call. Its connection is already open at
            // this point, because the strategies open it when they are constructed.
            this.dbsLocal = dbs;
        }

        /// <summary>
        ///  方法1
        /// </summary>
        /// <param name="command">命令，选择性的该状态和该存储过程</param>
        /// <returns></returns>
        public  DataSet ExecuteDataSet(string command)
        {
            return dbsLocal.ExecuteDataSet(command);
        }

        public DataSet ExecuteDataSet(string command, System.Data.CommandType commandType)
        {
            return dbsLocal.ExecuteDataSet(command, commandType);
        }

        public DataSet ExecuteDataSet(string command, System.Data.CommandType commandType, System.Data.IDataParameter[] parms)
        {
            return dbsLocal.ExecuteDataSet(command, commandType, parms);
        }

        public IDataReader ExecuteDataReader(string command)
        {
            // The returned reader still uses the strategy's connection; close it before the next
            // call on this instance and before CloseConnection.
            return dbsLocal.ExecuteDataReader(command);
        }

        public IDataReader ExecuteDataReader(string command, System.Data.CommandType commandType)
        {
            return dbsLocal.ExecuteDataReader(command, commandType);
        }

        public IDataReader ExecuteDataReader(string command, System.Data.CommandType commandType, System.Data.IDataParameter[] parms)
        {
            return dbsLocal.ExecuteDataReader(command, commandType, parms);
        }

        public object ExecuteScalar(string command)
        {
            return dbsLocal.ExecuteScalar(command);
        }

        public object ExecuteScalar(string command, System.Data.CommandType commandType)
        {
            return dbsLocal.ExecuteScalar(command, commandType);
        }

        public object ExecuteScalar(string command, System.Data.CommandType commandType, System.Data.IDataParameter[] parms)
        {
            return dbsLocal.ExecuteScalar(command, commandType, parms);
        }

        public void ExecuteNonQuery(string command)
        {
            dbsLocal.ExecuteNonQuery(command);
        }

        public void ExecuteNonQuery(string command, System.Data.CommandType commandType)
        {
            dbsLocal.ExecuteNonQuery(command, commandType);
        }

        public void ExecuteNonQuery(string command, System.Data.CommandType commandType, System.Data.IDataParameter[] parms)
        {
             // Each call attaches parms to a new command, and a parameter can sit in only one
             // collection, so build new parameter objects for every call.
             dbsLocal.ExecuteNonQuery(command, commandType, parms);
        }
    }
}
