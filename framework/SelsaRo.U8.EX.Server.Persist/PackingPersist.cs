/*
 * Binds the VoucherPersist base to the packing vouchers. It gives the base the main table
 * ex_packing, the detail table ex_packingdetail, the object id EX31, and a new Packing as the data
 * set to fill.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Packing vouchers: ex_packing and ex_packingdetail.</summary>
    public partial class PackingPersist : VoucherPersist
    {
        public PackingPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_packing"; }
        }

        protected override string DetailTable
        {
            get { return "ex_packingdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX31"; }
        }

        protected override UFDataSet NewData()
        {
            return new Packing();
        }
    }
}
