// Stand-in for the portal's UAP facade input: the editor input of a UAP list opened from the portal, which hands the
// list editor its list helper. It names the list's own type, so the general list (033) compiles it in.
using UFIDA.U8.Portal.Proxy.editors;
using UFIDA.U8.UAP.UI.Runtime.List;

namespace UFIDA.U8.Portal.UAPFacade
{
	public partial class UAPNetFormInput : NetFormInput
	{
		private readonly UAPVoucherHelper listHelper;

		public UAPNetFormInput(UAPVoucherHelper listHelper)
		{
			this.listHelper = listHelper;
		}

		public UAPVoucherHelper GetListHelper()
		{
			return listHelper;
		}
	}
}
