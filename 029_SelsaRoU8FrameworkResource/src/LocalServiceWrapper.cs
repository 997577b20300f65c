/*
 * Exposes the static LocalService locale calls to COM clients through a creatable class with a
 * fixed Guid and dual interface; each method passes its argument or result through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// Summary description for LocalServiceWrapper.
	/// </summary>
	[Guid("7AA28C2E-D079-4d71-9CE8-724B4C498F51"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class LocalServiceWrapper
	{
		public LocalServiceWrapper()
		{ }
		
		public void SetProcessLocalID(string localID)
		{
			LocalService.SetProcessLocalID(localID);
		}
		
		public void SetThreadLocalID(string localID)
		{
			LocalService.SetThreadLocalID(localID);
		}
		
		public string GetLocalID()
		{
			return LocalService.GetLocalID();
		}
	}
}
