// Stand-in for the U8Login COM dispatch interface _clsLogin: the member the EX filter reads.
namespace U8Login
{
	public partial interface _clsLogin
	{
		/// <summary>The signed-in operator's code.</summary>
		string cUserId { get; }
	}
}
