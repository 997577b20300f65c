using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>
    /// Base of the IM data access classes: each call opens the signed-in account's database (the
    /// sign-in connection string without its OLE DB provider) and closes it again.
    /// </summary>
    public abstract class DACBase
    {
        protected readonly LoginService login;

        protected DACBase(LoginService login)
        {
            this.login = login;
        }

        /// <summary>The account connection string in the form SqlClient takes.</summary>
        protected string ConnectionString
        {
            get
            {
                string conn = login.UserInfo.ConnString;
                return conn.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase) ? conn.Substring(conn.IndexOf(';') + 1) : conn;
            }
        }

        protected SqlCommand NewCommand(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; args != null && i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Runs a query whose values are @p0, @p1, ... and fills a new DataSet table.</summary>
        protected DataSet Query(string tableName, string sql, params object[] args)
        {
            DataSet ds = new DataSet();
            Fill(ds, tableName, sql, args);
            return ds;
        }

        protected void Fill(DataSet ds, string tableName, string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(NewCommand(conn, sql, args)))
            {
                adapter.Fill(ds, tableName);
            }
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

        /// <summary>A reader whose connection closes with it.</summary>
        protected IDataReader Reader(string sql, params object[] args)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            return NewCommand(conn, sql, args).ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>The conditions of a filter string: "1=1" when it is empty.</summary>
        protected static string Where(string filter)
        {
            return filter == null || filter.Trim().Length == 0 ? "1=1" : filter;
        }

        /// <summary>The codes as an "in" list of parameters (@p0, @p1, ...), their values in args; "(null)" when there are none.</summary>
        protected static string InList(StringCollection codes, out object[] args)
        {
            args = new object[codes.Count];
            string[] names = new string[codes.Count];
            for (int i = 0; i < codes.Count; i++)
            {
                args[i] = codes[i];
                names[i] = "@p" + i;
            }
            return names.Length == 0 ? "(null)" : "(" + string.Join(",", names) + ")";
        }

        /// <summary>A comma-separated list of ids, checked to hold numbers only.</summary>
        protected static string IdList(string ids)
        {
            string[] items = (ids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = int.Parse(items[i].Trim()).ToString();
            }
            return items.Length == 0 ? "null" : string.Join(",", items);
        }
    }
}
