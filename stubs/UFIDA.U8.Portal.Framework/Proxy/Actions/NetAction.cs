// Stand-in for the portal proxy's action class for .NET parts.
using UFIDA.U8.Portal.Framework.Actions;

namespace UFIDA.U8.Portal.Proxy.Actions
{
	public partial class NetAction : AbstractAction
	{
		public NetAction(string id, IActionDelegate dele)
			: base(id, dele)
		{
		}
	}
}
