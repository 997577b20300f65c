/*
 * Enumerates only the cells of one row whose change state is not UnChange, walking the table's
 * columns and reading each state from the row adapter through CellStateConst. The collection only
 * creates enumerators, and each GetEnumerator call starts a fresh column walk. Reading Current
 * resets that cell's state to UnChange, so one full enumeration accepts every changed cell.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using SelsaRo.U8.EX.Framework.Memento;

namespace SelsaRo.U8.Framework.DataModel
{
	[Serializable]
	public class ChangeCellCollection:IEnumerable
	{
		private DataRowAdapter _rowAdapter;
		private UFDataTable _table;

		internal ChangeCellCollection(UFDataTable table,DataRowAdapter rowAdapter)
		{
			_table = table;
			_rowAdapter =rowAdapter;
		}

		public IEnumerator GetEnumerator()
		{
			return new ChangeCellEnumarator(_table,_rowAdapter);
		}

	}

	[Serializable]
	public class ChangeCellEnumarator:IEnumerator
	{
		private DataRowAdapter _rowAdapter;
		private UFDataTable _table;
		private IEnumerator _innerEnumerator;
		internal ChangeCellEnumarator(UFDataTable table,DataRowAdapter rowAdapter)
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
				// Current has a side effect: a second read at the same position reports UnChange,
				// because the state is reset before the cell is returned.
				string columnName = ((DataColumn)_innerEnumerator.Current).ColumnName;
				CellChangeState state = CellStateConst.GetChangeState(_rowAdapter,columnName);
				CellStateConst.SetChangeState(_rowAdapter,columnName,CellChangeState.UnChange);
				return new ChangeCell(columnName,state,_rowAdapter[columnName]);
			}
		}

		public bool MoveNext()
		{
			bool result =  _innerEnumerator.MoveNext();
			if(!result)
				return false;
            bool bFlag = false;
			DataColumn column = (DataColumn)_innerEnumerator.Current;
			// Columns ending with the state-field postfix hold state and are never yielded. The
			// loop below keeps advancing past them and past unchanged columns until it finds a
			// match or reaches the end.
			if(column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) || CellStateConst.GetChangeState(_rowAdapter,column.ColumnName)==CellChangeState.UnChange)
			{
				bFlag = true;
			}
			while(result && bFlag)
			{
				bFlag = false;
				result =  _innerEnumerator.MoveNext();
				if(result)
				{
					column = (DataColumn)_innerEnumerator.Current;
					if(column.ColumnName.EndsWith(CellStateConst.State_Filed_Postfix) || CellStateConst.GetChangeState(_rowAdapter,column.ColumnName)== CellChangeState.UnChange)
					{
						bFlag = true;
					}

				} 
			}
			return result;
			
		}
	}
}
