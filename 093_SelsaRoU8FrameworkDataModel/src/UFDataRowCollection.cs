/*
 * Exposes a table's rows as UFDataRow wrappers and forwards add, insert and remove to the table
 * adapter. The int indexer keeps one built row with its index and returns that same instance while
 * the index stays valid. Inserts, removals, the table's RowChanged event with an Add action, and
 * RowDeleted all invalidate it. Enumeration bypasses the cache and builds a new wrapper on every
 * Current read.
 */
using System;
using System.Collections;
using System.Data.Common;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// UFDataRowCollection 将DataRow相关的操作封装,并对外提供有相同对应操作的UFDataRow
	/// 
	/// </summary>
	[Serializable]
	public class UFDataRowCollection: IEnumerable
	{
		private UFDataTable _table;
		private DataTableAdapter _tableAdapter;
		/// <summary>
		/// The cached row is not serialized, and after deserialization the index field holds 0
		/// rather than -1, so a null cached row is always rebuilt.
		/// </summary>
		[NonSerialized]
		private UFDataRow _tempCacheRow = null;
		[NonSerialized]
		private int _tempCacheRowIndex = -1;

		internal UFDataRowCollection(UFDataTable table)
		{
			 _table = table;
			_tableAdapter = _table.TableAdapter;
			// Subscribing here ties cache invalidation to row changes raised by the table, not
			// only to calls made through this collection.
			_table.RowChanged += new UFDataRowChangeEventHandler(_table_RowChanged);
			_table.RowDeleted += new UFDataRowChangeEventHandler(_table_RowDeleted);
		}

		#region IEnumerable 成员

		public IEnumerator GetEnumerator()
		{
			return new UFDataRowsEnumerator(_table);
		}

		#endregion

		public void Add(UFDataRow row)
		{
			_tableAdapter.AddRow(row);
		}


		public void InsertAt(UFDataRow row, int pos)
		{
			_tableAdapter.InsertAt(row, pos);
			_refreshCache(pos);
		}

		public void Remove(UFDataRow row)
		{
			_tableAdapter.Remove(row);
			// The removed row's position is not known here, so -1 clears any cached index.
			_refreshCache(-1);
		}
		public void RemoveAt(int index)
		{
			_tableAdapter.RemoveAt(index);
			_refreshCache(index);
		}

		/// <summary>The row at a position counted as Count counts (a long).</summary>
		public UFDataRow this[long index]
		{
			// The cast is unchecked by default, so only values within int range reach the matching
			// position.
			get { return this[(int)index]; }
		}

		public UFDataRow this[int index]
		{
			get
			{
				// Repeated reads of one index return one shared object until the cache is
				// invalidated.
				if(_tempCacheRowIndex!=index || _tempCacheRow == null)
				{
					_tempCacheRow = _table.BuildDataRow(_tableAdapter[index]);
					_tempCacheRow.SetTable(this._table);
					_tempCacheRowIndex = index;
				}
				return _tempCacheRow;
			}
		}

		public long Count
		{
			get
			{
				return _tableAdapter.RowCount;
			}
		}
		
		#region 内部方法实现
		private void _refreshCache(int index)
		{
			// Positions below index are unaffected. With row 5 cached, RemoveAt(7) keeps the
			// cache, while RemoveAt(3) or InsertAt(5) clears it; -1 always clears it.
			if(_tempCacheRowIndex >= index)
			{
				_tempCacheRowIndex = -1;
			}
		}
		#endregion

		private void _table_RowChanged(object sender, UFDataRowChangeEventArgs e)
		{
			if(e.Action == UFDataRowAction.Add)
			{
				_refreshCache(-1);
			}
		}

		private void _table_RowDeleted(object sender, UFDataRowChangeEventArgs e)
		{
			_refreshCache(-1);
		}
	}

	/// <summary>
	/// UFDataRowsEnumerator 将DataRow枚举器行变化事件参数封装,抛出的事件为UFDataRow枚举循环
	/// 
	/// </summary>
	[Serializable]
	public class UFDataRowsEnumerator:IEnumerator
	{
		private IEnumerator _innerEnumerator;
		private UFDataTable _table;
		
		internal UFDataRowsEnumerator(UFDataTable table)
		{
			_table = table;
			_innerEnumerator = _table.TableAdapter.GetRowsEnumerator();
		}

		#region IEnumerator 成员

		public void Reset()
		{
			_innerEnumerator.Reset();
		}

		public object Current
		{
			get
			{
				UFDataRow tempRow = _table.BuildDataRow( new UFDataRow(_innerEnumerator.Current));
				tempRow.SetTable(this._table);
				return tempRow;
			}
		}

		public bool MoveNext()
		{
			return _innerEnumerator.MoveNext();
		}

		#endregion
	}

}
