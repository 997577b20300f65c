using System;
using System.IO;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// The message center's log: MTC.log in the temporary folder, one timed line per entry.
    /// </summary>
    public class LogWriter
    {
        private static readonly object _lock = new object();

        public static void WriteLog(string text)
        {
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(Path.GetTempPath(), "MTC.log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, text, Environment.NewLine));
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
