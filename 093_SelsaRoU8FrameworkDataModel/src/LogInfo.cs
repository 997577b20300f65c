using System;


namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    class LogInfo
    {
        /// <summary>
        /// The filename
        /// </summary>
        internal static string filename = @"c:\LOG.TXT";

        /// <summary>
        /// The pre time
        /// </summary>
        private static DateTime preTime = DateTime.MinValue;

        /// <summary>
        /// Gets the pre time.
        /// </summary>
        /// <param name="curTime">当前时间</param>
        /// <returns></returns>
        private static DateTime GetPreTime(DateTime curTime)
        {
            // The first call fixes preTime, and every later call returns that first time.
            if (preTime == DateTime.MinValue)
            { preTime = curTime; }
            return preTime;
        }

        /// <summary>
        /// Logs the specified info .
        /// </summary>
        /// <param name="info">The info .</param>
        internal static void Log(string info)
        {
            // This returns at once, so nothing is ever written to the file named above.
            return;
        }

        /// <summary>
        /// Logs the test.
        /// </summary>
        /// <param name="info">The info.</param>
        internal static void LogTest(string info)
        {
            // This also returns at once and records nothing.
            return;
        }
    }
}
