// Stand-in for the U8InterfaceNet COM component: the voucher service outside a transaction (clsNotTrans).
namespace U8InterfaceNet
{
    public partial interface clsNotTrans
    {
        bool InitLogin(string sUserToken, string sSubId, ref string sErrInfo);
        bool Batch_VerifyMaterialVouchEx(string sVouchType, string cCode, ref string sErrInfo, bool bUnVerify, bool bCheck);
    }
}
