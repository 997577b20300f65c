using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using UFIDA.U8.HR.Framework.DbAccess;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// A database session on the connection of the process (MngDataAccess.U8Cnn), for SqlClient: its
    /// server, database, user, password and timeout. Values go as parameters @p0, @p1, ...
    /// </summary>
    public class DASrv : IDisposable
    {
        private readonly SqlDbSession _session;

        public DASrv()
        {
            if (MngDataAccess.U8Cnn == null)
                throw new InvalidOperationException("没有设置数据库连接。");
            _session = new SqlDbSession(SqlConnectionString(MngDataAccess.U8Cnn.ConnectionString));
            _session.Open();
        }

        /// <summary>The server, database, user, password and timeout parts of an ADODB connection string.</summary>
        public static string SqlConnectionString(string adoConnectionString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string part in (adoConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                    continue;
                switch (part.Substring(0, eq).Trim().ToLowerInvariant())
                {
                    case "data source": case "server": case "initial catalog": case "database":
                    case "user id": case "uid": case "password": case "pwd": case "integrated security": case "connect timeout":
                        sb.Append(part.Trim()).Append(';');
                        break;
                }
            }
            return sb.Append("Persist Security Info=True").ToString();
        }

        public DataTable Query(string sql, params object[] values)
        {
            return _session.GetDataTable(Command(sql, values));
        }

        public object Scalar(string sql, params object[] values)
        {
            return _session.GetScalar(Command(sql, values));
        }

        public void Exec(string sql, params object[] values)
        {
            _session.Exec(Command(sql, values));
        }

        public void BeginTransaction()
        {
            _session.BeginTransaction();
        }

        public void Commit()
        {
            _session.Commit();
        }

        public void Dispose()
        {
            _session.Rollback();
            _session.Close();
        }

        private static SqlCommand Command(string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>A query on a session of its own.</summary>
        public static DataTable Get(string sql, params object[] values)
        {
            using (DASrv db = new DASrv())
                return db.Query(sql, values);
        }

        /// <summary>The first value of a query on a session of its own; null for no row or a database null.</summary>
        public static object Value(string sql, params object[] values)
        {
            using (DASrv db = new DASrv())
            {
                object value = db.Scalar(sql, values);
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>A statement on a session of its own.</summary>
        public static void Run(string sql, params object[] values)
        {
            using (DASrv db = new DASrv())
                db.Exec(sql, values);
        }

        /// <summary>The parameter marks @p{first} .. for count values, comma separated.</summary>
        public static string Marks(int first, int count)
        {
            string[] marks = new string[count];
            for (int i = 0; i < count; i++)
                marks[i] = "@p" + (first + i);
            return count == 0 ? "null" : string.Join(",", marks);
        }
    }
}
