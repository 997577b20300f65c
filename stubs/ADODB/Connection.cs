// Stand-in for the ADODB COM library: a connection: an OLE DB connection string (Provider=SQLOLEDB;...) is opened through SqlClient.
namespace ADODB
{
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;

    public partial class Connection
    {
        private string netConnStr;

        public string ConnectionString { get; set; }
        public CursorLocationEnum CursorLocation { get; set; }
        public int State { get; private set; }

        /// <summary>
        /// userId, password and options are ignored in this stub, unlike ADO, which signs in with
        /// the given user and password.
        /// </summary>
        public void Open(string connectionString = "", string userId = "", string password = "", int options = -1)
        {
            if (!string.IsNullOrEmpty(connectionString))
                ConnectionString = connectionString;
            netConnStr = Regex.Replace(ConnectionString ?? "", @"(^|;)\s*Provider\s*=[^;]*", "", RegexOptions.IgnoreCase).Trim(';');
            using (SqlConnection conn = new SqlConnection(netConnStr))
            {
                conn.Open();
            }
            State = 1;
        }

        internal DataTable Fill(string commandText)
        {
            DataTable data = new DataTable();
            using (SqlConnection conn = new SqlConnection(netConnStr))
            using (SqlDataAdapter adapter = new SqlDataAdapter(commandText, conn))
            {
                adapter.Fill(data);
            }
            return data;
        }

        public Recordset Execute(string commandText, out object recordsAffected, int options = -1)
        {
            Recordset rs = new RecordsetClass();
            rs.Load(Fill(commandText));
            rs.ActiveConnection = this;
            // Here this is the count of rows returned; ADO reports the rows an action query
            // changed.
            recordsAffected = rs.RecordCount;
            return rs;
        }

        public void Close()
        {
            State = 0;
        }
    }
}
