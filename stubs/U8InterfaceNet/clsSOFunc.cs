// Stand-in for the U8InterfaceNet COM component: the sales order write-back service (clsSOFunc).
namespace U8InterfaceNet
{
    public partial interface clsSOFunc
    {
        bool InitLogin(string sUserToken, string sSubId, ref string sErr);
        bool SOTOWriteBack(string cnStr, int soDId, double qty, ref string sErr, short soType, int moDId);
    }
}
