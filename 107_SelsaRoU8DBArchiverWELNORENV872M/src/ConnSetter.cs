using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO
{
    /// <summary>Puts an adapter's commands on the task's connection and transaction.</summary>
    internal sealed class ConnSetter
    {
        private ConnSetter() { }

        public static void SetConnection(SqlDataAdapter adapter, SqlConnection connection, SqlTransaction transaction)
        {
            foreach (SqlCommand command in new SqlCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
            {
                // Adapters may leave some commands unset; those are skipped rather than created.
                if (command == null) continue;
                command.Connection = connection;
                // SqlClient refuses to run a command on a connection with an open transaction
                // unless this matches it.
                command.Transaction = transaction;
            }
        }
    }
}
