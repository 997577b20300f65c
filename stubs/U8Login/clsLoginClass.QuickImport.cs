// Stand-in for the U8Login COM class clsLoginClass: the members the quick import calls. Login signs the login in to a
// sub-system (the first argument) with account, year, user, password, date, server and serial; an argument left empty
// takes the value of the session ConstructLogin took, and without a session it refuses. UfMetaName is the connection to
// the account's metadata database (UFMeta_<account>), on the server of its data database (UfDbName).
using System.Text.RegularExpressions;

namespace U8Login
{
	public partial class clsLoginClass
	{
		public string UfMetaName
		{
			get { return Regex.Replace(ufDbName, "initial catalog=[^;]*", "Initial Catalog=UFMeta_" + accId, RegexOptions.IgnoreCase); }
		}

		public bool Login(ref string subId, ref string accId, ref string year, ref string userId, ref string password,
			ref string date, ref string server, ref string serial)
		{
			if (ufDbName == "")
			{
				shareString = "没有登录的会话。";
				return false;
			}
			if (accId == "") accId = this.accId;
			if (year == "") year = this.year;
			if (userId == "") userId = cUserId;
			if (password == "") password = userPassword;
			if (date == "") date = CurDate.ToString("yyyy-MM-dd");
			if (server == "") server = serverName;
			if (serial == "") serial = cSerial;
			shareString = "";
			return true;
		}
	}
}
