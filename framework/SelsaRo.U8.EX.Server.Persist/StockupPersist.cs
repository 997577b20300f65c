/*
 * Gives VoucherPersist what it needs for stockup vouchers: two table names, a type code and an
 * empty typed dataset.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Stockup vouchers: ex_stockup and ex_stockupdetail.</summary>
    public partial class StockupPersist : VoucherPersist
    {
        public StockupPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_stockup"; }
        }

        protected override string DetailTable
        {
            get { return "ex_stockupdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX30"; }
        }

        /// <summary>
        /// GetHistoryData fills this model from the _h tables too, so those tables must match the
        /// live ones.
        /// </summary>
        protected override UFDataSet NewData()
        {
            return new Stockup();
        }
    }
}
