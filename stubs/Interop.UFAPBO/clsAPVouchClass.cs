// Stand-in for the UFAPBO COM component's clsAPVouch. The payable vouchers are kept by the accounts
// payable module, which is not part of this program and is not rebuilt: Init checks that it is given a
// login, a connection and an account; every voucher call answers that the payable voucher service is
// not available here, so the callers take their failure path.
using MSXML2;

namespace Interop.UFAPBO
{
    public partial class clsAPVouchClass : clsAPVouch
    {
        internal const string NotAvailable = "The payable voucher service is not available here (UFAPBO stand-in).";

        private bool initialized;

        public void Init(ref U8Login.clsLogin login, ref object connection, ref object account)
        {
            initialized = login != null && connection != null && account is clsAccount_AP;
        }

        public void GetVouchData(string searchString, ref IXMLDOMDocument2 header, ref IXMLDOMDocument2 body, ref int records, ref string error)
        {
            records = 0;
            error = Error();
        }

        public void AutoAddBodyRecord(ref IXMLDOMDocument2 header, ref IXMLDOMDocument2 body, ref int row)
        {
        }

        public bool SaveVouch(IXMLDOMDocument2 header, IXMLDOMDocument2 body, ref string error, bool checkCode)
        {
            error = Error();
            return false;
        }

        public bool DeleteVouchForEX(string vouchType, string code, ref string error)
        {
            error = Error();
            return false;
        }

        private string Error()
        {
            return initialized ? NotAvailable : "clsAPVouch: Init was not given a login, a connection and an account.";
        }
    }
}
