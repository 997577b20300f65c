// Stand-in for the portal's sign-in record, which the portal keeps in the web session as "LoginInfo" for the
// applications it hosts: who signed in, to which account and year, the account database, and the sign-in itself.
using System;
using SelsaRo.U8.Framework.Login.UI;

namespace U8Portal.Security
{
	[Serializable]
	public partial class PortalLoginInfo
	{
		public string UserID;
		public string UserName;
		public string AccID;
		public string Year;
		public string LoginDate;

		/// <summary>The account database, as a SqlClient connection string.</summary>
		public string UFDataConnString;

		/// <summary>The portal's sign-in (its token reaches the product's components).</summary>
		[NonSerialized]
		public clsLogin Login;
	}
}
