/*
 * Supplies the table names, type code and empty dataset that VoucherPersist builds every process
 * read, save, audit, close and history step from.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The Process vouchers: ex_process and ex_processdetail.</summary>
    public partial class ProcessDefinePersist : VoucherPersist
    {
        public ProcessDefinePersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_process"; }
        }

        /// <summary>
        /// These lines name phases by cphasecode; PhasePersist refuses to delete a phase any line
        /// here still uses.
        /// </summary>
        protected override string DetailTable
        {
            get { return "ex_processdetail"; }
        }

        protected override string ObjectID
        {
            get { return "EX51"; }
        }

        protected override UFDataSet NewData()
        {
            return new Process();
        }
    }
}
