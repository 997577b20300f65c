// Stand-in for the U8InterfaceNet COM component: the document number service (clsBillComponent).
// The numbering rules live in the U8 database; the stand-in keeps the connection and bill it is
// given and answers every request with failure (GetLastErrorA gives -1 after a failed call).
namespace U8InterfaceNet
{
    public partial class clsBillComponentClass : clsBillComponent
    {
        private int __lastError;

        public string ConnectString { get; set; }

        public bool InitBill(string connectionString, string billName)
        {
            ConnectString = connectionString;
            __lastError = -1;
            return false;
        }

        public bool DataSynchronization(string sTableName, string sFieldName, string sVoucherCode, string sSeed, string strWhere)
        {
            __lastError = -1;
            return false;
        }

        public string GetBillFormat()
        {
            __lastError = -1;
            return string.Empty;
        }

        public int GetLastErrorA()
        {
            return __lastError;
        }

        public string GetNumber(string strXML, bool bSaveAndValidate)
        {
            __lastError = -1;
            return string.Empty;
        }

        public string GetNumberWithOutMTS(string strXML, bool bSaveAndValidate)
        {
            __lastError = -1;
            return string.Empty;
        }

        public void SetupBill(string strBillName)
        {
            __lastError = -1;
        }
    }
}
