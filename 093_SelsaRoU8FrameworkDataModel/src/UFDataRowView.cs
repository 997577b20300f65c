/*
 * Wraps one data row view through DataRowViewAdapter, forwarding edit, delete and field access to
 * it, and reaches the underlying UFDataRow for cell state. The owning UFDataView is attached later
 * through SetView. Both cell collections read it, so SetView must run before ChangeCells or
 * EditChangeCells is first read. Cell edit state is read and written through CellStateConst on the
 * row's adapter.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// UFDataRowView 对DataRowView相关的方法及变量进行封装
	/// 
	/// </summary>
	[Serializable]
	public class UFDataRowView
	{
		private DataRowViewAdapter _rowViewAdapter;
		private UFDataView _view;

		private ChangeCellCollection _changeCells;
		private EditChangeCellCollection _editChangeCells;

		public UFDataRowView(object innerRow)
		{
			_rowViewAdapter = DataRowViewAdapter.Instance(innerRow);
		}


		public ChangeCellCollection ChangeCells
		{
			get
			{
				// The collection is created once and kept, so later reads reuse the table and row
				// adapter captured at first access.
				if(_changeCells ==null)
				{
					_changeCells = new ChangeCellCollection(_view.DataTable , _rowViewAdapter.Row.RowAdapter);
				}
				return _changeCells;
			}
		}
		
		public EditChangeCellCollection EditChangeCells
		{
			get
			{
				if(_editChangeCells ==null)
				{
					_editChangeCells =new EditChangeCellCollection(_view.DataTable , _rowViewAdapter.Row.RowAdapter);
				}
				return _editChangeCells;
			}
		}

		public object InnerDataRowView
		{
			get
			{
				return _rowViewAdapter.InnerDataRowView;
			}
		}

		public UFDataView DataView
		{
			get
			{
				return _view;
			}
		}

		public object this[string propertyName] 
		{
			get
			{
					return _rowViewAdapter[propertyName];
			}
			set
			{
					_rowViewAdapter[propertyName] =  value;
			}
		}

		public void AcceptChangedCells()
		{
			// Each read of Current resets that cell's change state to UnChange, so walking the
			// collection is what accepts the cells, and the body needs no further work.
			foreach(object o in ChangeCells)
			{
				ChangeCell cell = (ChangeCell)o;
			}
		}

		#region common method

		public UFDataRow Row
		{
			get
			{
				return _rowViewAdapter.Row;
			}
		}

		internal  DataRowViewAdapter RowViewAdapter
		{
			get
			{
				return _rowViewAdapter;
			}
		}

		public void Delete()
		{
			_rowViewAdapter.Delete();
		}

		public bool IsNew
		{
			get
			{
				return _rowViewAdapter.IsNew;
			}
		}
		public bool IsEdit
		{
			get
			{
				return _rowViewAdapter.IsEdit;
			}
		}

		public void BeginEdit()
		{
			_rowViewAdapter.BeginEdit();
		}
		public void CancelEdit()
		{
			_rowViewAdapter.CancelEdit();
		}

		public void EndEdit()
		{
			_rowViewAdapter.EndEdit();
		}
		#endregion


		public void Colone(UFDataRowView r)
		{
			_rowViewAdapter.Colone(r.RowViewAdapter);
		}


		internal void SetView(UFDataView view)
		{
			_view = view;
		}

        /// <summary>
        /// 取得指定的字段的状态
        /// </summary>
        /// <param name="columnname">字段名称</param>
        /// <returns>字段编辑状态</returns>
		public CellEditState GetCellEditState(string columnname)
		{
			return CellStateConst.GetEditState(Row.RowAdapter , columnname);
		}
    
        /// <summary>
        /// 设置指定的字段的状态
        /// </summary>
        /// <param name="columnname">字段名称</param>
        /// <param name="state">字段编辑状态</param>
		public void SetCellEditState(string columnname , CellEditState state)
		{
			// The row state is captured first so that a row made Modified only by storing cell
			// state can be returned to Unchanged.
			UFDataRowState rowState = Row.RowState;
			CellStateConst.SetEditState(Row.RowAdapter , columnname , state);

			// Only the Unchanged-to-Modified case is accepted; a row that was already Modified,
			// Added or Deleted keeps its pending changes.
			if(rowState == UFDataRowState.Unchanged && Row.RowState == UFDataRowState.Modified)
			{
				Row.AcceptChanges();
			}
		}

	}
}
