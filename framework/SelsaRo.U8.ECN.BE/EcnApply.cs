/*
 * Wraps one row of an engineering change application and its lines as business objects over a
 * typed data set. The application and each line read and write their columns through the base
 * class's property calls. The lines are a filtered, sorted view of the same data set's detail
 * table, and new rows get their defaults from the collection. Grades, reasons, employees,
 * departments, parts, BOMs and routings are looked up in shared reference instances by the ids or
 * codes the rows hold. Child items are fetched if they already exist and created otherwise, and
 * the private __Prepare methods give each one its name and data source.
 */
using System;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>
    /// An engineering change application (a row of EcnApplyDs.EcnApply) with its lines
    /// (ApplyDetails): who applies, its grade and reason, the planned and actual dates of its
    /// audit and release, its state and audit state.
    /// </summary>
    public class EcnApply : BusinessEntity, IDocMasterUserDefinedItems
    {
        /// <summary>
        /// Kept so that the lines can be built over this same data set's EcnApplyDetail table,
        /// rather than a copy.
        /// </summary>
        private readonly EcnApplyDs __dataSet;

        /// <summary>
        /// Wraps the first row; a data set with no application rows makes the table indexer throw.
        /// </summary>
        public EcnApply(EcnApplyDs ds)
            : this(ds, 0)
        {
        }

        /// <summary>The application of the given row of the data set.</summary>
        public EcnApply(EcnApplyDs ds, int index)
            : base("EcnApply", ds)
        {
            __dataSet = ds;
            // Binds the entity to the chosen row; later property reads and writes go to that row.
            _Init(ds.EcnApply[index]);
        }

        public int ApplyId { get { return Convert.ToInt32(_GetPropertyValue("ApplyId")); } }

        public string DocCode { get { return (string)_GetPropertyValue("DocCode"); } set { _SetProperty("DocCode", value); } }
        public DateTime DocDate { get { return (DateTime)_GetPropertyValue("DocDate"); } set { _SetProperty("DocDate", value); } }
        public int GradeId { get { return Convert.ToInt32(_GetPropertyValue("GradeId")); } }
        public int ReasonId { get { return Convert.ToInt32(_GetPropertyValue("ReasonId")); } }
        public string EmplCode { get { return (string)_GetPropertyValue("EmplCode"); } set { _SetProperty("EmplCode", value); } }
        public DateTime PlanAuditDate { get { return (DateTime)_GetPropertyValue("PlanAuditDate"); } set { _SetProperty("PlanAuditDate", value); } }
        public DateTime PlanReleaseDate { get { return (DateTime)_GetPropertyValue("PlanReleaseDate"); } set { _SetProperty("PlanReleaseDate", value); } }
        public string Auditor { get { return (string)_GetPropertyValue("Auditor"); } set { _SetProperty("Auditor", value); } }
        public DateTime AuditDate { get { return (DateTime)_GetPropertyValue("AuditDate"); } set { _SetProperty("AuditDate", value); } }
        public DateTime AuditTime { get { return (DateTime)_GetPropertyValue("AuditTime"); } }
        public string Submitor { get { return (string)_GetPropertyValue("Submitor"); } set { _SetProperty("Submitor", value); } }
        public DateTime SubmitDate { get { return (DateTime)_GetPropertyValue("SubmitDate"); } set { _SetProperty("SubmitDate", value); } }
        public DateTime SubmitTime { get { return (DateTime)_GetPropertyValue("SubmitTime"); } }
        public string Releaser { get { return (string)_GetPropertyValue("Releaser"); } set { _SetProperty("Releaser", value); } }
        public DateTime ReleaseDate { get { return (DateTime)_GetPropertyValue("ReleaseDate"); } set { _SetProperty("ReleaseDate", value); } }
        public DateTime ReleaseTime { get { return (DateTime)_GetPropertyValue("ReleaseTime"); } }
        public string CloseUser { get { return (string)_GetPropertyValue("CloseUser"); } }
        public DateTime CloseDate { get { return (DateTime)_GetPropertyValue("CloseDate"); } }
        public DateTime CloseTime { get { return (DateTime)_GetPropertyValue("CloseTime"); } }
        public int VTid { get { return Convert.ToInt32(_GetPropertyValue("VTid")); } set { _SetProperty("VTid", value); } }
        public bool IsWFControlled { get { return Convert.ToBoolean(_GetPropertyValue("IsWFControlled")); } }
        public int VerifyState { get { return Convert.ToInt32(_GetPropertyValue("VerifyState")); } }
        /// <summary>How often the workflow returned the application (column iReturnCount).</summary>
        public int ReturnCnt { get { return Convert.ToInt32(_GetPropertyValue("iReturnCount")); } }
        /// <summary>The row version as text, as the workflow hands it round.</summary>
        public string Ufts1 { get { return (string)_GetPropertyValue("Ufts1"); } }

        /// <summary>1 open, 3 audited, 4 closed.</summary>
        public EnumStatus Status
        {
            // Stored as a byte; any stored number is cast to the enum, even one without a named
            // value.
            get { return (EnumStatus)Convert.ToInt32(_GetPropertyValue("Status")); }
            set { _SetProperty("Status", (byte)value); }
        }

        /// <summary>1 not submitted, 2 submitted, 3 audited.</summary>
        public EnumAuditStatus AuditStatus
        {
            get { return (EnumAuditStatus)Convert.ToInt32(_GetPropertyValue("AuditStatus")); }
            set { _SetProperty("AuditStatus", (byte)value); }
        }

        public EcnGradeRefItem EcnGrade
        {
            // A null grade id gives null rather than a lookup of id 0.
            get { return IsPropertyNull("GradeId") ? null : EcnGradeRef.Instance[GradeId]; }
        }

        public EcnReasonRefItem EcnReason
        {
            get { return IsPropertyNull("ReasonId") ? null : EcnReasonRef.Instance[ReasonId]; }
        }

        public EmployeeRefItem Employee
        {
            get { return IsPropertyNull("EmplCode") ? null : EmployeeRef.Instance[EmplCode]; }
        }

        /// <summary>The department of the employee who applies.</summary>
        public DepartmentRefItem Dept
        {
            get
            {
                EmployeeRefItem employee = Employee;
                // Both a missing employee and an employee with no department code give null.
                return employee == null || employee.DeptCode == null ? null : DepartmentRef.Instance[employee.DeptCode];
            }
        }

        /// <summary>Chooses the grade by code; the grade must exist.</summary>
        public void SetGradeId(string code)
        {
            // This entity is passed in with the code; an id of zero or less counts as not found,
            // and the exception is thrown before the column is written, so the old grade stays.
            int id = ECNExecutor.BFEcnGrade_GetIdByCode(code, this);
            if (id <= 0) throw SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceNotExistException(EnumBASRefType.EcnGrade, code);
            _SetProperty("GradeId", id);
        }

        /// <summary>Chooses the reason by code; the reason must exist.</summary>
        public void SetReasonId(string code)
        {
            // Same rule as SetGradeId: the reason id is only written once the lookup finds a
            // positive id.
            int id = ECNExecutor.BFEcnReason_GetIdByCode(code, this);
            if (id <= 0) throw SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceNotExistException(EnumBASRefType.EcnReason, code);
            _SetProperty("ReasonId", id);
        }

        public DocMasterUserDefinedItems UserDefinedItem
        {
            get
            {
                // The first read creates the item, and later reads return the one already held.
                DocMasterUserDefinedItems items = (DocMasterUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                return items ?? (DocMasterUserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
            }
        }

        /// <summary>
        /// Gives the user-defined item its name, with a null column list.
        /// </summary>
        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        /// <summary>The lines of the application, by line number.</summary>
        public EcnApplyDetails ApplyDetails
        {
            get
            {
                // Fetched if it already exists, so repeated reads share one collection and its
                // pending changes.
                EcnApplyDetails details = (EcnApplyDetails)_GetInnerDataItem("ApplyDetails");
                return details ?? (EcnApplyDetails)_CreateInnerDataItem("ApplyDetails");
            }
        }

        private void __PrepareInnerItemDataSource_ApplyDetails(out object objName, out DataView dv, out object[] param)
        {
            objName = "ApplyDetails";
            // For ApplyId 12 the filter is "ApplyId = 12", so only this application's current rows
            // are shown, which leaves out deleted ones, ordered by line number; ApplyId is an int,
            // so it needs no quoting.
            dv = new DataView(__dataSet.EcnApplyDetail, "ApplyId = " + ApplyId, "SortSeq ASC", DataViewRowState.CurrentRows);
            // Carries the application id, which matches the trailing applyId argument of the
            // EcnApplyDetails constructor.
            param = new object[] { ApplyId };
        }
    }

    /// <summary>The lines of an application; a new one takes the application's id, the next line number and a temporary id.</summary>
    public class EcnApplyDetails : BusinessRowCollection
    {
        /// <summary>
        /// Written into every new line, so new rows belong to this application and fall inside the
        /// view's filter.
        /// </summary>
        private readonly int __applyId;

        public EcnApplyDetails(object name, DataView data, int applyId)
            : base(name, data)
        {
            __applyId = applyId;
        }

        public new EcnApplyDetail this[int index]
        {
            get { return (EcnApplyDetail)base[index]; }
        }

        public new EcnApplyDetail Insert(int index)
        {
            return (EcnApplyDetail)base.Insert(index);
        }

        /// <summary>
        /// Runs for each new row before it is used. NewFlag false and ReferenceId 0 make PreVersion
        /// return 0 until a reference is set.
        /// </summary>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            newRow["ApplyDId"] = EcnRows.TemporaryId(newRow.Table, "ApplyDId");
            newRow["ApplyId"] = __applyId;
            // NextSeq reads this collection's view, which is already filtered to this application,
            // so line numbers of other applications do not count.
            newRow["SortSeq"] = EcnRows.NextSeq(DataView);
            newRow["NewFlag"] = false;
            newRow["ReferenceId"] = 0;
        }
    }

    /// <summary>
    /// A line of an application: the part, whether it changes its BOM or its routing (EcnType),
    /// the standard one by version or a substitute one by identification code (Type), whether it
    /// makes a new one (NewFlag) or changes the one it refers to (ReferenceId).
    /// </summary>
    public class EcnApplyDetail : BusinessRowItem, IDocDetailUserDefinedItems
    {
        public EcnApplyDetail(DataRow data)
            : base(data)
        {
        }

        public int ApplyDId { get { return Convert.ToInt32(_GetPropertyValue("ApplyDId")); } }
        public int ApplyId { get { return Convert.ToInt32(_GetPropertyValue("ApplyId")); } }
        public int SortSeq { get { return Convert.ToInt32(_GetPropertyValue("SortSeq")); } set { _SetProperty("SortSeq", value); } }
        public int PartId { get { return Convert.ToInt32(_GetPropertyValue("PartId")); } set { _SetProperty("PartId", value); } }
        /// <summary>
        /// A null reference reads as 0, which PreVersion treats as having no BOM or routing to
        /// change.
        /// </summary>
        public int ReferenceId { get { return IsPropertyNull("ReferenceId") ? 0 : Convert.ToInt32(_GetPropertyValue("ReferenceId")); } }
        /// <summary>
        /// A null flag reads as false.
        /// </summary>
        public bool NewFlag { get { return !IsPropertyNull("NewFlag") && Convert.ToBoolean(_GetPropertyValue("NewFlag")); } set { _SetProperty("NewFlag", value); } }

        public EnumEcnType EcnType
        {
            // Stored as a byte, like the application's Status.
            get { return (EnumEcnType)Convert.ToInt32(_GetPropertyValue("EcnType")); }
            set { _SetProperty("EcnType", (byte)value); }
        }

        /// <summary>Standard when the line names a version, substitute when it names an identification code; choosing one clears the other.</summary>
        public EnumType Type
        {
            get
            {
                // Version is checked first, so a line holding both a version and an identification
                // code reads as standard; a line holding neither reads as ectUnState.
                if (!IsPropertyNull("Version")) return EnumType.ecnStandard;
                if (!IsPropertyNull("IdentCode")) return EnumType.ecnAlter;
                return EnumType.ectUnState;
            }
            set
            {
                // The setter only clears the other kind's columns and writes nothing itself.
                // Setting ecnStandard on a line with no version still reads back as ectUnState
                // until Version is filled, and setting ectUnState clears both groups.
                if (value != EnumType.ecnStandard)
                {
                    SetPropertyNull("Version");
                    SetPropertyNull("VersionDesc");
                    SetPropertyNull("VersionEffDate");
                }
                if (value != EnumType.ecnAlter)
                {
                    SetPropertyNull("IdentCode");
                    SetPropertyNull("IdentDesc");
                }
            }
        }

        public PartRefItem Part
        {
            get { return IsPropertyNull("PartId") ? null : PartRef.Instance[PartId]; }
        }

        /// <summary>Chooses the part by inventory code and free items; the part must exist.</summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // The check runs first, so a part that does not exist throws before PartId changes.
            BRReferenceBEChecker.PartCheck(invCode, freeItem);
            PartId = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
        }

        /// <summary>The version of the BOM or routing the line changes; 0 when it makes a new one.</summary>
        public int PreVersion
        {
            get
            {
                // No lookup is made for a reference id of 0 or less.
                if (ReferenceId <= 0) return 0;
                // Any EcnType other than Bom is looked up as a routing; a reference id not found
                // in either table gives version 0.
                if (EcnType == EnumEcnType.Bom)
                {
                    BomRefItem bom = BomRef.Instance[ReferenceId];
                    return bom == null ? 0 : bom.Version;
                }
                RoutingRefItem routing = RoutingRef.Instance[ReferenceId];
                return routing == null ? 0 : routing.Version;
            }
        }

        public VersionInfo VersionInfo
        {
            get
            {
                // Created on first read and reused afterwards, like the other direct items.
                VersionInfo info = (VersionInfo)_GetDirectDataItem("VersionInfo");
                return info ?? (VersionInfo)_CreateDirectDataItem("VersionInfo");
            }
        }

        public SubstituteInfo SubstituteInfo
        {
            get
            {
                SubstituteInfo info = (SubstituteInfo)_GetDirectDataItem("SubstituteInfo");
                return info ?? (SubstituteInfo)_CreateDirectDataItem("SubstituteInfo");
            }
        }

        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                DocDetailUserDefinedItems items = (DocDetailUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                return items ?? (DocDetailUserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
            }
        }

        /// <summary>
        /// Each __Prepare method below names one direct item, with a null column list.
        /// </summary>
        private void __PrepareDirectItemDataSource_VersionInfo(out object objName, out string[] cols)
        {
            objName = "VersionInfo";
            cols = null;
        }

        private void __PrepareDirectItemDataSource_SubstituteInfo(out object objName, out string[] cols)
        {
            objName = "SubstituteInfo";
            cols = null;
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }
    }
}
