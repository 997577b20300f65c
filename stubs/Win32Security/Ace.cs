// Stand-in for Win32Security's Ace: one access control entry, the account and the rights it is given.
namespace Microsoft.Win32.Security
{
	public partial class Ace
	{
		public Sid Sid { get; private set; }

		public AccessType AccessType { get; private set; }
	}
}
