using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;

namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// Runs SQL on the account database the sign-in names: on the connection the running call
    /// shares (ConnectionCourier), else on a connection opened for the one command and closed again.
    /// </summary>
    public sealed class StaticDAC
    {
        private StaticDAC() { }

        /// <summary>The first column of the first row; null when the query gives no row.</summary>
        public static object ExecuteScalar(string sql)
        {
            SqlCommand command = new SqlCommand(sql);
            return Run(sql, delegate(SqlConnection connection, SqlTransaction transaction)
            {
                command.Connection = connection;
                command.Transaction = transaction;
                return command.ExecuteScalar();
            });
        }

        /// <summary>Fills the table with the rows of the query; the number of rows.</summary>
        public static int ExecuteFill(DataTable table, string sql)
        {
            SqlCommand command = new SqlCommand(sql);
            return Run(sql, delegate(SqlConnection connection, SqlTransaction transaction)
            {
                command.Connection = connection;
                command.Transaction = transaction;
                return new SqlDataAdapter(command).Fill(table);
            });
        }

        /// <summary>
        /// Runs the work on the account database: the shared connection of the call with its
        /// transaction, or one opened for the work. A SQL error is reported with the SQL (what) that
        /// caused it.
        /// </summary>
        internal static T Run<T>(string what, Func<SqlConnection, SqlTransaction, T> work)
        {
            SqlConnection shared = ConnectionCourier.Instance.CurrentConnection;
            if (shared != null)
            {
                return __Execute(what, work, shared, ConnectionCourier.Instance.CurrentTransaction);
            }
            using (SqlConnection connection = new SqlConnection(ConnectionCourier.ConnectionString))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new U8MDACConnectionException("The account database " + connection.Database + " on " + connection.DataSource
                        + " that the sign-in names could not be opened: " + e.Message, e);
                }
                return __Execute(what, work, connection, null);
            }
        }

        private static T __Execute<T>(string what, Func<SqlConnection, SqlTransaction, T> work, SqlConnection connection, SqlTransaction transaction)
        {
            try
            {
                return work(connection, transaction);
            }
            catch (SqlException e)
            {
                throw new U8MDACCmdExecuteException(e.Message + Environment.NewLine + what);
            }
        }
    }
}
