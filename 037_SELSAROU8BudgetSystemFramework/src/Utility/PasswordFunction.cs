/*
 * GetMemoryStore passes the given string, together with a fixed key, to
 * MailPasswordCryptography.getMemoryStore and returns that call's result. The class also declares
 * the CommEncode and CommDecode entry points of SecuComm.dll.
 */
using System.Runtime.InteropServices;
using System.Text;
using ufida.Mail.SyncClient;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
	public class PasswordFunction
	{
		#region inner function
		[DllImport("SecuComm.dll", CharSet = CharSet.Auto)]
		private static extern bool CommEncode([MarshalAs(UnmanagedType.LPStr)]string cSrc, [MarshalAs(UnmanagedType.LPStr)]StringBuilder cTar);
		[DllImport("SecuComm.dll", CharSet = CharSet.Auto)]
		private static extern bool CommDecode([MarshalAs(UnmanagedType.LPStr)]string cSrc, [MarshalAs(UnmanagedType.LPStr)]StringBuilder cTar);
		#endregion
		#region private function
		public static string GetMemoryStore(string str)
		{
			MailPasswordCryptography mailPasswordCryptography = new MailPasswordCryptography();
			return  mailPasswordCryptography.getMemoryStore("<CRYPTO_KEY>",str);
		}
		#endregion
	}
}
