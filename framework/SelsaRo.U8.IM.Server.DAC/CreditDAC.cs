/*
 * Supplies VoucherDAC with what is specific to the letter-of-credit voucher (IM28): its object id,
 * its header and detail tables and views, and the typed Credit DataSet that queries fill.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of letters of credit (IM28).</summary>
    public partial class CreditDAC : VoucherDAC
    {
        public CreditDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM28"; } }
        protected override string HeaderTable { get { return "im_credit"; } }
        protected override string DetailTable { get { return "im_creditdetail"; } }
        protected override string HeaderView { get { return "v_im_credit"; } }
        protected override string DetailView { get { return "v_im_creditdetail"; } }

        protected override DataSet NewDataSet()
        {
            // Each call returns a new, empty Credit set, so no two callers fill the same instance.
            return new Credit();
        }
    }
}
