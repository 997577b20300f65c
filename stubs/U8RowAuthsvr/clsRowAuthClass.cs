// Stand-in for the U8RowAuthsvr COM class clsRowAuth, the row-level data permission service of the
// sign-in system. Init reaches the account database its connection string names; the permission rules
// are not rebuilt: no row restriction is held here, so GetAuthStringEx answers "" (unrestricted).
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace U8RowAuthsvr
{
    public partial class clsRowAuthClass
    {
        /// <summary>
        /// Opens the account database (OLE DB connection string); false when it cannot.
        /// </summary>
        public bool Init(string connectionString, string user, bool isDotNet, string subId)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            builder.Remove("Provider");
            try
            {
                using (SqlConnection cn = new SqlConnection(builder.ConnectionString))
                {
                    cn.Open();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The SQL condition that limits the user to the rows of the table they may see; "" when unrestricted.
        /// </summary>
        public string GetAuthStringEx(string table, string field, string subId)
        {
            return "";
        }
    }
}
