/*
 * Gives COM clients the ResourceFormatter lookups and SOAP formatting, with A variants for the
 * default culture and B variants for an explicit one.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// Summary description for ResourceFormatterWrapper.
	/// </summary>
	[Guid("1632B126-CC90-4105-A9E3-0E845398583F"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResourceFormatterWrapper
	{
		public ResourceFormatterWrapper()
		{ }

		/// <summary>
		/// The ref string[] is passed on as the params object[] itself, by array covariance, so
		/// each element becomes one format argument; the array is not changed.
		/// </summary>
		public string GetStringA(string key, ref string[] args)
		{
			return ResourceFormatter.GetString(key, args);
		}
		
                                  
		public string GetStringB(string key, ref string[] args, string lang)
		{
			return ResourceFormatter.GetString(key, args, lang);
		}
		public string FormatResourceSoapA(string soapString)
		{
			return ResourceFormatter.FormatSoap(soapString);
		}
		
		public string FormatResourceSoapB(string soapString, string lang)
		{
			return ResourceFormatter.FormatSoap(soapString, lang);
		}
	}
}
