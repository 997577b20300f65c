// Stand-in for the U8Login COM interface clsLogin: the members the UI platform (BizDAE queries) reads.
namespace U8Login
{
	public partial interface clsLogin
	{
		/// <summary>The signed-in operator's code.</summary>
		string cUserId { get; }

		/// <summary>The login (business) date.</summary>
		System.DateTime CurDate { get; }

		/// <summary>The language of the session, e.g. zh-CN.</summary>
		string LanguageRegion { get; }
	}
}
