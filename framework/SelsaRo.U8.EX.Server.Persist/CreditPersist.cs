/*
 * Binds VoucherPersist's shared voucher storage to the credit vouchers. The overrides give the
 * header table ex_credit, the line table ex_creditdetail, the object id EX28, and a new Credit set
 * as the empty data the base works on.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Credit vouchers: ex_credit and ex_creditdetail.</summary>
    public partial class CreditPersist : VoucherPersist
    {
        public CreditPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_credit"; }
        }

        protected override string DetailTable
        {
            get { return "ex_creditdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX28"; }
        }

        protected override UFDataSet NewData()
        {
            return new Credit();
        }
    }
}
