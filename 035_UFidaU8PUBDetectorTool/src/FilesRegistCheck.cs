/*
 * Counts the MainForm type as registered when HKEY_CLASSES_ROOT has a key named after its full
 * type name followed by \CLSID. Otherwise it names the assembly's dll in a regasm hint.
 */
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 组件注册的检测：本检测工具的 COM 类（MainForm）是否已注册。
	/// </summary>
	public class FilesRegistCheck : AbstractCheck
	{
		public FilesRegistCheck(string title)
		{
			this.title = title;
			checkCategory = Category.Common;
		}

		public override void Check()
		{
			string progId = typeof(MainForm).FullName;
			RegistryKey key = Registry.ClassesRoot.OpenSubKey(progId + "\\CLSID");
			// Installed and conforming mean the same thing here: the key exists.
			isInstalled = isConform = key != null;
			if (isConform)
			{
				resultString = ResourceAccess.GetString("组件已注册");
				key.Close();
			}
			else
			{
				resultString = ResourceAccess.GetString("组件没有注册");
				todoString = string.Format(ResourceAccess.GetString("请用regasm注册{0}"), typeof(MainForm).Assembly.GetName().Name + ".dll");
			}
		}
	}
}
