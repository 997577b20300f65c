/*
 * Wraps ADO.NET access to SQL Server and OLE DB databases behind one abstract strategy, so callers
 * can run text or stored-procedure commands without knowing the provider. Each concrete strategy
 * opens its connection in the constructor and keeps it open until CloseConnection is called. Every
 * Execute call builds a fresh command on that shared connection and stores it in the command
 * field. It may then attach parameters to that command, and finally runs it as a DataSet fill,
 * reader, scalar or non-query. Because attaching works on the stored command, parameters must be
 * attached after the command is replaced and before it runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using SELSARO.SYDAFEN.SystemFramework;

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// 数据库访问策略
    /// </summary>
    public abstract class DbStrategy
    {
        /// <summary>
        /// Shared by every call on the instance; only the subclass constructors assign it, so all
        /// commands run on the same connection.
        /// </summary>
        protected IDbConnection connection;

        /// <summary>
        /// Holds only the most recent command: each Execute overload overwrites it, and
        /// AttachParameters and CreateDataSet read it, so they act on whichever command was built
        /// last.
        /// </summary>
        protected IDbCommand command;

        /// <summary>
        /// 关闭连接。
        /// </summary>
        public void CloseConnection()
        {
            // The check skips Close when the connection is already closed, so a second call does
            // nothing. After closing, reader, scalar and non-query calls on this instance fail,
            // because ADO.NET commands need an open connection.
            if (connection.State != ConnectionState.Closed)
            {
                this.connection.Close();
            }
        }

        /// <summary>
        /// 参数处理函数
        /// </summary>
        /// <param name="parms"></param>
        public abstract void AttachParameters(IDataParameter[] parms);

        /// <summary>
        /// The three overloads in each family differ only in whether CommandType is set and
        /// parameters are attached; the one-argument forms keep whatever CommandType the new
        /// command was created with.
        /// </summary>
        public abstract DataSet ExecuteDataSet(string command);
        public abstract DataSet ExecuteDataSet(string command, CommandType commandType);
        public abstract DataSet ExecuteDataSet(string command, CommandType commandType, IDataParameter[] parms);

        public abstract object ExecuteScalar(string command);
        public abstract object ExecuteScalar(string command, CommandType commandType);
        public abstract object ExecuteScalar(string command, CommandType commandType, IDataParameter[] parms);

        /// <summary>
        /// The non-query overloads return nothing, so the affected-row count from the provider is
        /// not passed back to callers.
        /// </summary>
        public abstract void ExecuteNonQuery(string command);
        public abstract void ExecuteNonQuery(string command, CommandType commandType);
        public abstract void ExecuteNonQuery(string command, CommandType commandType, IDataParameter[] parms);

        /// <summary>
        /// The returned reader stays open on the shared connection. Callers must close it before
        /// running another command on the same instance, since a connection normally allows only
        /// one open reader at a time.
        /// </summary>
        public abstract IDataReader ExecuteDataReader(string command);

        public abstract IDataReader ExecuteDataReader(string command, CommandType commandType);

        public abstract IDataReader ExecuteDataReader(string command, CommandType commandType, IDataParameter[] parms);
    }

    /// <summary>
    /// 该类继承DbStrategy，连接SQL Server数据库，执行相关操作。
    /// </summary>
    public class SqlStrategy : DbStrategy
    {

        /// <summary>
        /// 构造函数，使用连接字符串建立初始化必要的数据存取对象
        /// </summary>
        /// <param name="connectionString"></param>
        public SqlStrategy(string connectionString)
        {
            // A newly constructed SqlConnection is in the Closed state, so the check below always
            // leads to Open. A bad connection string or an unreachable server therefore throws
            // from the constructor.
            this.connection = new SqlConnection(connectionString);

            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            // This first command is replaced by the first Execute call; binding it to the
            // connection here means the field refers to a command on this connection from
            // construction onward.
            this.command = AccessBase.CreateSqlCommand();
            this.command.Connection = (SqlConnection)this.connection;
        }


        /// <summary>
        /// 创建DataSet,执行界面现实和存储过程调用。
        /// </summary>
        /// <returns>内存DataSet</returns>
        private DataSet CreateDataSet()
        {
            //填充命令
            DataSet ds = new DataSet();
            //数据填充适配器
            SqlDataAdapter dataAdapter = new SqlDataAdapter((SqlCommand)this.command);
            // Fill uses the stored command as its select command and leaves the already open
            // connection open. Each result set becomes one table, e.g. a procedure with two
            // SELECTs yields Tables[0] and Tables[1].
            dataAdapter.Fill(ds);
            //返回填充的数据集
            return ds;
        }

        public override DataSet ExecuteDataSet(string command)
        {
            // CreateDataSet reads the field, not an argument, so the new command must be stored
            // before it is called.
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            return CreateDataSet();
        }
        public override DataSet ExecuteDataSet(string command, CommandType commandType)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            return CreateDataSet();
        }
        public override DataSet ExecuteDataSet(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            // Parameters are added only after the command is replaced and its CommandType is set;
            // attaching them earlier would put them on the previous command.
            AttachParameters(parms);
            return CreateDataSet();
        }

        public override void AttachParameters(IDataParameter[] parms)
        {
            // The array cast succeeds only when the runtime array really is a SqlParameter[]
            // passed in through array covariance. An IDataParameter[] that merely holds
            // SqlParameter objects throws InvalidCastException, and a null array makes the loop
            // below throw NullReferenceException.
            parms = (SqlParameter[])parms;
            SqlParameter parameter;
            SqlCommand tempCommand = (SqlCommand)command;
            //循环将参数传给command
            foreach (SqlParameter parameter_loopVariable in parms)
            {
                parameter = parameter_loopVariable;
                // ADO.NET treats a null Value as an omitted parameter, so an InputOutput parameter
                // with null is given DBNull.Value to send SQL NULL instead. An Input parameter
                // with a null Value is left unchanged.
                if ((parameter.Direction == ParameterDirection.InputOutput) && (parameter.Value == null))
                {
                    parameter.Value = DBNull.Value;
                }
                // A parameter may belong to only one parameter collection, and earlier commands
                // keep theirs. Passing the same parameter objects to a later call therefore raises
                // ArgumentException. Output and InputOutput values are read back from these same
                // objects after execution.
                tempCommand.Parameters.Add(parameter);
            }
        }

        /// <summary>
        ///  从命令行执行命令，并且返回一个DataReader对象
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public override IDataReader ExecuteDataReader(string command)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            return this.command.ExecuteReader();
        }

        /// <summary>
        /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,并且返回一个DataReader对象
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public override IDataReader ExecuteDataReader(string command, CommandType commandType)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            return this.command.ExecuteReader();
        }

         /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，返回一个DataReader对象
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        public override IDataReader ExecuteDataReader(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            // For a stored procedure, output parameter values are filled in only after this reader
            // is closed.
            return this.command.ExecuteReader();
        }


        /// <summary>
        /// 从命令行执行命令，返回第一行第一列的结果
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public override object ExecuteScalar(string command)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            // Returns the first column of the first row and ignores the rest. It returns null when
            // there are no rows and DBNull.Value when that cell is SQL NULL, e.g. SELECT COUNT(*)
            // FROM T returns a boxed int 0 for an empty table.
            return this.command.ExecuteScalar();
        }

         /// <summary>
        /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,返回第一行第一列的结果
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public override object ExecuteScalar(string command, CommandType commandType)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            return this.command.ExecuteScalar();
        }

        /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，返回第一行第一列的结果
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        public override object ExecuteScalar(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            return this.command.ExecuteScalar();
        }

        /// <summary>
        /// 从命令行执行命令，而不带回任何返回值。（插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command"></param>
        public override void ExecuteNonQuery(string command)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.ExecuteNonQuery();
        }

         /// <summary>
         /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,而不带回任何返回值。 
        /// （插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        public override void ExecuteNonQuery(string command, CommandType commandType)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            this.command.ExecuteNonQuery();
        }

        /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，而不带回任何返回值。
        /// （插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandType"></param>
        /// <param name="parms"></param>
        public override void ExecuteNonQuery(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = AccessBase.CreateSqlCommand(command, (SqlConnection)connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            // When this returns, output and InputOutput parameters in parms hold the values set by
            // the procedure.
            this.command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// 该类继承DbStrategy，连接OleDb数据库，执行相关操作。
    /// </summary>
    public class OleDbStrategy : DbStrategy
    {

        /// <summary>
        /// 构造函数，使用连接字符串建立初始化必要的数据存取对象
        /// </summary>
        /// <param name="connectionString"></param>
        public OleDbStrategy(string connectionString)
        {
            // Same lifecycle as SqlStrategy: the connection is opened here and stays open for the
            // life of the object until CloseConnection is called.
            connection = new OleDbConnection(connectionString);

            // As in SqlStrategy, a new OleDbConnection starts Closed, so Open always runs and
            // connection failures surface from the constructor.
            if (this.connection.State != ConnectionState.Open)
            {
                this.connection.Open();
            }

            // Commands here are built directly as OleDbCommand, whose CommandType defaults to
            // Text. The one-argument overloads therefore send the string as SQL text, e.g. a bare
            // procedure name passed to ExecuteNonQuery(string) is not run as a stored procedure.
            this.command = new OleDbCommand();
            this.command.Connection = (OleDbConnection)this.connection;

        }

        /// <summary>
        /// 创建OleDb类型的DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet CreateDataSet()
        {

            DataSet ds = new DataSet();
            OleDbDataAdapter mAdapter = new OleDbDataAdapter((OleDbCommand)this.command);
            // The same Fill rules as the SQL Server version apply: the open connection stays open
            // and each result set becomes one table in ds.
            mAdapter.Fill(ds);
            return ds;
        }

        public override DataSet ExecuteDataSet(string command)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            return CreateDataSet();
        }
        public override DataSet ExecuteDataSet(string command, CommandType commandType)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            return CreateDataSet();
        }
        public override DataSet ExecuteDataSet(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            return CreateDataSet();
        }

        public override void AttachParameters(IDataParameter[] parms)
        {
            // The same array-cast rule as in SqlStrategy applies: only a real OleDbParameter[]
            // passes. An IDataParameter[] holding OleDbParameter objects throws
            // InvalidCastException, and null fails in the loop.
            parms = (OleDbParameter[])parms;
            OleDbParameter parameter;
            OleDbCommand tempCommand = (OleDbCommand)this.command;
            //循环将参数传给command
            foreach (OleDbParameter parameter_loopVariable in parms)
            {
                parameter = parameter_loopVariable;
                if ((parameter.Direction == ParameterDirection.InputOutput) && (parameter.Value == null))
                {
                    parameter.Value = DBNull.Value;
                }
                // OLE DB binds parameters by position rather than by name for text commands with ?
                // placeholders, so the array order must match the placeholders. For example,
                // "UPDATE T SET Name = ? WHERE Id = ?" needs the Name parameter first and the Id
                // parameter second.
                tempCommand.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// 从命令行执行命令，并且返回一个DataReader对象
        /// </summary>
        /// <param name="command">命令行</param>
        /// <returns>DataReader数据阅读器</returns>
        public override IDataReader ExecuteDataReader(string command)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            // As with SqlStrategy, the returned reader holds the shared connection until it is
            // closed, so close it before the next call.
            return this.command.ExecuteReader();
        }

        /// <summary>
        /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,并且返回一个DataReader对象
        /// </summary>
        /// <param name="command">命令行</param>
        /// <param name="commandType">命令类型</param>
        /// <returns>DataReader数据阅读器</returns>
        public override IDataReader ExecuteDataReader(string command, CommandType commandType)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            return this.command.ExecuteReader();
        }

        /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，返回一个DataReader对象
        /// </summary>
        /// <param name="command">命令行</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="parms">参数</param>
        /// <returns>DataReader数据阅读器</returns>
        public override IDataReader ExecuteDataReader(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            return this.command.ExecuteReader();
        }

        /// <summary>
        /// 从命令行执行命令，返回第一行第一列的结果
        /// </summary>
        /// <param name="command">命令</param>
        /// <returns>执行结果</returns>
        public override object ExecuteScalar(string command)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            // The same scalar rules apply: null when there are no rows, DBNull.Value when the
            // first cell is SQL NULL.
            return this.command.ExecuteScalar();
        }

        /// <summary>
        /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,返回第一行第一列的结果
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        /// <returns>执行结果</returns>
        public override object ExecuteScalar(string command, CommandType commandType)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            return this.command.ExecuteScalar();
        }

        /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，返回第一行第一列的结果
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="parms">参数</param>
        /// <returns>执行结果</returns>
        public override object ExecuteScalar(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            return this.command.ExecuteScalar();
        }

        /// <summary>
        /// 从命令行执行命令，而不带回任何返回值。（插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command">命令</param>
        public override void ExecuteNonQuery(string command)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.ExecuteNonQuery();
        }

        /// <summary>
        /// 从命令行执行命令，第二个参数表示执行的命令是SQL语句或者存储过程,而不带回任何返回值。 （插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        public override void ExecuteNonQuery(string command, CommandType commandType)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            this.command.ExecuteNonQuery();
        }

        /// <summary>
        /// 从命令行执行命令，执行时传入使用的参数，而不带回任何返回值。（插入，删除，修改操作可以用该方法）
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="parms">命令对象需要使用到的参数数组</param>
        public override void ExecuteNonQuery(string command, CommandType commandType, IDataParameter[] parms)
        {
            this.command = new OleDbCommand(command, (OleDbConnection)this.connection);
            this.command.CommandType = commandType;
            AttachParameters(parms);
            // Output and InputOutput values are written back into the objects in parms once
            // execution finishes; the same objects cannot be attached to another command
            // afterwards.
            this.command.ExecuteNonQuery();
        }
    }
}
