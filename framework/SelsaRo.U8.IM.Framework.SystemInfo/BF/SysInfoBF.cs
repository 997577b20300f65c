/*
 * Reads and writes the account's IM option rows in AccInformation directly through SqlClient.
 * GetOption fills a one-table DataSet. SaveOption updates the cValue of each modified row by its
 * cName, then removes the session's cached SysInfo from OptionRepManager so the next reader loads
 * the new values. Both methods connect with the login's connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.IM.Framework.SystemInfo.BF
{
    /// <summary>The IM options of the account as a table (SystemInfoHeader: cSysID, cName, cValue, cCaption), and their saving.</summary>
    public class SysInfoBF : IContextContainer
    {
        private const string OptionSql = "select cSysID, cName, cValue, cCaption from AccInformation where cSysID = 'IM'";

        private Context _context;

        public Context context
        {
            get { return _context; }
            set { _context = value; }
        }

        private string ConnectionString
        {
            get
            {
                string conn = new SelsaRo.U8.IM.Framework.LoginService.LoginService(_context.calledContext).UserInfo.ConnString;
                // SqlConnection does not accept a Provider keyword, so a leading Provider part is
                // cut off at the first semicolon. For example, "Provider=P;Data Source=x" becomes
                // "Data Source=x".
                return conn.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase) ? conn.Substring(conn.IndexOf(';') + 1) : conn;
            }
        }

        public DataSet GetOption()
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(OptionSql, conn))
            {
                adapter.Fill(ds, "SystemInfoHeader");
            }
            return ds;
        }

        /// <summary>Writes the changed values of the option table back, and drops the session's cached options.</summary>
        public void SaveOption(DataSet options)
        {
            // Only modified rows are written; added or deleted rows are not. GetChanges returns
            // null when no row was modified.
            DataTable changes = options.Tables[0].GetChanges(DataRowState.Modified);
            if (changes != null)
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    foreach (DataRow row in changes.Rows)
                    {
                        // Parameters keep the values out of the SQL text. A row whose cName
                        // matches no option updates nothing and raises no error.
                        SqlCommand cmd = new SqlCommand("update AccInformation set cValue = @value where cSysID = 'IM' and cName = @name", conn);
                        cmd.Parameters.AddWithValue("@value", row["cValue"]);
                        cmd.Parameters.AddWithValue("@name", row["cName"]);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            // The cache is cleared even when no row changed.
            OptionRepManager.SetDirty(_context.calledContext);
        }
    }
}
