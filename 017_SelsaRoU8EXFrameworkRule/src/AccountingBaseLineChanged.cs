/*
 * Declares three enums for an accounting base line, an accounting method and the kind of voucher
 * that is booked, and gives each member an explicit integer. AccountingVoucher's numbers skip
 * values, so any stored code must match these exact numbers.
 */
using System.Data;

using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 记账基准类型
    /// </summary>
    public enum AccountingBaseLine
    {
        VoucherDate = 0, 
        DispatchDate=1, 
        CloseCustomDate=2, 
        GetVoucherDate=3, 
        ForeseeArriveDate=4, 
    }

    /// <summary>
    /// 记账方式类型
    /// </summary>
    public enum AccountingType
    {
        BusinessDate=0, 
        EndOfMonth=1, 
        FixedDay=2,
    }

    /// <summary>
    /// 记账应收凭证
    /// </summary>
    public enum AccountingVoucher
    {
        ExportConsignment = 2, 
        ExportInvoice = 3, 
        OtherAPVoucher = 6,
        ImInvoice = 7, 
    }
}
