/*
 * Binds VoucherPersist's shared voucher storage to the consignment vouchers. The overrides give
 * the header table ex_consignment, the line table ex_consignmentdetail, the object id EX24, and a
 * new Consignment set as the empty data the base works on.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Consignment vouchers: ex_consignment and ex_consignmentdetail.</summary>
    public partial class ConsignmentPersist : VoucherPersist
    {
        public ConsignmentPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_consignment"; }
        }

        protected override string DetailTable
        {
            get { return "ex_consignmentdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX24"; }
        }

        protected override UFDataSet NewData()
        {
            return new Consignment();
        }
    }
}
