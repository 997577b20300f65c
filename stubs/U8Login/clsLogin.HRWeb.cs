// Stand-in for the U8Login COM interface clsLogin: the member the HR self-service test page reads.
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>Whether the signed-in operator is the system administrator.</summary>
		bool IsAdmin { get; }
	}
}
