// Stand-in for the U8InterfaceNet COM component: the sales order write-back service (clsSOFunc).
namespace U8InterfaceNet
{
    public partial class clsSOFuncClass : clsSOFunc
    {
        private readonly VoucherService __service = new VoucherService();

        public bool InitLogin(string sUserToken, string sSubId, ref string sErr)
        {
            return __service.InitLogin(sUserToken, sSubId, ref sErr);
        }

        public bool SOTOWriteBack(string cnStr, int soDId, double qty, ref string sErr, short soType, int moDId)
        {
            sErr = __service.Call("SOTOWriteBack");
            return false;
        }
    }
}
