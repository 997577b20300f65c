/*
 * Four UI task endpoints, each casting the bound _DPObject to IMPCommand and calling the matching
 * command. Each returns "OK" on success. On any exception it passes the exception to
 * _PushException and returns "Error".
 */
using System;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.WELNOREN.DP
{
	public class MPUIPController : UIPController
	{
		public MPUIPController()
		{}

		[SelsaRo.U8.Framework.UIProcess.Task("MPSetRLS")]
		public string MPSetRLS()
		{
			try
			{
				((IMPCommand)this._DPObject).MPSetRLS();
				return("OK");
			}
			catch(Exception Ex)
			{
				this._PushException(Ex);
			}
			return("Error");
		}

		[SelsaRo.U8.Framework.UIProcess.Task("MPSetDCL")]
		public string MPSetDCL()
		{
			try
			{
				((IMPCommand)this._DPObject).MPSetDCL();
				return("OK");
			}
			catch(Exception Ex)
			{
				this._PushException(Ex);
			}
			return("Error");
		}

		[SelsaRo.U8.Framework.UIProcess.Task("MPSetUNR")]
		public string MPSetUNR()
		{
			try
			{
				((IMPCommand)this._DPObject).MPSetUNR();
				return("OK");
			}
			catch(Exception Ex)
			{
				this._PushException(Ex);
			}
			return("Error");
		}

		[SelsaRo.U8.Framework.UIProcess.Task("MPSetUNC")]
		public string MPSetUNC()
		{
			try
			{
				((IMPCommand)this._DPObject).MPSetUNC();
				return("OK");
			}
			catch(Exception Ex)
			{
				this._PushException(Ex);
			}
			return("Error");
		}
	}
}
