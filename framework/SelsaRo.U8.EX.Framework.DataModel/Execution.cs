/*
 * Gives typed access to a process plan execution, a DataSet with a one-row ExecutionHeader table
 * and a many-row ExecutionDetail table. The parameterless constructor builds both tables with
 * their columns, and OnBuildDataTable wraps each inner table by name as its typed class. Each
 * property reads through GetValue and a DataValue conversion, so DBNull comes back as the UFNull
 * value of its type. Each setter writes through SetValue, which stores DBNull for that UFNull
 * value and skips writes that would not change the cell. Detail rows are reached as
 * ExecutionDetailItem objects over the table's PrimaryView.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A process plan execution: ExecutionHeader, ExecutionDetail.</summary>
    [Serializable]
    public partial class Execution : UFDataSet
    {
        /// <summary>An empty Execution: its tables with their columns and no rows.</summary>
        public Execution()
            : base(NewDataSet())
        {
        }

        /// <summary>A Execution over a DataSet whose tables carry the names of its tables.</summary>
        public Execution(object innerDataSet)
            : base(innerDataSet)
        {
        }

        protected Execution(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The cast needs the set's "ExecutionHeader" table to be an ExecutionHeader, which
        /// OnBuildDataTable returns for that name; a table of another type under this name makes
        /// the cast throw.
        /// </summary>
        public ExecutionHeader executionHeader
        {
            get { return (ExecutionHeader)Tables["ExecutionHeader"]; }
            // SetTable drops the set's current table of this name, detaches the given table's
            // inner DataTable from any other DataSet and renames it "ExecutionHeader", so the
            // assigned table leaves the set it came from.
            set { DataValue.SetTable(this, "ExecutionHeader", value); }
        }

        public ExecutionDetail executionDetail
        {
            get { return (ExecutionDetail)Tables["ExecutionDetail"]; }
            // The assigned table is renamed "ExecutionDetail" whatever its old name was, so the
            // getter and OnBuildDataTable find it by that name.
            set { DataValue.SetTable(this, "ExecutionDetail", value); }
        }

        /// <summary>A copy of the Execution whose rows are all new (Added).</summary>
        public new Execution Colone()
        {
            // Hides the base Colone so callers get a typed Execution; the copied DataSet goes
            // through the constructor that takes a DataSet, so its table names must match the ones
            // NewDataSet uses.
            return new Execution(ColoneDataSet());
        }

        /// <summary>
        /// Maps a table name to its typed wrapper and passes _bCloseAllEvents on. Any other name
        /// falls through to the base, so a renamed table would not get typed properties and the
        /// property casts above would fail.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                case "ExecutionHeader":
                    return new ExecutionHeader(table, _bCloseAllEvents);
                case "ExecutionDetail":
                    return new ExecutionDetail(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // The names given here are the keys that OnBuildDataTable and the two table properties
            // look up; the new tables have columns but no rows.
            DataSet data = new DataSet("Execution");
            data.Tables.Add(ExecutionHeader.NewTable());
            data.Tables.Add(ExecutionDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ExecutionHeader : EXSingleRowTable
    {
        public ExecutionHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ExecutionHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ExecutionHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Column types fix what a cell holds; SetValue writes values directly, so a value must
            // fit the column's type, while DBNull fits every column.
            DataTable table = new DataTable("ExecutionHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cprocesscode", typeof(string));
            table.Columns.Add("cprocessdepcode", typeof(string));
            table.Columns.Add("cprocessdepname", typeof(string));
            table.Columns.Add("cprocessname", typeof(string));
            table.Columns.Add("cprocesspersoncode", typeof(string));
            table.Columns.Add("cprocesspersonname", typeof(string));
            table.Columns.Add("cprocessremark", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("dplanbegin", typeof(DateTime));
            table.Columns.Add("dplanend", typeof(DateTime));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iplanperiod", typeof(int));
            return table;
        }

        /// <summary>
        /// GetValue returns DBNull when there is no current row or no such column, and ToInt turns
        /// DBNull or a blank string into UFNull.IntValue. The first write to an empty table adds a
        /// row in which only this column is set.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cprocesscode
        {
            get { return DataValue.ToString(GetValue("cprocesscode")); }
            set { SetValue("cprocesscode", value); }
        }

        public string cprocessdepcode
        {
            get { return DataValue.ToString(GetValue("cprocessdepcode")); }
            set { SetValue("cprocessdepcode", value); }
        }

        public string cprocessdepname
        {
            get { return DataValue.ToString(GetValue("cprocessdepname")); }
            set { SetValue("cprocessdepname", value); }
        }

        public string cprocessname
        {
            get { return DataValue.ToString(GetValue("cprocessname")); }
            set { SetValue("cprocessname", value); }
        }

        public string cprocesspersoncode
        {
            get { return DataValue.ToString(GetValue("cprocesspersoncode")); }
            set { SetValue("cprocesspersoncode", value); }
        }

        public string cprocesspersonname
        {
            get { return DataValue.ToString(GetValue("cprocesspersonname")); }
            set { SetValue("cprocesspersonname", value); }
        }

        public string cprocessremark
        {
            get { return DataValue.ToString(GetValue("cprocessremark")); }
            set { SetValue("cprocessremark", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// Reading an empty cell gives UFNull.DateValue, and writing UFNull.DateValue back stores
        /// DBNull, so a read then a write leaves the cell unchanged.
        /// </summary>
        public DateTime dplanbegin
        {
            get { return DataValue.ToDateTime(GetValue("dplanbegin")); }
            set { SetValue("dplanbegin", value); }
        }

        public DateTime dplanend
        {
            get { return DataValue.ToDateTime(GetValue("dplanend")); }
            set { SetValue("dplanend", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        /// <summary>
        /// Writing UFNull.IntValue stores DBNull; writing the value the cell already holds changes
        /// nothing, so the row keeps its state.
        /// </summary>
        public int iplanperiod
        {
            get { return DataValue.ToInt(GetValue("iplanperiod")); }
            set { SetValue("iplanperiod", value); }
        }
    }

    [Serializable]
    public partial class ExecutionDetail : EXDetailTable, System.Collections.Generic.IEnumerable<ExecutionDetailItem>
    {
        public ExecutionDetail(object innerTable)
            : base(innerTable)
        {
        }

        public ExecutionDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ExecutionDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Each detail row holds both its own autoid and the id column that also appears in the
            // header.
            DataTable table = new DataTable("ExecutionDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("baudit", typeof(bool));
            table.Columns.Add("cexecutedepcode", typeof(string));
            table.Columns.Add("cexecutedepname", typeof(string));
            table.Columns.Add("cexecutepersoncode", typeof(string));
            table.Columns.Add("cexecutepersonname", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cordercode", typeof(string));
            table.Columns.Add("cquotationcode", typeof(string));
            table.Columns.Add("cverifier", typeof(string));
            table.Columns.Add("cvouchcode", typeof(string));
            table.Columns.Add("cvouchstate", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("dactualbegin", typeof(DateTime));
            table.Columns.Add("dactualend", typeof(DateTime));
            table.Columns.Add("dverifydate", typeof(DateTime));
            table.Columns.Add("dvouchdate", typeof(DateTime));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iactualperiod", typeof(int));
            table.Columns.Add("iexecutetime", typeof(int));
            table.Columns.Add("iorderrowno", typeof(int));
            table.Columns.Add("ivouchstate", typeof(int));
            table.Columns.Add("planguids", typeof(string));
            table.Columns.Add("vouchguid", typeof(string));
            table.Columns.Add("vqdcode", typeof(string));
            table.Columns.Add("vqdguid", typeof(string));
            return table;
        }

        /// <summary>
        /// Called by EXDetailTable when it builds row views, so every item of PrimaryView is an
        /// ExecutionDetailItem; the indexer and the enumerators depend on this when they cast.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new ExecutionDetailItem(innerRowView);
        }

        /// <summary>
        /// Counts over the current rows in view order, the same order and range that Count reports.
        /// </summary>
        public new ExecutionDetailItem this[int index]
        {
            get { return (ExecutionDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// The item is not yet in the table: fill it, then pass it to AddExecutionDetailItem, which
        /// ends the edit and adds it; until then it can still be dropped.
        /// </summary>
        public ExecutionDetailItem NewExecutionDetailItem()
        {
            return (ExecutionDetailItem)CreateItem();
        }

        public void AddExecutionDetailItem(ExecutionDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// The row leaves the current rows, so Count drops by one and later items move down one
        /// index. Deleting several rows by ascending index in a loop would skip rows; going from
        /// the highest index avoids this.
        /// </summary>
        public void DeleteExecutionDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// Copies every cell, autoid and id included, into a new row added at the end and returns
        /// the last view item. For example, with Count 3 the copy is item 3 and Count becomes 4.
        /// </summary>
        public ExecutionDetailItem Colone(ExecutionDetailItem item)
        {
            return (ExecutionDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Hides the non-generic enumerator so foreach over an ExecutionDetail yields typed items;
        /// each view entry is cast, which holds because NewItem builds them all.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<ExecutionDetailItem> GetEnumerator()
        {
            foreach (ExecutionDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Forwards to the public enumerator so code that holds the table as
        /// IEnumerable&lt;ExecutionDetailItem&gt; sees the same items in the same order.
        /// </summary>
        System.Collections.Generic.IEnumerator<ExecutionDetailItem> System.Collections.Generic.IEnumerable<ExecutionDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class ExecutionDetailItem : EXDataItem
    {
        public ExecutionDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// GetValue reads this item's own row and returns DBNull when the table has no such column,
        /// so a missing column reads as UFNull.IntValue instead of throwing.
        /// </summary>
        public int autoid
        {
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// An empty cell reads as UFNull.BoolValue. ToCell maps no bool to DBNull, so any bool
        /// written is stored as it is and the cell never returns to DBNull this way.
        /// </summary>
        public bool baudit
        {
            get { return DataValue.ToBool(GetValue("baudit")); }
            set { SetValue("baudit", value); }
        }

        public string cexecutedepcode
        {
            get { return DataValue.ToString(GetValue("cexecutedepcode")); }
            set { SetValue("cexecutedepcode", value); }
        }

        public string cexecutedepname
        {
            get { return DataValue.ToString(GetValue("cexecutedepname")); }
            set { SetValue("cexecutedepname", value); }
        }

        public string cexecutepersoncode
        {
            get { return DataValue.ToString(GetValue("cexecutepersoncode")); }
            set { SetValue("cexecutepersoncode", value); }
        }

        public string cexecutepersonname
        {
            get { return DataValue.ToString(GetValue("cexecutepersonname")); }
            set { SetValue("cexecutepersonname", value); }
        }

        public string cmaker
        {
            get { return DataValue.ToString(GetValue("cmaker")); }
            set { SetValue("cmaker", value); }
        }

        public string cordercode
        {
            get { return DataValue.ToString(GetValue("cordercode")); }
            set { SetValue("cordercode", value); }
        }

        public string cquotationcode
        {
            get { return DataValue.ToString(GetValue("cquotationcode")); }
            set { SetValue("cquotationcode", value); }
        }

        public string cverifier
        {
            get { return DataValue.ToString(GetValue("cverifier")); }
            set { SetValue("cverifier", value); }
        }

        public string cvouchcode
        {
            get { return DataValue.ToString(GetValue("cvouchcode")); }
            set { SetValue("cvouchcode", value); }
        }

        public string cvouchstate
        {
            get { return DataValue.ToString(GetValue("cvouchstate")); }
            set { SetValue("cvouchstate", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// Writing UFNull.DateValue stores DBNull, so a date equal to that value cannot be stored
        /// as a date.
        /// </summary>
        public DateTime dactualbegin
        {
            get { return DataValue.ToDateTime(GetValue("dactualbegin")); }
            set { SetValue("dactualbegin", value); }
        }

        public DateTime dactualend
        {
            get { return DataValue.ToDateTime(GetValue("dactualend")); }
            set { SetValue("dactualend", value); }
        }

        public DateTime dverifydate
        {
            get { return DataValue.ToDateTime(GetValue("dverifydate")); }
            set { SetValue("dverifydate", value); }
        }

        public DateTime dvouchdate
        {
            get { return DataValue.ToDateTime(GetValue("dvouchdate")); }
            set { SetValue("dvouchdate", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        public int iactualperiod
        {
            get { return DataValue.ToInt(GetValue("iactualperiod")); }
            set { SetValue("iactualperiod", value); }
        }

        public int iexecutetime
        {
            get { return DataValue.ToInt(GetValue("iexecutetime")); }
            set { SetValue("iexecutetime", value); }
        }

        public int iorderrowno
        {
            get { return DataValue.ToInt(GetValue("iorderrowno")); }
            set { SetValue("iorderrowno", value); }
        }

        /// <summary>
        /// SetValue compares the new cell with the old one first, so writing the value a row
        /// already holds leaves that row's state untouched.
        /// </summary>
        public int ivouchstate
        {
            get { return DataValue.ToInt(GetValue("ivouchstate")); }
            set { SetValue("ivouchstate", value); }
        }

        public string planguids
        {
            get { return DataValue.ToString(GetValue("planguids")); }
            set { SetValue("planguids", value); }
        }

        public string vouchguid
        {
            get { return DataValue.ToString(GetValue("vouchguid")); }
            set { SetValue("vouchguid", value); }
        }

        public string vqdcode
        {
            get { return DataValue.ToString(GetValue("vqdcode")); }
            set { SetValue("vqdcode", value); }
        }

        /// <summary>
        /// Strings are read with the invariant culture, and an empty cell reads as
        /// UFNull.StringEmptyValue. ToCell maps only null strings to DBNull, so that value is
        /// written back as it is.
        /// </summary>
        public string vqdguid
        {
            get { return DataValue.ToString(GetValue("vqdguid")); }
            set { SetValue("vqdguid", value); }
        }
    }
}
