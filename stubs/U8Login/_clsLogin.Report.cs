// Stand-in for the U8Login COM dispatch interface _clsLogin: the member the report designer reads.
namespace U8Login
{
	public partial interface _clsLogin
	{
		/// <summary>The login (business) date.</summary>
		System.DateTime CurDate { get; }
	}
}
