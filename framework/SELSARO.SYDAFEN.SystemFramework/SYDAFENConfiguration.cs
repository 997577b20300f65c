using System.Configuration;

namespace SELSARO.SYDAFEN.Common
{
	/// <summary>The consolidated statements settings, read from the appSettings of web.config (keys SYDAFEN.*).</summary>
	public class SYDAFENConfiguration
	{
		private static string Setting(string key, string defaultValue)
		{
			string value = ConfigurationManager.AppSettings["SYDAFEN." + key];
			return value == null ? defaultValue : value;
		}

		public static string ConnectionString
		{
			get { return Setting("ConnectionString", ""); }
		}

		/// <summary>"On" sends errors to the error page.</summary>
		public static string ErrorMode
		{
			get { return Setting("ErrorMode", "On"); }
		}

		public static string ErrorPage
		{
			get { return Setting("ErrorPage", "WebError.aspx"); }
		}

		public static bool EnableSsl
		{
			get { return bool.Parse(Setting("EnableSsl", "false")); }
		}

		/// <summary>Above this many characters a draft is compressed before it is sent.</summary>
		public static long CompressThreshold
		{
			get { return long.Parse(Setting("CompressThreshold", "102400")); }
		}

		public static string SystemAdministratorCode
		{
			get { return Setting("SystemAdministratorCode", "admin"); }
		}

		/// <summary>The account the web application signs in to the back end with.</summary>
		public static string BackgroundLoginUser
		{
			get { return Setting("BackgroundLoginUser", ""); }
		}

		public static string BackgroundLoginPassword
		{
			get { return Setting("BackgroundLoginPassword", ""); }
		}
	}
}
