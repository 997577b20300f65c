using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>Sign-in's texts, from the resource service in the thread's language (the id itself when it has none).</summary>
    internal class U8ResService
    {
        public static string GetResStringEx(string resourceId)
        {
            return ResourceHelper.GetString(resourceId);
        }

        public static string GetResFormatStringEx(string resourceId, object[] args)
        {
            return string.Format(GetResStringEx(resourceId), args);
        }
    }
}
