/*
 * Wraps a two-table DataSet as a typed Process. NewDataSet builds the empty schema from each
 * table's NewTable, OnBuildDataTable turns each inner table into its typed wrapper by name, and
 * the processHeader and processDetail properties cast the named table back. ProcessHeader exposes
 * its five columns as typed properties. ProcessDetail serves its rows as ProcessDetailItem objects
 * from its NewItem hook, with typed indexing, creation, adding, deletion, single-row copies and
 * enumeration over PrimaryView. Tables and columns are addressed only by string literals, so each
 * name must be spelled alike in NewTable, the switch, the properties, and the getters and setters.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A process definition: ProcessHeader, ProcessDetail.</summary>
    [Serializable]
    public partial class Process : UFDataSet
    {
        /// <summary>An empty Process: its tables with their columns and no rows.</summary>
        public Process()
            : base(NewDataSet())
        {
        }

        /// <summary>A Process over a DataSet whose tables carry the names of its tables.</summary>
        public Process(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Process declares no fields, so deserialization leaves all state to the base constructor.
        /// </summary>
        protected Process(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ProcessHeader processHeader
        {
            // Looks up the table named ProcessHeader and casts it. A table not built by the
            // matching case in OnBuildDataTable makes the cast throw InvalidCastException, while a
            // null lookup result comes back as null.
            get { return (ProcessHeader)Tables["ProcessHeader"]; }
            // Writes through DataValue.SetTable under the same name, so both accessors, the switch
            // case and NewTable must spell it alike.
            set { DataValue.SetTable(this, "ProcessHeader", value); }
        }

        public ProcessDetail processDetail
        {
            // Same pattern for ProcessDetail: a cast on read and DataValue.SetTable on write,
            // keyed by the name NewTable gives the table.
            get { return (ProcessDetail)Tables["ProcessDetail"]; }
            set { DataValue.SetTable(this, "ProcessDetail", value); }
        }

        /// <summary>A copy of the Process whose rows are all new (Added).</summary>
        public new Process Colone()
        {
            // ColoneDataSet supplies the copied inner data and the object constructor wraps it.
            // The new modifier hides the base Colone, so a call on a Process variable gets a
            // Process back, while a call through a base-typed reference still runs the base
            // method.
            return new Process(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Picks the typed wrapper by table name and passes _bCloseAllEvents on, so each typed
            // table gets this data set's flag at construction.
            switch (tableName)
            {
                case "ProcessHeader":
                    return new ProcessHeader(table, _bCloseAllEvents);
                case "ProcessDetail":
                    return new ProcessDetail(table, _bCloseAllEvents);
            }
            // Any other name goes to the base builder, so a table added to NewDataSet without a
            // case here gets no typed wrapper.
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // The parameterless constructor hands this schema to the base: a DataSet named Process
            // with ProcessHeader added before ProcessDetail, both without rows.
            DataSet data = new DataSet("Process");
            data.Tables.Add(ProcessHeader.NewTable());
            data.Tables.Add(ProcessDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ProcessHeader : EXSingleRowTable
    {
        public ProcessHeader(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// OnBuildDataTable uses this two-argument form to pass the event flag; the one-argument
        /// form leaves the flag to the base.
        /// </summary>
        public ProcessHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ProcessHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // The column names added here are the keys the properties below pass to GetValue and
            // SetValue. id and istartedid are int, and the other three are string.
            DataTable table = new DataTable("ProcessHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cprocessremark", typeof(string));
            table.Columns.Add("cstarted", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("istartedid", typeof(int));
            return table;
        }

        public int id
        {
            // Every property of this class reads the cell through GetValue, converts it with
            // DataValue.ToInt or DataValue.ToString, and writes the typed value back through
            // SetValue.
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cprocessremark
        {
            get { return DataValue.ToString(GetValue("cprocessremark")); }
            set { SetValue("cprocessremark", value); }
        }

        public string cstarted
        {
            get { return DataValue.ToString(GetValue("cstarted")); }
            set { SetValue("cstarted", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int istartedid
        {
            get { return DataValue.ToInt(GetValue("istartedid")); }
            set { SetValue("istartedid", value); }
        }
    }

    [Serializable]
    public partial class ProcessDetail : EXDetailTable, System.Collections.Generic.IEnumerable<ProcessDetailItem>
    {
        public ProcessDetail(object innerTable)
            : base(innerTable)
        {
        }

        public ProcessDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ProcessDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Eighteen columns: autoid, id, iorder, iplandateshift, iplandefdays and iplansplit
            // are int, and the other twelve are string. ProcessDetailItem has one property of the
            // same name and type for each column.
            DataTable table = new DataTable("ProcessDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cphasecode", typeof(string));
            table.Columns.Add("cphasename", typeof(string));
            table.Columns.Add("cphaseremark", typeof(string));
            table.Columns.Add("cplandatefield", typeof(string));
            table.Columns.Add("cplandatefieldname", typeof(string));
            table.Columns.Add("cplandefdepcode", typeof(string));
            table.Columns.Add("cplandefdepname", typeof(string));
            table.Columns.Add("cplandefpersoncode", typeof(string));
            table.Columns.Add("cplandefpersonname", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iorder", typeof(int));
            table.Columns.Add("iplandateshift", typeof(int));
            table.Columns.Add("iplandefdays", typeof(int));
            table.Columns.Add("iplansplit", typeof(int));
            table.Columns.Add("phaseguid", typeof(string));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Wraps each row view as a ProcessDetailItem. The casts in the indexer,
            // NewProcessDetailItem, Colone and the enumerator rely on items being of that type.
            return new ProcessDetailItem(innerRowView);
        }

        public new ProcessDetailItem this[int index]
        {
            // The new modifier hides the base indexer so callers get the typed item; ItemAt must
            // yield a ProcessDetailItem or the cast throws.
            get { return (ProcessDetailItem)ItemAt(index); }
        }

        public ProcessDetailItem NewProcessDetailItem()
        {
            // Returns CreateItem's result cast to the typed item. AddProcessDetailItem and
            // DeleteProcessDetailItem likewise pass straight to AddItem and DeleteItem, the latter
            // by the same position the indexer takes.
            return (ProcessDetailItem)CreateItem();
        }

        public void AddProcessDetailItem(ProcessDetailItem item)
        {
            AddItem(item);
        }

        public void DeleteProcessDetailItem(int index)
        {
            DeleteItem(index);
        }

        public ProcessDetailItem Colone(ProcessDetailItem item)
        {
            // Copies one row through CopyItem and returns the typed copy; unlike Process.Colone,
            // it works on a single item, not the whole data set.
            return (ProcessDetailItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<ProcessDetailItem> GetEnumerator()
        {
            // Runs lazily: PrimaryView is walked only as the caller calls MoveNext. The typed
            // foreach variable casts each element, so an element of another type throws at that
            // step.
            foreach (ProcessDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<ProcessDetailItem> System.Collections.Generic.IEnumerable<ProcessDetailItem>.GetEnumerator()
        {
            // Forwards to the public iterator, so calls through IEnumerable<ProcessDetailItem> and
            // direct calls enumerate the same way.
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class ProcessDetailItem : EXDataItem
    {
        public ProcessDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // As in ProcessHeader, each property converts with DataValue.ToInt or
            // DataValue.ToString on read and passes the typed value to SetValue on write, keyed by
            // the column name from ProcessDetail.NewTable.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cphasecode
        {
            get { return DataValue.ToString(GetValue("cphasecode")); }
            set { SetValue("cphasecode", value); }
        }

        public string cphasename
        {
            get { return DataValue.ToString(GetValue("cphasename")); }
            set { SetValue("cphasename", value); }
        }

        public string cphaseremark
        {
            get { return DataValue.ToString(GetValue("cphaseremark")); }
            set { SetValue("cphaseremark", value); }
        }

        public string cplandatefield
        {
            get { return DataValue.ToString(GetValue("cplandatefield")); }
            set { SetValue("cplandatefield", value); }
        }

        public string cplandatefieldname
        {
            get { return DataValue.ToString(GetValue("cplandatefieldname")); }
            set { SetValue("cplandatefieldname", value); }
        }

        public string cplandefdepcode
        {
            get { return DataValue.ToString(GetValue("cplandefdepcode")); }
            set { SetValue("cplandefdepcode", value); }
        }

        public string cplandefdepname
        {
            get { return DataValue.ToString(GetValue("cplandefdepname")); }
            set { SetValue("cplandefdepname", value); }
        }

        public string cplandefpersoncode
        {
            get { return DataValue.ToString(GetValue("cplandefpersoncode")); }
            set { SetValue("cplandefpersoncode", value); }
        }

        public string cplandefpersonname
        {
            get { return DataValue.ToString(GetValue("cplandefpersonname")); }
            set { SetValue("cplandefpersonname", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        public int iorder
        {
            get { return DataValue.ToInt(GetValue("iorder")); }
            set { SetValue("iorder", value); }
        }

        public int iplandateshift
        {
            get { return DataValue.ToInt(GetValue("iplandateshift")); }
            set { SetValue("iplandateshift", value); }
        }

        public int iplandefdays
        {
            get { return DataValue.ToInt(GetValue("iplandefdays")); }
            set { SetValue("iplandefdays", value); }
        }

        public int iplansplit
        {
            get { return DataValue.ToInt(GetValue("iplansplit")); }
            set { SetValue("iplansplit", value); }
        }

        public string phaseguid
        {
            get { return DataValue.ToString(GetValue("phaseguid")); }
            set { SetValue("phaseguid", value); }
        }
    }
}
