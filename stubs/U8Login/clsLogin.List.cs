// Stand-in for the U8Login COM interface clsLogin: the members the general list's print settings read.
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>The name of the signed-in account.</summary>
		string cAccName { get; }

		/// <summary>The application server of the login.</summary>
		string cServer { get; }
	}
}
