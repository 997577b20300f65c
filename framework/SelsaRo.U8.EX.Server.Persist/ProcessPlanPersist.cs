/*
 * Lets VoucherPersist read, save, audit, close and version plans by giving it their two tables,
 * their type code and an empty typed dataset.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Plan vouchers: ex_processplan and ex_processplandetail.</summary>
    public partial class ProcessPlanPersist : VoucherPersist
    {
        public ProcessPlanPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_processplan"; }
        }

        protected override string DetailTable
        {
            get { return "ex_processplandetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX52"; }
        }

        /// <summary>
        /// GetData with an id below 0 returns this model unfilled, which is how a new plan starts.
        /// </summary>
        protected override UFDataSet NewData()
        {
            return new Plan();
        }
    }
}
