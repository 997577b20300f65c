using System;
using System.IO;

namespace UFIDA.U8.UAP.UI.Runtime.BusinessObject.Comm
{
    /// <summary>The UI platform runtime's log: UAPRuntime.log in the temporary folder, one timed line per entry.</summary>
    public class LogHelper
    {
        private static readonly object _lock = new object();

        public static void WriteInfo(string text)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "UAPRuntime.log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss} INFO {1}{2}", DateTime.Now, text, Environment.NewLine));
            }
        }
    }
}
