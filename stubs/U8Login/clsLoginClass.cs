// Stand-in for the U8Login COM class clsLoginClass: holds what a portal login sets; no portal runs here.
namespace U8Login
{
	public partial class clsLoginClass : clsLogin
	{
		private string serial = "";

		public string cSerial
		{
			get { return serial; }
			set { serial = value ?? ""; }
		}
	}
}
