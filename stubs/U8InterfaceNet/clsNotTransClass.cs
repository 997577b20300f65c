// Stand-in for the U8InterfaceNet COM component: the voucher service outside a transaction (clsNotTrans).
namespace U8InterfaceNet
{
    public partial class clsNotTransClass : clsNotTrans
    {
        private readonly VoucherService __service = new VoucherService();

        public bool InitLogin(string sUserToken, string sSubId, ref string sErrInfo)
        {
            return __service.InitLogin(sUserToken, sSubId, ref sErrInfo);
        }

        public bool Batch_VerifyMaterialVouchEx(string sVouchType, string cCode, ref string sErrInfo, bool bUnVerify, bool bCheck)
        {
            sErrInfo = __service.Call("Batch_VerifyMaterialVouchEx");
            return false;
        }
    }
}
