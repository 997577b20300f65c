// Helpers of the budget pages (class of SELSARO.U8.Budget.Web.Common, missing from the repo; written from
// its callers): request parameters that the client sends Base64-encoded.
using System;
using System.Text;

namespace SELSARO.U8.Budget.Web.Common
{
	public class PageEnhance
	{
		/// <summary>
		/// Base64 编码的 UTF-8 文字还原
		/// </summary>
		public static string Base64Decode(string value)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(value));
		}
	}
}
