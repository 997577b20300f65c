// Stand-in for the U8Login COM class clsLoginClass: the members the UI platform reads, set when a host signs in.
namespace U8Login
{
	public partial class clsLoginClass
	{
		private string userId = "";
		private System.DateTime curDate = System.DateTime.Today;
		private string languageRegion = "zh-CN";

		public string cUserId
		{
			get { return userId; }
			set { userId = value ?? ""; }
		}

		public System.DateTime CurDate
		{
			get { return curDate; }
			set { curDate = value; }
		}

		public string LanguageRegion
		{
			get { return languageRegion; }
			set { languageRegion = value ?? ""; }
		}
	}
}
