/*
 * Wraps one row through a DataRowAdapter chosen by DataRowAdapter.Instance and forwards values,
 * null checks, state changes and edits to it. The owning UFDataTable is unknown at construction;
 * it arrives through SetTable or is created on demand when RowStateEx needs it. ChangeCells and
 * EditChangeCells are created on first access with whatever table is known then and reused
 * afterwards. RowStateEx reports a Modified row with no changed cells as Unchanged, and cell state
 * reads and writes go through CellStateConst.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public class UFDataRow
    {
        #region 字段
        //所持有的对象适配器
        private DataRowAdapter _rowAdapter;

        /// <summary>
        /// Null until SetTable runs or RowStateEx creates one, and Table returns that null in the
        /// meantime.
        /// </summary>
        private UFDataTable _table;

        private ChangeCellCollection _changeCells;

        private EditChangeCellCollection _editChangeCells;

        #endregion 字段

        /// <summary>
        /// 内部使用，这个构造函数引入了UFDataRowAdapter类，通过工厂方法实现
        /// </summary>
        /// <param name="innerRow"></param>
        internal UFDataRow(object innerRow)
        {
            // Only the adapter is set here; the table and both cell collections start empty.
            _rowAdapter = DataRowAdapter.Instance(innerRow);
        }

        /// <summary>
        /// 移除对应的行
        /// </summary>
        public void Delete()
        {
            _rowAdapter.Delete();
        }

        /// <summary>
        /// 获取此 UFDataRow 对象所属的 UFDataTable
        /// </summary>
        public UFDataTable Table
        {
            get
            {
                return _table;
            }

        }

        /// <summary>
        /// 获取此 UFDataRow 对象所持有的实际上的 DataRow 对象
        /// </summary>
        public object InnerRow
        {
            get
            {
                return _rowAdapter.InnerRow;
            }
        }

        /// <summary>
        /// 获取当前行的 RowState
        /// </summary>
        public UFDataRowState RowState
        {
            get
            {
                return _rowAdapter.RowState;
            }
        }

        private bool bchanged()
        {
            bool bchange = false;
            if (_table == null)
            {
                // Builds a table wrapper from the inner DataRow's own table, passing true as the
                // second argument; an inner row that is not a DataRow gives null from 'as', and
                // the line throws NullReferenceException.
                _table = new UFDataTable((_rowAdapter.InnerRow as DataRow).Table, true);
            }
            // Only whether ChangeCells yields any element matters, so the loop stops at the first
            // one.
            foreach (object item in this.ChangeCells)
            {
                ChangeCell cc = (ChangeCell)item;
                bchange = true;
                break;
            }
            return bchange;
        }

        /// <summary>
        /// 获取当前行的 RowState,改变过的数据如果再改回去认为是没改变的需要增加一个状态表是否修改过
        /// </summary>
        public UFDataRowState RowStateEx
        {
            get
            {
                // A Modified row is reported as Unchanged when ChangeCells lists no cell, and
                // every other state passes through unchanged.
                if (_rowAdapter.RowState == UFDataRowState.Modified)
                {
                    if (!bchanged())
                    {
                        return UFDataRowState.Unchanged;
                    }
                    else
                    {
                        return UFDataRowState.Modified;
                    }
                }
                else
                {
                    return _rowAdapter.RowState;
                }
            }
        }

        /// <summary>
        /// 获取行的服务端更改的行项
        /// </summary>
        public ChangeCellCollection ChangeCells
        {
            get
            {
                if (_changeCells == null)
                {
                    // Created once with the table known at that moment; a later SetTable does not
                    // recreate it, so a first read before SetTable keeps the null table.
                    _changeCells = new ChangeCellCollection(_table, _rowAdapter);
                }
                return _changeCells;
            }
        }

        /// <summary>
        /// 获取行的服务端编辑的行项
        /// </summary>
        public EditChangeCellCollection EditChangeCells
        {
            get
            {
                if (_editChangeCells == null)
                {
                    // Cached like ChangeCells, with the table known at first access.
                    _editChangeCells = new EditChangeCellCollection(_table, _rowAdapter);
                }
                return _editChangeCells;
            }
        }

        /// <summary>
        /// 获取/设置当前行指定列
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>该列的值</returns>
        public object this[string columnName]
        {

            get
            {
                return _rowAdapter[columnName];
            }
            set
            {
                _rowAdapter[columnName] = value;
            }
        }

        /// <summary>
        /// 获取/设置当前行指定列
        /// </summary>
        /// <param name="index">列索引</param>
        /// <returns>该列的值</returns>
        public object this[int index]
        {
            get
            {

                return _rowAdapter[index];
            }
            set
            {
                _rowAdapter[index] = value;
            }
        }

        /// <summary>
        /// 判断某列是否包含空值
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>Boolean值</returns>
        public bool IsNull(string columnName)
        {
            return _rowAdapter.IsNull(columnName);
        }

        /// <summary>
        /// 设置某列为空值
        /// </summary>
        /// <param name="columnName">列名</param>
        public void SetNull(string columnName)
        {
            _rowAdapter.SetNull(columnName);
        }

        #region Method

        /// <summary>
        /// 提交对本行自上次调用 AcceptChanges 以来所做的所有更改
        /// </summary>
        public void AcceptChanges()
        {
            _rowAdapter.AcceptChanges();
        }

        /// <summary>
        /// 回滚对本行自上次调用 AcceptChanges 以来所做的所有更改
        /// </summary>
        public void RejectChanges()
        {
            _rowAdapter.RejectChanges();
        }

        /// <summary>
        /// 开始对当前行进行编辑
        /// </summary>
        public void BeginEdit()
        {
            _rowAdapter.BeginEdit();
        }

        /// <summary>
        /// 取消对当前行所做的编辑操作
        /// </summary>
        public void CancelEdit()
        {
            _rowAdapter.CancelEdit();
        }

        /// <summary>
        /// 结束对当前行的编辑
        /// </summary>
        public void EndEdit()
        {
            _rowAdapter.EndEdit();
        }

        /// <summary>
        /// 克隆当前行到指定的行中,必须同一种行类型
        /// </summary>
        /// <param name="r">目的行</param>
        public void Colone(UFDataRow r)
        {
            // Reads r.RowAdapter, so a null target throws NullReferenceException before anything
            // is copied.
            _rowAdapter.Colone(r.RowAdapter);
        }

        /// <summary>
        /// 获取某行的编辑状态
        /// </summary>
        /// <param name="columnname">列名</param>
        /// <returns>Enum{UFCellEditStates}</returns>
        public CellEditState GetCellEditState(string columnname)
        {
            // Delegates to CellStateConst with this row's adapter, the same helper that
            // SetCellEditState and SetChangeState use for writes.
            return CellStateConst.GetEditState(_rowAdapter, columnname);
        }

        /// <summary>
        /// 设置某列的编辑状态
        /// </summary>
        /// <param name="columnname">列名</param>
        /// <param name="state">Enum{UFCellEditStates}</param>
        public void SetCellEditState(string columnname, CellEditState state)
        {
            CellStateConst.SetEditState(_rowAdapter, columnname, state);
        }

        /// <summary>
        /// 设置某列的数据变更状态
        /// </summary>
        /// <param name="columnname">列名</param>
        /// <param name="state">Enum{UFCellChangeStates}</param>
        public void SetChangeState(string columnname, CellChangeState state)
        {
            CellStateConst.SetChangeState(_rowAdapter, columnname, state);
        }

        #endregion Method

        internal void SetTable(UFDataTable table)
        {
            // Does not reset ChangeCells or EditChangeCells if they were already created with an
            // earlier table.
            _table = table;
        }

        internal DataRowAdapter RowAdapter
        {
            get
            {
                return _rowAdapter;
            }
        }
    }
}
