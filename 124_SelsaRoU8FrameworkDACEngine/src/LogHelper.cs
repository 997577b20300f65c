/*
 * Writes diagnostics in two ways. Level-gated messages go through a U8Log logger named from the
 * caller's type and method. The WriteLog overloads append tab-separated lines to DACLog.txt inside
 * the directory that DACHandler.CreateDirectory returns for "\Logs". The two shorter
 * method-and-time overloads forward to the four-argument one, and each file write opens, appends
 * to and closes the file within the call.
 */
using System;
using System.Diagnostics;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class LogHelper
	{
        private static SelsaRo.U8.Framework.Log.U8Log CreateLogger(string fullTypeName, string methodName)
        {
            // The logger name is a plain concatenation with no separator, for example "Ns.Type"
            // and "Run" give "Ns.TypeRun".
            return new SelsaRo.U8.Framework.Log.U8Log(fullTypeName + methodName);
        }

        private static string InitDACLogPath()
        {
            // The path is rebuilt on every write, by joining the directory result with
            // "\DACLog.txt".
            return DACHandler.CreateDirectory(@"\Logs") + @"\DACLog.txt";
        }


        internal static void LogUponDebugEnabled(string fullTypeName, string methodName, params object[] list)
        {
            SelsaRo.U8.Framework.Log.U8Log logger = LogHelper.CreateLogger(fullTypeName, methodName);

            // Each item in list becomes a separate debug entry through ToString, so a null item
            // throws NullReferenceException when debug is enabled.
            if (logger.IsDebugEnabled)
            {
                foreach (object obj in list)
                {
                    logger.Debug(obj.ToString());
                }
            }  
        }

        internal static void LogUponErrorEnabled(string fullTypeName, string methodName, params object[] list)
        {
            SelsaRo.U8.Framework.Log.U8Log logger = LogHelper.CreateLogger(fullTypeName, methodName);

            if (logger.IsErrorEnabled)
            {
                foreach (object obj in list)
                {
                    logger.Error(obj.ToString());
                }
            }
        }


        internal static void WriteLog(string method, DateTime now, Exception expception)
        {
            WriteLog(method, now, "", expception);
        }

        internal static void WriteLog(string method, DateTime now, string message)
        {
            WriteLog(method, now, message, null);
        }

        /// <summary>
        /// Stamps the line with the current time rather than a passed-in time, and formats the
        /// duration in seconds, so 1.5 seconds is written as "1.5(s)" ahead of the file name and
        /// message.
        /// </summary>
        internal static void WriteLog(string logFileName, string message, TimeSpan duration)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(InitDACLogPath());
            string duration2 = duration.TotalSeconds.ToString() + "(s)";
            using (System.IO.StreamWriter writer = file.AppendText())
            {
                writer.Write(System.DateTime.Now.ToLongTimeString());
                writer.Write("\t>>");
                writer.Write(duration2);
                writer.Write("\t\t>>");
                writer.Write(logFileName);
                writer.Write("\t\t>>");
                writer.Write(message);
                writer.WriteLine();
            }
        }

        internal static void WriteLog(string method, DateTime now, string message, Exception expception)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(InitDACLogPath());

            using (System.IO.StreamWriter writer = file.AppendText())
            {
                writer.Write(now.ToLongTimeString());
                writer.Write("\t>>");
                writer.Write(method);
                writer.Write("\t>>");
                // With an exception, its Message follows " >> ". The exception-only overload
                // passes an empty message, so such a line ends in " >> " followed by the exception
                // text.
                if (expception == null)
                {
                    writer.Write(message);
                }
                else
                {
                    writer.Write(message + " >> " + expception.Message);
                }

                writer.WriteLine();
            }
        }
	}
}
