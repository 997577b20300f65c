/*
 * Exposes the engineering change application operations as service calls. Each method unwraps its
 * parameter object, unboxes named entries and calls the matching BOEcnApply method, or BOEcnNote
 * for the notes of a line, then wraps the result with _Return. Queries return what the business
 * object returns. The state changes, such as submit, audit, close and reject, return true once the
 * call finishes, so their failures reach the caller as exceptions.
 */
using System;
using System.Collections;
using SelsaRo.U8.ECN.BO;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.ECN.BF
{
    /// <summary>The engineering change applications: loads, queries and state changes.</summary>
    public class BFEcnApply : BFEcnObject
    {
        /// <summary>
        /// Each (int) or (DateTime) read is an unbox: a null entry throws a NullReferenceException,
        /// and a value boxed as another type throws an InvalidCastException.
        /// </summary>
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().LoadData((string)p["Command"], (int)p["ApplyId"], (string)p["DocCode"])); }
        public IServiceReturn GetApplyByApplyDId(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetApplyByApplyDId((int)p["ApplyId"], (int)p["ApplyDId"])); }
        public IServiceReturn GetApplyByReferenceId(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetApplyByReferenceId((int)p["EcnType"], (int)p["ReferenceId"])); }
        /// <summary>
        /// The application code and line number are read from the entries "code" and "seq", in
        /// lower case unlike the other keys.
        /// </summary>
        public IServiceReturn GetApplyDIdBySortSeq(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetApplyDIdBySortSeq((string)p["code"], (int)p["seq"])); }
        public IServiceReturn IsEmplExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().IsEmplExist((string)p["EmplCode"])); }
        public IServiceReturn GetApplyProcess(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetApplyProcess((Hashtable)p["Condition"])); }
        public IServiceReturn GetApplyHeadRefI(IParameterBase p)
        {
            _UnWrapObject(p);
            return _Return(p, _BO<BOEcnApply>().GetApplyHeadRefI((string)p["SCode"], (string)p["ECode"], (DateTime)p["SDate"], (DateTime)p["EDate"], (string)p["Empl"], (int)p["Grade"]));
        }
        public IServiceReturn GetApplyBodyRefI(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetApplyBodyRefI((int)p["Id"], (int)p["Type"])); }
        /// <summary>
        /// The part id, type, flag and data string are passed to the business object unchanged.
        /// </summary>
        public IServiceReturn IsValidPartForEcn(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().IsValidPartForEcn((int)p["PartId"], (int)p["Type"], (int)p["Flag"], (string)p["Data"])); }
        public IServiceReturn IsRefByEcnNote(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().IsRefByEcnNote((int)p["Applydid"])); }
        public IServiceReturn IsExistRefNo(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().IsExistRefNo((int)p["Applydid"])); }
        /// <summary>
        /// Looks up the notes made for an application line through the note business object, not
        /// the application one.
        /// </summary>
        public IServiceReturn GetRefEcnNotes(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().GetNotesByApply((int)p["ApplyDid"])); }
        public IServiceReturn IsHaveAuth(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().IsHaveAuth((int)p["ApplyId"], (int)p["AuthType"])); }
        public IServiceReturn GetWorkFlowState(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().GetWorkFlowState((int)p["ApplyId"])); }

        public IServiceReturn SubmitApply(IParameterBase p)
        {
            _UnWrapObject(p);
            // The ufts bytes are the row version the caller last read, handed on with the
            // submitter and the date.
            _BO<BOEcnApply>().Submit((int)p["ApplyId"], (int)p["ReturnCnt"], (string)p["Submitor"], (DateTime)p["SubmitDate"], (byte[])p["Ufts"]);
            return _Return(p, true);
        }

        public IServiceReturn UnSubmitApply(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().UnSubmit((int)p["ApplyId"], (byte[])p["Ufts"]); return _Return(p, true); }
        public IServiceReturn AduitApply(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().Audit((Hashtable)p["Args"]); return _Return(p, true); }
        /// <summary>
        /// Unlike the other state changes, this returns the business object's result instead of
        /// true.
        /// </summary>
        public IServiceReturn UnAduitApply(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().UnAudit((Hashtable)p["Args"])); }
        public IServiceReturn CloseApply(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().Close((int)p["ApplyId"], (byte[])p["Ufts"]); return _Return(p, true); }
        public IServiceReturn OpenApply(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().Open((int)p["ApplyId"], (byte[])p["Ufts"]); return _Return(p, true); }
        public IServiceReturn Return(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().Return((int)p["ApplyId"], (byte[])p["Ufts"]); return _Return(p, true); }
        public IServiceReturn RejectApply(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().Reject((int)p["ApplyId"]); return _Return(p, true); }
        public IServiceReturn UpdateWorkFlowState(IParameterBase p) { _UnWrapObject(p); _BO<BOEcnApply>().UpdateWorkFlowState((int)p["ApplyId"], (int)p["VerifyState"]); return _Return(p, true); }
        /// <summary>
        /// Saves the EcnApplyDs carried as the data object, with null passed as the second
        /// argument.
        /// </summary>
        public IServiceReturn SaveEcnApply(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().Save((SelsaRo.U8.WELNOREN.DOSchema.ECN.EcnApplyDs)p.DataObject, null)); }
    }
}
