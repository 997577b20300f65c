using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
namespace GetPath {
    public class Program {
        /// <summary>
        /// Get the database machine name
        /// </summary>
        /// <param name="connectionString">Connection  Strings to sql server (2000, 2005, 2008, 2012)</param>
        /// <returns></returns>
        private static bool GetDatabaseMachine(string connectionString, ref string machineName) {
            // Format full string in lower case
            string fullStringLower = Regex.Replace(connectionString.ToLower(), @"\s*=\s*", "=");
            //variable with the server name or IP
            string dataSource = String.Empty;
            // In full string search for the data source token
            string pattern = "data source=";
            int end = -1;
            // The search runs on the lower-cased copy, so keyword matching ignores case, but the
            // server name found is returned in lower case as well.
            int startIndex = fullStringLower.IndexOf(pattern, 0);
            if (startIndex < 0 && fullStringLower.IndexOf("server={") < 0) {
                // Plain server keyword without curly braces
                pattern = "server=";
                startIndex = fullStringLower.IndexOf(pattern);
            }
            if (startIndex >= 0) {
                // Go to the end of token and get the next position onde is ';'
                startIndex += pattern.Length;
                end = fullStringLower.IndexOf(';', startIndex);
                // Data Source is the last keyword when no ';' follows, so the rest of the string
                // is taken.
                if (end < 0)
                    end = fullStringLower.Length;
                // get the string
                dataSource = fullStringLower.Substring(startIndex, end - startIndex);
            } else {
                // Below these are the little variants of connection string in entity framework
                // is possible that the server name is on the curly braces '{}'
                // Format of the sql server 2008 and 2012
                pattern = "server={";
                startIndex = fullStringLower.IndexOf(pattern);
                if (startIndex >= 0) {
                    startIndex += pattern.Length;
                    end = fullStringLower.IndexOf('}', startIndex);
                    // With no closing brace, end is -1, the length is negative and Substring
                    // throws to the caller.
                    dataSource = fullStringLower.Substring(startIndex, end - startIndex);
                }
            }
            dataSource = dataSource.Trim();
            // format the machine name
            // remove port, instance ect.
            string machine = String.Empty;
            if (dataSource.Length > 0) {
                startIndex = dataSource.IndexOf('\\');
                if (startIndex >= 0) {
                    // An instance name is dropped, so "srv\sqlexpress" gives "srv".
                    machine = dataSource.Substring(0, startIndex);
                } else {
                    startIndex = dataSource.IndexOf(',');
                    if (startIndex >= 0) {
                        machine = dataSource.Substring(0, startIndex);
                    } else {//Just have the server name or IP
                        machine = dataSource;
                    }
                }
            }
            //Return value
            if (machine.Length > 0) {
                machineName = machine;
            }
            // This always returns true. On no match, machineName keeps the value the caller passed
            // in.
            return true;
        }
        /// <summary>
        /// Get the full path of file database
        /// </summary>
        /// <param name="connString">Connection strings to the database system</param>
        /// <param name="type">Type of database file</param>
        /// <returns></returns>
        private static bool GetDatabasePath(string connString, string type, ref string path) {// I.E.: Main, Log, Image ect.
            // Search for database index file,
            // Start connection
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader reader = null;
            try {
                conn = new SqlConnection(connString);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT filename FROM master..sysdatabases " +
                                            "WHERE name = @name";
                // A null type is sent as DBNull. No row then matches, so the method returns false.
                cmd.Parameters.AddWithValue("@name", (object)type ?? DBNull.Value);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();
                if (reader.Read()) {
                    path = reader.GetString(0);
                    // Remove file name and extension to get the path
                    int index = path.LastIndexOf('\\');
                    // Keeps everything before the last backslash, so "C:\Data\X.mdf" gives
                    // "C:\Data". A filename with no backslash makes index -1 and Substring throws,
                    // which the catch turns into false.
                    path = path.Substring(0, index);
                } else {
                    return false;
                }
            } catch (Exception) {
                // ignore error but close database connections
                return false;
            } finally {
                if (reader != null)
                    reader.Close(); // Close connection
                if (conn != null)
                    conn.Close();
            }
            return true;
        }
        /// <summary>
        /// Get the shared path from any connection string type SQL Server 2000, 2005, 2008 and 2012
        /// </summary>
        /// <param name="connString">Connection String authenticate by user id and password or user database tokens</param>
        /// <param name="database">Database type I.E.: Main, Log and Images</param>
        /// <returns></returns>
        public static string GetSharedPath(string connString, string database) {
            try {
                string path = String.Empty;
                string server = String.Empty;
                string meName = Dns.GetHostName();
                bool localHost = false;
                string sharedPath = String.Empty;
                // Get the database machine name
                GetDatabaseMachine(connString, ref server);
                // Check if the machine name is an IP
                IPAddress ipServer = null;
                if (IPAddress.TryParse(server, out ipServer)) {
                    IPAddress[] meIP = Dns.GetHostAddresses(meName);
                    foreach (IPAddress ip in meIP) {
                        if (ipServer.ToString().Trim() == ip.ToString().Trim()) {
                            localHost = true;
                            break;
                        }
                    }
                } else {
                    // Check if the connection is localhost
                    if (String.Compare(meName, server, true) == 0)
                        localHost = true;
                }
                if (localHost == true) {
                    // go directly to the database files path otherwise use pipeline will be slowly
                    // If GetDatabasePath fails, an error is raised instead of returning a bogus path.
                    if (!GetDatabasePath(connString, database, ref path))
                        throw new Exception("Database path not found: " + database);
                    sharedPath = path + "\\" + database;
                } else {
                    // Builds the hidden share name from the server and database, so server "db01"
                    // and database "Main" give \\db01\Main$.
                    sharedPath = @"\\" + server + @"\" + database + @"$";
                }
                return sharedPath;
            } catch (Exception ex) {
                // Only the stack trace is kept in the new exception's message; the original
                // message and exception type are lost.
                throw new Exception(@"err|||||" + ex.StackTrace);
            }
        }
    }
}
