/*
 * Records, audits and reads the executions in ex_processexecution, one row per voucher that
 * carried out a phase of an order's process plan. A new row always starts unaudited (baudit 0).
 * Later writes find it by voucher guid, sometimes narrowed by order code and plan guid. Auditing
 * can be done for one voucher or for every voucher of a batch's work table. The read side loads a
 * plan through ProcessPlanPersist, or loads the executions of a quotation into an Execution data
 * set.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The plan and its executions a voucher's phase is read with.</summary>
    public interface IPlanExecution
    {
        UFDataSet GetPlan(string ordercode, string processguid, string objectid, int iexecutetime);

        UFDataSet GetExecuteionByQuotation(string cquotationcode, string processguid);
    }

    /// <summary>
    /// The executions of the process plans (ex_processexecution): which voucher (vouchguid, code, type,
    /// date) carried out a phase of an order's plan, by whom and when, and whether it is audited.
    /// </summary>
    public partial class ExecutionPersist : IPlanExecution
    {
        public void InsertProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, DateTime dvouchdate, string cexecutedepcode,
            string cexecutepersoncode, DateTime dactualend, int iactualperiod, DateTime dactualbegin, string cmaker, int iexecutetime, int iorderrowno,
            string cvouchtype, string cquotationcode)
        {
            Execute("insert into ex_processexecution (cordercode, planguids, vouchguid, cvouchcode, dvouchdate, cexecutedepcode, cexecutepersoncode, dactualend, iactualperiod,"
                + " dactualbegin, cmaker, iexecutetime, iorderrowno, cvouchtype, cquotationcode, baudit) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, 0)",
                cordercode, guid, vouchguid, cvouchcode, dvouchdate, cexecutedepcode, cexecutepersoncode, dactualend, iactualperiod, dactualbegin, cmaker, iexecutetime, iorderrowno, cvouchtype, cquotationcode);
        }

        public void UpdateProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, DateTime dvouchdate, string cexecutedepcode,
            string cexecutepersoncode, DateTime dactualend, int iactualperiod, DateTime dactualbegin, string cmaker, string cverifier, DateTime dverifydate, bool baudit)
        {
            Execute("update ex_processexecution set cvouchcode = @p3, dvouchdate = @p4, cexecutedepcode = @p5, cexecutepersoncode = @p6, dactualend = @p7, iactualperiod = @p8,"
                + " dactualbegin = @p9, cmaker = @p10, cverifier = @p11, dverifydate = @p12, baudit = @p13 where cordercode = @p0 and planguids = @p1 and vouchguid = @p2",
                cordercode, guid, vouchguid, cvouchcode, dvouchdate, cexecutedepcode, cexecutepersoncode, dactualend, iactualperiod, dactualbegin, cmaker, cverifier, dverifydate, baudit);
        }

        /// <summary>
        /// Removes every execution of the voucher, whatever order it belongs to.
        /// </summary>
        public void DeleteProcessExecution(string vouchguid)
        {
            Execute("delete from ex_processexecution where vouchguid = @p0", vouchguid);
        }

        /// <summary>
        /// Removes only the voucher's executions that belong to the given order.
        /// </summary>
        public void DeleteProcessExecution(string vouchguid, string cordercode)
        {
            Execute("delete from ex_processexecution where vouchguid = @p0 and cordercode = @p1", vouchguid, cordercode);
        }

        public void AuditProcessExecution(string vouchguid, string cverifier, DateTime dverifydate, bool baudit)
        {
            // When baudit is false, the verifier and the verify date are written as DBNull, so
            // un-auditing clears them whatever values are passed.
            Execute("update ex_processexecution set cverifier = @p1, dverifydate = @p2, baudit = @p3 where vouchguid = @p0",
                vouchguid, baudit ? (object)cverifier : DBNull.Value, baudit ? (object)dverifydate : DBNull.Value, baudit);
        }

        /// <summary>Audits (or un-audits) the executions of the vouchers of a batch's work table.</summary>
        public void BatchAuditProcessExecution(string objectid, string tablename, bool baudit)
        {
            // The voucher's main table (Tables(objectid)[0]) and the work table are built into the
            // SQL text, and only executions whose cvouchtype equals objectid are touched. When
            // auditing (@p1 = 1), the verifier and date come from the work-table row joined
            // through m.id = t.id; otherwise they are nulled.
            Execute("update e set baudit = @p1, cverifier = case when @p1 = 1 then t.cverifier else null end, dverifydate = case when @p1 = 1 then t.dverifydate else null end"
                + " from ex_processexecution e inner join " + VoucherPersistService.Tables(objectid)[0] + " m on m.guid = e.vouchguid inner join " + tablename + " t on t.id = m.id where e.cvouchtype = @p0",
                objectid, baudit);
        }

        public UFDataSet GetPlan(string ordercode, string processguid, string objectid, int iexecutetime)
        {
            // The argument order changes here: ProcessPlanPersist takes iexecutetime before
            // objectid.
            return new ProcessPlanPersist(Login).GetProcessPlanDetail(ordercode, processguid, iexecutetime, objectid);
        }

        public UFDataSet GetExecuteionByQuotation(string cquotationcode, string processguid)
        {
            // NewData yields an Execution data set, and its second table (index 1) receives the
            // rows, so that table must exist.
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            // Joins plan detail on guids = planguids, then its plan on id, to keep only executions
            // of the given process.
            Fill(ds, ds.Tables[1].TableName, "select e.* from ex_processexecution e inner join ex_processplandetail d on d.guids = e.planguids inner join ex_processplan m on m.id = d.id"
                + " where e.cquotationcode = @p0 and m.processguid = @p1", cquotationcode, processguid);
            // Marks the filled rows Unchanged instead of Added, so the returned data carries no
            // pending inserts.
            ds.AcceptChanges();
            return data;
        }
    }
}
