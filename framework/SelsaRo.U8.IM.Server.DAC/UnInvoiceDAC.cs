/*
 * Points the shared invoice data access at object IM91 and its uninvoice header and detail views.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of uninvoices (IM91): the invoice tables, read through its own views.</summary>
    public class UnInvoiceDAC : InvoiceDAC
    {
        public UnInvoiceDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM91"; } }
        protected override string HeaderView { get { return "v_im_uninvoice"; } }
        protected override string DetailView { get { return "v_im_uninvoicedetail"; } }

        /// <summary>
        /// Overrides the base's new dataset with a fresh typed UnInvoice on each call.
        /// </summary>
        protected override DataSet NewDataSet()
        {
            return new UnInvoice();
        }
    }
}
