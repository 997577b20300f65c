// Stand-in for the U8Login COM interface clsLogin: the member the export-sales login cache calls.
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>Closes the login's session.</summary>
		void ShutDown();
	}
}
