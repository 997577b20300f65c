/*
 * Builds a connection string from the login's UfDbName by splitting it on ';' and keeping only
 * some keywords, in their original order. Persist Security Info, Data Source, Initial Catalog,
 * User ID, Pwd and Current Language are copied as they are. Connect Timeout is always rewritten to
 * 600, and Password is rewritten with its value kept. All other pairs are dropped, and the kept
 * pairs are joined with ';'.
 */
using System;
using System.Text;
using System.Windows.Forms;
using U8Login;

namespace SelsaRo.U8.Ex.Filter
{
    public class ConnStringServer
    {
        public static string GetConnString(clsLogin login)
        {
            string strConn = login.UfDbName;
            StringBuilder sb = new StringBuilder();
            string[] strArr = strConn.Split(';');
            // The last split piece is skipped, which expects a trailing ';'. "Data Source=s;User
            // ID=u;" splits into three pieces, the last one empty. Without the trailing ';', the
            // final pair is lost.
            for (int i = 0; i < (strArr.Length - 1); i++)
            {
                // Every piece before the last must contain '='; with IndexOf returning -1,
                // Substring(0, -1) throws ArgumentOutOfRangeException.
                int isubPos = strArr[i].IndexOf("=");
                string str = strArr[i].Substring(0, isubPos);
                // Keys are matched case-insensitively but not trimmed, so " Data Source" with a
                // leading space is dropped.
                if (str.ToLower() == "persist security info" || str.ToLower() == "data source" || 
                    str.ToLower() == "initial catalog" || str.ToLower() == "user id" || 
                    str.ToLower() == "pwd" || str.ToLower() == "current language")
                {
                    if (sb.Length > 0)
                        sb.Append(";");
                    sb.Append(strArr[i]);
                }
                else if (str.ToLower() == "connect timeout")
                {
                    if (sb.Length > 0)
                        sb.Append(";");
                    sb.Append("Connect Timeout=600");
                    
                }
                else if (str.ToLower() == "password")
                {
                    if (sb.Length > 0)
                        sb.Append(";");
                    sb.Append("Password=");
                    // Copies everything after the first '='; for "password=a=b", isubPos is 8 and
                    // the value kept is "a=b".
                    sb.Append(strArr[i].Substring(isubPos + 1, strArr[i].Length - isubPos - 1));
                }
            }
            return sb.ToString();
        }
    }
}
