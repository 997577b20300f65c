using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// The process phases (ex_process_phase) and the vouchers each phase is carried out with
    /// (ex_process_phasetovouchs). The phases are kept as one voucher (EX50): whatever id is asked
    /// for, the voucher is all the phases.
    /// </summary>
    public class PhasePersist : VoucherPersist
    {
        public PhasePersist(LoginService login)
            : base(login)
        {
        }

        protected override string MainTable
        {
            get { return "ex_process_phase"; }
        }

        protected override string DetailTable
        {
            get { return "ex_process_phasetovouchs"; }
        }

        protected override string ObjectID
        {
            get { return "EX50"; }
        }

        protected override UFDataSet NewData()
        {
            return new Phase();
        }

        public override UFDataSet GetData(int id)
        {
            return GetData();
        }

        public UFDataSet GetData()
        {
            Phase phase = new Phase();
            DataSet ds = (DataSet)phase.InnerDataSet;
            Fill(ds, "PhaseParent", "select * from ex_process_phase order by imenuid");
            Fill(ds, "PhaseDetail", "select * from ex_process_phasetovouchs");
            ds.AcceptChanges();
            return phase;
        }

        /// <summary>Locks the phase table until the save ends (the uniqueness and use checks see one state).</summary>
        public void UpdLock()
        {
            Execute("select count(*) from ex_process_phase with (updlock, holdlock)");
        }

        public bool CheckUnique(string cphasecode)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_process_phase where cphasecode = @p0", cphasecode)) == 0;
        }

        /// <summary>A phase a process uses may not be deleted.</summary>
        public bool CheckCanDelete(string cphasecode)
        {
            return Convert.ToInt32(Scalar("select count(*) from ex_processdetail where cphasecode = @p0", cphasecode)) == 0;
        }

        /// <summary>The phases in use: guid to 1 when plans carried them out, 0 when only processes use them.</summary>
        public Hashtable QueryUsedPhase()
        {
            Hashtable phases = new Hashtable();
            foreach (DataRow row in Query("select p.guid, case when exists (select 1 from ex_processexecution e where e.phaseguid = p.guid) then 1 else 0 end as iused"
                + " from ex_process_phase p where exists (select 1 from ex_processdetail d where d.cphasecode = p.cphasecode)").Rows)
            {
                phases[Convert.ToString(row["guid"])] = row["iused"];
            }
            return phases;
        }

        public override void Persist(ref UFDataSet data)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                VoucherPersist.UpdateTable(conn, trans, "ex_process_phase", data.Tables["PhaseParent"].InnerTable, "autoid");
                VoucherPersist.UpdateTable(conn, trans, "ex_process_phasetovouchs", data.Tables["PhaseDetail"].InnerTable, "autoid");
                trans.Commit();
            }
            ((DataSet)data.InnerDataSet).AcceptChanges();
        }
    }
}
