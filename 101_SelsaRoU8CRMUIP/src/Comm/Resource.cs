/*
 * Fetches user-facing text by name from the resource broker in the current user's language, looked
 * up again on each property read.
 */
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP.Comm
{
    /// <summary>
    /// 界面的提示文字：按名称向资源服务取当前用户语言的文字。
    /// </summary>
    public class Resource
    {
        private Resource()
        {
        }

        /// <summary>
        /// 没有查到活动时的提示。
        /// </summary>
        public static string ACTISNULL
        {
            get { return SelsaRo.U8.CRM.Common.ResourceBroker.GetResource("ACTISNULL", null, User.Instance().LanguageID); }
        }
    }
}
