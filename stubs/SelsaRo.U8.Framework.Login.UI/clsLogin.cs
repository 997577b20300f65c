// Stand-in for the portal sign-in and licence service: no portal or licence server runs here.
// login records the session it is given (plain sign-in stand-in); SubLogin, the module's licence
// check, always refuses.
using System.Collections;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin
	{
		private string errDescript = "";
		private UserData userData;

		/// <summary>The last error, "" when the last call succeeded.</summary>
		public string ErrDescript
		{
			get { return errDescript; }
		}

		/// <summary>
		/// Signs in to a data source "source@account" (or "account") for a sub-system; the account
		/// connection is built from the server and the account of that year: the year of the date
		/// "yyyy-MM-dd", or the one named after it ("date@year", the date may be empty).
		/// </summary>
		public bool login(string subId, string userId, string password, string appServer, string operDate, string dataSource, string serial)
		{
			errDescript = "";
			string account = dataSource == null ? "" : dataSource.Substring(dataSource.IndexOf('@') + 1);
			string[] dates = (operDate ?? "").Split('@');
			string year = dates.Length > 1 && dates[1].Length != 0 ? dates[1] : dates[0].Length >= 4 ? dates[0].Substring(0, 4) : "";
			userData = new UserData();
			userData.cSubID = subId;
			userData.UserId = userId;
			userData.Password = password;
			userData.AppServer = appServer;
			userData.operDate = operDate;
			userData.DataSource = dataSource;
			userData.AccID = account;
			userData.iYear = year;
			userData.AppServerSerial = serial;
			userData.ConnString = "Provider=SQLOLEDB;Data Source=" + appServer + ";User ID=" + userId + ";Password=" + password
				+ ";Initial Catalog=UFDATA_" + account + "_" + year + ";";
			// the platform's (DAC) database beside the account's, as the sign-in service gives it
			userData.SecondConnString = new Hashtable();
			userData.SecondConnString["DAC"] = Regex.Replace(userData.ConnString, "initial catalog=[^;]*", "Initial Catalog=SQLFramework", RegexOptions.IgnoreCase);
			return true;
		}

		/// <summary>The module's licence check: refused, as no licence server can be reached.</summary>
		public ProductContext SubLogin(string subId)
		{
			errDescript = "licence for " + subId + " refused: no licence server";
			return null;
		}

		public UserData GetLoginInfo()
		{
			return userData;
		}

		public void ShutDown()
		{
			userData = null;
		}
	}
}
