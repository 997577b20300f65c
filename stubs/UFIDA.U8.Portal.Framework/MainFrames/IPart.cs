// Stand-in for the portal's part interface: a view or editor shown in the portal, with the site the host gave it.
namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IPart
	{
		IPartSite Site { get; }
	}
}
