/*
 * Constant names for the QuotationHeader and QuotationDetail tables, equal to the strings their
 * NewTable methods use.
 */
namespace SelsaRo.U8.EX.Framework.DataModel
{
    public partial class QuotationHeader
    {
        public const string DefaultTableName = "QuotationHeader";
    }

    public partial class QuotationDetail
    {
        public const string DefaultTableName = "QuotationDetail";
    }
}
