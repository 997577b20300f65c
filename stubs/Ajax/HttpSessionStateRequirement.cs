// Stand-in for Ajax.NET's session requirement of an Ajax method.
namespace Ajax
{
	public enum HttpSessionStateRequirement
	{
		None,
		Read,
		ReadWrite
	}
}
