using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ADODB;

namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// The data access of the HR business: one ADODB connection per process, handed in by the caller
    /// (SetUniqueInstanceConnecting), that every broker queries and executes through.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class PersistBroker
    {
        private static Connection _connection;

        /// <summary>The connection of the process; null until one is handed in.</summary>
        public Connection ConnectionObject
        {
            get { return _connection; }
        }

        /// <summary>Makes the connection the one of the process.</summary>
        public void SetUniqueInstanceConnecting(Connection connection)
        {
            _connection = connection;
        }

        /// <summary>Runs a query and gives its rows as a recordset.</summary>
        public RecordsetClass Query(string sql)
        {
            RecordsetClass rs = new RecordsetClass();
            rs.Open(sql, OpenConnection(), CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly, -1);
            return rs;
        }

        /// <summary>Executes a statement; a failure comes back as an unsuccessful result with its message.</summary>
        public ResultInfo ExecNoData(string sql)
        {
            ResultInfo info = new ResultInfo(true);
            try
            {
                object affected;
                OpenConnection().Execute(sql, out affected, -1);
            }
            catch (Exception e)
            {
                info.ISSuccess = false;
                info.ErrorMessage = e.Message;
            }
            return info;
        }

        private Connection OpenConnection()
        {
            if (_connection == null)
                throw new InvalidOperationException("没有设置数据库连接。");
            return _connection;
        }

        /// <summary>
        /// The connection string of the process for SqlClient: the server, database, user, password and timeout
        /// parts of the ADODB connection string.
        /// </summary>
        internal string SqlConnectionString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string part in OpenConnection().ConnectionString.Split(';'))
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
        }

        /// <summary>Runs a query whose values are given as parameters @p0, @p1, ...</summary>
        internal DataTable Fill(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(SqlConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(Command(sql, values, conn)))
            {
                DataTable data = new DataTable();
                adapter.Fill(data);
                return data;
            }
        }

        /// <summary>Executes a statement whose values are given as parameters @p0, @p1, ...</summary>
        internal int Execute(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(SqlConnectionString))
            {
                SqlCommand cmd = Command(sql, values, conn);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static SqlCommand Command(string sql, object[] values, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
