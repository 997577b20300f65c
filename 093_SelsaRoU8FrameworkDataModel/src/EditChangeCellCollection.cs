/*
 * Enumerates the cells of one row that are flagged as new changes, walking the table's columns and
 * skipping state-field columns. Each yielded item pairs the column name with its edit state from
 * CellStateConst. Reading Current clears the cell's NewChange flag, so enumeration consumes the
 * flags, and a second pass finds only cells flagged again since then.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.Framework.DataModel
{
	[Serializable]
	public class EditChangeCellCollection:IEnumerable
	{
		private DataRowAdapter _rowAdapter;
		private UFDataTable _table;

		internal EditChangeCellCollection(UFDataTable table,DataRowAdapter rowAdapter)
		{
			_table = table;
			_rowAdapter =rowAdapter;
		}

		public IEnumerator GetEnumerator()
		{
			return new EditChangeCellEnumarator(_table,_rowAdapter);
		}

	}

	[Serializable]
	public class EditChangeCellEnumarator:IEnumerator
	{
		private DataRowAdapter _rowAdapter;
		private UFDataTable _table;
		private IEnumerator _innerEnumerator;
		internal EditChangeCellEnumarator(UFDataTable table,DataRowAdapter rowAdapter)
		{
			_table = table;
			_rowAdapter = rowAdapter;
			_innerEnumerator =  _table.InnerTable.Columns.GetEnumerator();
		}

		public void Reset()
		{
			_innerEnumerator.Reset();
		}

		public object Current
		{
			get
			{
				string columnName = ((DataColumn)_innerEnumerator.Current).ColumnName;
				// The state is read before ClearNewChangeState runs, so the returned state is the
				// one in place while the cell was still flagged.
				CellEditState state = CellStateConst.GetEditState(_rowAdapter,columnName);
				//清除NewChange标识
				CellStateConst.ClearNewChangeState(_rowAdapter,columnName);
				return new EditChangeCell(columnName,state);
			}
		}

		public bool MoveNext()
		{
			//当前字段不是StateField 且 有改变
			bool result =  _innerEnumerator.MoveNext();
			if(!result)
				return false;
            bool bFlag = false ;
			DataColumn column = (DataColumn)_innerEnumerator.Current;
			// A column is skipped when it is a state field or when IsNewChange is false. For
			// example, with columns A, A plus the postfix, and B, where only B is flagged, the
			// enumerator yields just B.
			if(column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) || ! CellStateConst.IsNewChange(_rowAdapter , column.ColumnName))
			{
				bFlag = true;
			}
			while(result && bFlag )
			{
				bFlag = false ;
				result =  _innerEnumerator.MoveNext();
				if(result)
				{
					column = (DataColumn)_innerEnumerator.Current;
					if(column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) || ! CellStateConst.IsNewChange(_rowAdapter , column.ColumnName))
					{
						bFlag = true;
					}

				} 
			}
			return result;
			
		}
	}
}
