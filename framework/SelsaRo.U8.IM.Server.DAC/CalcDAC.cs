/*
 * Ties the shared voucher data access of VoucherDAC to the settlement sheet, IM29, by overriding
 * its object id, its header and detail tables, and the typed Calc DataSet that loads are read
 * into.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of calculation sheets (IM29).</summary>
    public partial class CalcDAC : VoucherDAC
    {
        public CalcDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM29"; } }
        protected override string HeaderTable { get { return "im_calc"; } }
        protected override string DetailTable { get { return "im_calcs"; } }

        /// <summary>
        /// A new Calc on each call, so loads never share a DataSet.
        /// </summary>
        protected override DataSet NewDataSet()
        {
            return new Calc();
        }
    }
}
