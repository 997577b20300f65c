/*
 * Exposes ResourceHelper lookups to COM clients; the two-argument calls used here turn
 * trade-variable replacement on before each lookup and return the key when no text is found.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// Summary description for ResourceHelperWrapper.
	/// </summary>
	[Guid("DC69D6CF-466E-4486-A5FD-1099A4D6C08B"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResourceHelperWrapper
	{
		public ResourceHelperWrapper()
		{ }
		
		public string GetStringA(string key)
		{
			return ResourceHelper.GetString(key);
		}

		public string GetStringB(string key, string lang)
		{
			return ResourceHelper.GetString(key, lang);
		}
		public string GetStringForSQL(string key, string lang) 
		{
			return ResourceHelper.GetStringForSQL(key, lang);
		}
	}
}
