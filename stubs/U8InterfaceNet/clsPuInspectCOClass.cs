// Stand-in for the U8InterfaceNet COM component: the inspection voucher service (clsPuInspectCO).
namespace U8InterfaceNet
{
    public partial class clsPuInspectCOClass : clsPuInspectCO
    {
        private readonly VoucherService __service = new VoucherService();

        public bool InitLogin(string sUserToken, string sSubId, ref string sErr)
        {
            return __service.InitLogin(sUserToken, sSubId, ref sErr);
        }

        public bool ProduceVoucher(string sXml, string sOption, ref string sErr, ref string sResult)
        {
            sErr = __service.Call("ProduceVoucher", sXml, sOption);
            return false;
        }

        public bool DelVoucherForPsc(int iSourceId, ref string sErr)
        {
            sErr = __service.Call("DelVoucherForPsc");
            return false;
        }
    }
}
