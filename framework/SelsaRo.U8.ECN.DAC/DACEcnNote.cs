/*
 * Reads, navigates, checks and saves engineering change notes and their remark rows through the
 * SQLCEcnNote commands, and lists the notes that refer to an application line. Notes are navigated
 * by code rather than by id. Saving sets identity values first, then deletes remarks before heads
 * and inserts heads before remarks.
 */
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>The engineering change notes (ecn_ecnnote) and their remarks (ecn_ecnnotedetail) (SQLCEcnNote).</summary>
    public class DACEcnNote : DACEcnBase, IDataNavigateDAC
    {
        private const string Commands = "SQLCEcnNote";

        public int RetrieveById(EcnNoteDs ds, int noteId)
        {
            // The same id parameter fills both the head and its remarks. The count returned covers
            // the heads only, and the remarks are queried even when no head is found.
            ExecuteParameters parameters = _Parameters("@NoteId", noteId);
            int count = _Fill(ds, ds.EcnNote.TableName, Module, Commands, "EcnNote", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.EcnNoteDetail.TableName, Module, Commands, "SelectEcnNoteDetail_All", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        public int GetNavigateId(string command, string docCode)
        {
            // A null code becomes empty, which is what the first and last directions pass. For
            // example, "Next" with code "A01" runs "NextNoteId" with "@DocCode" set to "A01".
            return _Id(_ExecuteScalar(Module, Commands, command + "NoteId", EnumSqlFunctionType.Select, _Parameters("@DocCode", docCode ?? string.Empty)));
        }

        public int GetNoteIdByDocCode(string docCode)
        {
            return _Id(_ExecuteScalar(Module, Commands, "GetNoteIdByDocCode", EnumSqlFunctionType.Select, _Parameters("@DocCode", docCode)));
        }

        public bool IsEmplExist(string emplCode)
        {
            // Each existence check is true when the query's first column yields at least one row.
            return _FillArrayUsingColumn(Module, Commands, "IsEmplExist", 0, _Parameters("@EmplCode", emplCode)).Count > 0;
        }

        public bool IsDeptExist(string deptCode)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsDeptExist", 0, _Parameters("@DeptCode", deptCode)).Count > 0;
        }

        public bool IsApplyExist(int applyId, int applyDId)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsApplyExist", 0, _Parameters("@ApplyId", applyId, "@ApplyDId", applyDId)).Count > 0;
        }

        public bool IsExistCode(string code)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsExistCode", 0, _Parameters("@Code", code)).Count > 0;
        }

        public int UpdDocNo(int noteId, string code)
        {
            // Returns the count that _ExecuteNonQuery reports for the update.
            return _ExecuteNonQuery(Module, Commands, "UpdDocNo", _Parameters("@Id", noteId, "@Code", code));
        }

        /// <summary>The notes of the application line ("EcnNote").</summary>
        public int RetrieveByApply(DataSet ds, int applyDId)
        {
            return _Fill(ds, "EcnNote", Module, Commands, "SelectEcnNotesByApply", EnumSqlFunctionType.Select, _Parameters("@applydid", applyDId));
        }

        public void Save(EcnNoteDs ds)
        {
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.EcnNote.TableName, "ecn_ecnnote");
            keys.Add(ds, ds.EcnNoteDetail.TableName, "ecn_ecnnotedetail");
            // Identity values for both tables are set before any delete or insert runs.
            _SetIdentityValue(keys);
            // Remarks are deleted before their notes and inserted after them, so within this save
            // no remark is written before its note or left after it is deleted.
            _Persist(ds, ds.EcnNoteDetail.TableName, Module, Commands, "EcnNoteDetail", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.EcnNote.TableName, Module, Commands, "EcnNote", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.EcnNote.TableName, Module, Commands, "EcnNote", EnumSqlFunctionType.Insert);
            _Persist(ds, ds.EcnNoteDetail.TableName, Module, Commands, "EcnNoteDetail", EnumSqlFunctionType.Insert);
        }

        #region IDataNavigateDAC 成员
        // the notes go by their code: the id of next and previous is the current code
        object IDataNavigateDAC.GetFirstId() { return GetNavigateId("First", string.Empty); }
        object IDataNavigateDAC.GetLastId() { return GetNavigateId("Last", string.Empty); }
        /// <summary>
        /// The id must be the current code as a string. A boxed int throws InvalidCastException,
        /// while null passes through and becomes an empty code.
        /// </summary>
        object IDataNavigateDAC.GetNextId(object id) { return GetNavigateId("Next", (string)id); }
        object IDataNavigateDAC.GetPrevId(object id) { return GetNavigateId("Prev", (string)id); }
        #endregion
    }
}
