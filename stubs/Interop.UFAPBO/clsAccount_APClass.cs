// Stand-in for the UFAPBO COM component's clsAccount_AP: keeps the login and sub-system it is opened in.
namespace Interop.UFAPBO
{
    public partial class clsAccount_APClass : clsAccount_AP
    {
        internal U8Login.clsLogin Login;
        internal string SubId;

        public void Init(U8Login.clsLogin login, string subId)
        {
            Login = login;
            SubId = subId;
        }
    }
}
