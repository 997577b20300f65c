/*
 * Exposes the engineering change grades, reasons and notes as service calls. Each method unwraps
 * its parameters, calls the matching business object and wraps its result. Grades and reasons are
 * loaded by command, id, code or all at once, and their existence tests check the id returned for
 * a code. Grades can also be saved from an EcnGradeDs, and loading a note can start from its code.
 */
using System;
using SelsaRo.U8.ECN.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BF
{
    /// <summary>The engineering change grades.</summary>
    public class BFEcnGrade : BFEcnObject
    {
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().LoadData((string)p["Command"], (int)p["GradeId"])); }
        public IServiceReturn LoadById(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().LoadById((int)p["Id"])); }
        public IServiceReturn LoadAll(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().LoadAll()); }
        public IServiceReturn LoadByCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().LoadByCode((string)p["Code"])); }
        public IServiceReturn GetIdByCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().GetIdByCode((string)p["Code"])); }
        /// <summary>
        /// A code exists when its id is above zero; an id of 0 or less from GetIdByCode reads as no
        /// grade.
        /// </summary>
        public IServiceReturn IsGradeExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().GetIdByCode((string)p["Code"]) > 0); }
        public IServiceReturn CanBeEdit(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().CanBeEdit((int)p["Id"])); }
        /// <summary>
        /// Saves the EcnGradeDs carried as the data object and returns the business object's
        /// result.
        /// </summary>
        public IServiceReturn SaveEcnGrade(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().Save((EcnGradeDs)p.DataObject)); }
    }

    /// <summary>The engineering change reasons.</summary>
    public class BFEcnReason : BFEcnObject
    {
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().LoadData((string)p["Command"], (int)p["ReasonId"])); }
        public IServiceReturn LoadById(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().LoadById((int)p["Id"])); }
        public IServiceReturn LoadAll(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().LoadAll()); }
        public IServiceReturn LoadByCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().LoadByCode((string)p["Code"])); }
        public IServiceReturn GetIdByCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().GetIdByCode((string)p["Code"])); }
        /// <summary>
        /// Same test as for grades: an id above zero means the reason code exists.
        /// </summary>
        public IServiceReturn IsReasonExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().GetIdByCode((string)p["Code"]) > 0); }
        public IServiceReturn CanBeEdit(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().CanBeEdit((int)p["Id"])); }
    }

    /// <summary>The engineering change notes.</summary>
    public class BFEcnNote : BFEcnObject
    {
        /// <summary>The note of the command and id or code; or, given only a code ("NoteCode"), the note of the code.</summary>
        public IServiceReturn LoadData(IParameterBase p)
        {
            _UnWrapObject(p);
            BOEcnNote bo = _BO<BOEcnNote>();
            // A given NoteCode takes precedence: it is resolved to the note id and also passed as
            // the document code, so the NoteId and DocCode entries are not read.
            if (p["NoteCode"] != null)
            {
                return _Return(p, bo.LoadData((string)p["Command"], bo.GetNoteIdByDocCode((string)p["NoteCode"]), (string)p["NoteCode"]));
            }
            // Without a NoteCode, a NoteId entry must be present, because it is unboxed to int.
            return _Return(p, bo.LoadData((string)p["Command"], (int)p["NoteId"], (string)p["DocCode"]));
        }

        public IServiceReturn GetNoteIdByDocCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().GetNoteIdByDocCode((string)p["DocCode"])); }
        public IServiceReturn IsEmplExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().IsEmplExist((string)p["EmplCode"])); }
        public IServiceReturn IsDeptExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().IsDeptExist((string)p["DeptCode"])); }
        /// <summary>
        /// The line is checked by both the application id and the line id.
        /// </summary>
        public IServiceReturn IsApplyExist(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().IsApplyExist((int)p["ApplyId"], (int)p["ApplyDId"])); }
    }
}
