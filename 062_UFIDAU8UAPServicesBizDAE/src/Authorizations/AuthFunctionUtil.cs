/*
 * Builds a new Hashtable on each call that maps five one-letter function codes to their Chinese
 * display labels.
 */
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.Authorizations
{
	public class AuthFunctionUtil
	{
		public static Hashtable GetAuthFunctionInfos()
		{
			Hashtable functions = new Hashtable();

			functions["R"] = "查询/查账";
			functions["W"] = "删改/录入/制单";
			functions["V"] = "审核";
			functions["U"] = "弃审";
			functions["C"] = "关闭";

			return functions;
		}
	}
}
