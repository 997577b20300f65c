/*
 * Runs one SQL command per call, each on its own connection built from the given string. Every
 * public method goes through CreateCommand, which attaches the parameters and opens the
 * connection. ExecuteNonQuery and ExecuteScalar dispose the connection before they return.
 * ExecuteReader instead leaves it open and passes ownership to the reader it returns.
 */
using System.Data;
using System.Data.SqlClient;

namespace UFIDA.U8.UAP.Common
{
    /// <summary>Runs one command on a SqlClient connection string.</summary>
    public class SqlHelper
    {
        /// <summary>
        /// The caller owns conn and must close or dispose it. When no parameters are passed, the
        /// params array is empty; when null is passed explicitly, nothing is added.
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection conn, CommandType type, string text, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(text, conn);
            cmd.CommandType = type;
            if (parameters != null)
                cmd.Parameters.AddRange(parameters);
            // If Open throws, the exception leaves CreateCommand, and the caller's using block or
            // catch still closes the connection.
            conn.Open();
            return cmd;
        }

        public static int ExecuteNonQuery(string connString, CommandType type, string text, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connString))
                return CreateCommand(conn, type, text, parameters).ExecuteNonQuery();
        }

        public static object ExecuteScalar(string connString, CommandType type, string text, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connString))
                return CreateCommand(conn, type, text, parameters).ExecuteScalar();
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public static SqlDataReader ExecuteReader(string connString, CommandType type, string text, params SqlParameter[] parameters)
        {
            SqlConnection conn = new SqlConnection(connString);
            try
            {
                // CloseConnection ties the connection to the reader, so the caller must close or
                // dispose the reader to release it.
                return CreateCommand(conn, type, text, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // When opening or executing fails, no reader owns the connection, so it is closed
                // here; the bare throw keeps the original stack trace.
                conn.Close();
                throw;
            }
        }
    }
}
