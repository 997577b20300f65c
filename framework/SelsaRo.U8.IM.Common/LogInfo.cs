using System.Diagnostics;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>The IM trace log: the steps of saving, submitting and workflow calls.</summary>
    public class LogInfo
    {
        public static void Log(string info)
        {
            Trace.WriteLine(info, "SelsaRo.U8.IM");
        }
    }
}
