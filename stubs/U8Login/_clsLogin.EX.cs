// Stand-in for the U8Login COM dispatch interface _clsLogin: the members the EX filter and client read.
namespace U8Login
{
	public partial interface _clsLogin
	{
		/// <summary>The signed-in operator's code.</summary>
		string cUserId { get; }

		/// <summary>The signed-in operator's name.</summary>
		string cUserName { get; }
	}
}
