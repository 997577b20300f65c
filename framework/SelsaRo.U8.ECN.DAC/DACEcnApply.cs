using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>
    /// The engineering change applications (ecn_ecnapply) and their lines (ecn_ecnapplydetail),
    /// their state changes (submit, audit, close, open, return) as far as the caller may act on
    /// their makers, and the queries on them (SQLCEcnApply). A state change that finds its
    /// application changed since it was read (or not the caller's to change) changes no row.
    /// </summary>
    public class DACEcnApply : DACEcnBase, IDataNavigateDAC
    {
        private const string Commands = "SQLCEcnApply";

        public int RetrieveById(EcnApplyDs ds, int applyId)
        {
            ExecuteParameters parameters = _Parameters("@ApplyId", applyId);
            int count = _Fill(ds, ds.EcnApply.TableName, Module, Commands, "EcnApply", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.EcnApplyDetail.TableName, Module, Commands, "EcnApplyDetail", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>The application with only the line of the id.</summary>
        public int RetrieveByApplyDId(EcnApplyDs ds, int applyId, int applyDId)
        {
            ExecuteParameters parameters = _Parameters("@ApplyId", applyId, "@ApplyDId", applyDId);
            int count = _Fill(ds, ds.EcnApply.TableName, Module, Commands, "GetApplyByApplyDId_EcnApply", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.EcnApplyDetail.TableName, Module, Commands, "GetApplyByApplyDId_EcnApplyDetail", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>The application with only the line that made or changed the BOM or routing (ecnType 1 or 2) of the id.</summary>
        public int RetrieveByReferenceId(EcnApplyDs ds, int ecnType, int referenceId)
        {
            ExecuteParameters parameters = _Parameters("@EcnType", ecnType, "@ReferenceId", referenceId);
            int count = _Fill(ds, ds.EcnApply.TableName, Module, Commands, "GetApplyByReferenceId_EcnApply", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.EcnApplyDetail.TableName, Module, Commands, "GetApplyByReferenceId_EcnApplyDetail", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>The application in navigation ("First", "Prev", "Next", "Last") by code from the current code.</summary>
        public int GetNavigateId(string command, string docCode)
        {
            return _Id(_ExecuteScalar(Module, Commands, command + "ApplyId", EnumSqlFunctionType.Select, _Parameters("@DocCode", docCode ?? string.Empty)));
        }

        /// <summary>The application's and the line's id of the code and line number; null when there is none.</summary>
        public int[] GetApplyDIdBySortSeq(string code, int seq)
        {
            DataTable table = new DataTable();
            _Fill(table, Module, Commands, "GetApplyDIdBySortSeq", EnumSqlFunctionType.Select, _Parameters("@DocCode", code, "@SortSeq", seq));
            return table.Rows.Count == 0 ? null : new int[] { _Id(table.Rows[0]["ApplyId"]), _Id(table.Rows[0]["ApplyDId"]) };
        }

        public bool IsEmplExist(string emplCode)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsEmplExist", 0, _Parameters("@EmplCode", emplCode)).Count > 0;
        }

        public bool IsExistCode(string code)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsExistCode", 0, _Parameters("@Code", code)).Count > 0;
        }

        public int UpdDocNo(int applyId, string code)
        {
            return _ExecuteNonQuery(Module, Commands, "UpdDocNo", _Parameters("@Id", applyId, "@Code", code));
        }

        /// <summary>The applications the condition selects (its keys are the command's parameters), as far as the caller may see them.</summary>
        public int GetApplyProcess(EcnApplyProcessDs ds, Hashtable condition)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            foreach (DictionaryEntry entry in condition) parameters.Add("@" + entry.Key, entry.Value);
            return _Fill(ds, ds.EcnApplyProcess.TableName, Module, Commands, "GetApplyProcess", EnumSqlFunctionType.Select, parameters, _UserList(EnumAuthControlType.DataLeaf));
        }

        public int GetApplyHeadRefI(DataSet ds, string sCode, string eCode, DateTime sDate, DateTime eDate, string empl, int grade)
        {
            return _Fill(ds, "EcnApply", Module, Commands, "GetApplyHeadRefI", EnumSqlFunctionType.Select,
                _Parameters("@SCode", sCode, "@ECode", eCode, "@SRDate", sDate, "@ERDate", eDate, "@EmplCode", empl, "@Grade", grade));
        }

        public int GetApplyBodyRefI(DataSet ds, int applyId, int ecnType)
        {
            return _Fill(ds, "EcnApplyDetail", Module, Commands, "GetApplyBodyRefI", EnumSqlFunctionType.Select, _Parameters("@Id", applyId, "@EcnType", ecnType));
        }

        /// <summary>Whether an application still open holds a line for the part's BOM (ecnType 1) or routing (2) of the version or identification code.</summary>
        public bool IsPartInOpenApply(int partId, int ecnType, bool byVersion, string data)
        {
            string command = (ecnType == 1 ? (byVersion ? "IsValidStdBom" : "IsValidSubBom") : (byVersion ? "IsValidStdRouting" : "IsValidSubRouting"));
            ExecuteParameters parameters = byVersion ? _Parameters("@PartId", partId, "@Version", Convert.ToInt32(data)) : _Parameters("@PartId", partId, "@IdentCode", data);
            return _Id(_ExecuteScalar(Module, Commands, command, EnumSqlFunctionType.Select, parameters)) > 0;
        }

        public bool IsRefByEcnNote(int applyDId)
        {
            return _Id(_ExecuteScalar(Module, Commands, "IsRefByEcnNote", EnumSqlFunctionType.Select, _Parameters("@applydid", applyDId))) > 0;
        }

        /// <summary>Whether a line of the application has made or changed its BOM or routing.</summary>
        public bool IsExistRefNo(int applyId)
        {
            return _Id(_ExecuteScalar(Module, Commands, "IsExistRefNo", EnumSqlFunctionType.Select, _Parameters("@Id", applyId))) > 0;
        }

        public int GetWorkFlowState(int applyId)
        {
            return _Id(_ExecuteScalar(Module, Commands, "GetWorkFlowState", EnumSqlFunctionType.Select, _Parameters("@applyid", applyId)));
        }

        public bool IsHaveAuth(int applyId, EnumAuthControlType authType)
        {
            return _Id(_ExecuteScalar(Module, Commands, "IsHaveAuth", EnumSqlFunctionType.Select, _Parameters("@applyid", applyId), _UserList(authType))) > 0;
        }

        private int __Change(string command, EnumAuthControlType authType, ExecuteParameters parameters)
        {
            return _ExecuteNonQuery(Module, Commands, command, EnumSqlFunctionType.None, parameters, _UserList(authType));
        }

        public int Submit(int applyId, bool isWFControlled, string submitor, DateTime submitDate, byte[] ufts)
        {
            return __Change("Submit", EnumAuthControlType.DataEdit, _Parameters("@Id", applyId, "@Iswfcontrolled", isWFControlled, "@Submitor", submitor, "@SubmitDate", submitDate, "@ufts", ufts));
        }

        public int UnSubmit(int applyId, byte[] ufts)
        {
            return __Change("UnSubmit", EnumAuthControlType.DataEdit, _Parameters("@Id", applyId, "@ufts", ufts));
        }

        /// <summary>Audits the application (ufts is the row version as text; empty: unchecked).</summary>
        public int Audit(int applyId, int auditStatus, string auditor, DateTime auditDate, string ufts, int verifyState)
        {
            return __Change("Aduit", EnumAuthControlType.OperAudit, _Parameters("@Id", applyId, "@Auditstatus", auditStatus, "@Auditor", auditor, "@AuditDate", auditDate, "@ufts", ufts ?? string.Empty, "@VerifyState", verifyState));
        }

        public int UnAudit(int applyId, int auditStatus, string ufts, int verifyState)
        {
            return __Change("UnAduit", EnumAuthControlType.CantAudit, _Parameters("@Id", applyId, "@Auditstatus", auditStatus, "@Ufts", ufts ?? string.Empty, "@VerifyState", verifyState));
        }

        public int Close(int applyId, string closeUser, byte[] ufts)
        {
            return __Change("Close", EnumAuthControlType.DataEdit, _Parameters("@Id", applyId, "@CloseUser", closeUser, "@ufts", ufts));
        }

        public int Open(int applyId, byte[] ufts)
        {
            return __Change("Open", EnumAuthControlType.DataEdit, _Parameters("@Id", applyId, "@ufts", ufts));
        }

        public int Return(int applyId, byte[] ufts)
        {
            return __Change("Return", EnumAuthControlType.None, _Parameters("@ApplyId", applyId, "@Ufts", ufts));
        }

        public int Reject(int applyId)
        {
            return __Change("Reject", EnumAuthControlType.None, _Parameters("@ApplyId", applyId));
        }

        /// <summary>Takes back one return of the workflow (a resubmit after a return).</summary>
        public int ReduceReturnCnt(int applyId, byte[] ufts)
        {
            return __Change("ReduceReturnCnt", EnumAuthControlType.DataEdit, _Parameters("@Id", applyId, "@Ufts", ufts));
        }

        public int UpdateWorkFlowState(int applyId, int verifyState)
        {
            return __Change("UpdateWorkFlowState", EnumAuthControlType.None, _Parameters("@applyid", applyId, "@VerifyState", verifyState));
        }

        /// <summary>Saves the applications and their lines: new rows get their ids first; deleted lines go before their heads.</summary>
        public void Save(EcnApplyDs ds)
        {
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.EcnApply.TableName, "ecn_ecnapply");
            keys.Add(ds, ds.EcnApplyDetail.TableName, "ecn_ecnapplydetail");
            _SetIdentityValue(keys);
            _Persist(ds, ds.EcnApplyDetail.TableName, Module, Commands, "EcnApplyDetail", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.EcnApply.TableName, Module, Commands, "EcnApply", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.EcnApply.TableName, Module, Commands, "EcnApply", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.EcnApplyDetail.TableName, Module, Commands, "EcnApplyDetail", EnumSqlFunctionType.Insert);
        }

        #region IDataNavigateDAC 成员
        // the applications go by their code: the id of next and previous is the current code
        object IDataNavigateDAC.GetFirstId() { return GetNavigateId("First", string.Empty); }
        object IDataNavigateDAC.GetLastId() { return GetNavigateId("Last", string.Empty); }
        object IDataNavigateDAC.GetNextId(object id) { return GetNavigateId("Next", (string)id); }
        object IDataNavigateDAC.GetPrevId(object id) { return GetNavigateId("Prev", (string)id); }
        #endregion
    }
}
