// Stand-in for the print control's settings-changed event arguments: the local and the module print settings (XML).
namespace AxPRINTCONTROLLib
{
	public partial class _DPrintControlEvents_SettingChangedEvent
	{
		public _DPrintControlEvents_SettingChangedEvent(object varLocalSettings, object varModuleSettings)
		{
			this.varLocalSettings = varLocalSettings;
			this.varModuleSettings = varModuleSettings;
		}

		public object varLocalSettings;
		public object varModuleSettings;
	}
}
