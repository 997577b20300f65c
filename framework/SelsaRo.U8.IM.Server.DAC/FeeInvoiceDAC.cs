using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of fee invoices (IM92): the invoice tables, read through its own views.</summary>
    public class FeeInvoiceDAC : InvoiceDAC
    {
        public FeeInvoiceDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM92"; } }
        protected override string HeaderView { get { return "v_im_feeinvoice"; } }
        protected override string DetailView { get { return "v_im_feeinvoicedetail"; } }

        protected override DataSet NewDataSet()
        {
            return new FeeInvoice();
        }
    }
}
