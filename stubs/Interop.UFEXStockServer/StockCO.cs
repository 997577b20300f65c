// Stand-in for the UFEXStockServer COM component's StockCO interface (outside code): the current stock service.
namespace Interop.UFEXStockServer
{
    public partial interface StockCO
    {
        bool IniLogin(U8Login.clsLogin login, ref string errMsg);

        bool CommitStock(string objectId, object voucherData, object lines, ref string errMsg, ref ADODB.Connection conn, object options,
            ref MSXML2.IXMLDOMDocument2 docMsg, ref bool bCheck, ref object context);
    }
}
