/*
 * Wraps a DataSet through DataSetAdapter, exposes its tables as a UFDataTableCollection, and
 * delegates merges, change tracking and copies to the adapter. A DataSetRecorder over the inner
 * DataSet is created at construction and recreated on demand by the recorder getter. Event binding
 * works at two levels: table-level handlers, and the table adapters' inner handlers together with
 * the recorder. Custom serialization stores the inner DataSet and each table's default-view sort,
 * and the deserializing constructor rebuilds the wrapper and restores those sorts. Merge failures
 * from the adapter are re-raised as MergeFailed after their table is pointed back to this set.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// UFDataSet 将DataSet对象进行封装
	/// 
	/// </summary>
	[Serializable]
	public class UFDataSet:ISerializable
	{
		const string INNERDATASET = "innerDataSet";

		#region 变量

		private DataSetAdapter _dataSetAdapter;
		private UFDataTableCollection _tables;
		private bool _bCloseEvent;
		private IRecorder _recorder;
		
		/// <summary>
		/// CloseAllEvent sets this flag. Only tables built later by OnBuildDataTable see the new
		/// value, because the table collection took its own copy at construction.
		/// </summary>
		protected bool _bCloseAllEvents = false;
	#endregion

		#region 构造函数

		public UFDataSet(object innerDataSet)
		{
			_dataSetAdapter = DataSetAdapter.Instance(innerDataSet);
			_setUpDataSet();
            SetUpMemoto();
		}

		protected UFDataSet(SerializationInfo info, StreamingContext context)
		{
			SelsaRo.U8.EX.Common.LogInfo.Log2("SelsaRo.U8.Framework.DataModel UFDataSet(SerializationInfo info, StreamingContext context) Begin");
			// The wrapper is rebuilt from the object GetObjectData stored under the same key, and
			// the recorder is created anew rather than deserialized.
			object innerDataSet = info.GetValue(INNERDATASET,typeof(object));   			
			_dataSetAdapter = DataSetAdapter.Instance(innerDataSet);
			_setUpDataSet();

			for(int i=0;i<Tables.Count;i++)
			{
				try
				{
				// GetValue throws SerializationException when no sort was stored for a table name,
				// and the empty catch then leaves that table's view unsorted. A blank sort string
				// is not applied.
				string strSort = info.GetValue("SortInfo_"+Tables[i].TableName,typeof(string)).ToString();
					if(strSort.Trim() != "")
						(Tables[i].InnerTable as DataTable).DefaultView.Sort=strSort;
			}
				catch
				{

				}
			}

			SetUpMemoto();
			SelsaRo.U8.EX.Common.LogInfo.Log2("SelsaRo.U8.Framework.DataModel UFDataSet(SerializationInfo info, StreamingContext context) End");
		}
		#endregion

        public IRecorder recorder
        {
            get
            {
                // The getter recreates a recorder whenever the field is null, so reading it yields
                // null only if creation throws.
                if (_recorder == null)
                {
                    SetUpMemoto();
                }
                return _recorder;
            }
            set
            {
                _recorder = value;
            }
        }

        public void SetUpMemoto()
        {
            if (_recorder != null)
            {
                _recorder.Detach();
                _recorder = null;
            }
            // InnerDataSet is cast with as, so an inner object that is not a DataSet reaches the
            // recorder as null.
            _recorder = new DataSetRecorder(this.InnerDataSet as DataSet);
        }

		private void _setUpDataSet()
		{
			_bindDataTableAdapterEvents();

			_tables = new UFDataTableCollection(this,_bCloseAllEvents);
		}

		#region Public Property

		public bool bCloseEvent
		{
			get{return _bCloseEvent;}
			set{_bCloseEvent=value;}
		}

		public string DataSetName
		{
			get
			{
				return _dataSetAdapter.DataSetName;
			}
		}

		public object InnerDataSet
		{
			get
			{
				return _dataSetAdapter.InnerDataSet;
			}
		}

		public UFDataTableCollection Tables
		{
			get
			{
				return _tables;
			}
		}

		public bool EnforceConstraints
		{
			get
			{
				return _dataSetAdapter.EnforceConstraints;
			}
			set
			{
				_dataSetAdapter.EnforceConstraints = value;
			}
		}
		#endregion

		#region Public Methods

		public void Merge(UFDataSet dataset)
		{
			_dataSetAdapter.Merge(dataset);
		}

		public void Merge(UFDataSet dataset,bool preserveChanges)
		{
			_dataSetAdapter.Merge(dataset,preserveChanges);
		}

		public void Merge(UFDataSet dataset, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
		{
			_dataSetAdapter.Merge(dataset,preserveChanges,missingSchemaAction);
		}

		public void Merge(UFDataRow[] datarows)
		{
			_dataSetAdapter.Merge(datarows);
		}

		public void Merge(UFDataRow[] datarows, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
		{
			_dataSetAdapter.Merge(datarows,preserveChanges,missingSchemaAction);
		}

		public void Merge(UFDataTable table)
		{
			_dataSetAdapter.Merge(table);
		}

		public void Merge(UFDataTable table, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
		{
			_dataSetAdapter.Merge(table,preserveChanges,missingSchemaAction);
		}

		public UFDataSet GetChanges()
		{
			return _dataSetAdapter.GetChanges();
		}

		public UFDataSet GetChanges(UFDataRowState rowState)
		{
			return _dataSetAdapter.GetChanges(rowState);
		}

		public void AcceptChangeCells()
		{
			LogInfo.Log("efficiency test-UFDataSet.AcceptChangeCells begin");

			foreach(UFDataTable table in Tables)
			{
				table.AcceptChangedCells();
			}

			LogInfo.Log("efficiency test-UFDataSet.AcceptChangeCells end");
		}


		public void AcceptChanges()
		{
			this.DataSetAdapter.AcceptChanges();
		}

		public void RejectChanges()
		{
			this.DataSetAdapter.RejectChanges();
		}

		public UFDataSet Colone()
		{
			try
			{
                LogInfo.Log("efficiency test-UFDataSet.Colone begin");
				// The finally block writes the end log even when Clone throws.
				return _dataSetAdapter.Clone();
			}
			finally
			{
				LogInfo.Log("efficiency test-UFDataSet.Colone end");
			}
		}

		public object ColoneDataSet()
		{
            // The same copy as Colone, returned as the plain DataSet: all copied rows arrive as
            // Added, with no original versions.
			return MSDataSetAdapter.CopyCurrentRows(this.InnerDataSet as DataSet);
		}

		public virtual UFDataSet Copy()
		{
			LogInfo.Log("efficiency test-UFDataSet.Copy begin");
			UFDataSet copyDataSet = this._dataSetAdapter.Copy();
			LogInfo.Log("efficiency test-UFDataSet.Copy end");
			return copyDataSet;
		}

		public virtual void ExpireCache()
		{
			_tables.ExpireCache();
		}

		public void BindEvents()
		{
			LogInfo.Log("UFDataSet BindEvents ");
			
			foreach(UFDataTable table in Tables)
			{
				table.BindEvents();
			}

			BindInnerEvents();
			bCloseEvent = false;
		}

		public void UnBindEvents()
		{
			foreach(UFDataTable table in Tables)
			{
				table.UnBindEvents();
			}
			UnBindInnerEvents();
			
			bCloseEvent = true;
		}

		public void BindInnerEvents()
		{
            LogInfo.Log("UFDataSet BindInnerEvents ");
			foreach(UFDataTable table in Tables)
			{			
				table.TableAdapter.BindEvents();
			}
			if (recorder == null)
			{
				SetUpMemoto();			
			}
		}
        public void UnBindInnerEvents()
		{
			// Reading recorder here first creates a new recorder if the field is null, and that
			// recorder is then detached.
			if(this.recorder!=null)
			{
				recorder.Detach();
			}
			foreach(UFDataTable table in Tables)
			{
				table.TableAdapter.UnBindEvents();
			}
		}

		public void BindVisitedInnerEvents()
		{
			// Walks the values of the collection's tableHt rather than Tables, then calls Add on
			// the recorder, creating it first if the field is null.
			foreach(object t in Tables.tableHt.Values)
			{			
				(t as UFDataTable).TableAdapter.BindEvents();
			}
			recorder.Add();
		}

		public void UnBindVisitedInnerEvents()
		{
			foreach(object t in Tables.tableHt.Values)
			{
				(t as UFDataTable).TableAdapter.UnBindEvents();
			}
		}

		public void CloseAllEvent()
		{
			_bCloseAllEvents = true;
		}

		#endregion

		#region internal

		internal DataSetAdapter DataSetAdapter
		{
			get
			{
				return _dataSetAdapter;
			}
		}

		#endregion
		#region 内部方法
		protected virtual UFDataTable OnBuildDataTable(string tableName,object table)
		{
			// The base factory ignores tableName, which overrides can use to choose a table type.
			// Each new table receives the current _bCloseAllEvents value.
			return new UFDataTable(table , this._bCloseAllEvents);
		}
		#endregion

		#region protected  + internal method
		protected internal UFDataTable BuildDataTable(string tableName,object table)
		{
			return OnBuildDataTable(tableName,table);
		}

		#endregion

		#region MergeFailed Event

		public event UFMergeFailedEventHandler MergeFailed;
		
		protected virtual void OnMergeFailed(UFMergeFailedEventArgs e)
		{
			if (MergeFailed != null)
				MergeFailed(this, e);
		}

		private void _bindDataTableAdapterEvents()
		{
			_dataSetAdapter.MergeFailed += new UFMergeFailedEventHandler(_dataSetAdapter_MergeFailed);
		}

		private void _dataSetAdapter_MergeFailed(object sender, UFMergeFailedEventArgs e)
		{
			// The failed table is attached to this wrapper before subscribers run, so handlers
			// receive a table that points back to this UFDataSet.
			_populateUFMergeFailedEventArgs(e);
			OnMergeFailed(e);
		}

		private void _populateUFMergeFailedEventArgs(UFMergeFailedEventArgs e)
		{
			e.Table.SetDataSet(this);
			
		}
		#endregion

		#region ISerializable 成员

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SelsaRo.U8.EX.Common.LogInfo.Log2("SelsaRo.U8.Framework.DataModel GetObjectData Begin");
			// The recorder is detached and inner events are unbound before the DataSet is written.
			// This object stays unbound afterwards until BindInnerEvents or BindEvents runs again.
			if(_recorder!=null)
			{
				_recorder.Detach();
				_recorder=null;
			}
			UnBindInnerEvents();
			info.AddValue(INNERDATASET,this.DataSetAdapter.InnerDataSet);

			for(int i=0;i<Tables.Count;i++)
			{
				try
				{
					// Each table's sort is stored under SortInfo_ plus the table name, which is
					// the key the deserializing constructor reads. A failure for one table is
					// swallowed so the remaining tables are still written.
					info.AddValue("SortInfo_"+Tables[i].TableName,(Tables[i].InnerTable as DataTable).DefaultView.Sort); 
				}
				catch
				{
				}
			}
			SelsaRo.U8.EX.Common.LogInfo.Log2("SelsaRo.U8.Framework.DataModel GetObjectData End");
		}

		#endregion
	}
}
