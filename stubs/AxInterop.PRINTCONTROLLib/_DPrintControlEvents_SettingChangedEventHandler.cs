// Stand-in for the print control's settings-changed event handler.
namespace AxPRINTCONTROLLib
{
	public delegate void _DPrintControlEvents_SettingChangedEventHandler(object sender, _DPrintControlEvents_SettingChangedEvent e);
}
