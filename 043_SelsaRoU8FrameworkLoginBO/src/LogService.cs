/*
 * Sends the sign-in service's error and info messages to a single U8Log, created once per process
 * for the named logger.
 */
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>The sign-in service's log (logger SelsaRo.U8.Framework.Login.BO).</summary>
    internal class LogService
    {
        private static readonly U8Log log = new U8Log("SelsaRo.U8.Framework.Login.BO");

        public static void WriteError(string message)
        {
            log.Error(message);
        }

        public static void WriteInfo(string message)
        {
            log.Info(message);
        }
    }
}
