// Stand-in for the U8InterfaceNet COM component: the inspection voucher service (clsPuInspectCO).
namespace U8InterfaceNet
{
    public partial interface clsPuInspectCO
    {
        bool InitLogin(string sUserToken, string sSubId, ref string sErr);
        bool ProduceVoucher(string sXml, string sOption, ref string sErr, ref string sResult);
        bool DelVoucherForPsc(int iSourceId, ref string sErr);
    }
}
