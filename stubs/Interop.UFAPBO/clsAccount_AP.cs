// Stand-in for the UFAPBO COM component's clsAccount_AP: the payable account context a payable voucher
// is made in.
namespace Interop.UFAPBO
{
    public partial interface clsAccount_AP
    {
        void Init(U8Login.clsLogin login, string subId);
    }
}
