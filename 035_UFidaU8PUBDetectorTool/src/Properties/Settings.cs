/*
 * Keeps the application and database server names per user through ApplicationSettingsBase.
 * Default is one synchronized instance, both values start empty, and changes persist only after
 * Save, which CheckAll calls.
 */
using System.Configuration;

namespace UFida.U8.PUB.DetectorTool.Properties
{
	/// <summary>
	/// 检测工具记住的服务器名：下次打开检测窗口时作为默认值。
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string AppSrvHostName
		{
			get { return (string)this["AppSrvHostName"]; }
			set { this["AppSrvHostName"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string DataBaseSrvHostName
		{
			get { return (string)this["DataBaseSrvHostName"]; }
			set { this["DataBaseSrvHostName"] = value; }
		}
	}
}
