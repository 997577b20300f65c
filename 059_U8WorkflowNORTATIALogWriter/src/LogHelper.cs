using System.IO;
using System.Web;

namespace U8Workflow.NORTATIA.LogWriter {
	public class LogHelper {

    public static void WriterLog(string msg)
    {
        // Needs a live HttpContext; "bin" resolves from the application root.
        string logPath = Path.Combine(System.Web.HttpContext.Current.Server.MapPath("~/bin"), "Log.txt");
        // Creates the file if absent; no newline is added between messages.
        System.IO.File.AppendAllText(logPath, msg);
    }

	}
}
