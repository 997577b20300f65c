/*
 * Reads MajorVersion under the InetStp key. A missing key returns with the constructor's defaults:
 * not installed, not conforming, and the install hint set.
 */
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// IIS 版本的检测：注册表 SOFTWARE\Microsoft\InetStp 的 MajorVersion，须 IIS 5 或更高。
	/// </summary>
	public class IISCheck : AbstractCheck
	{
		public IISCheck()
		{
			title = "IIS";
			detial = "IIS 5, IIS 6";
			todoString = ResourceAccess.GetString("请安装IIS");
			warningString = ResourceAccess.GetString("不能使用BS客户端");
			checkCategory = Category.AppSrv;
		}

		public override void Check()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp");
			if (key == null)
				return;
			// A missing value reads as 0, which counts as installed but not conforming.
			int major = System.Convert.ToInt32(key.GetValue("MajorVersion", 0));
			key.Close();
			isInstalled = true;
			resultString = "IIS " + major;
			isConform = major >= 5;
		}
	}
}
