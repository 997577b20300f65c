/*
 * Supplies the names and empty dataset VoucherPersist composes its SQL from; the header needs id
 * and ufts columns, the lines id and autoid.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The UnInvoice vouchers: ex_invoice and ex_invoicedetail.</summary>
    public partial class UnInvoicePersist : VoucherPersist
    {
        public UnInvoicePersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_invoice"; }
        }

        protected override string DetailTable
        {
            get { return "ex_invoicedetail"; }
        }

        /// <summary>
        /// Passed to DeleteDraftErr with the voucher id.
        /// </summary>
        protected override string ObjectID
        {
            get { return "EX27"; }
        }

        protected override UFDataSet NewData()
        {
            return new UnInvoice();
        }
    }
}
