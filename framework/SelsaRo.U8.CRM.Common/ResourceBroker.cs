using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>The CRM's texts: a resource key looked up in the resource service, its placeholders filled with args.</summary>
    public class ResourceBroker
    {
        private ResourceBroker()
        {
        }

        /// <summary>The text of key in the language (e.g. "zh-CN"); the key itself when the service has none.</summary>
        public static string GetResource(string key, object[] args, string language)
        {
            if (key == null)
            {
                return null;
            }
            string text = language == null || language.Trim().Length == 0
                ? ResourceHelper.GetString(key)
                : ResourceHelper.GetString(key, language);
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(text, args);
                }
                catch (System.FormatException)
                {
                }
            }
            return text;
        }

        public static string GetResource(string key, string language)
        {
            return GetResource(key, null, language);
        }
    }
}
