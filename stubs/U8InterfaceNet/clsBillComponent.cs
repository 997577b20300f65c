// Stand-in for the U8InterfaceNet COM component: the document number service (clsBillComponent).
namespace U8InterfaceNet
{
    public partial interface clsBillComponent
    {
        string ConnectString { get; set; }
        bool InitBill(string connectionString, string billName);
        bool DataSynchronization(string sTableName, string sFieldName, string sVoucherCode, string sSeed, string strWhere);
        string GetBillFormat();
        int GetLastErrorA();
        string GetNumber(string strXML, bool bSaveAndValidate);
        string GetNumberWithOutMTS(string strXML, bool bSaveAndValidate);
        void SetupBill(string strBillName);
    }
}
