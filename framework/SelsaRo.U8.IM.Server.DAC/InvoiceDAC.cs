/*
 * Supplies VoucherDAC with the import invoice's (IM90) object id, its header and detail tables and
 * views, and the typed Invoice DataSet.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of import invoices (IM90).</summary>
    public class InvoiceDAC : VoucherDAC
    {
        public InvoiceDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM90"; } }
        protected override string HeaderTable { get { return "im_invoice"; } }
        protected override string DetailTable { get { return "im_invoicedetail"; } }
        protected override string HeaderView { get { return "v_im_invoice"; } }
        protected override string DetailView { get { return "v_im_invoicedetail"; } }

        /// <summary>
        /// FeeInvoiceDAC inherits this setting and these tables, and replaces only the object id,
        /// the views and the DataSet.
        /// </summary>
        protected override bool SharedTables { get { return true; } }

        protected override DataSet NewDataSet()
        {
            return new Invoice();
        }
    }
}
