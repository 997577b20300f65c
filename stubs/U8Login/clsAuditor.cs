// Stand-in for the U8Login COM interface clsAuditor: who signs off under the login.
namespace U8Login
{
	public partial interface clsAuditor
	{
		string AuditorId { get; }
	}
}
