/*
 * Reads the AccessFlags of the IIS default site's root and tests two of its bits; a failed read is
 * logged and leaves the check unmet.
 */
using System;
using System.DirectoryServices;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 虚拟目录权限的检测：经 ADSI 读本机 IIS 默认网站根目录的访问权限，须可读并可执行脚本。
	/// </summary>
	public class ADSICheck : AbstractCheck
	{
		private const int AccessRead = 1;
		private const int AccessScript = 512;

		public ADSICheck(string title)
		{
			this.title = title;
			checkCategory = Category.AppSrv;
			todoString = ResourceAccess.GetString("请在IIS中允许默认网站读取和执行脚本");
		}

		public override void Check()
		{
			// Cleared first, so any exception below leaves the check unmet.
			isConform = false;
			try
			{
				using (DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/1/Root"))
				{
					int flags = Convert.ToInt32(root.Properties["AccessFlags"].Value);
					isInstalled = true;
					// Both bits must be set: flags 513 passes, while flags 1 fails for lacking
					// script access.
					isConform = (flags & AccessRead) != 0 && (flags & AccessScript) != 0;
					resultString = isConform ? ResourceAccess.GetString("虚拟目录权限设置正确") : ResourceAccess.GetString("虚拟目录权限设置错误");
				}
			}
			catch (Exception e)
			{
				log.Error("adsi: " + e.Message);
				resultString = ResourceAccess.GetString("无法读取IIS虚拟目录") + ": " + e.Message;
			}
		}
	}
}
