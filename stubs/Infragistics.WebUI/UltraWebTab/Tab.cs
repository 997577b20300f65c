// Stand-in for an Infragistics tab: its caption and the page shown under it.
namespace Infragistics.WebUI.UltraWebTab
{
	public partial class Tab
	{
		public string Key { get; set; }
		public string Text { get; set; }
		public string TargetUrl { get; set; }
	}
}
