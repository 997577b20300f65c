using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of unfee invoices (IM93): the invoice tables, read through its own views.</summary>
    public class UnFeeInvoiceDAC : InvoiceDAC
    {
        public UnFeeInvoiceDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM93"; } }
        protected override string HeaderView { get { return "v_im_unfeeinvoice"; } }
        protected override string DetailView { get { return "v_im_unfeeinvoicedetail"; } }

        protected override DataSet NewDataSet()
        {
            return new UnFeeInvoice();
        }
    }
}
