/*
 * Carries an event ID and a data string, both set at construction and exposed read-only.
 */
using System;
using System.Web;
using System.Web.Security;


namespace SELSARO.SYDAFEN.Common.Util
{
	public class UserServerEventArgs: EventArgs
	{
		private readonly string strID;
		private readonly string  strData;
		public UserServerEventArgs(string id,string data)
		{
			strID = id;
			strData = data;
		}
		public String EventID
		{
			get
			{
				return strID;
			}
		}
		public String EventData
		{
			get
			{
				return strData;
			}
		}
	}
}
