/*
 * Gives the table names as constants so that code indexing a voucher DataSet's Tables by name uses
 * one spelling. Each value equals its constant's name, and the goods invoice has only its header
 * table named here.
 */
namespace SelsaRo.U8.IM.Common
{
    /// <summary>The names of the IM vouchers' tables in their typed DataSets.</summary>
    public class TableNames
    {
        public const string OrderHeader = "OrderHeader";
        public const string OrderDetails = "OrderDetails";
        public const string ArrivalHeader = "ArrivalHeader";
        public const string ArrivalDetail = "ArrivalDetail";
        public const string InvoiceHeader = "InvoiceHeader";
        public const string FeeInvoiceHeader = "FeeInvoiceHeader";
        public const string FeeInvoiceDetail = "FeeInvoiceDetail";
        public const string UnFeeInvoiceHeader = "UnFeeInvoiceHeader";
        public const string UnFeeInvoiceDetail = "UnFeeInvoiceDetail";
    }
}
