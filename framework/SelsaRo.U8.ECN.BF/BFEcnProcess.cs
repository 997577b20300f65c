/*
 * Each method here serves one call: it unwraps the parameter object, builds a business object that
 * carries the caller's user context, and calls that object with values cast from the parameter.
 * Those values come from the parameter's DataObject or from its named entries. The result goes
 * back wrapped through _Return together with the same parameter. Every method calls
 * _UnWrapObject(p) before it reads anything from p. Entry names are matched exactly and differ in
 * case between classes: "PartId" here, "partId" in BFEcnStdPRouting.
 */
using System;
using SelsaRo.U8.ECN.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.ECN.BF
{
    /// <summary>The steps of the engineering changes: the saves of the ECN screens, the copies and the release.</summary>
    public class BFEcnProcess : BFEcnObject
    {
        /// <summary>
        /// BOEcnGrade.Save throws before writing if a modified or deleted grade is still used by an
        /// open application; otherwise it returns the grade table's row count.
        /// </summary>
        public IServiceReturn SaveEcnGrade(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnGrade>().Save((EcnGradeDs)p.DataObject)); }
        public IServiceReturn SaveEcnReason(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnReason>().Save((EcnReasonDs)p.DataObject)); }
        /// <summary>
        /// When the "AutoDocNoGenerateParam" entry is null, the note is saved but not numbered; the
        /// result is the note id, or 0 when the head row ends up deleted or detached.
        /// </summary>
        public IServiceReturn SaveEcnNote(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnNote>().Save((EcnNoteDs)p.DataObject, (AutoDocNoGenerateParam)p["AutoDocNoGenerateParam"])); }
        /// <summary>
        /// A new application with no current detail rows is refused before anything is saved.
        /// </summary>
        public IServiceReturn SaveEcnApply(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().Save((EcnApplyDs)p.DataObject, (AutoDocNoGenerateParam)p["AutoDocNoGenerateParam"])); }
        /// <summary>
        /// This differs from SaveEcnApply only in passing null for numbering, so no document number
        /// is updated after the save.
        /// </summary>
        public IServiceReturn SaveEcnApplys(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnApply>().Save((EcnApplyDs)p.DataObject, null)); }
        /// <summary>
        /// The BOM is saved first; then the line ApplyDId is bound to it only if its row still
        /// matches "Ufts", and otherwise BOEcnApply.CheckChanged throws a concurrency exception.
        /// </summary>
        public IServiceReturn SaveEcnBom(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().SaveEcnBom((StandardBomDs)p.DataObject, (int)p["ApplyDId"], (byte[])p["Ufts"])); }
        public IServiceReturn SaveEcnRouting(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().SaveEcnRouting((PRoutingDs)p.DataObject, (int)p["ApplyDId"], (byte[])p["Ufts"])); }
        /// <summary>
        /// The same data set comes back; the first application whose release returns a row raises a
        /// business exception naming its DocCode.
        /// </summary>
        public IServiceReturn ReleaseProcess(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().ReleaseProcess((EcnApplyDs)p.DataObject)); }
        /// <summary>
        /// With "Type" 1 the source is a standard BOM; any other value copies a changed BOM. A
        /// missing source throws UFNoDataException.
        /// </summary>
        public IServiceReturn BomCopy(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().BomCopy((int)p["BomId"], (int)p["Type"])); }
        /// <summary>
        /// The entry name here is "proutingId", in lower case.
        /// </summary>
        public IServiceReturn PRoutingCopy(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().PRoutingCopy((int)p["proutingId"], (int)p["Type"])); }
        /// <summary>
        /// True only when neither a changed routing nor a standard routing of the part already has
        /// this version.
        /// </summary>
        public IServiceReturn IsValidRoutingPartVersion(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().IsValidRoutingPartVersion((int)p["PartId"], (int)p["Version"])); }
        public IServiceReturn IsValidRoutingPartIdentCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().IsValidRoutingPartIdentCode((int)p["PartId"], (string)p["IdentCode"])); }
    }

    /// <summary>The standard BOMs the engineering changes make or change.</summary>
    public class BFEcnStandardBom : BFEcnObject
    {
        /// <summary>
        /// Both this method and BFEcnSubstituteBom.LoadData call LoadBom; only the substitute flag
        /// differs, false here.
        /// </summary>
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().LoadBom((string)p["Command"], (int)p["EBomId"], false)); }
        /// <summary>
        /// The result is the highest stored version plus ConstDef.VersionIncrement (10), so a
        /// highest version of 20 gives 30.
        /// </summary>
        public IServiceReturn GetBomNextVersion(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetBomNextVersion((int)p["ParentId"])); }
        public IServiceReturn GetIdByParentVersion(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetBomIdByParentVersion((int)p["ParentId"], (int)p["Version"])); }
        public IServiceReturn GetIdByParentVersionDate(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetBomIdByParentVersionDate((int)p["ParentId"], (DateTime)p["VersionDate"])); }
        /// <summary>
        /// Null comes back instead of an empty data set when no rows are found.
        /// </summary>
        public IServiceReturn GetBomDsByPartIdInterface(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetBomDsByPartIdInterface((int)p["PartId"], (int)p["BomType"])); }
        public IServiceReturn GetComponentDsInterface(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetComponentDsInterface((int)p["BomId"], (int)p["Scale"])); }
    }

    /// <summary>The substitute BOMs the engineering changes make or change.</summary>
    public class BFEcnSubstituteBom : BFEcnObject
    {
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().LoadBom((string)p["Command"], (int)p["EBomId"], true)); }
        public IServiceReturn GetIdByParentIdent(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetBomIdByParentIdent((int)p["ParentId"], (string)p["IdentCode"])); }
    }

    /// <summary>The standard routings the engineering changes make or change.</summary>
    public class BFEcnStdPRouting : BFEcnObject
    {
        public IServiceReturn LoadData(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().LoadRouting((string)p["Command"], (int)p["RoutingId"])); }
        /// <summary>
        /// The entry names in this class start in lower case: "partId" and "version".
        /// </summary>
        public IServiceReturn GetRoutingNextVersion(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetRoutingNextVersion((int)p["partId"])); }
        public IServiceReturn GetIdByVersion(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetRoutingIdByVersion((int)p["partId"], (int)p["version"])); }
        public IServiceReturn GetIdByDate(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetRoutingIdByDate((int)p["partId"], (DateTime)p["VersionEffDate"])); }
        /// <summary>
        /// The result is 0 when no routing row is left or the first row is detached after the save.
        /// </summary>
        public IServiceReturn Save(IPersistParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().SaveRouting((PRoutingDs)p.DataObject)); }
    }

    /// <summary>The substitute routings the engineering changes make or change.</summary>
    public class BFEcnSubPRouting : BFEcnObject
    {
        public IServiceReturn GetIdByIdentCode(IParameterBase p) { _UnWrapObject(p); return _Return(p, _BO<BOEcnProcess>().GetRoutingIdByIdentCode((int)p["PartId"], (string)p["IdentCode"])); }
    }
}
