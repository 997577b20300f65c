using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.Core.DAL
{
    /// <summary>A database the archiver works on, by its connection string; the connection is made on first use.</summary>
    public class Database
    {
        private readonly string _connectionString;
        private SqlConnection _connection;

        public Database(string connectionString)
        {
            _connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public IDbConnection Connection
        {
            get
            {
                if (_connection == null) _connection = new SqlConnection(_connectionString);
                return _connection;
            }
        }
    }
}
