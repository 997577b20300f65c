/*
 * Wraps one System.Data.DataTable behind the DataTableAdapter members, wrapping rows in UFDataRow
 * and casting UF enums to System.Data enums by numeric value. When the table's name is listed in
 * UFTableName.TableNames and events are not closed, construction adds an Int16 state column for
 * each existing column plus a marker column, creates six handlers and subscribes them; each
 * column, row change and delete event from the DataTable is then rewrapped and raised through the
 * base class. The state columns also feed two filter expressions, built once and cached, behind
 * ChangeCellView and EditChangeCellView, and BindEvents and UnBindEvents toggle the subscriptions
 * later.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 内部使用 相当于DataTable
    /// </summary>
    [Serializable]
    internal class MSDataTableAdapter : DataTableAdapter
    {
        #region 字段

        //DataTable实例
        private DataTable _table;
        private int _iunbindcount = 0;
        /// <summary>
        /// True while this adapter's handlers are attached; _bindDataTableEvents does nothing while
        /// it is set, and _unbindDataTableEvents clears it.
        /// </summary>
        private bool _beventBind = false;
        /// <summary>
        /// Set only by the two-argument constructor and false otherwise; Copy passes it on to the
        /// new table wrapper.
        /// </summary>
        private bool _bCloseAllEvents;
        #endregion 字段

        #region 构造
        /// <summary>
        /// 初始化“UFDataTableAdapter (DataTable)”类的新实例
        /// WARNING: 不推荐手动创建一个新的UFDataTableAdapter (DataTable)实例
        /// </summary>
        /// <param name="table">所持有的DataTable实例</param>
        internal MSDataTableAdapter(DataTable table)
        {
            _table = table;

            // The one-argument form always attempts setup, and setup still does nothing unless the
            // table name is listed.
            setUpMSDataTableAdapter(table);

            // DefaultView is shared by every user of this DataTable, so this also resets their
            // row-state filter: Unchanged, Added and current Modified rows show and Deleted rows
            // are hidden.
            _table.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
        }

        internal MSDataTableAdapter(DataTable table, bool bCloseAllEvents)
        {
            _table = table;
            _bCloseAllEvents = bCloseAllEvents;
            // With events closed no state columns are added and the six handler fields stay null.
            if (!bCloseAllEvents)
            {
                setUpMSDataTableAdapter(table);
            }
            _table.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
        }

        private void setUpMSDataTableAdapter(DataTable table)
        {
            // Reads _table, which both constructors assign before calling, not the table
            // parameter; the listed-name check is the only condition.
            if (UFTableName.TableNames.Contains(_table.TableName))
            {
                this.BuildStateColumns();

                // The handlers must exist before binding, because _bindDataTableEvents subscribes
                // whatever the six fields hold at that moment.
                this._createEventHandlerInstance();
                this._bindDataTableEvents();
            }
        }

        #endregion 构造

        #region Properties
        /// <summary>
        /// 获取 UFDataTableAdapter中的指定索引处的行，索引由 index 指定。
        /// </summary>
        internal override UFDataRow this[int index]
        {
            get
            {
                // Indexes every row, including rows marked Deleted; each call makes a new
                // UFDataRow, so two reads of one index give different wrapper objects with no
                // Table set.
                DataRow innerRow = _table.Rows[index];
                return new UFDataRow(innerRow);
            }
        }

        internal override object InnerTable
        {
            get
            {
                return _table;
            }
        }

        /// <summary>
        /// 获取/设置数据表的名称
        /// </summary>
        internal override string TableName
        {
            get
            {
                return _table.TableName;
            }
            set
            {
                _table.TableName = value;
            }
        }

        /// <summary>
        /// 获取表中的行数。
        /// </summary>
        internal override long RowCount
        {
            get
            {
                // Counts rows marked Deleted too, until AcceptChanges removes them, whereas
                // Select() and DefaultView leave them out.
                return _table.Rows.Count;
            }
        }

        /// <summary>
        /// 获取表的可自定义视图，该视图可能包括筛选视图、搜索视图以及导航视图。
        /// </summary>
        internal override object DefaultView
        {
            get
            {
                return _table.DefaultView;
            }
        }

        /// <summary>
        /// 获取表的列集合
        /// </summary>
        internal override object Columns
        {
            get
            {
                return _table.Columns;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 按照表的架构建立新的 UFDataRow对象
        /// </summary>
        /// <returns>新的UFDataRow对象</returns>
        internal override UFDataRow NewRow()
        {
            // The new row is Detached: it has this table's columns and default values but is not
            // in Rows until AddRow.
            DataRow innerRow = _table.NewRow();
            return new UFDataRow(innerRow);
        }

        /// <summary>
        /// 将一个新的UFDataRow对象添加到 UFDataRowCollection 中。
        /// </summary>
        /// <param name="row">要添加的UFDataRow对象</param>
        internal override void AddRow(UFDataRow row)
        {
            if (this._checkRow(row))
            {
                // The row must come from this table's NewRow and still be Detached, or Add throws
                // ArgumentException; when events are bound, adding raises RowChanging and
                // RowChanged with action Add.
                _table.Rows.Add(row.InnerRow as DataRow);
            }
        }

        /// <summary>
        /// 将一个 UFDataRow 插入到 UFDataRowCollection 中的指定位置。
        /// </summary>
        /// <param name="row">要添加的UFDataRow对象</param>
        /// <param name="pos">要在絮容器中插入UFDataRow的下标</param>
        internal override void InsertAt(UFDataRow row, int pos)
        {
            if (this._checkRow(row))
            {
                // A pos past the end appends the row, and pos 0 puts it first.
                _table.Rows.InsertAt(row.InnerRow as DataRow, pos);
            }
        }

        /// <summary>
        /// 从集合中移除一个UFDataRow对象。
        /// </summary>
        /// <param name="row">要从集合中移除的UFDataRow</param>
        internal override void Remove(UFDataRow row)
        {
            if (this._checkRow(row))
            {
                // Remove takes the row out of the collection for good, so GetChanges and
                // RejectChanges see no Deleted row; UFDataRow.Delete only marks it.
                _table.Rows.Remove(row.InnerRow as DataRow);
            }
        }

        /// <summary>
        /// 移除集合指定下标处的UFDataRow对象
        /// </summary>
        /// <param name="index">要从集合中移除的UFDatRow对应的下标</param>
        internal override void RemoveAt(int index)
        {
            _table.Rows.RemoveAt(index);
        }

        /// <summary>
        /// 清除表的所有数据
        /// </summary>
        internal override void Clear()
        {
            // Removes every row but keeps the columns, including any added state columns and the
            // marker column.
            _table.Clear();
        }

        /// <summary>
        /// 提交对此表所做的所有更改，接受所做更改
        /// </summary>
        internal override void AcceptChanges()
        {
            _table.AcceptChanges();
        }

        ///<summary>
        /// 复制此 UFDataTable 的结构和数据，包括所有 UFDataTable 架构和约束
        /// </summary>
        /// <returns></returns>
        internal override UFDataTable Copy()
        {
            // The copy keeps schema, data and row states, and its wrapper gets the same
            // closed-events flag as this one.
            DataTable innerTable = _table.Copy();
            return new UFDataTable(innerTable, _bCloseAllEvents);
        }

        /// <summary>
        /// 返回类型为 DataRow 的数组。
        /// </summary>
        /// <returns></returns>
        internal override UFDataRow[] Select()
        {
            // With no arguments the default row-state filter applies, so Deleted rows are left
            // out; the order follows the primary key when the table has one.
            DataRow[] innerRows = _table.Select();
            return this._convertDataRowsToUFDataRows(innerRows);
        }

        /// <summary>
        /// 返回具有同时与指定的搜索条件匹配和与指定的行状态匹配的数据行
        /// </summary>
        /// <param name="filterExpression"> 要查找的条件，对要选择行的数据库列的名称进行描述的表达式</param>
        /// <returns> 类型为 DataRow 的数组</returns>
        internal override UFDataRow[] Select(string filterExpression)
        {
            DataRow[] innerRows = _table.Select(filterExpression);
            return this._convertDataRowsToUFDataRows(innerRows);
        }

        /// <summary>
        /// 返回具有同时与指定的搜索条件匹配和与指定的行状态匹配的数据行
        /// </summary>
        /// <param name="filterExpression"> 要查找的条件，对要选择行的数据库列的名称进行描述的表达式</param>
        /// <param name="sort"> 指定列名及其排序顺序的字符串。该字符串由后接一个空格和关键字 ASC（按升序排序）或 DESC（按降序排序）的列名
        ///	<returns> 类型为 DataRow 的数组</returns>
        internal override UFDataRow[] Select(string filterExpression, string sort)
        {
            // filterExpression uses DataColumn expression syntax, and sort lists column names with
            // ASC or DESC, as in Name DESC, Id.
            DataRow[] innerRows = _table.Select(filterExpression, sort);
            return this._convertDataRowsToUFDataRows(innerRows);
        }

        /// <summary>
        /// 返回具有同时与指定的搜索条件匹配和与指定的行状态匹配的数据行
        /// </summary>
        /// <param name="filterExpression"> 要查找的条件，对要选择行的数据库列的名称进行描述的表达式</param>
        /// <param name="sort"> 指定列名及其排序顺序的字符串。该字符串由后接一个空格和关键字 ASC（按升序排序）或 DESC（按降序排序）的列名
        /// <param name="recordStates">指定UFDataViewRowState</param>
        ///	<returns> 类型为 DataRow 的数组</returns>
        internal override UFDataRow[] Select(string filterExpression, string sort, UFDataViewRowState recordStates)
        {
            // recordStates is cast by value, so UFDataViewRowState must keep DataViewRowState's
            // flags; Deleted alone returns only rows marked deleted.
            DataRow[] innerRows = _table.Select(filterExpression, sort, (DataViewRowState)recordStates);
            return this._convertDataRowsToUFDataRows(innerRows);
        }

        /// <summary>
        /// 获取一个IEnumerator对象，该对象能够遍历此表的行。
        /// </summary>
        /// <returns>能遍历此集合中各行的枚举器。</returns>
        internal override System.Collections.IEnumerator GetRowsEnumerator()
        {
            return _table.Rows.GetEnumerator();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        internal override void BindEvents()
        {
            // Subscribes only when this adapter is not already bound; see _bindDataTableEvents.
            this._bindDataTableEvents();
        }

        /// <summary>
        /// 解绑事件
        /// </summary>
        internal override void UnBindEvents()
        {
            this._unbindDataTableEvents();
        }

        #endregion

        #region 单元格状态

        internal override object ChangeCellView
        {
            get
            {
                // Builds a new DataView on every read, showing only rows where at least one cell
                // state value is 8 or more; the filter is built lazily through rowstateExpress.
                return new DataView(_table, this.rowstateExpress, "", DataViewRowState.CurrentRows);
            }
        }

        internal override object EditChangeCellView
        {
            get
            {
                // Builds a new DataView on every read, showing only rows where some cell state
                // value is at least 4 and below 8.
                return new DataView(_table, this.roweditstateExpress, "", DataViewRowState.CurrentRows);
            }
        }

        /// <summary>
        /// Empty means not yet built; the getter then calls _buildExpress, which fills both cached
        /// filters at once.
        /// </summary>
        private string _rowstateExpress = string.Empty;
        private string rowstateExpress
        {
            get
            {
                if (_rowstateExpress == string.Empty)
                {
                    this._buildExpress();
                }
                return _rowstateExpress;
            }
            set
            {
                _rowstateExpress = value;
            }
        }

        /// <summary>
        /// Cached the same way as the filter above, and building either one fills both.
        /// </summary>
        private string _roweditstateExpress = string.Empty;
        private string roweditstateExpress
        {
            get
            {
                if (_roweditstateExpress == string.Empty)
                {
                    this._buildExpress();
                }
                return _roweditstateExpress;
            }
            set
            {
                _roweditstateExpress = value;
            }
        }

        protected override void BuildStateColumns()
        {
            // The marker column shows that the state columns already exist, so repeated calls add
            // nothing; the filters are then built on demand by _buildExpress.
            if (!_table.Columns.Contains("catoconfig_state_"))
            {
                // One slot for each existing column's Int16 state column, plus one last slot for
                // the marker column.
                DataColumn[] cols = new DataColumn[_table.Columns.Count + 1];
                int index = 0;
                StringBuilder sbremote = new StringBuilder();
                StringBuilder sbedit = new StringBuilder();
                foreach (DataColumn dc in _table.Columns)
                {
                    // Each column adds one OR term, and IsNull counts a missing state value as 0.
                    sbremote.Append("IsNull(" + dc.ColumnName + CellStateConst.State_Filed_Postfix + ",0) >= 8 OR ");
                    sbedit.Append("(IsNull(" + dc.ColumnName + CellStateConst.State_Filed_Postfix + ",0) >= 4 AND " +
                        "IsNull(" + dc.ColumnName + CellStateConst.State_Filed_Postfix + ",0) < 8 ) OR ");
                    cols[index++] = new DataColumn(dc.ColumnName + CellStateConst.State_Filed_Postfix, System.Type.GetType("System.Int16"));
                }
                // Drops the trailing space, OR and space. With columns A and B the filter reads
                // IsNull(A + State_Filed_Postfix,0) >= 8 OR the same test on B; a table with no
                // columns leaves the builders empty, so Remove throws ArgumentOutOfRangeException.
                sbremote.Remove(sbremote.Length - 4, 4);
                sbedit.Remove(sbedit.Length - 4, 4);
                // Assigned through the setters, so the lazy getters find the filters filled and do
                // not rebuild them.
                rowstateExpress = sbremote.ToString();
                roweditstateExpress = sbedit.ToString();
                cols[index] = new DataColumn("catoconfig_state_", System.Type.GetType("System.String"));
                // The new columns are added after the loop; adding them inside the foreach would
                // change the collection while it is being enumerated.
                _table.Columns.AddRange(cols);
            }
        }

        private void _buildExpress()
        {
            StringBuilder sbremote = new StringBuilder();
            StringBuilder sbedit = new StringBuilder();
            foreach (DataColumn dc in _table.Columns)
            {
                // Finds existing state columns by suffix and skips the marker column, so a table
                // whose state columns were added elsewhere gets the same filters.
                if (dc.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) && dc.ColumnName != "catoconfig_state_")
                {
                    sbremote.Append("IsNull(" + dc.ColumnName + ",0) >= 8 OR ");
                    sbedit.Append("(IsNull(" + dc.ColumnName + ",0) >= 4 AND " +
                        "IsNull(" + dc.ColumnName + ",0) < 8 ) OR ");
                }
            }
            // A length of four or more means at least one term was appended, so the trailing OR
            // can be stripped.
            if (sbremote.Length >= 4)
            {
                sbremote.Remove(sbremote.Length - 4, 4);
                sbedit.Remove(sbedit.Length - 4, 4);
            }
            else
            {
                // Without state columns no cell is marked, so both views are empty.
                sbremote.Append("false");
                sbedit.Append("false");
            }
            rowstateExpress = sbremote.ToString();
            roweditstateExpress = sbedit.ToString();
        }

        private void _clearRowStateExpress()
        {
            // Saves the two row-state columns' expressions into the same fields that cache the
            // view filters, then clears the columns so they stop computing; _setupRowStateExpress
            // writes those fields back, so the clear must come first. A missing column makes the
            // indexer return null and the line throw NullReferenceException.
            _rowstateExpress = _table.Columns[CellStateConst.Row_State_Field].Expression;
            _roweditstateExpress = _table.Columns[CellStateConst.Row_EditState_Field].Expression;

            _table.Columns[CellStateConst.Row_State_Field].Expression = "";
            _table.Columns[CellStateConst.Row_EditState_Field].Expression = "";
        }

        private void _setupRowStateExpress()
        {
            // Writes back whatever the two cached fields hold, which after _clearRowStateExpress
            // are the saved column expressions.
            _table.Columns[CellStateConst.Row_State_Field].Expression = _rowstateExpress;
            _table.Columns[CellStateConst.Row_EditState_Field].Expression = _roweditstateExpress;
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 检查待合并行的类型
        /// </summary>
        /// <param name="row"></param>
        /// <returns>行的状态是否被检查过</returns>
        private bool _checkRow(UFDataRow row)
        {
            // Returns true or throws, never false; a null row throws NullReferenceException when
            // InnerRow is read.
            if (row.InnerRow is DataRow)
            {
                return true;
            }
            else
            {
                throw new ArgumentOutOfRangeException("The type of row.InnerRow must be DataRow!");
            }
        }

        private UFDataRow[] _convertDataRowsToUFDataRows(DataRow[] rows)
        {
            // Keeps the order and length of the input, with a new wrapper for each row.
            UFDataRow[] ufRows = new UFDataRow[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                ufRows[i] = new UFDataRow(rows[i]);
            }
            return ufRows;
        }
        #endregion

        #region 绑定相关事件
        /// <summary>
        /// Created once in _createEventHandlerInstance and reused, so unbinding removes exactly the
        /// delegates that binding added.
        /// </summary>
        private DataColumnChangeEventHandler _columnChanging;
        private DataColumnChangeEventHandler _columnChanged;
        private DataRowChangeEventHandler _rowChanging;
        private DataRowChangeEventHandler _rowChanged;
        private DataRowChangeEventHandler _rowDeleting;
        private DataRowChangeEventHandler _rowDeleted;
        //创建事件句柄实例
        private void _createEventHandlerInstance()
        {
            _columnChanging = new DataColumnChangeEventHandler(this._table_ColumnChanging);
            _columnChanged = new DataColumnChangeEventHandler(this._table_ColumnChanged);
            _rowChanging = new DataRowChangeEventHandler(this._table_RowChanging);
            _rowChanged = new DataRowChangeEventHandler(this._table_RowChanged);
            _rowDeleting = new DataRowChangeEventHandler(this._table_RowDeleting);
            _rowDeleted = new DataRowChangeEventHandler(this._table_RowDeleted);
        }

        //绑定数据表相关事件
        private void _bindDataTableEvents()
        {
            if (_beventBind == false)
            {
                LogInfo.LogTest("MSDataTableAdapter _bindDataTableEvents DataName = " + _table.TableName);
                //为解决被多次触发事件的问题先反注册
                _table.ColumnChanging -= _columnChanging;
                _table.ColumnChanged -= _columnChanged;
                _table.RowChanging -= _rowChanging;
                _table.RowChanged -= _rowChanged;
                _table.RowDeleting -= _rowDeleting;
                _table.RowDeleted -= _rowDeleted;

                _table.ColumnChanging += _columnChanging;
                _table.ColumnChanged += _columnChanged;
                _table.RowChanging += _rowChanging;
                _table.RowChanged += _rowChanged;
                _table.RowDeleting += _rowDeleting;
                _table.RowDeleted += _rowDeleted;

                // Set only after all six subscriptions, so BindEvents does nothing until
                // UnBindEvents runs.
                _beventBind = true;
            }
        }

        //解绑数据表相关事件
        private void _unbindDataTableEvents()
        {
            // There is no guard here, because removing delegates that are not attached does
            // nothing, so repeated unbinds leave the table unchanged.
            LogInfo.LogTest("MSDataTableAdapter _unbindDataTableEvents DataName = " + _table.TableName);

            _table.ColumnChanging -= _columnChanging;
            _table.ColumnChanged -= _columnChanged;
            _table.RowChanging -= _rowChanging;
            _table.RowChanged -= _rowChanged;
            _table.RowDeleting -= _rowDeleting;
            _table.RowDeleted -= _rowDeleted;

            _beventBind = false;
        }

        private void _table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_ColumnChanging");

            // The UF arguments are built only when HasColumnChangingEvents() reports subscribers.
            if (HasColumnChangingEvents())
            {
                UFDataColumnChangeEventArgs args = this._populateUFDataColumnChangeEventArgs(e);
                base.OnColumnChanging(args);
                // Copies ProposedValue back to the DataTable's event, so a subscriber that
                // replaces it changes what is stored: a handler that turns a null input into 0
                // makes the cell hold 0.
                this._exchangeUFDataColumnChangeEventArgsValue(e, args);
            }
        }

        private void _table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_ColumnChanged");

            if (HasColumnChangedEvents())
            {
                UFDataColumnChangeEventArgs args = this._populateUFDataColumnChangeEventArgs(e);
                base.OnColumnChanged(args);
                this._exchangeUFDataColumnChangeEventArgsValue(e, args);
            }
        }

        private void _table_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_RowChanging");

            if (HasRowChangingEvents())
            {
                UFDataRowChangeEventArgs args = this._populateUFDataRowChangeEventArgs(e);

                base.OnRowChanging(args);
            }
        }

        private void _table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_RowChanged");

            if (HasRowChangedEvents())
            {
                UFDataRowChangeEventArgs args = this._populateUFDataRowChangeEventArgs(e);

                base.OnRowChanged(args);
            }
        }

        private void _table_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_RowDeleting");

            if (HasRowDeletingEvents())
            {
                UFDataRowChangeEventArgs args = this._populateUFDataRowChangeEventArgs(e);

                base.OnRowDeleting(args);
            }
        }

        private void _table_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            LogInfo.Log("MSDataTableAdapter _table_RowDeleted");

            if (HasRowDeletedEvents())
            {
                UFDataRowChangeEventArgs args = this._populateUFDataRowChangeEventArgs(e);

                base.OnRowDeleted(args);
            }
        }
        #endregion

        #region 转换相关的事件类型

        private UFDataColumnChangeEventArgs _populateUFDataColumnChangeEventArgs(DataColumnChangeEventArgs e)
        {
            UFDataColumnChangeEventArgs args = new UFDataColumnChangeEventArgs();
            // Passes only the column name, not the DataColumn, and the new row wrapper has no
            // Table set.
            args.Initialize(new UFDataRow(e.Row), e.Column.ColumnName, e.ProposedValue);
            return args;
        }

        private void _exchangeUFDataColumnChangeEventArgsValue(DataColumnChangeEventArgs e, UFDataColumnChangeEventArgs ufe)
        {
            e.ProposedValue = ufe.ProposedValue;
        }

        private UFDataRowChangeEventArgs _populateUFDataRowChangeEventArgs(DataRowChangeEventArgs e)
        {
            UFDataRow row = new UFDataRow(e.Row);
            // Cast by numeric value, so UFDataRowAction must keep DataRowAction's values.
            UFDataRowAction action = (UFDataRowAction)e.Action;
            return new UFDataRowChangeEventArgs(row, action);
        }

        #endregion

    }
}
