/*
 * Static lookups of localized resource text through the shared ResourceService.Instance, for plain
 * text and for SQL script text, falling back to the key itself when the service returns null.
 * Before each lookup the code sets the instance's bReplaceTradeVar flag; the bool overloads clear
 * it for non-trade resources and set it back to true afterwards, so true is the state left between
 * calls.
 */
namespace SelsaRo.U8.Framework.Resource
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// 资源操作辅助类
	/// </summary>
	[ComVisible(false)]
	public class ResourceHelper
	{
		/// <summary>
		/// 不希望被实例化
		/// </summary>
		private ResourceHelper()
		{ }

		/// <summary>
		/// 返回指定语言的资源
		/// </summary>
		/// <param name="key">资源键</param>
		/// <param name="cultureName">区域名，如"zh-CN"</param>
		/// <remarks>根据指定的语言，返回对应的资源文本，如果指定的语言不存在，则返回key值</remarks>
		/// <returns>资源文本,如果资源文本为null，则返回key值</returns>
		public static string GetString(string key, string cultureName)
		{
            // The two-argument overloads force trade-variable replacement on, whatever an earlier
            // caller left in the flag.
            ResourceService.Instance.bReplaceTradeVar = true;
			string result = ResourceService.Instance.GetString(key, cultureName);


			// A missing entry yields the key: key "A.B" with no text returns "A.B".
			if (result == null) return key;
			else return result;
		}

        public static string GetString(string key, string cultureName, bool bIsTradeRes)
        {
            // When bIsTradeRes is true the flag is left as found, not set.
            if (!bIsTradeRes)
            {
                ResourceService.Instance.bReplaceTradeVar = false;
            }
            string result = ResourceService.Instance.GetString(key, cultureName);

            // Whether cleared here or already false, the flag is set back to true after the
            // lookup.
            if (!ResourceService.Instance.bReplaceTradeVar)
            {
                ResourceService.Instance.bReplaceTradeVar = true;//restore flag
            }

            if (result == null) return key;
            else return result;
        }

		/// <summary>
		/// 返回默认语言的资源
		/// </summary>
		/// <param name="key">资源键</param>
		/// <returns>默认语言的资源文本,如果资源文本为null，则返回key值</returns>
		public static string GetString(string key)
		{
			return GetString(key, DefaultCultureName);
		}
    
		/// <summary>
		/// 默认语言区域
		/// </summary>
		public static string DefaultCultureName
		{
			get
			{
				return LocalService.DefaultCultureName;
			}
		}
		/// <summary>
		/// 返回指定语言的资源
		/// </summary>
		/// <param name="key">资源键</param>
		/// <param name="cultureName">区域名，如"zh-CN"</param>
		/// <remarks>根据指定的语言，返回对应的资源文本，如果指定的语言不存在，则返回key值</remarks>
		/// <returns>资源文本,如果资源文本为null，则返回key值</returns>
		public static string GetStringForSQL(string key, string cultureName)
		{
			ResourceService.Instance.bReplaceTradeVar = true;
			// Same steps as GetString, but reading the SQL-script form of the text.
			string result = ResourceService.Instance.GetStringForSQLScript(key, cultureName);


			if (result == null) return key;
			else return result;
		}

        public static string GetStringForSQL(string key, string cultureName, bool bIsTradeRes)
        {
            if (!bIsTradeRes)
            {
                ResourceService.Instance.bReplaceTradeVar = false;
            }
            string result = ResourceService.Instance.GetStringForSQLScript(key, cultureName);

            if (!ResourceService.Instance.bReplaceTradeVar)
            {
                ResourceService.Instance.bReplaceTradeVar = true;//restore flag
            }

            if (result == null) return key;
            else return result;
        }

		/// <summary>
		/// 返回默认语言的资源
		/// </summary>
		/// <param name="key">资源键</param>
		/// <returns>默认语言的资源文本,如果资源文本为null，则返回key值</returns>
		public static string GetStringForSQL(string key)
		{
			return GetStringForSQL(key, DefaultCultureName);
		}
	}
}
