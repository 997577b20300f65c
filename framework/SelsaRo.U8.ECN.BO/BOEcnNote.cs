using System.Data;
using SelsaRo.U8.ECN.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BO
{
    /// <summary>The engineering change notes: their loading, numbering and saving.</summary>
    public class BOEcnNote : BusinessObject
    {
        private DACEcnNote __NewDAC()
        {
            DACEcnNote dac = new DACEcnNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>The note of the command ("LoadById"; "LoadFirst", "LoadLast"; "LoadPrev", "LoadNext" from the code); null when there is none.</summary>
        public EcnNoteDs LoadData(string command, int noteId, string docCode)
        {
            DACEcnNote dac = __NewDAC();
            int id = command == "LoadById" ? noteId : dac.GetNavigateId(command.Substring(4), docCode);
            EcnNoteDs ds = new EcnNoteDs();
            return id > 0 && dac.RetrieveById(ds, id) > 0 ? ds : null;
        }

        public int GetNoteIdByDocCode(string docCode) { return __NewDAC().GetNoteIdByDocCode(docCode); }
        public bool IsEmplExist(string emplCode) { return __NewDAC().IsEmplExist(emplCode); }
        public bool IsDeptExist(string deptCode) { return __NewDAC().IsDeptExist(deptCode); }
        public bool IsApplyExist(int applyId, int applyDId) { return __NewDAC().IsApplyExist(applyId, applyDId); }

        /// <summary>The notes on the application line.</summary>
        public DataSet GetNotesByApply(int applyDId)
        {
            DataSet ds = new DataSet();
            __NewDAC().RetrieveByApply(ds, applyDId);
            return ds;
        }

        /// <summary>Saves the note; with a numbering parameter the new note is numbered after it is saved. Its id.</summary>
        public int Save(EcnNoteDs ds, AutoDocNoGenerateParam docNoParam)
        {
            __NewDAC().Save(ds);
            DataRow head = ds.EcnNote.Rows[0];
            if (head.RowState == DataRowState.Detached || head.RowState == DataRowState.Deleted)
            {
                return 0;
            }
            int noteId = ds.EcnNote[0].NoteId;
            if (docNoParam != null)
            {
                docNoParam.DocId = noteId;
                docNoParam.DocNo = ds.EcnNote[0].DocCode;
                UpdateAutoDocNo(docNoParam);
            }
            return noteId;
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
