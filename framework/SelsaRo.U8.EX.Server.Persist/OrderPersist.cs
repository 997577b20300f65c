/*
 * Binds the VoucherPersist base to the order vouchers. It gives the base the main table ex_order,
 * the detail table ex_orderdetail, the object id EX23, and a new Order as the data set to fill.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Order vouchers: ex_order and ex_orderdetail.</summary>
    public partial class OrderPersist : VoucherPersist
    {
        public OrderPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_order"; }
        }

        protected override string DetailTable
        {
            get { return "ex_orderdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX23"; }
        }

        protected override UFDataSet NewData()
        {
            return new Order();
        }
    }
}
