/*
 * Abstract base for the public entry classes. Its static constructor runs once, before the type is
 * first used. It registers all logs through a log manager taken from the application context, and
 * traces and rethrows any failure.
 */
using System;
using System.Resources;

using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// Summary description for BaseDTFAPI.
	/// </summary>
	public abstract class BaseDTFAPI
	{
		protected BaseDTFAPI()
		{
		}

		#region AA

		static BaseDTFAPI()
		{
			try
			{
				((SelsaRo.U8.WELNOREN.Base.IU8MLogManager)UFIDA.U8.WELNOREN.AppContext.Instance.GetObject("WELNORENLogManager")).RegisteAllToLog();
			}
			catch (Exception e)
			{
				Utils.TraceWriteException(e, "BaseDTFAPI Static Constructor! ");
				throw;
			}
		}
		#endregion
	}
}
