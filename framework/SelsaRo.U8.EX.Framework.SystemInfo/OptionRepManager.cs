using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Framework.SystemInfo.SystemOption
{
    /// <summary>
    /// Keeps the system options of each signed-in session (by its token). The first call of a session
    /// reads them from the account database the session's connection string names; SetDirty makes the
    /// next call read them again, Remove forgets the session.
    /// </summary>
    public class OptionRepManager
    {
        private const string OptionSql = "select cSysID, cName, cValue, cCaption from AccInformation where cSysID = 'EX' or cSysID = 'AA'";

        private static readonly Hashtable options = Hashtable.Synchronized(new Hashtable());

        public static SysOption Option(CalledContext context)
        {
            SysOption option = options[context.token] as SysOption;
            if (option == null)
            {
                option = new SysOption(Read(context));
                options[context.token] = option;
            }
            return option;
        }

        public static void SetDirty(CalledContext context)
        {
            options.Remove(context.token);
        }

        public static void Remove(string token)
        {
            options.Remove(token);
        }

        /// <summary>The option rows of the session's account.</summary>
        internal static DataTable Read(CalledContext context)
        {
            DataTable table = new DataTable("SystemOption");
            using (SqlConnection conn = new SqlConnection(ConnectionString(new LoginService(context))))
            using (SqlDataAdapter adapter = new SqlDataAdapter(OptionSql, conn))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>The session's connection string without its OLE DB provider.</summary>
        internal static string ConnectionString(LoginService login)
        {
            string conn = login.UserInfo.ConnString;
            return conn.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase) ? conn.Substring(conn.IndexOf(';') + 1) : conn;
        }
    }
}
