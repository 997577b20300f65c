// Stand-in for the portal proxy's kinds of toolbar change.
namespace UFIDA.U8.Portal.Proxy.supports
{
	public enum ButtonChangeType
	{
		Update
	}
}
