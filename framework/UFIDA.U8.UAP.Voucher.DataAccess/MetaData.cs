using System;
using System.Collections;
using System.Data.SqlClient;

namespace UFIDA.U8.UAP.Voucher.DataAccess
{
    /// <summary>
    /// The databases the designer works on, set by the host after sign-in (SqlClient connection strings), the
    /// order of the development projects (a project may change what a project of lower or equal order made),
    /// and what the account database holds.
    /// </summary>
    public class MetaData
    {
        public static string DefaultDataConStr = "";
        public static string DefaultMetaConStr = "";
        public static string DefaultAppServer = "";

        /// <summary>Project ID to its order (int).</summary>
        public static Hashtable ProjectOrders = new Hashtable();

        private static object Scalar(string conStr, string sql, string name)
        {
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@name", name);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static ArrayList Names(string conStr, string sql, string name)
        {
            ArrayList names = new ArrayList();
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@name", name);
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        names.Add(reader.GetString(0));
            }
            return names;
        }

        /// <summary>A user table of that name exists.</summary>
        public static bool ExistUserTable(string conStr, string tableName)
        {
            return Convert.ToInt32(Scalar(conStr, "SELECT COUNT(*) FROM sysobjects WHERE xtype = 'U' AND name = @name", tableName)) > 0;
        }

        /// <summary>A database object (table, view, procedure, ...) of that name exists.</summary>
        public static bool ExistTable(string conStr, string tableName)
        {
            return Convert.ToInt32(Scalar(conStr, "SELECT COUNT(*) FROM sysobjects WHERE name = @name", tableName)) > 0;
        }

        public static ArrayList GetUserTables(string conStr)
        {
            return Names(conStr, "SELECT name FROM sysobjects WHERE xtype = 'U' AND name <> @name ORDER BY name", "dtproperties");
        }

        public static ArrayList GetColumns(string conStr, string tableName)
        {
            return Names(conStr, "SELECT name FROM syscolumns WHERE id = OBJECT_ID(@name) ORDER BY colid", tableName);
        }

        /// <summary>The table holds at least one row.</summary>
        public static bool IsTableHasRecords(string tableName, string conStr)
        {
            if (!ExistUserTable(conStr, tableName))
                return false;
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM " + new SqlCommandBuilder().QuoteIdentifier(tableName), conn);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
