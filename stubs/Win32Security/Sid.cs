// Stand-in for Win32Security's Sid: an account's security identifier. Only the built-in accounts have a
// SID on this system, so other names are refused.
using System;

namespace Microsoft.Win32.Security
{
	public partial class Sid
	{
		private readonly string sidString;

		public Sid(string accountName)
		{
			switch ((accountName ?? "").ToLowerInvariant())
			{
				case "everyone":
					sidString = "S-1-1-0";
					break;
				case "administrators":
					sidString = "S-1-5-32-544";
					break;
				case "users":
					sidString = "S-1-5-32-545";
					break;
				default:
					throw new ArgumentException("No Windows account named '" + accountName + "' on this system.");
			}
		}

		public string SidString
		{
			get { return sidString; }
		}
	}
}
