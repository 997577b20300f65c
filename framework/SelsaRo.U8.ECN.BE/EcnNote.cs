/*
 * Models an engineering change note over an EcnNoteDs. The EcnNote entity binds to the data set's
 * first note row and resolves its employee and department codes through the reference lists.
 * SetApplyId ties the note to an application line, and the entity also exposes user-defined
 * fields. Its remarks form an EcnNoteDetails collection over the EcnNoteDetail table, sorted by
 * SortSeq and built with the note's id, so each new remark is stamped with that id, a negative
 * temporary NoteDId and the next line number.
 */
using System;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>
    /// An engineering change note (EcnNoteDs.EcnNote[0]): what was done for a line of an
    /// application (ApplyId, ApplyDId), by whom and when, with its remarks (NoteDetails).
    /// </summary>
    public class EcnNote : BusinessEntity, IDocMasterUserDefinedItems
    {
        /// <summary>
        /// Kept typed so the remarks view can be built on its EcnNoteDetail table without casting
        /// DataObject.
        /// </summary>
        private readonly EcnNoteDs __dataSet;

        public EcnNote(EcnNoteDs ds)
            : base("EcnNote", ds)
        {
            __dataSet = ds;
            // Binds to the first note row only; the data set must hold at least one, or the
            // indexer throws.
            _Init(ds.EcnNote[0]);
        }

        public int NoteId { get { return Convert.ToInt32(_GetPropertyValue("NoteId")); } }
        public int ApplyId { get { return Convert.ToInt32(_GetPropertyValue("ApplyId")); } }
        public int ApplyDId { get { return Convert.ToInt32(_GetPropertyValue("ApplyDId")); } }
        public string DocCode { get { return (string)_GetPropertyValue("DocCode"); } set { _SetProperty("DocCode", value); } }
        public DateTime DocDate { get { return (DateTime)_GetPropertyValue("DocDate"); } set { _SetProperty("DocDate", value); } }
        public string EmplCode { get { return (string)_GetPropertyValue("EmplCode"); } set { _SetProperty("EmplCode", value); } }
        public string DeptCode { get { return (string)_GetPropertyValue("DeptCode"); } set { _SetProperty("DeptCode", value); } }
        public int VTid { get { return Convert.ToInt32(_GetPropertyValue("VTid")); } set { _SetProperty("VTid", value); } }

        public EmployeeRefItem Employee
        {
            // Null when no employee code is set; otherwise the employee is looked up in the shared
            // reference by its code.
            get { return IsPropertyNull("EmplCode") ? null : EmployeeRef.Instance[EmplCode]; }
        }

        public DepartmentRefItem Dept
        {
            get { return IsPropertyNull("DeptCode") ? null : DepartmentRef.Instance[DeptCode]; }
        }

        /// <summary>
        /// Points the note at the line of the application of the code and line number; with no
        /// code or line number it refers to none. The line must exist.
        /// </summary>
        public void SetApplyId(string applyCode, string applySortSeq)
        {
            // A missing code or line number clears both ids together, so the note never keeps a
            // head id without its line id.
            if (string.IsNullOrEmpty(applyCode) || string.IsNullOrEmpty(applySortSeq))
            {
                SetPropertyNull("ApplyId");
                SetPropertyNull("ApplyDId");
                return;
            }
            // The line number text is parsed here, so a non-numeric value throws a FormatException
            // before any lookup; the result is read as the head id followed by the line id.
            int[] ids = ECNExecutor.BFEcnApply_GetApplyDIdBySortSeq(applyCode, Convert.ToInt32(applySortSeq), this);
            // Fewer than two ids means the line wasn't found: code "A100" with line "2" raises a
            // missing-reference error naming "A100-2" and leaves both ids as they were.
            if (ids == null || ids.Length < 2)
            {
                throw SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceNotExistException(EnumBASRefType.EcnApply, applyCode + "-" + applySortSeq);
            }
            _SetProperty("ApplyId", ids[0]);
            _SetProperty("ApplyDId", ids[1]);
        }

        public DocMasterUserDefinedItems UserDefinedItem
        {
            get
            {
                DocMasterUserDefinedItems items = (DocMasterUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                // Created on first access and reused after that.
                return items ?? (DocMasterUserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        /// <summary>The remarks of the note, by line number.</summary>
        public EcnNoteDetails NoteDetails
        {
            get
            {
                EcnNoteDetails details = (EcnNoteDetails)_GetInnerDataItem("NoteDetails");
                return details ?? (EcnNoteDetails)_CreateInnerDataItem("NoteDetails");
            }
        }

        private void __PrepareInnerItemDataSource_NoteDetails(out object objName, out DataView dv, out object[] param)
        {
            objName = "NoteDetails";
            // Sorted by SortSeq ascending and limited to current rows, so deleted remarks are
            // hidden.
            dv = new DataView(__dataSet.EcnNoteDetail, "", "SortSeq ASC", DataViewRowState.CurrentRows);
            // The note's id is the extra parameter for the collection; EcnNoteDetails takes a note
            // id after its name and view.
            param = new object[] { NoteId };
        }
    }

    /// <summary>The remarks of a note; a new one takes the note's id, the next line number and a temporary id.</summary>
    public class EcnNoteDetails : BusinessRowCollection
    {
        /// <summary>
        /// The note id stamped on every remark this collection adds.
        /// </summary>
        private readonly int __noteId;

        public EcnNoteDetails(object name, DataView data, int noteId)
            : base(name, data)
        {
            __noteId = noteId;
        }

        public new EcnNoteDetail this[int index]
        {
            get { return (EcnNoteDetail)base[index]; }
        }

        public new EcnNoteDetail Insert(int index)
        {
            return (EcnNoteDetail)base.Insert(index);
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            newRow["NoteDId"] = EcnRows.TemporaryId(newRow.Table, "NoteDId");
            newRow["NoteId"] = __noteId;
            // NextSeq reads every row of the view, so remarks numbered 1, 2 and 4 give the new one
            // 5, and an empty list gives 1.
            newRow["SortSeq"] = EcnRows.NextSeq(DataView);
        }
    }

    /// <summary>A remark of a note.</summary>
    public class EcnNoteDetail : BusinessRowItem, IDocDetailUserDefinedItems
    {
        public EcnNoteDetail(DataRow data)
            : base(data)
        {
        }

        public int SortSeq { get { return Convert.ToInt32(_GetPropertyValue("SortSeq")); } set { _SetProperty("SortSeq", value); } }
        public string Remark { get { return (string)_GetPropertyValue("Remark"); } set { _SetProperty("Remark", value); } }

        public DocDetailUserDefinedItems UserDefinedItem
        {
            get
            {
                DocDetailUserDefinedItems items = (DocDetailUserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                return items ?? (DocDetailUserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }
    }
}
