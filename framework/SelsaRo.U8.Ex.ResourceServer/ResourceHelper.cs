namespace SelsaRo.U8.Ex.ResourceServer
{
    /// <summary>The text of a resource id in the session's language; the id itself when there is none.</summary>
    public static partial class ResourceHelper
    {
        public static string GetString(string key)
        {
            return SelsaRo.U8.Framework.Resource.ResourceHelper.GetString(key);
        }

        /// <summary>The text of a resource id with its {0}, {1}... filled in.</summary>
        public static string GetString(string key, params object[] args)
        {
            return string.Format(GetString(key), args);
        }
    }
}
