using System;
using System.IO;

namespace UFIDA.U8.UAP.Services.ReportResource
{
    /// <summary>
    /// A named log of the report services: each entry is a line with its time and level appended to
    /// Log/&lt;name&gt;.log in the program's folder. Close ends the writing.
    /// </summary>
    public class Logger
    {
        private readonly StreamWriter _writer;

        private Logger(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            _writer = new StreamWriter(path, true);
        }

        public static Logger GetLogger(string name)
        {
            return new Logger(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), name + ".log"));
        }

        public void Info(string message)
        {
            _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " INFO " + message);
        }

        public void Close()
        {
            _writer.Close();
        }
    }
}
