using System.Globalization;
using System.Threading;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>Sets the thread's language to the session's (e.g. zh-CN), so that texts and formats follow it.</summary>
    internal class U8CultureInfoX
    {
        public static void SetThreadCulture(string languageId)
        {
            if (string.IsNullOrEmpty(languageId))
            {
                return;
            }
            CultureInfo culture = new CultureInfo(languageId);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
