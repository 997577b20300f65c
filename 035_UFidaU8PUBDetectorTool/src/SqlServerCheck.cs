/*
 * Reads CurrentVersion from the registry key that the subclass supplies. A missing key keeps the
 * constructor's install hint and the not-installed state. An empty value means not installed and
 * not conforming.
 */
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 一个版本的 SQL Server 的检测：注册表中该版本的 CurrentVersion。
	/// </summary>
	public abstract class SqlServerCheck : AbstractCheck
	{
		private string versionKey;

		protected SqlServerCheck(string name, string versionKey)
		{
			this.versionKey = versionKey;
			title = name;
			todoString = ResourceAccess.GetString("安装") + " " + name;
			checkCategory = Category.DataSrv;
		}

		public override void Check()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(versionKey);
			if (key == null)
				return;
			string version = (string)key.GetValue("CurrentVersion", "");
			key.Close();
			isInstalled = isConform = version != "";
			resultString = title + " " + version;
		}
	}
}
