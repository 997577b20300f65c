// Stand-in for the portal's site of a part: where the host hands a part its advisor (with the login) and main window.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IPartSite
	{
		IAdvisor Advisor { get; }
		IMainFrame MainFrame { get; }
	}
}
