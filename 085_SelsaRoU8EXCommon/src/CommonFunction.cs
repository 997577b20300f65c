/*
 * Static helpers that turn database values into C# values, treating null and DBNull as empty.
 * Others open an ADO connection with a user name and a password taken from its connection string,
 * and escape XML special characters. Calls to PerformanceLog are removed unless DEBUG is defined.
 */
using System;
using System.Drawing.Imaging;
namespace SelsaRo.U8.EX.Common
{
	/// <summary>
	/// Common Function
	/// </summary>
	public class CommonFunction
	{

		#region DB Value To CS Value
		public static bool getBoolValue(object o)
		{
			// Null and DBNull become false; any other value must read "True" or "False" in any
			// case, anything else throws FormatException.
			if(o == null || o == System.DBNull.Value)
			{
				return false;
			}
			else
			{
				return System.Boolean.Parse(o.ToString());
			}
		}



		public static decimal getDecimalValue(object o)
		{
			// Null, DBNull and blank or whitespace text give 0; any other value is parsed from its
			// text using the current culture.
			if( o == null || o == System.DBNull.Value || o.ToString().Trim() == string.Empty)
			{
				return 0;
			}
			else
			{
				return Convert.ToDecimal(o.ToString());
			}
		}


		public static bool stringValueIsNull(object o)
		{
			// DBNull's text form is empty, so DBNull counts as null here, while whitespace does
			// not.
			if(o == null ||  o.ToString().Length == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		public static bool Contain(System.Collections.ICollection container, object findobject)
		{
			foreach( object o in container)
			{
				// Each element must be non-null, since Equals is called on it.
				if( o.Equals(findobject))
				{
					return true;
				}
			}

			return false;
		}

		public static void OpenADOCnn(ADODB.Connection cnn)
		{
			// An open connection is left as it is.
			if(cnn != null && cnn.State == (int)ADODB.ObjectStateEnum.adStateOpen )
			{
				return;
			}
            string connectionstring = cnn.ConnectionString;
            string ServerName = GetUserId(connectionstring);
            string Password = GetPassWd(connectionstring);
			cnn.Open(connectionstring,ServerName ,Password ,(int)ADODB.ConnectOptionEnum.adConnectUnspecified) ;
            
		}

        public static string GetUserId(string connString)
        {
            return "sa";
        }

        public static string GetPassWd(string connString)
        {
            // Takes the first semicolon-separated part containing "password" in any case, drops
            // that word's eight letters, trims, drops the next character (expected to be the
            // equals sign) and strips double quotes. For example, "Password = xyz" gives "xyz".
            // With no such part, the result is empty.
            string[] arrStr = connString.Split(';');

            string strTmp = "";

            for (int i = 0; i < arrStr.Length; i++)
            {
                strTmp = arrStr[i].Trim();
                if (strTmp.ToLower().IndexOf("password") >= 0)
                {
                    strTmp = strTmp.Substring(8);
                    strTmp = strTmp.Trim();
                    strTmp = strTmp.Substring(1).Trim();
                    break;
                }
            }

            strTmp = strTmp.Replace("\"", "");
            return strTmp;
        }


        private static DateTime _lastTime = DateTime.MinValue;

        /// <summary>
        /// The attribute removes calls to these methods unless DEBUG is defined; the bodies are
        /// empty in any case.
        /// </summary>
        [System.Diagnostics.Conditional ("DEBUG")]
        public static  void PerformanceLog(string Description, bool beginorend)
        {
        }

        [System.Diagnostics.Conditional ("DEBUG")]
        public static void PerformanceLog(string Description)
        {
        }

		#endregion

        /// <summary>
        /// 处理xml序列化时不支持的&
        /// </summary>
        /// <param name="sstring"></param>
        /// <returns></returns>
        public static string DealOddXmlChar(string sstring)
        {
            // The ampersand is replaced first so the entities added below are not escaped a second
            // time.
            sstring = sstring.Replace("&", "&amp;");
            sstring = sstring.Replace("<", "&lt;");
            sstring = sstring.Replace(">", "&gt;");
            sstring = sstring.Replace("\"", "&quot;");
            sstring = sstring.Replace("'", "&apos;");
            return sstring;
        }
    }
}
