// Stand-in for Win32Security's SECURITY_INFORMATION: which parts of a security descriptor to read.
namespace Microsoft.Win32.Security
{
	public enum SECURITY_INFORMATION : uint
	{
		DACL_SECURITY_INFORMATION = 4
	}
}
