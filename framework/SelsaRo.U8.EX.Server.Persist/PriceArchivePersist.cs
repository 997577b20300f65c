/*
 * Ties the shared voucher reads, saves and batch steps to the price archive tables; the base class
 * fills the dataset NewData returns, header first and lines second.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The PriceArchive vouchers: ex_pricearchive and ex_pricearchivedetail.</summary>
    public partial class PriceArchivePersist : VoucherPersist
    {
        public PriceArchivePersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_pricearchive"; }
        }

        protected override string DetailTable
        {
            get { return "ex_pricearchivedetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX20"; }
        }

        /// <summary>
        /// The base class fills Tables[0] from the header table and Tables[1] from the line table,
        /// so the model must keep that order.
        /// </summary>
        protected override UFDataSet NewData()
        {
            return new PriceArchive();
        }
    }
}
