/*
 * Abstracts one table for the data model: row access and editing, filtered selection, views, and
 * the row and column change events. Instance wraps an ADO.NET DataTable in MSDataTableAdapter; the
 * bCloseAllEvents overload forwards its flag, while the one-argument form passes false. Subclasses
 * supply BuildStateColumns and forward notifications by calling the protected On* methods, each of
 * which runs the handlers stored in a private delegate field. The Has* helpers report whether any
 * handler is attached to each event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    internal abstract class DataTableAdapter
    {
        internal abstract UFDataRow this[int index] { get; }

        internal abstract object InnerTable { get; }

        internal abstract string TableName { get; set; }

        /// <summary>
        /// Gets the row count.
        /// </summary>
        /// <value>The row count.</value>
        internal abstract long RowCount { get; }

        /// <summary>
        /// Gets the default view.
        /// </summary>
        /// <value>The default view.</value>
        internal abstract object DefaultView { get; }
        /// <summary>
        /// ChangeCellView and EditChangeCellView are typed as plain object like DefaultView, so
        /// they must be cast to the engine's view type before use.
        /// </summary>
        internal abstract object ChangeCellView { get; }
        internal abstract object EditChangeCellView { get; }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <value>The columns.</value>
        internal abstract object Columns { get; }

        /// <summary>
        /// Creates the new row.
        /// </summary>
        /// <returns></returns>
        internal abstract UFDataRow NewRow();

        internal abstract void AddRow(UFDataRow row);
 
        internal abstract void InsertAt(UFDataRow row, int pos);
  
        internal abstract void Remove(UFDataRow row);
 
        internal abstract void RemoveAt(int index);
 
        internal abstract void Clear();
   
        internal abstract void AcceptChanges();
  
        internal abstract UFDataTable Copy();
  
        internal abstract UFDataRow[] Select();
   
        internal abstract UFDataRow[] Select(string filterExpression);
   
        internal abstract UFDataRow[] Select(string filterExpression, string sort);
   
        internal abstract UFDataRow[] Select(string filterExpression, string sort, UFDataViewRowState recordStates);
 
        internal abstract IEnumerator GetRowsEnumerator();

        /// <summary>
        /// UnBindEvents and BindEvents are abstract; the concrete adapter decides what is detached
        /// and reattached.
        /// </summary>
        internal abstract void UnBindEvents();
 
        internal abstract void BindEvents();

        /// <summary>
        /// Null or a non-DataTable object returns null; for a DataTable the new adapter is created
        /// with the events flag set to false.
        /// </summary>
        internal static DataTableAdapter Instance(object innerTable)
        {
            if (innerTable is DataTable)
                return new MSDataTableAdapter(innerTable as DataTable, false);
            return null;
        }
        /// <summary>
        /// Same as the overload above, but the caller chooses the bCloseAllEvents value passed to
        /// the adapter.
        /// </summary>
        internal static DataTableAdapter Instance(object innerTable, bool bCloseAllEvents)
        {
            if (innerTable is DataTable)
                return new MSDataTableAdapter(innerTable as DataTable, bCloseAllEvents);
            return null;
        }


        protected abstract void BuildStateColumns();

        /// <summary>
        /// Backing field for ColumnChanging; null means no handler is attached, which is what
        /// HasColumnChangingEvents reports.
        /// </summary>
        private UFDataColumnChangeEventHandler __ColumnChanging;
        /// <summary>
        /// Explicit add/remove accessors keep the delegate in a private field that the protected
        /// On* and Has* members can reach. Delegate.Combine appends a handler, and Delegate.Remove
        /// drops its last occurrence, leaving the field null once the final handler is removed.
        /// </summary>
        internal event UFDataColumnChangeEventHandler ColumnChanging
        {
            add
            {
                // Combining with a null field simply yields the new handler.
                __ColumnChanging = (UFDataColumnChangeEventHandler)Delegate.Combine(__ColumnChanging, value);
            }
            remove
            {
                // Removing a handler that was never added leaves the field unchanged.
                __ColumnChanging = (UFDataColumnChangeEventHandler)Delegate.Remove(__ColumnChanging, value);
            }
        }

        /// <summary>
        /// Runs every ColumnChanging handler in subscription order, with this adapter as sender.
        /// </summary>
        protected virtual void OnColumnChanging(UFDataColumnChangeEventArgs e)
        {
            __ColumnChanging(this, e);
        }

        /// <summary>
        /// The remaining events repeat the same pattern: a private delegate field, Combine/Remove
        /// accessors, and a protected On* raiser.
        /// </summary>
        private UFDataColumnChangeEventHandler __ColumnChanged;
        internal event UFDataColumnChangeEventHandler ColumnChanged
        {
            add
            {
                __ColumnChanged = (UFDataColumnChangeEventHandler)Delegate.Combine(__ColumnChanged, value);
            }
            remove
            {

                __ColumnChanged = (UFDataColumnChangeEventHandler)Delegate.Remove(__ColumnChanged, value);
            }
        }

        protected virtual void OnColumnChanged(UFDataColumnChangeEventArgs e)
        {
            __ColumnChanged(this, e);
        }
        /// <summary>
        /// The row events share one handler type; RowChanging, RowChanged, RowDeleting and
        /// RowDeleted differ only in which backing field they use.
        /// </summary>
        private UFDataRowChangeEventHandler __RowChanging;
        internal event UFDataRowChangeEventHandler RowChanging
        {
            add
            {

                __RowChanging = (UFDataRowChangeEventHandler)Delegate.Combine(__RowChanging, value);
            }
            remove
            {

                __RowChanging = (UFDataRowChangeEventHandler)Delegate.Remove(__RowChanging, value);
            }
        }

        protected virtual void OnRowChanging(UFDataRowChangeEventArgs e)
        {
            __RowChanging(this, e);
        }

        private UFDataRowChangeEventHandler __RowChanged;
        internal event UFDataRowChangeEventHandler RowChanged
        {
            add
            {

                __RowChanged = (UFDataRowChangeEventHandler)Delegate.Combine(__RowChanged, value);
            }
            remove
            {
                __RowChanged = (UFDataRowChangeEventHandler)Delegate.Remove(__RowChanged, value);
            }
        }

        protected virtual void OnRowChanged(UFDataRowChangeEventArgs e)
        {
            __RowChanged(this, e);
        }
        private UFDataRowChangeEventHandler __RowDeleting;
        internal event UFDataRowChangeEventHandler RowDeleting
        {
            add
            {

                __RowDeleting = (UFDataRowChangeEventHandler)Delegate.Combine(__RowDeleting, value);
            }
            remove
            {
                __RowDeleting = (UFDataRowChangeEventHandler)Delegate.Remove(__RowDeleting, value);
            }
        }

        protected virtual void OnRowDeleting(UFDataRowChangeEventArgs e)
        {
            __RowDeleting(this, e);
        }

        private UFDataRowChangeEventHandler __RowDeleted;
        internal event UFDataRowChangeEventHandler RowDeleted
        {
            add
            {

                __RowDeleted = (UFDataRowChangeEventHandler)Delegate.Combine(__RowDeleted, value);
            }
            remove
            {
                __RowDeleted = (UFDataRowChangeEventHandler)Delegate.Remove(__RowDeleted, value);
            }
        }

        protected virtual void OnRowDeleted(UFDataRowChangeEventArgs e)
        {
            __RowDeleted(this, e);
        }

        /// <summary>
        /// These checks read the backing fields directly, so each is true exactly while at least
        /// one handler is attached.
        /// </summary>
        protected bool HasRowDeletedEvents()
        {
            return (__RowDeleted != null);
        }

        protected bool HasRowDeletingEvents()
        {
            return (__RowDeleting != null);
        }

        protected bool HasRowChangedEvents()
        {
            return (__RowChanged != null);
        }

        protected bool HasRowChangingEvents()
        {
            return (__RowChanging != null);
        }

        protected bool HasColumnChangedEvents()
        {
            return (__ColumnChanged != null);
        }

        protected bool HasColumnChangingEvents()
        {
            return (__ColumnChanging != null);
        }
    }
}
