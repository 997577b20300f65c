using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// Base of the EX persistence classes: each call opens the signed-in account's database (the
    /// connection string of the session, without its OLE DB provider); values go in as @p0, @p1, ...
    /// </summary>
    public class PersistBase
    {
        private readonly LoginService login;

        public PersistBase(LoginService login)
        {
            this.login = login;
        }

        public LoginService Login
        {
            get { return login; }
        }

        /// <summary>The record (voucher) with the id, for the classes that keep one; -1 gives an empty one.</summary>
        public virtual SelsaRo.U8.Framework.DataModel.UFDataSet GetData(int id)
        {
            throw new NotSupportedException(GetType().Name + " keeps no record of its own");
        }

        /// <summary>The account's connection string in the form SqlClient takes.</summary>
        protected string ConnectionString
        {
            get
            {
                string conn = login.UserInfo.ConnString;
                return conn.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase) ? conn.Substring(conn.IndexOf(';') + 1) : conn;
            }
        }

        protected static SqlCommand NewCommand(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; args != null && i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Fills a table of the data set (added when missing) with the rows of a query.</summary>
        protected void Fill(DataSet data, string tableName, string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(NewCommand(conn, sql, args)))
            {
                adapter.Fill(data, tableName);
            }
        }

        protected DataTable Query(string sql, params object[] args)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(NewCommand(conn, sql, args)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        protected int Execute(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return NewCommand(conn, sql, args).ExecuteNonQuery();
            }
        }

        protected object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return NewCommand(conn, sql, args).ExecuteScalar();
            }
        }
    }
}
