using System;

namespace  SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// SystemBase 
	/// </summary>
	public class SystemBase : MarshalByRefObject
	{
		/// <summary>
		/// Only the connection string is held; every facade opens its own access objects from it
		/// per call, so no connection outlives a method.
		/// </summary>
		string AccConnStr;
	
		public SystemBase(string AccConnStr)
		{
			this.AccConnStr = AccConnStr;
		}
		/// <summary>
		/// GetAccConnStr Method
		/// </summary>
		public string GetAccConnStr()
		{
			return AccConnStr;
		}
	}
}
