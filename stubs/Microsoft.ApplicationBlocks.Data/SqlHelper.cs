// Stand-in for the Data Access Application Block's SqlHelper: runs a command over SqlClient, on a connection it opens
// (and closes) from a connection string, or on the connection of a caller's transaction.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    public sealed partial class SqlHelper
    {
        private SqlHelper()
        {
        }

        private static SqlCommand PrepareCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection, transaction);
            command.CommandType = commandType;
            // Parameters go on as given; unlike the Application Block, a null input Value is not
            // turned into DBNull.Value, and the connection and command text are not checked.
            if (commandParameters != null)
            {
                foreach (SqlParameter parameter in commandParameters)
                {
                    if (parameter != null)
                    {
                        command.Parameters.Add(parameter);
                    }
                }
            }
            return command;
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataSet dataSet = new DataSet();
            FillDataset(connectionString, commandType, commandText, dataSet, null, commandParameters);
            return dataSet;
        }

        /// <summary>Fills the data set; the result sets go to the tables named in tableNames, in order.</summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                Fill(PrepareCommand(connection, null, commandType, commandText, commandParameters), dataSet, tableNames);
            }
        }

        public static void FillDataset(SqlTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            // A finished transaction, one with a null Connection, is not rejected here with
            // ArgumentException as the Application Block rejects it.
            Fill(PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters), dataSet, tableNames);
        }

        private static void Fill(SqlCommand command, DataSet dataSet, string[] tableNames)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                if (tableNames != null)
                {
                    for (int i = 0; i < tableNames.Length; i++)
                    {
                        adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                    }
                }
                adapter.Fill(dataSet);
            }
            command.Parameters.Clear();
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // Unlike the Application Block, which clears the parameters off the command after
                // running it, here they stay attached, in both ExecuteNonQuery overloads.
                return PrepareCommand(connection, null, commandType, commandText, commandParameters).ExecuteNonQuery();
            }
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteNonQuery();
        }

        /// <summary>A reader on a connection of its own, closed with the reader.</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                return PrepareCommand(connection, null, commandType, commandText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteReader();
        }
    }
}
