/*
 * Row item for a capacity exception of a work centre resource, with its collection and typed
 * enumerator. Each setter goes through _SetProperty. Each property check builds
 * ItemChangeEventArgs holding the old and new value and the exception row itself. StartDate and
 * EndDate both report under the event name "EffDate", so either end of the range gives one event.
 * The collection handlers for ResQty, WorkHour and EffDate hand those arguments back unchanged.
 * Rows are keyed to their resource through WcResId.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;

    /// <summary>
    /// An exception to a work centre resource's capacity over a date range: units (ResQty) and
    /// hours per day (WorkHour) added to or taken from the resource. A change of the quantity, the
    /// hours or the range is raised to the resource (ResQty), which checks it.
    /// </summary>
    public class ResException : BusinessRowItem {
        /// <summary>
        /// Typed row that every getter reads directly.
        /// </summary>
        private ResourceDs.ResExceptionRow __dataSource;

        public ResException(ResourceDs.ResExceptionRow data)
            : base(data) {
            __dataSource = data;
        }

        public int ExceptionId {
            get { return __dataSource.ExceptionId; }
        }

        public int WcResId {
            get { return __dataSource.WcResId; }
        }

        public DateTime StartDate {
            get { return __dataSource.StartDate; }
            // Writes go through _SetProperty rather than the row, so the property check below runs
            // for the change.
            set { _SetProperty("StartDate", value); }
        }

        public DateTime EndDate {
            get { return __dataSource.EndDate; }
            set { _SetProperty("EndDate", value); }
        }

        public decimal WorkHour {
            get { return __dataSource.WorkHour; }
            set { _SetProperty("WorkHour", value); }
        }

        public decimal ResQty {
            get { return __dataSource.ResQty; }
            set { _SetProperty("ResQty", value); }
        }

        public int VTid {
            get { return __dataSource.VTid; }
            set { _SetProperty("VTid", value); }
        }

        private ItemChangeEventArgs __CheckPropertyResQty(object oldVal, object newVal) {
            return __ChangeOf("ResQty", "ResQty", oldVal, newVal);
        }

        private ItemChangeEventArgs __CheckPropertyWorkHour(object oldVal, object newVal) {
            return __ChangeOf("WorkHour", "WorkHour", oldVal, newVal);
        }

        private ItemChangeEventArgs __CheckPropertyStartDate(object oldVal, object newVal) {
            // The event is named "EffDate" while the data key stays "StartDate", so a handler can
            // tell which end changed.
            return __ChangeOf("EffDate", "StartDate", oldVal, newVal);
        }

        private ItemChangeEventArgs __CheckPropertyEndDate(object oldVal, object newVal) {
            return __ChangeOf("EffDate", "EndDate", oldVal, newVal);
        }

        private ItemChangeEventArgs __ChangeOf(string eventName, string property, object oldVal, object newVal) {
            ItemChangeEventArgs args = new ItemChangeEventArgs(eventName);
            args.OldData[property] = oldVal;
            args.NewData[property] = newVal;
            // Passes the exception row itself, so the receiver can reach its other values.
            args.NewData["ResExceptionObject"] = this;
            return args;
        }
    }

    /// <summary>The exceptions of one work centre resource (ResQty), the rows of ResException with its WcResId.</summary>
    public class ResExceptionCollection : BusinessRowCollection, IEnumerable {
        /// <summary>
        /// Resource quantity key that _SetDefaultValue writes into each new exception row.
        /// </summary>
        private int __pkWcResId;

        public ResExceptionCollection(object name, DataView data, int wcResId)
            : base(name, data) {
            __pkWcResId = wcResId;
        }

        protected override void _SetDefaultValue(DataRow newRow) {
            base._SetDefaultValue(newRow);
            ((ResourceDs.ResExceptionRow)newRow).WcResId = __pkWcResId;
        }

        public new ResException this[int index] {
            get { return (ResException)((IBusinessRowItemContainer)this)[index]; }
        }

        public new ResException this[Guid id] {
            get { return (ResException)((IBusinessRowItemContainer)this)[id]; }
        }

        public new ResException Insert(int index) {
            return (ResException)((IBusinessRowItemContainer)this).Insert(index);
        }

        private ItemChangeEventArgs __CheckElement_Factor_ResQty(BusinessRowItem item, ItemChangeEventArgs args) {
            // Returns the item's arguments unchanged, with no check of its own.
            return args;
        }

        private ItemChangeEventArgs __CheckElement_Factor_WorkHour(BusinessRowItem item, ItemChangeEventArgs args) {
            // Same pass-through as for ResQty.
            return args;
        }

        private ItemChangeEventArgs __CheckElement_Factor_EffDate(BusinessRowItem item, ItemChangeEventArgs args) {
            // Covers both StartDate and EndDate changes, because both raise "EffDate".
            return args;
        }

        public new ResExceptionEnumerator GetEnumerator() {
            return new ResExceptionEnumerator(this);
        }
    }

    public class ResExceptionEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
        public ResExceptionEnumerator(ResExceptionCollection coll)
            : base(coll) {
        }

        public new ResException Current {
            // Returns the typed item at the base enumerator's current index.
            get { return ((ResExceptionCollection)_coll)[_nIndex]; }
        }

        object IEnumerator.Current {
            get { return this.Current; }
        }
    }
}
#pragma warning restore 1591
