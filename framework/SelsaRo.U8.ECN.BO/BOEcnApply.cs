using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.ECN.DAC;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;

namespace SelsaRo.U8.ECN.BO
{
    /// <summary>
    /// The engineering change applications: their loading, numbering and saving, and their states:
    /// an application is submitted (AuditStatus 2), audited in the workflow (Status 3, AuditStatus
    /// 3), released into the BOMs and routings, closed (Status 4) and opened again (Status 1).
    /// A change that finds the application changed since it was read, or not the caller's to
    /// change, is refused.
    /// </summary>
    public class BOEcnApply : BusinessObject
    {
        private DACEcnApply __NewDAC()
        {
            DACEcnApply dac = new DACEcnApply();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>A state change that changed no row: the application was changed since it was read, or is not the caller's.</summary>
        internal static void CheckChanged(int rows)
        {
            if (rows < 1)
            {
                throw new U8MDBConcurrentException(-1019221, CResource.CreateResource("U8.WELNOREN.DataBase.Concurrent.Update"));
            }
        }

        /// <summary>The application of the command ("LoadById"; "LoadFirst", "LoadLast"; "LoadPrev", "LoadNext" from the code); null when there is none.</summary>
        public EcnApplyDs LoadData(string command, int applyId, string docCode)
        {
            DACEcnApply dac = __NewDAC();
            int id = command == "LoadById" ? applyId : dac.GetNavigateId(command.Substring(4), docCode);
            EcnApplyDs ds = new EcnApplyDs();
            return id > 0 && dac.RetrieveById(ds, id) > 0 ? ds : null;
        }

        public EcnApplyDs GetApplyByApplyDId(int applyId, int applyDId)
        {
            EcnApplyDs ds = new EcnApplyDs();
            return __NewDAC().RetrieveByApplyDId(ds, applyId, applyDId) > 0 ? ds : null;
        }

        /// <summary>The application whose line made or changed the BOM (ecnType 1) or routing (2) of the id; none is an error.</summary>
        public EcnApplyDs GetApplyByReferenceId(int ecnType, int referenceId)
        {
            EcnApplyDs ds = new EcnApplyDs();
            if (__NewDAC().RetrieveByReferenceId(ds, ecnType, referenceId) < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }

        public int[] GetApplyDIdBySortSeq(string code, int seq) { return __NewDAC().GetApplyDIdBySortSeq(code, seq); }
        public bool IsEmplExist(string emplCode) { return __NewDAC().IsEmplExist(emplCode); }
        public bool IsRefByEcnNote(int applyDId) { return __NewDAC().IsRefByEcnNote(applyDId); }
        public bool IsExistRefNo(int applyId) { return __NewDAC().IsExistRefNo(applyId); }
        public int GetWorkFlowState(int applyId) { return __NewDAC().GetWorkFlowState(applyId); }

        /// <summary>Whether the caller may act on the application: 1 edit it, 2 audit it, else take back its audit.</summary>
        public bool IsHaveAuth(int applyId, int type)
        {
            EnumAuthControlType authType = type == 1 ? EnumAuthControlType.DataEdit : type == 2 ? EnumAuthControlType.OperAudit : EnumAuthControlType.CantAudit;
            return __NewDAC().IsHaveAuth(applyId, authType);
        }

        public EcnApplyProcessDs GetApplyProcess(Hashtable condition)
        {
            EcnApplyProcessDs ds = new EcnApplyProcessDs();
            __NewDAC().GetApplyProcess(ds, condition);
            return ds;
        }

        public DataSet GetApplyHeadRefI(string sCode, string eCode, DateTime sDate, DateTime eDate, string empl, int grade)
        {
            DataSet ds = new DataSet();
            __NewDAC().GetApplyHeadRefI(ds, sCode, eCode, sDate, eDate, empl, grade);
            return ds;
        }

        public DataSet GetApplyBodyRefI(int applyId, int ecnType)
        {
            DataSet ds = new DataSet();
            __NewDAC().GetApplyBodyRefI(ds, applyId, ecnType);
            return ds;
        }

        /// <summary>
        /// Whether a line may change the part's BOM (type 1) or routing (2) of the version (flag 1)
        /// or identification code (else): no other application still open changes it.
        /// </summary>
        public bool IsValidPartForEcn(int partId, int type, int flag, string data)
        {
            return !__NewDAC().IsPartInOpenApply(partId, type, flag == 1, data);
        }

        /// <summary>Submits the application; one the workflow returned has one return fewer to show.</summary>
        public void Submit(int applyId, int returnCnt, string submitor, DateTime submitDate, byte[] ufts)
        {
            DACEcnApply dac = __NewDAC();
            CheckChanged(dac.Submit(applyId, false, submitor, submitDate, ufts));
            if (returnCnt > 0)
            {
                dac.ReduceReturnCnt(applyId, null);
            }
        }

        public void UnSubmit(int applyId, byte[] ufts)
        {
            CheckChanged(__NewDAC().UnSubmit(applyId, ufts));
        }

        /// <summary>Audits the application: the keys ApplyId, AuditStatus, Auditor, AuditDate, Ufts (the row version as text) and VerifyState.</summary>
        public void Audit(Hashtable args)
        {
            CheckChanged(__NewDAC().Audit(Convert.ToInt32(args["ApplyId"]), Convert.ToInt32(args["AuditStatus"]), Convert.ToString(args["Auditor"]),
                Convert.ToDateTime(args["AuditDate"]), Convert.ToString(args["Ufts"]), Convert.ToInt32(args["VerifyState"])));
        }

        /// <summary>
        /// Takes back the audit of the application (the keys ApplyId, DocCode, AuditStatus, Ufts,
        /// VerifyState); refused once a line of it has made or changed its BOM or routing. The code
        /// of the application.
        /// </summary>
        public string UnAudit(Hashtable args)
        {
            int applyId = Convert.ToInt32(args["ApplyId"]);
            DACEcnApply dac = __NewDAC();
            if (dac.IsExistRefNo(applyId))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012027", args["DocCode"]));
            }
            CheckChanged(dac.UnAudit(applyId, Convert.ToInt32(args["AuditStatus"]), Convert.ToString(args["Ufts"]), Convert.ToInt32(args["VerifyState"])));
            return Convert.ToString(args["DocCode"]);
        }

        public void Close(int applyId, byte[] ufts)
        {
            CheckChanged(__NewDAC().Close(applyId, _ContextHelper.UserId, ufts));
        }

        public void Open(int applyId, byte[] ufts)
        {
            CheckChanged(__NewDAC().Open(applyId, ufts));
        }

        public void Return(int applyId, byte[] ufts)
        {
            CheckChanged(__NewDAC().Return(applyId, ufts));
        }

        public void Reject(int applyId)
        {
            CheckChanged(__NewDAC().Reject(applyId));
        }

        public void UpdateWorkFlowState(int applyId, int verifyState)
        {
            CheckChanged(__NewDAC().UpdateWorkFlowState(applyId, verifyState));
        }

        /// <summary>
        /// Saves the application: a new one needs at least one line; with a numbering parameter
        /// the new application is numbered after it is saved. Its id.
        /// </summary>
        public int Save(EcnApplyDs ds, AutoDocNoGenerateParam docNoParam)
        {
            DataRow head = ds.EcnApply.Rows[0];
            if (head.RowState == DataRowState.Added && ds.EcnApplyDetail.Select(null, null, DataViewRowState.CurrentRows).Length == 0)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012001"));
            }
            __NewDAC().Save(ds);
            if (head.RowState == DataRowState.Detached || head.RowState == DataRowState.Deleted)
            {
                return 0;
            }
            int applyId = ds.EcnApply[0].ApplyId;
            if (docNoParam != null)
            {
                docNoParam.DocId = applyId;
                docNoParam.DocNo = ds.EcnApply[0].DocCode;
                UpdateAutoDocNo(docNoParam);
            }
            return applyId;
        }

        protected override bool _IsAutoDocNoExist(string docNo)
        {
            return __NewDAC().IsExistCode(docNo);
        }

        protected override void _UpdateDocNo(int id, string docNo)
        {
            __NewDAC().UpdDocNo(id, docNo);
        }
    }
}
