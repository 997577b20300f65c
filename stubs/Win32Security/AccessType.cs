// Stand-in for Win32Security's AccessType: the Windows access mask bits.
using System;

namespace Microsoft.Win32.Security
{
	[Flags]
	public enum AccessType : uint
	{
		DELETE = 0x00010000,
		READ_CONTROL = 0x00020000,
		SYNCHRONIZE = 0x00100000,
		GENERIC_READ = 0x80000000
	}
}
