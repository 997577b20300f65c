// Stand-in for the U8InterfaceNet COM component: the stock voucher service (clsVoucherCO).
namespace U8InterfaceNet
{
    public partial class clsVoucherCOClass : clsVoucherCO
    {
        private readonly VoucherService __service = new VoucherService();

        public bool InitLogin(string sUserToken, string sSubId, ref string sErr)
        {
            return __service.InitLogin(sUserToken, sSubId, ref sErr);
        }

        public bool Batch_InsertVouch(string sXml, string sOption, ref string sErr, string sGuid, ref string sMessage)
        {
            sErr = __service.Call("Batch_InsertVouch", sXml, sOption);
            return false;
        }

        public bool UpdateMaterialOutCode(string sGuid, int id)
        {
            return false;
        }

        public bool Batch_deleteVouch(string sVouchType, string sCode, ref string sErr)
        {
            sErr = __service.Call("Batch_deleteVouch");
            return false;
        }
    }
}
