// Stand-in for the U8Login COM interface clsLogin (the portal's login object).
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>The serial number of the portal login.</summary>
		string cSerial { get; set; }
	}
}
