/*
 * Supplies VoucherDAC with the import order's (IM23) id, its tables, its verify-date column and
 * the typed Order set. It also declares the audit, write-back, batch-close and vendor-price
 * interfaces that the order's other partial part fulfils.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of import orders (IM23).</summary>
    public partial class OrderDAC : VoucherDAC, IOrderAuditDAC, IOrderWriteBackDAC, IBatchCloseDAC, IVendorInventoryPriceDAC
    {
        public OrderDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM23"; } }
        protected override string HeaderTable { get { return "im_order"; } }
        protected override string DetailTable { get { return "im_orderdetail"; } }
        /// <summary>
        /// Names the order's verify-date column for the base class.
        /// </summary>
        protected override string VerifyDateField { get { return "dverifydate"; } }

        protected override DataSet NewDataSet()
        {
            return new Order();
        }
    }
}
