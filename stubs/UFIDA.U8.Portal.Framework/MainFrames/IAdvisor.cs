// Stand-in for the portal's workbench advisor as a part's site gives it: the login of the portal session.
using UFIDA.U8.Portal.Framework.Applications;

namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IAdvisor
	{
		ILogin Login { get; }
	}
}
