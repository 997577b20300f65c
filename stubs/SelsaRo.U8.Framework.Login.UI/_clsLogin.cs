// Stand-in for the sign-in service's COM interface _clsLogin (the dispatch interface of clsLogin), as the IM workflow plug-ins take it.
namespace SelsaRo.U8.Framework.Login.UI
{
	public partial interface _clsLogin
	{
		string userToken { get; }
	}
}
