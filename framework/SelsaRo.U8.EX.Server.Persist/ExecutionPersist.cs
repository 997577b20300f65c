/*
 * Ties the VoucherPersist base to the execution vouchers: main table ex_processexecution, detail
 * table ex_processexecutiondetail, object id EX53. It also supplies the data set its reads fill.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Execution vouchers: ex_processexecution and ex_processexecutiondetail.</summary>
    public partial class ExecutionPersist : VoucherPersist
    {
        public ExecutionPersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_processexecution"; }
        }

        protected override string DetailTable
        {
            get { return "ex_processexecutiondetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX53"; }
        }

        /// <summary>
        /// A fresh Execution is the empty container that the reads fill.
        /// </summary>
        protected override UFDataSet NewData()
        {
            return new Execution();
        }
    }
}
