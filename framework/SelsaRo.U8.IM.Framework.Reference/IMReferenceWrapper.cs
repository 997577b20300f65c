/*
 * Adapts the IM voucher DataSet and the IM FieldInfo to the EX reference wrapper. Each reference
 * call copies the field into an EX FieldInfo and builds a fresh EXReferenceWrapper over a
 * UFDataSet around the same data. It then runs the EX reference and copies only FieldValue back.
 * The EX wrapper's events are forwarded to this class's events, with the EX arguments replaced by
 * the IM DataSet and the caller's IM field. A handler that replaces the DataSet through ref
 * changes the data this object keeps for later calls.
 */
using System.Data;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.DataModel;
using FieldInfo = SelsaRo.U8.IM.Common.FieldInfo;
using EXFieldInfo = SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;

namespace SelsaRo.U8.IM.Framework.Reference
{
    /// <summary>
    /// An IM voucher cell's reference: the EX reference (pick list of the field's archive, the filter and check
    /// hooks, the lines filled from a multi-line choice) over the IM voucher's DataSet and fields. The chosen value
    /// comes back in the field; NoMatchingContentException when nothing was chosen.
    /// </summary>
    public class IMReferenceWrapper
    {
        public delegate void BeforeSetMultiReturnDataHandler(IReturnData dataSource, DataSet vdo, FieldInfo f);

        public delegate void AddMultiLineHandler(ref DataSet vdo, FieldInfo f, int addlines);

        public delegate void BeforeAddFillOneLineHandler(ref DataSet vdo, FieldInfo f, int current, int count, ref int rowindex);

        public delegate void AfterAddFillOneLineHandler(object login, ref DataSet vdo, FieldInfo f, int current, int count, ref int rowindex);

        /// <summary>
        /// The login is held as object. It is passed untouched to AfterAddFillOneLine handlers and
        /// cast with as to the COM login for the EX wrapper.
        /// </summary>
        private readonly object login;
        private DataSet data;

        public event SetExtentedFilterEventHandler SetExtentedFilter;
        public event CheckReturnValidateEventHandler CheckReturnValidate;
        public event BeforeSetMultiReturnDataHandler BeforeSetMultiReturnData;
        public event AddMultiLineHandler AddMultiLine;
        public event BeforeAddFillOneLineHandler BeforeAddFillOneLine;
        public event AfterAddFillOneLineHandler AfterAddFillOneLine;

        public IMReferenceWrapper(object login, DataSet data)
        {
            this.login = login;
            this.data = data;
        }

        /// <summary>
        /// A new EX wrapper is built on every call, so its subscriptions live only as long as that
        /// call. The forwarding delegates read this object's events when the EX side raises, so
        /// handlers attached here at any time before that are invoked.
        /// </summary>
        private EXReferenceWrapper Wrapper(FieldInfo f)
        {
            EXReferenceWrapper wrapper = new EXReferenceWrapper(login as U8Login.clsLogin, new UFDataSet(data));
            wrapper.SetExtentedFilter += delegate (SetExtentedFilterArg e) { if (SetExtentedFilter != null) SetExtentedFilter(e); };
            wrapper.CheckReturnValidate += delegate (ReferFieldInfo field, ref IReturnData returned, int type) { if (CheckReturnValidate != null) CheckReturnValidate(field, ref returned, type); };
            // The EX arguments (source aside) are ignored. Handlers get this object's data and the
            // IM field f given to the reference call, not the EX copy.
            wrapper.BeforeSetMultiReturnData += delegate (IReturnData source, UFDataSet vdo, EXFieldInfo ef) { if (BeforeSetMultiReturnData != null) BeforeSetMultiReturnData(source, data, f); };
            // data is passed by ref, so a handler that assigns a new DataSet replaces this
            // object's data field.
            wrapper.AddMultiLine += delegate (ref UFDataSet vdo, EXFieldInfo ef, int lines) { if (AddMultiLine != null) AddMultiLine(ref data, f, lines); };
            wrapper.BeforeAddFillOneLine += delegate (U8Login.clsLogin l, ref UFDataSet vdo, EXFieldInfo ef, int current, int count, ref int row) { if (BeforeAddFillOneLine != null) BeforeAddFillOneLine(ref data, f, current, count, ref row); };
            wrapper.AfterAddFillOneLine += delegate (U8Login.clsLogin l, ref UFDataSet vdo, EXFieldInfo ef, int current, int count, ref int row) { if (AfterAddFillOneLine != null) AfterAddFillOneLine(login, ref data, f, current, count, ref row); };
            return wrapper;
        }

        /// <summary>
        /// Copies the section, name, row and value. FieldValue is the only member read back after
        /// the EX call.
        /// </summary>
        private static EXFieldInfo ToEX(FieldInfo f)
        {
            return new EXFieldInfo(f.Section, f.FieldName, f.Row, f.FieldValue);
        }

        public void IMReference(ref FieldInfo f, int style)
        {
            EXFieldInfo field = ToEX(f);
            Wrapper(f).EXReference(ref field, style);
            // Only the value returns. Any other change the EX call makes to its field copy is
            // dropped.
            f.FieldValue = field.FieldValue;
        }

        public void IMPriceReference(ref FieldInfo f, int style, BizFields fields, int referenceId)
        {
            EXFieldInfo field = ToEX(f);
            Wrapper(f).EXPriceReference(ref field, style, fields, referenceId);
            f.FieldValue = field.FieldValue;
        }

        /// <summary>An inventory reference that may choose several records, each filling a line.</summary>
        public void IMInventoryReference(ref FieldInfo f)
        {
            EXFieldInfo field = ToEX(f);
            Wrapper(f).ExMultiReturnReference(ref field);
            f.FieldValue = field.FieldValue;
        }
    }
}
