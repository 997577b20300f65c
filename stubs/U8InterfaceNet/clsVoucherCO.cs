// Stand-in for the U8InterfaceNet COM component: the stock voucher service (clsVoucherCO).
namespace U8InterfaceNet
{
    public partial interface clsVoucherCO
    {
        bool InitLogin(string sUserToken, string sSubId, ref string sErr);
        bool Batch_InsertVouch(string sXml, string sOption, ref string sErr, string sGuid, ref string sMessage);
        bool UpdateMaterialOutCode(string sGuid, int id);
        bool Batch_deleteVouch(string sVouchType, string sCode, ref string sErr);
    }
}
