// Stand-in for the U8Login COM dispatch interface _clsLogin (the portal's login object), as the budget system reads it.
namespace U8Login
{
	public partial interface _clsLogin
	{
		/// <summary>The name of the signed-in account.</summary>
		string cAccName { get; }

		void ShutDown();
	}
}
