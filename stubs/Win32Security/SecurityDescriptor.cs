// Stand-in for Win32Security's SecurityDescriptor: the security descriptor of a file. This system keeps
// no Windows security descriptors, so GetFileSecurity refuses with PlatformNotSupportedException.
using System;
using System.Collections.Generic;

namespace Microsoft.Win32.Security
{
	public partial class SecurityDescriptor : IDisposable
	{
		private readonly List<Ace> dacl = new List<Ace>();

		public static SecurityDescriptor GetFileSecurity(string fileName, SECURITY_INFORMATION securityInformation)
		{
			throw new PlatformNotSupportedException("No Windows security descriptor for " + fileName + " on this system.");
		}

		/// <summary>The access control entries of the descriptor, in order.</summary>
		public IEnumerable<Ace> Dacl
		{
			get { return dacl; }
		}

		public void Dispose()
		{
		}
	}
}
