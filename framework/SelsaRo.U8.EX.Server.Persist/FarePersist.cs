/*
 * Binds the VoucherPersist base to the fare vouchers. It gives the base the main table ex_fare,
 * the detail table ex_faredetail, the object id EX29, and a new Fare as the data set to fill.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Fare vouchers: ex_fare and ex_faredetail.</summary>
    public partial class FarePersist : VoucherPersist
    {
        public FarePersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_fare"; }
        }

        protected override string DetailTable
        {
            get { return "ex_faredetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX29"; }
        }

        protected override UFDataSet NewData()
        {
            return new Fare();
        }
    }
}
