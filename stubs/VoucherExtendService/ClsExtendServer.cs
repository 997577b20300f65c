// Stand-in for the VoucherExtendService COM component: gives the select fields and join clauses of a voucher card's
// user-defined extension columns, for the head (card type "T") or the body ("B"). The component and its definitions
// of extension columns are not here, so a card has no extension columns: fields and joins stay empty.
namespace VoucherExtendService
{
    public partial class ClsExtendServer
    {
        public void GetExtendInfo(ref ADODB.Connection connection, ref string cardNumber, ref string cardType, ref string fields, ref string joinSql, string subId, string reserved)
        {
            fields = "";
            joinSql = "";
        }
    }
}
