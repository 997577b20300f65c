/*
 * Points the shared voucher reads, saves, audits, closes and history at the quotation header and
 * line tables; all SQL comes from VoucherPersist, built from these names.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Quotation vouchers: ex_quotation and ex_quotationdetail.</summary>
    public partial class QuotationPersist : VoucherPersist
    {
        public QuotationPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_quotation"; }
        }

        protected override string DetailTable
        {
            get { return "ex_quotationdetail"; }
        }

        /// <summary>
        /// DeleteDraftErr passes this code along with the voucher id.
        /// </summary>
        protected override string ObjectID
        {
            get { return "EX22"; }
        }

        protected override UFDataSet NewData()
        {
            return new Quotation();
        }
    }
}
