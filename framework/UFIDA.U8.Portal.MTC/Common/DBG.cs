using System.Diagnostics;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>Debug traces of the message center.</summary>
    public class DBG
    {
        public static void DbgTrace(string text)
        {
            Trace.WriteLine(text, "MTC");
        }
    }
}
