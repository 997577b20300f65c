/*
 * Connects the EX vouchers to the approval engine. Each call builds and initialises a fresh engine
 * with the login, copies its arguments into locals because the engine takes every argument by ref,
 * and turns a failed engine call into a UFBizException with the engine's error text. Save and
 * Delete keep the header's iswfcontrolled flag and the engine's stream in step, and CanModify
 * reads iflowstate. Audit and UnAudit both go through Submit, which keeps its engine so
 * IsLastAudit and IsFirstAudit can be read after a step; before any step both are false.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;
using u8ExamineAndApprove;

namespace SelsaRo.U8.EX.Server.EAS
{
    /// <summary>
    /// The EX vouchers' approval flow, through the sign-in system's approval engine (sub-system EX, the
    /// voucher type as the flow, the voucher id as the item). A voucher's header carries its flow state:
    /// iswfcontrolled (under the flow) and iflowstate (0: not submitted).
    /// </summary>
    public class EXExamineAndApprove : IU8EASServer
    {
        private const string SysCode = "EX";
        private readonly LoginService login;
        /// <summary>
        /// Engine of the most recent Submit on this instance; it is null until one runs and is
        /// replaced by each later step.
        /// </summary>
        private clsU8ExamineClass lastEngine;

        public EXExamineAndApprove(LoginService login)
        {
            this.login = login;
        }

        private clsU8ExamineClass Engine()
        {
            // Each call gets a new engine, initialised with the login handed over as a ref object,
            // so no engine state carries between calls except through lastEngine.
            clsU8ExamineClass engine = new clsU8ExamineClass();
            object context = login;
            engine.init(ref context);
            return engine;
        }

        public bool NeedEAFAudit(string objectId, AuditArgs arg)
        {
            // Copies go into locals so the engine's ref parameters never touch the caller's values
            // or the SysCode constant, which can't be passed by ref.
            string flowId = objectId;
            string item = arg.ID.ToString();
            string sys = SysCode;
            return Engine().NeedEAFControl(ref flowId, ref item, ref sys);
        }

        public bool NeedEAFControl(string objectId)
        {
            string flowId = objectId;
            string sys = SysCode;
            return Engine().EAONeedEAFControl(ref flowId, ref sys);
        }

        public bool IsLastAudit
        {
            get { return lastEngine != null && lastEngine.IsLastAudit; }
        }

        public bool IsFirstAudit
        {
            get { return lastEngine != null && lastEngine.IsFirstAudit; }
        }

        public bool CanModify(string objectId, UFDataSet data, ref string msg)
        {
            DataRow header = Header(data);
            // Example: iswfcontrolled true with iflowstate 2 blocks the change; iflowstate 0, a
            // false or null flag, or a header without these columns lets it through.
            if (header != null && Flag(header, "iswfcontrolled") && Int(header, "iflowstate") != 0)
            {
                msg = "SelsaRo.U8.EX.EAS.VoucherInFlow";
                return false;
            }
            return true;
        }

        public void Save(string objectId, UFDataSet data)
        {
            DataRow header = Header(data);
            // A header without the flag column has nothing to record, so the engine is not asked.
            if (header == null || !header.Table.Columns.Contains("iswfcontrolled"))
            {
                return;
            }
            string flowId = objectId;
            bool controlled = NeedEAFControl(flowId);
            // The value is written only on a difference, so a header that already matches isn't
            // set again.
            if (!object.Equals(header["iswfcontrolled"], controlled))
            {
                header["iswfcontrolled"] = controlled;
            }
        }

        public void Delete(string objectId, UFDataSet data)
        {
            DataRow header = Header(data);
            // Only a voucher marked as under the flow has a stream to remove.
            if (header == null || !Flag(header, "iswfcontrolled"))
            {
                return;
            }
            string flowId = objectId;
            string item = Convert.ToString(header["id"]);
            string sys = SysCode;
            ADODB.Connection conn = null;
            clsU8ExamineClass engine = Engine();
            if (!engine.Delete_EA_Stream(ref conn, ref flowId, ref item, ref sys))
            {
                throw new UFBizException(string.Empty, string.Empty, engine.ErrDescript);
            }
        }

        public void Audit(string objectId, AuditArgs arg, ADODB.Connection conn)
        {
            Submit(objectId, arg, conn);
        }

        public void UnAudit(string objectId, AuditArgs arg, ADODB.Connection conn)
        {
            Submit(objectId, arg, conn);
        }

        /// <summary>Hands the step (the voucher's audit XML) to the engine; the engine's answer is the step's result.</summary>
        private void Submit(string objectId, AuditArgs arg, ADODB.Connection conn)
        {
            string flowId = objectId;
            string item = arg.ID.ToString();
            string refInfo = arg.AuditXml;
            string sys = SysCode;
            clsU8ExamineClass engine = Engine();
            lastEngine = engine;
            if (!engine.submit_EA_Stream(ref conn, ref flowId, ref item, ref refInfo, ref sys))
            {
                arg.EasAuditResult = EasAuditResultEnum.Wrong;
                arg.EasAuditMessage = engine.ErrDescript;
                throw new UFBizException(string.Empty, string.Empty, engine.ErrDescript);
            }
            // A successful step reports Pass only at the flow's last level; every other successful
            // step is reported as NotInEAS.
            arg.EasAuditResult = engine.IsLastAudit ? EasAuditResultEnum.Pass : EasAuditResultEnum.NotInEAS;
        }

        private static DataRow Header(UFDataSet data)
        {
            DataSet ds = data == null ? null : data.InnerDataSet as DataSet;
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Deleted rows are skipped, since reading their current values throws; the first
                // remaining row is taken as the header.
                if (row.RowState != DataRowState.Deleted)
                {
                    return row;
                }
            }
            return null;
        }

        private static bool Flag(DataRow row, string column)
        {
            // A missing column or DBNull counts as false, just as Int counts them as 0.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToBoolean(row[column]);
        }

        private static int Int(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToInt32(row[column]) : 0;
        }
    }
}
