// Stand-in for the UFAPBO COM component's clsAPVouch: the payable voucher service.
using MSXML2;

namespace Interop.UFAPBO
{
    public partial interface clsAPVouch
    {
        void Init(ref U8Login.clsLogin login, ref object connection, ref object account);
        void GetVouchData(string searchString, ref IXMLDOMDocument2 header, ref IXMLDOMDocument2 body, ref int records, ref string error);
        void AutoAddBodyRecord(ref IXMLDOMDocument2 header, ref IXMLDOMDocument2 body, ref int row);
        bool SaveVouch(IXMLDOMDocument2 header, IXMLDOMDocument2 body, ref string error, bool checkCode);
        bool DeleteVouchForEX(string vouchType, string code, ref string error);
    }
}
