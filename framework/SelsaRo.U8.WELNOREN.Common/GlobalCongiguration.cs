using System.Configuration;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Program-wide switches from the program's settings (appSettings).</summary>
    public sealed class GlobalCongiguration
    {
        private GlobalCongiguration() { }

        /// <summary>Whether screens trace every exception they show (appSettings ShowExceptionEnabled = true).</summary>
        public static bool ShowExceptionEnabled
        {
            get { return "true".Equals(ConfigurationManager.AppSettings["ShowExceptionEnabled"], System.StringComparison.OrdinalIgnoreCase); }
        }
    }
}
