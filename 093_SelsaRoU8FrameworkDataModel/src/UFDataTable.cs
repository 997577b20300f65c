/*
 * Wraps an inner table object behind a DataTableAdapter and re-raises the adapter's column and row
 * events to its own subscribers, after first pointing each event's row at this wrapper. Every
 * constructor creates the adapter, subscribes to its six events and then builds the row
 * collection. The view properties build a new UFDataView on each read and keep the latest one in a
 * field, so that ResetDataViewIndexCache can clear its cached row index after a row is changed or
 * deleted. Events are gated by a local flag that the owning UFDataSet's flag can override.
 * Serialization stores only the inner table.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// <code>UFDataTable</code>类的摘要说明。
    /// </summary>
    [Serializable]
    public class UFDataTable : ISerializable
    {
        #region private member
        /// <summary>
        /// Key under which GetObjectData stores the inner table and under which the serialization
        /// constructor reads it back.
        /// </summary>
        private const string INNERDATATABLE = "innerDataTable";
        /// <summary>
        /// Adapter over the raw inner table; clearing, accepting, selecting, copying and new rows
        /// are all delegated to it, and its events drive this class's events.
        /// </summary>
        private DataTableAdapter _tableAdapter;
        private UFDataRowCollection _rows;
        private UFDataSet _dataSet;
        /// <summary>
        /// This field and the next three hold the last view that each view property returned, only
        /// so that ResetDataViewIndexCache can reach those views.
        /// </summary>
        private UFDataView _primaryView;
        private UFDataView _deletedView;
        private UFDataView _originalView;
        private UFDataView _modifyOriginalView;
        private UFDataView _changeCellView;
        private UFDataView _editChangeCellView;
        /// <summary>
        /// Table-local event switch, read through bCloseEvent; BindEvents, UnBindEvents,
        /// DisableEvent and EnableEvent write it.
        /// </summary>
        private bool _bCloseEvent = false;
        /// <summary>
        /// Set only by the two-argument constructor, which also hands it to the adapter factory; it
        /// is protected, so subclasses can read it.
        /// </summary>
        protected bool _bCloseAllEvents = false;
        #endregion

        #region events member
        /// <summary>
        /// Delegate fields behind the custom event accessors; the On methods call them only while
        /// bCloseEvent is false.
        /// </summary>
        private UFDataColumnChangeEventHandler _ColumnChanging;
        private UFDataColumnChangeEventHandler _ColumnChanged;
        private UFDataRowChangeEventHandler _RowChanging;
        private UFDataRowChangeEventHandler _RowChanged;
        private UFDataRowChangeEventHandler _RowDeleting;
        private UFDataRowChangeEventHandler _RowDeleted;
        #endregion

        #region ctor
        //用于序列化
        protected UFDataTable(SerializationInfo info, StreamingContext context)
        {
            // Read back as System.Object, so whatever inner table type GetObjectData wrote can be
            // restored.
            object innerTable = (object)info.GetValue(INNERDATATABLE, typeof(System.Object));

            // GetObjectData saves only the inner table, so the close-all-events setting is not
            // carried over; false is passed here and _bCloseAllEvents keeps its default.
            _tableAdapter = DataTableAdapter.Instance(innerTable, false);
            _setUpDataTable();
        }
        public UFDataTable(System.Object innerTable)
        {
            _tableAdapter = DataTableAdapter.Instance(innerTable);
            _setUpDataTable();
        }
        public UFDataTable(System.Object innerTable, bool bCloseAllEvents)
        {
            _bCloseAllEvents = bCloseAllEvents;
            // The flag is stored in the field before the adapter is created and is also passed to
            // the adapter.
            _tableAdapter = DataTableAdapter.Instance(innerTable, bCloseAllEvents);
            _setUpDataTable();
        }
        /// <summary>
        /// Setup shared by every constructor: the adapter's events are wired first, then the row
        /// collection is created over this table.
        /// </summary>
        private void _setUpDataTable()
        {
            _bindDataTableAdapterEvents();
            _rows = new UFDataRowCollection(this);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置是否抛出DataRowAdapter事件
        /// </summary>
        private bool bCloseEvent
        {
            // Events count as closed if either the owning data set has closed its events or this
            // table's own flag is set. The setter changes only the local flag, so while the data
            // set's flag is set, BindEvents on the table cannot reopen events.
            get
            {
                if (_dataSet != null && _dataSet.bCloseEvent)
                {
                    return true;
                }
                return _bCloseEvent;
            }
            set { this._bCloseEvent = value; }
        }
        /// <summary>
        /// 返回当前DataTable的行集合。
        /// </summary>
        public UFDataRowCollection Rows
        {
            get { return _rows; }
        }
        /// <summary>
        /// 返回DataTable中指定Index的DataRow。
        /// </summary>
        public UFDataRow this[int index]
        {
            // Delegates to Rows, so UFDataRowCollection decides the valid index range and what
            // happens outside it.
            get { return _rows[index]; }
        }

        /// <summary>
        /// 获取当前DataTable的主视图。
        /// </summary>
        public UFDataView PrimaryView
        {
            get
            {
                // A new view over the current rows (Unchanged, Added and ModifiedCurrent) is built
                // on every read, so two reads give two distinct objects; the field keeps only the
                // latest for cache resets.
                _primaryView = new UFDataView(
                    this, "", "",
                    UFDataViewRowState.CurrentRows);
                // InnerTable is null when the adapter's inner table is not a DataTable, so this
                // check also guards the cast below. When it passes, the default view's sort is
                // copied so the rows appear in the same order.
                if (InnerTable is System.Data.DataTable)
                {
                    _primaryView.Sort = (InnerTable as DataTable).DefaultView.Sort;
                }
                return _primaryView;
            }
            // A view set here is replaced by the next read of the getter.
            set { this._primaryView = value; }
        }

        /// <summary>
        /// 获取当前DataTable的已删除行数据视图。
        /// </summary>
        public UFDataView DeletedView
        {
            get
            {
                // Deleted rows only; unlike PrimaryView and OriginalView, no sort is copied.
                _deletedView = new UFDataView(this, "", "", UFDataViewRowState.Deleted);
                return _deletedView;
            }
            set { this._deletedView = value; }
        }
        /// <summary>
        /// 获取当前DataTable的原始行数据视图。
        /// </summary>
        public UFDataView OriginalView
        {
            get
            {
                // OriginalRows combines Deleted, ModifiedOriginal and Unchanged, so this view
                // shows rows as they were before edits, with the inner default view's sort copied
                // as in PrimaryView.
                _originalView = new UFDataView(this, "", "", UFDataViewRowState.OriginalRows);
                if (InnerTable is System.Data.DataTable)
                {
                    _originalView.Sort = (InnerTable as DataTable).DefaultView.Sort;
                }
                return _originalView;
            }
            set { this._originalView = value; }
        }
        /// <summary>
        /// 获取当前DataTable的被修改的原始行数据视图。
        /// </summary>
        public UFDataView ModifiedOriginalView
        {
            get
            {
                // Only the original versions of modified rows, with no sort copied.
                _modifyOriginalView = new UFDataView(this, "", "", UFDataViewRowState.ModifiedOriginal);
                return _modifyOriginalView;
            }
            set { this._modifyOriginalView = value; }
        }

        /// <summary>
        /// 获取当前DataTable变更格子数据视图。
        /// </summary>
        public UFDataView ChangeCellView
        {
            // Wraps an inner view that the adapter supplies. It is not stored in a field, so
            // ResetDataViewIndexCache never reaches it.
            get { return new UFDataView(this, TableAdapter.ChangeCellView); }
        }		
      

        /// <summary>
        /// 获取当前DataTable编辑变更格子数据视图。
        /// </summary>
        public UFDataView EditChangeCellView
        {
            get { return new UFDataView(this, TableAdapter.EditChangeCellView); }
        }  

        /// <summary>
        /// 返回当前DataTable的内部表对象
        /// </summary>
        public DataTable InnerTable
        {
            // Null when the adapter's inner table is not a System.Data.DataTable.
            get { return _tableAdapter.InnerTable as DataTable; }
        }

        /// <summary>
        /// 返回或设置当前DataTable的名称。
        /// </summary>
        public string TableName
        {
            get { return _tableAdapter.TableName; }
            set { _tableAdapter.TableName = value; }
        }

        /// <summary>
        /// 返回当前DataTable关联的DataSet。
        /// </summary>
        public UFDataSet DataSet
        {
            get { return _dataSet; }
        }

        /// <summary>
        /// Called by UFDataTableCollection when this table is removed. Once DataSet is null again,
        /// _baseAdd accepts the table into a data set again.
        /// </summary>
        internal void ClearDataSet()
        {
            _dataSet = null;
        }
        #endregion

        #region methods
        public UFDataRow NewRow()
        {
            // The adapter's new row goes through BuildDataRow so a subclass's OnBuildDataRow can
            // supply its own row type, and the row is then pointed back at this wrapper.
            UFDataRow newRow = BuildDataRow(_tableAdapter.NewRow());
            newRow.SetTable(this);
            return newRow;
        }

        //清除所有格子为未知状态
        /// <summary>
        /// 清除所有格子的可编辑状态。
        /// </summary>
        public void ClearCellEditState()
        {
            // Sets every data column of every row to CellEditState.UnKnown. The cast requires the
            // adapter's Columns to be a DataColumnCollection; any other type throws
            // InvalidCastException.
            UFDataRow row;
            foreach (object o in _rows)
            {
                row = (UFDataRow)o;
                foreach (DataColumn col in (DataColumnCollection)_tableAdapter.Columns)
                {
                    // Columns whose names end with the state-field postfix, the row-state field or
                    // the row edit-state field are bookkeeping columns and are skipped.
                    if (!col.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) && !col.ColumnName.EndsWith(CellStateConst.Row_State_Field) && !col.ColumnName.EndsWith(CellStateConst.Row_EditState_Field))
                    {
                        row.SetCellEditState(col.ColumnName, CellEditState.UnKnown);
                    }
                }
            }
        }
        /// <summary>
        /// 清除DataTable。
        /// </summary>
        public void Clear()
        {
            _tableAdapter.Clear();
        }
        /// <summary>
        /// 将所有的数据接收为当前数据。
        /// </summary>
        public void AcceptChanges()
        {
            _tableAdapter.AcceptChanges();
        }
        /// <summary>
        /// 将所有变更格子数据接收为当前数据。
        /// </summary>
        public void AcceptChangedCells()
        {
            // The adapter's events are switched off while each changed row view accepts its
            // changed cells, so those writes raise no column or row events; BindEvents switches
            // them back on afterwards.
            TableAdapter.UnBindEvents();
            // ChangeCellView builds a new view on each read; it is read once here and enumerated.
            foreach (UFDataRowView rowView in ChangeCellView)
            {
                rowView.AcceptChangedCells();
            }
            TableAdapter.BindEvents();
        } 
        /// <summary>
        /// 复制DataTable。
        /// </summary>
        public UFDataTable Copy()
        {
            return _tableAdapter.Copy();
        }
        #region 查找方法
        /// <summary>
        /// 获取所有当前状态为Added|ModifiedCurrent|Unchanged的行数组。
        /// </summary>
        public UFDataRow[] Select()
        {
            return _tableAdapter.Select();
        }
        /// <summary>
        /// 根据指定的查询条件获取对应的行数组。
        /// </summary>
        public UFDataRow[] Select(string filterExpression)
        {
            return _tableAdapter.Select(filterExpression);
        }
        /// <summary>
        /// 根据指定的查询条件和排序条件获取对应的行数组。
        /// </summary>
        public UFDataRow[] Select(string filterExpression, string sort)
        {
            return _tableAdapter.Select(filterExpression, sort);
        }
        /// <summary>
        /// 根据指定的条件获取对应的行数组。
        /// </summary>
        public UFDataRow[] Select(string filterExpression, string sort, UFDataViewRowState recordStates)
        {
            return _tableAdapter.Select(filterExpression, sort, recordStates);
        }
        #endregion
        /// <summary>
        /// 恢复触发事件。
        /// </summary>
        public void BindEvents()
        {
            // Clears only the local flag; the owning data set's flag still wins in bCloseEvent.
            bCloseEvent = false;
        }
        /// <summary>
        /// 截断触发事件。
        /// </summary>
        public void UnBindEvents()
        {
            bCloseEvent = true;
        }
        /// <summary>
        /// 禁用事件触发，并返回之前状态。
        /// </summary>
        public object DisableEvent()
        {
            // The saved value is this table's own flag, so handing it back to EnableEvent restores
            // only that flag and leaves the data set's state alone.
            object status = this._bCloseEvent;
            this.bCloseEvent = true;
            return status;
        }
        /// <summary>
        /// 输入之前DisableEvent返回的值来恢复内部是否触发事件状态。
        /// </summary>
        public void EnableEvent(object events)
        {
            // Expects the boxed bool that DisableEvent returned. A value of any other type throws
            // InvalidCastException, and null throws NullReferenceException when unboxed.
            bCloseEvent = (bool)events;
        }
        #endregion

        #region attach methods
        /// <summary>
        /// Lets UFDataView and the collection classes reach the adapter directly.
        /// </summary>
        internal DataTableAdapter TableAdapter
        {
            get { return _tableAdapter; }
        }
        #endregion

        #region internal methods
        /// <summary>
        /// 设置当前DataTable关联的DataSet。
        /// </summary>
        internal void SetDataSet(UFDataSet dataSet)
        {
            // Called by UFDataTableCollection._baseAdd and by the table enumerator.
            _dataSet = dataSet;
        }
        /// <summary>
        /// 构造DataRow。
        /// </summary>
        internal UFDataRow BuildDataRow(UFDataRow row)
        {
            return OnBuildDataRow(row);
        }
        /// <summary>
        /// Every row view that a UFDataView hands out passes through here.
        /// </summary>
        internal UFDataRowView BuldDataRowView(UFDataRowView rowView)
        {
            return OnBuldDataRowView(rowView);
        }
        #endregion

        #region override methods
        /// <summary>
        /// Extension point: the default returns the row unchanged; a subclass can wrap or replace
        /// each row built for this table.
        /// </summary>
        protected virtual UFDataRow OnBuildDataRow(UFDataRow row)
        {
            return row;
        }
        /// <summary>
        /// Same extension point for row views; the default returns the given row view.
        /// </summary>
        protected virtual UFDataRowView OnBuldDataRowView(UFDataRowView rowView)
        {
            return rowView;
        }
        #endregion

        /// <summary>
        /// 重置DataTable下所有视图的行索引缓存。
        /// </summary>
        private void ResetDataViewIndexCache()
        {
            // Passing -1 means every cached index is at least -1, so each stored view drops its
            // cached row view and rebuilds it on the next indexer read. Only the four stored views
            // are reset; a view from an earlier property read that has since been replaced is not.
            if (_primaryView != null)
            {
                _primaryView.ResetRowViewIndexCache(-1);
            }
            if (_deletedView != null)
            {
                _deletedView.ResetRowViewIndexCache(-1);
            }
            if (_originalView != null)
            {
                _originalView.ResetRowViewIndexCache(-1);
            }
            if (_modifyOriginalView != null)
            {
                _modifyOriginalView.ResetRowViewIndexCache(-1);
            }
        }

        #region declare events
        #region ColumnChanging
        public event UFDataColumnChangeEventHandler ColumnChanging
        {
            // Synchronized locks on this instance around add and remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _ColumnChanging += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _ColumnChanging -= value;
            }
        }
        #endregion

        #region ColumnChanged
        public event UFDataColumnChangeEventHandler ColumnChanged
        {
            add
            {
                _ColumnChanged += value;
            }

            remove
            {
                _ColumnChanged -= value;
            }
        }
        #endregion

        #region RowChanging
        public event UFDataRowChangeEventHandler RowChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _RowChanging += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _RowChanging -= value;
            }
        }
        #endregion

        #region RowChanged
        public event UFDataRowChangeEventHandler RowChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _RowChanged += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _RowChanged -= value;
            }
        }
        #endregion

        #region RowDeleting
        public event UFDataRowChangeEventHandler RowDeleting
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _RowDeleting += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _RowDeleting -= value;
            }
        }
        #endregion

        #region RowDeleted
        public event UFDataRowChangeEventHandler RowDeleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _RowDeleted += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _RowDeleted -= value;
            }
        }
        #endregion

        #endregion

        #region override events methods
        protected virtual void OnColumnChanging(UFDataColumnChangeEventArgs e)
        {
            // Writes to per-cell state columns, whose names end with State_Filed_Postfix, are not
            // forwarded. This includes the write that OnColumnChanged itself makes below.
            if (e.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
            {
                return;
            }

            if (this._ColumnChanging != null && !bCloseEvent)
                this._ColumnChanging(this, e);
        }

        protected virtual void OnColumnChanged(UFDataColumnChangeEventArgs e)
        {
            if (e.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix))
            {
                return;
            }

            // Subscribers run first; the state-column update follows.
            if (this._ColumnChanged != null && !bCloseEvent)
                this._ColumnChanged(this, e);

            // The changed column's companion state column gets bit value 8 ORed in. DBNull becomes
            // 8, and a stored short 1 becomes 9. This happens even when bCloseEvent is true,
            // because it sits outside the subscriber check.
            if (e.Row[e.ColumnName + CellStateConst.State_Filed_Postfix] == DBNull.Value)
            {
                e.Row[e.ColumnName + CellStateConst.State_Filed_Postfix] = 8;
            }
            else
            {
                // The stored value must unbox as a short; a value of another numeric type throws
                // InvalidCastException.
                e.Row[e.ColumnName + CellStateConst.State_Filed_Postfix] = (short)e.Row[e.ColumnName + CellStateConst.State_Filed_Postfix]
                    | 8;
            }

        }

        protected virtual void OnRowChanging(UFDataRowChangeEventArgs e)
        {
            if (this._RowChanging != null && !bCloseEvent)
                this._RowChanging(this, e);
        }

        protected virtual void OnRowChanged(UFDataRowChangeEventArgs e)
        {
            // The view index caches are reset only when a RowChanged subscriber exists and events
            // are open; otherwise no reset happens here.
            if (this._RowChanged != null && !bCloseEvent)
            {
                ResetDataViewIndexCache();
                this._RowChanged(this, e);
            }
        }
        protected virtual void OnRowDeleting(UFDataRowChangeEventArgs e)
        {
            if (this._RowDeleting != null && !bCloseEvent)
                this._RowDeleting(this, e);
        }
        protected virtual void OnRowDeleted(UFDataRowChangeEventArgs e)
        {
            // Same rule as OnRowChanged: the caches are reset only together with raising
            // RowDeleted.
            if (this._RowDeleted != null && !bCloseEvent)
            {
                ResetDataViewIndexCache();
                this._RowDeleted(this, e);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// The constructors assign _tableAdapter before calling this, so the null check passes
        /// there.
        /// </summary>
        void _bindDataTableAdapterEvents()
        {
            if (_tableAdapter != null)
            {
                _tableAdapter.ColumnChanging += new UFDataColumnChangeEventHandler(_tableAdapter_ColumnChanging);
                _tableAdapter.ColumnChanged += new UFDataColumnChangeEventHandler(_tableAdapter_ColumnChanged);
                _tableAdapter.RowChanging += new UFDataRowChangeEventHandler(_tableAdapter_RowChanging);
                _tableAdapter.RowChanged += new UFDataRowChangeEventHandler(_tableAdapter_RowChanged);
                _tableAdapter.RowDeleting += new UFDataRowChangeEventHandler(_tableAdapter_RowDeleting);
                _tableAdapter.RowDeleted += new UFDataRowChangeEventHandler(_tableAdapter_RowDeleted);
            }
        }
        #endregion

        #region assist methods
        private void _tableAdapter_ColumnChanging(object sender, UFDataColumnChangeEventArgs e)
        {
            // e.Row is pointed at this wrapper before subscribers see the event, so a handler
            // reaching the row's table gets this UFDataTable.
            _populateUFDataColumnChangeEventArgs(e);
            OnColumnChanging(e);
        }
        private void _tableAdapter_ColumnChanged(object sender, UFDataColumnChangeEventArgs e)
        {
            _populateUFDataColumnChangeEventArgs(e);
            OnColumnChanged(e);
        }
        private void _tableAdapter_RowChanging(object sender, UFDataRowChangeEventArgs e)
        {
            _populateUFDataRowChangeEventArgs(e);
            OnRowChanging(e);
        }
        private void _tableAdapter_RowChanged(object sender, UFDataRowChangeEventArgs e)
        {
            _populateUFDataRowChangeEventArgs(e);
            OnRowChanged(e);
        }
        private void _tableAdapter_RowDeleting(object sender, UFDataRowChangeEventArgs e)
        {
            _populateUFDataRowChangeEventArgs(e);
            OnRowDeleting(e);
        }
        private void _tableAdapter_RowDeleted(object sender, UFDataRowChangeEventArgs e)
        {
            _populateUFDataRowChangeEventArgs(e);
            OnRowDeleted(e);
        }
        private void _populateUFDataColumnChangeEventArgs(UFDataColumnChangeEventArgs e)
        {
            e.Row.SetTable(this);
        }
        private void _populateUFDataRowChangeEventArgs(UFDataRowChangeEventArgs e)
        {
            e.Row.SetTable(this);
        }
        #endregion

        #region ISerializable members
        /// <summary>
        /// Only the inner table is written. Events, the data set link and the event flags are not
        /// written, and the protected constructor rebuilds the adapter from the inner table alone.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(INNERDATATABLE, TableAdapter.InnerTable);
        }
        #endregion
    }


}
