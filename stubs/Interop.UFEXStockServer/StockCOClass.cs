// Stand-in for the UFEXStockServer COM class StockCOClass (outside code): takes the lines queued in the stock ledger buffer
// (st_entryledgerbuffer: the action and the arrival line) into current stock's quantity on the way in (fInQuantity), over the
// caller's ADO connection. With bCheck, a stock that would go below zero is not taken: its rows come back in docMsg as an ADO
// XML rowset (rs:data/zeroout/z:row with cinvcode, cinvname, cwhcode, cwhname, iforquantity, ifornum) and the call fails.
namespace Interop.UFEXStockServer
{
    using System;
    using System.Text;
    using System.Security;

    public partial class StockCOClass : StockCO
    {
        private const string Commit =
            "begin tran; " +
            "update c set c.fInQuantity = isnull(c.fInQuantity, 0) + d.iquantity * (case when b.caction like '%[_]Del' or b.caction like '%[_]Close' or b.caction like '%[_]Modify' then -1 else 1 end) " +
            "from CurrentStock c join pu_arrivalvouchs d on d.cinvcode = c.cInvCode and d.cwhcode = c.cWhCode join st_entryledgerbuffer b on b.autoid = d.autoid; " +
            "if {0} = 1 and exists (select 1 from CurrentStock where isnull(fInQuantity, 0) + isnull(iQuantity, 0) < 0) " +
            "begin select c.cInvCode as cinvcode, i.cInvName as cinvname, c.cWhCode as cwhcode, w.cWhName as cwhname, c.iQuantity as iforquantity, c.iNum as ifornum " +
            "from CurrentStock c join Inventory i on i.cInvCode = c.cInvCode join Warehouse w on w.cWhCode = c.cWhCode where isnull(c.fInQuantity, 0) + isnull(c.iQuantity, 0) < 0; rollback; end " +
            "else begin delete from st_entryledgerbuffer; commit; select top 0 cInvCode as cinvcode from CurrentStock; end";

        private U8Login.clsLogin login;

        public bool IniLogin(U8Login.clsLogin login, ref string errMsg)
        {
            if (login == null || string.IsNullOrEmpty(login.cUserId))
            {
                errMsg = "没有登录。";
                return false;
            }
            this.login = login;
            return true;
        }

        public bool CommitStock(string objectId, object voucherData, object lines, ref string errMsg, ref ADODB.Connection conn, object options,
            ref MSXML2.IXMLDOMDocument2 docMsg, ref bool bCheck, ref object context)
        {
            if (login == null)
            {
                errMsg = "没有登录。";
                return false;
            }
            object affected;
            ADODB.Recordset zeroOut;
            try
            {
                zeroOut = conn.Execute(string.Format(Commit, bCheck ? 1 : 0), out affected);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                return false;
            }
            if (zeroOut.RecordCount == 0)
            {
                return true;
            }
            StringBuilder xml = new StringBuilder("<xml xmlns:rs=\"urn:schemas-microsoft-com:rowset\" xmlns:z=\"#RowsetSchema\"><rs:data><zeroout>");
            for (zeroOut.MoveFirst(); !zeroOut.EOF; zeroOut.MoveNext())
            {
                xml.Append("<z:row");
                foreach (ADODB.Field field in zeroOut.Fields)
                {
                    xml.Append(' ').Append(field.Name).Append("=\"").Append(SecurityElement.Escape(Convert.ToString(field.Value))).Append('"');
                }
                xml.Append("/>");
            }
            docMsg.loadXML(xml.Append("</zeroout></rs:data></xml>").ToString());
            return false;
        }
    }
}
