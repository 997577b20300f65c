using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	/// <summary>
	/// ColumnCollection is a strongly typed collection of <see cref="TableColumn"/> objects.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6A08AB45-B22D-4163-BB33-04C0BA1B57C4")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ColumnCollection")]
	public class ColumnCollection : CollectionBase
	{
        private Table _owner;

        #region "Properties"

        /// <summary>
        /// Get TableColumn with the specified index.
        /// </summary>
        public TableColumn this[int index]
        {
            get { return (this.InnerList[index] as TableColumn); }
        }

        /// <summary>
        /// Get TableColumn with the specified name.
        /// </summary>
        public TableColumn this[string name]
        {
            get { return GetColumnByName(name); }
        }

        #endregion

        #region "Constructors"
        
        internal ColumnCollection(Table owner)
        {
            this._owner = owner;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Adds a TableColumn on this ColumnCollection instance.
        /// </summary>
        /// <param name="column"></param>
        public void Add(TableColumn column)
        {
            // Appends by inserting at Count, so every add goes through the same ownership and
            // duplicate-name checks as Insert.
            this.Insert(this.Count, column);
        }

        /// <summary>
        /// Adds a TableColumn on this ColumnCollection instance.
        /// </summary>
        /// <param name="column"></param>
        /// <param name="curProjectNo"></param>
        public void Add(TableColumn column,string curProjectNo)
        {
            this.Insert(this.Count, column, curProjectNo);
        }

        /// <summary>
        /// Adds an array of TableColumn with specified values to the end of this ColumnCollection instance.
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="curProjectNo"></param>
        public void AddRange(TableColumn[] columns,string curProjectNo)
        {
            if (columns == null)
                return;

            foreach (TableColumn column in columns)
                this.Add(column,curProjectNo);
        }

        /// <summary>
        /// Adds an array of TableColumn with specified values to the end of this ColumnCollection instance.
        /// </summary>
        /// <param name="columns"></param>
        public void AddRange(TableColumn[] columns)
        {
            if (columns == null)
                return;

            foreach (TableColumn column in columns)
                this.Add(column);
        }

        /// <summary>
        /// Insert a TableColumn with specified values at the index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="column"></param>
        public virtual void Insert(int index, TableColumn column)
        {
            // Keeps the column's own project number, which may fall back to its owner's value
            // through the interface getter.
            Insert(index,column,(column as IXmlFormatter).SecDevProjectNo);
        }

        /// <summary>
        /// Insert a TableColumn with specified values at the index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="column"></param>
        /// <param name="curProjectNo">The current project number[根据当前项目编号更新安全开发信息]</param>
        public virtual void Insert(int index, TableColumn column,string curProjectNo)
        {
            if (column == null)
                throw new NullReferenceException("TableColumn is null!");

            // A column may belong to only one table at a time; it must be removed from its current
            // table before it can be added here.
            if (column.Table != null)
                throw new Exception("Table of Column is not null!");

            // Names are compared trimmed and case-insensitively, so "Code" and " code " count as
            // the same column.
            if (this[column.Name] != null)
                throw new Exception(string.Format("The TableColumn of name is '{0}' is exist!",column.Name));

            (column as IXmlFormatter).SecDevProjectNo=curProjectNo;

            // The list is updated before the owner is told, so OnColumnAdd already sees the column
            // in the collection and its table set.
            this.InnerList.Insert(index, column );
            column._table = this._owner;

            this._owner.OnColumnAdd(column);
            // Subscribing the owner's handlers lets the table react to renames; Remove must
            // unsubscribe the same handlers or the table keeps receiving events.
            column.NameChanged += new EventHandler(_owner.OnColumnNameChanged);
            column.NameChanging += new CancelEventHandler(_owner.OnColumnNameChanging);
        }

        /// <summary>
        /// Removes a TableColumn from this ColumnCollection instance.
        /// </summary>
        /// <param name="column"></param>
        public virtual void Remove(TableColumn column)
        {
            // Unknown columns are not checked for: a column outside this collection still has its
            // table cleared and the owner is still notified.
            this.InnerList.Remove(column);
            column._table = null;

            this._owner.OnColumnRemove(column);
            column.NameChanged -= new EventHandler(_owner.OnColumnNameChanged);
            column.NameChanging -= new CancelEventHandler(_owner.OnColumnNameChanging);
        }

        /// <summary>
        /// Removes a TableColumn at the specified index from this ColumnCollection instance.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            TableColumn column = this[index];
            this.Remove(column);
        }

        /// <summary>
        /// Removes all TableColumn from this ColumnCollection instance.
        /// </summary>
        public void Clear()
        {
            // Removes from the end so that each column goes through Remove, which unhooks its
            // events, and no indexes shift during the loop.
            while (this.Count > 0)
                this.RemoveAt(this.Count - 1);
        }

        /// <summary>
        /// Determines whether a TableColumn is in this ColumnCollection instance.
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool Contains(TableColumn column)
        {
            return this.InnerList.Contains(column);
        }

        private TableColumn GetColumnByName(string colname)
        {
            if (colname == null) 
                return null;

            // Returns the first match only, because Insert blocks duplicates under the same
            // trimmed, lower-case comparison.
            foreach(TableColumn column in this.InnerList)
                if (column.Name.Trim().ToLower() == colname.Trim().ToLower())
                    return column;

            return null;
        }

        public void Sort()
        {
            // ArrayList.Sort relies on the elements' own comparison, so it throws unless
            // TableColumn provides one.
            this.InnerList.Sort();   
        }
        #endregion
	}
}
