/*
 * Typed wrappers over a four-table voucher DataSet. UnInvoice builds an empty DataSet or wraps an
 * existing one, and OnBuildDataTable picks each table's typed wrapper by the table's name.
 * UnInvoiceHeader exposes one property per header column. UnInvoiceDetail hands out its rows as
 * UnInvoiceDetailItem objects made by its NewItem override, and each item reads and writes its own
 * columns. Column and table names are string literals repeated in NewTable, in the accessors and
 * in the table switch, so renaming one means changing every copy together.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>An uninvoiced (outer) voucher: UnInvoiceHeader, UnInvoiceDetail, FaceMark, SideMark.</summary>
    [Serializable]
    public partial class UnInvoice : UFDataSet
    {
        /// <summary>An empty UnInvoice: its tables with their columns and no rows.</summary>
        public UnInvoice()
            : base(NewDataSet())
        {
        }

        /// <summary>A UnInvoice over a DataSet whose tables carry the names of its tables.</summary>
        public UnInvoice(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor: the base receives the stored state, and this class holds no
        /// fields of its own, so nothing more is restored here.
        /// </summary>
        protected UnInvoice(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The getter casts whatever is stored under "UnInvoiceHeader", so it throws
        /// InvalidCastException unless that entry is an UnInvoiceHeader. That is why the same
        /// literal appears as a case in OnBuildDataTable.
        /// </summary>
        public UnInvoiceHeader unInvoiceHeader
        {
            get { return (UnInvoiceHeader)Tables["UnInvoiceHeader"]; }
            // The setter passes DataValue.SetTable the same literal name the getter reads, so the
            // two names must change together.
            set { DataValue.SetTable(this, "UnInvoiceHeader", value); }
        }

        /// <summary>
        /// Detail table, fetched and cast the same way as the header; its rows are reached as items
        /// through its indexer or by enumerating it.
        /// </summary>
        public UnInvoiceDetail unInvoiceDetail
        {
            get { return (UnInvoiceDetail)Tables["UnInvoiceDetail"]; }
            set { DataValue.SetTable(this, "UnInvoiceDetail", value); }
        }

        /// <summary>
        /// FaceMark and SideMark are shared table types that UnInvoice only adds, names and casts;
        /// their columns come from their own NewTable.
        /// </summary>
        public FaceMark FaceMark
        {
            get { return (FaceMark)Tables["FaceMark"]; }
            set { DataValue.SetTable(this, "FaceMark", value); }
        }

        public SideMark SideMark
        {
            get { return (SideMark)Tables["SideMark"]; }
            set { DataValue.SetTable(this, "SideMark", value); }
        }

        /// <summary>A copy of the UnInvoice whose rows are all new (Added).</summary>
        public new UnInvoice Colone()
        {
            // The copied DataSet from ColoneDataSet is wrapped through the object constructor,
            // like any existing DataSet. The new modifier hides the base Colone, so callers get an
            // UnInvoice without casting.
            return new UnInvoice(ColoneDataSet());
        }

        /// <summary>
        /// Maps a table name and its raw table to a typed wrapper, passing the dataset's
        /// _bCloseAllEvents so every table gets the same setting. Example: "SideMark" yields new
        /// SideMark(table, flag), while a name such as "Extra" matches no case and goes to the
        /// base, which decides its wrapper.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // A C# string switch compares ordinally and case-sensitively, so "uninvoiceheader"
            // would not match and would fall through to the base.
            switch (tableName)
            {
                case "UnInvoiceHeader":
                    return new UnInvoiceHeader(table, _bCloseAllEvents);
                case "UnInvoiceDetail":
                    return new UnInvoiceDetail(table, _bCloseAllEvents);
                case "FaceMark":
                    return new FaceMark(table, _bCloseAllEvents);
                case "SideMark":
                    return new SideMark(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Builds the schema for the parameterless constructor. The four tables are added under
        /// fixed names with no rows, keys or relations, so nothing here links a detail row's id to
        /// the header's id.
        /// </summary>
        private static DataSet NewDataSet()
        {
            // The DataSet itself is named "UnInvoice"; each table name added below must match the
            // case labels in OnBuildDataTable and the literals in the property getters.
            DataSet data = new DataSet("UnInvoice");
            data.Tables.Add(UnInvoiceHeader.NewTable());
            data.Tables.Add(UnInvoiceDetail.NewTable());
            data.Tables.Add(FaceMark.NewTable());
            data.Tables.Add(SideMark.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class UnInvoiceHeader : EXSingleRowTable
    {
        /// <summary>
        /// Wraps an existing table; the two-argument overload also takes the event flag, which is
        /// the one OnBuildDataTable uses.
        /// </summary>
        public UnInvoiceHeader(object innerTable)
            : base(innerTable)
        {
        }

        public UnInvoiceHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected UnInvoiceHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Each column gets the CLR type that its property's converter expects: int with ToInt,
            // bool with ToBool, string with ToString, DateTime with ToDateTime, decimal with
            // ToDecimal. No default values are set, so a new row's cells start as DBNull.
            DataTable table = new DataTable("UnInvoiceHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            // bcredit is declared int, not bool, so its property reads it with ToInt; bcal and
            // iswfcontrolled are the bool columns.
            table.Columns.Add("bcredit", typeof(int));
            table.Columns.Add("ccuscode", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cstatexch_code", typeof(string));
            table.Columns.Add("cstatexch_name", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("ibustypeid", typeof(int));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iflowstate", typeof(int));
            table.Columns.Add("ireturncount", typeof(int));
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            // ufts is a plain string column read with ToString; no numeric or binary conversion
            // happens here.
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Each header property reads its cell through GetValue and the converter for the column
        /// type, and writes through SetValue; no checks or range limits are applied at this level.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bcal
        {
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
        }

        public int bcredit
        {
            get { return DataValue.ToInt(GetValue("bcredit")); }
            set { SetValue("bcredit", value); }
        }

        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        public string cdepcode
        {
            get { return DataValue.ToString(GetValue("cdepcode")); }
            set { SetValue("cdepcode", value); }
        }

        public string cexch_code
        {
            get { return DataValue.ToString(GetValue("cexch_code")); }
            set { SetValue("cexch_code", value); }
        }

        public string cexch_name
        {
            get { return DataValue.ToString(GetValue("cexch_name")); }
            set { SetValue("cexch_name", value); }
        }

        public string cmaker
        {
            get { return DataValue.ToString(GetValue("cmaker")); }
            set { SetValue("cmaker", value); }
        }

        public string cmodifier
        {
            get { return DataValue.ToString(GetValue("cmodifier")); }
            set { SetValue("cmodifier", value); }
        }

        public string cpersoncode
        {
            get { return DataValue.ToString(GetValue("cpersoncode")); }
            set { SetValue("cpersoncode", value); }
        }

        public string cstatexch_code
        {
            get { return DataValue.ToString(GetValue("cstatexch_code")); }
            set { SetValue("cstatexch_code", value); }
        }

        public string cstatexch_name
        {
            get { return DataValue.ToString(GetValue("cstatexch_name")); }
            set { SetValue("cstatexch_name", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// ddate, dmodifydate and dtime use ToDateTime; what a DBNull cell becomes is decided
        /// inside DataValue, not here.
        /// </summary>
        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public DateTime dmodifydate
        {
            get { return DataValue.ToDateTime(GetValue("dmodifydate")); }
            set { SetValue("dmodifydate", value); }
        }

        public DateTime dtime
        {
            get { return DataValue.ToDateTime(GetValue("dtime")); }
            set { SetValue("dtime", value); }
        }

        /// <summary>
        /// fexchrate is the only decimal header column; it goes through ToDecimal, and this
        /// property applies no rounding.
        /// </summary>
        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int ibustypeid
        {
            get { return DataValue.ToInt(GetValue("ibustypeid")); }
            set { SetValue("ibustypeid", value); }
        }

        public int idec
        {
            get { return DataValue.ToInt(GetValue("idec")); }
            set { SetValue("idec", value); }
        }

        public int iflowstate
        {
            get { return DataValue.ToInt(GetValue("iflowstate")); }
            set { SetValue("iflowstate", value); }
        }

        public int ireturncount
        {
            get { return DataValue.ToInt(GetValue("ireturncount")); }
            set { SetValue("ireturncount", value); }
        }

        public bool iswfcontrolled
        {
            get { return DataValue.ToBool(GetValue("iswfcontrolled")); }
            set { SetValue("iswfcontrolled", value); }
        }

        public int iverifystate
        {
            get { return DataValue.ToInt(GetValue("iverifystate")); }
            set { SetValue("iverifystate", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class UnInvoiceDetail : EXDetailTable, System.Collections.Generic.IEnumerable<UnInvoiceDetailItem>
    {
        public UnInvoiceDetail(object innerTable)
            : base(innerTable)
        {
        }

        public UnInvoiceDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected UnInvoiceDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Detail schema. Like the header it has no primary key or unique constraint, so the
            // DataTable itself does not reject duplicate autoid values.
            DataTable table = new DataTable("UnInvoiceDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        /// <summary>
        /// Overrides the base's factory for item wrappers so each row view becomes an
        /// UnInvoiceDetailItem, the type every cast in this class expects.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new UnInvoiceDetailItem(innerRowView);
        }

        /// <summary>
        /// The new modifier hides the base indexer with a typed one; the cast throws if ItemAt
        /// returns an item of another type.
        /// </summary>
        public new UnInvoiceDetailItem this[int index]
        {
            get { return (UnInvoiceDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// NewUnInvoiceDetailItem, AddUnInvoiceDetailItem, DeleteUnInvoiceDetailItem and Colone
        /// forward to the base's CreateItem, AddItem, DeleteItem and CopyItem and add only typed
        /// signatures and casts. What an index means, and what happens on a bad one, come from the
        /// base.
        /// </summary>
        public UnInvoiceDetailItem NewUnInvoiceDetailItem()
        {
            return (UnInvoiceDetailItem)CreateItem();
        }

        public void AddUnInvoiceDetailItem(UnInvoiceDetailItem item)
        {
            AddItem(item);
        }

        public void DeleteUnInvoiceDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// Copies a single item through CopyItem, unlike UnInvoice.Colone, which copies the whole
        /// DataSet.
        /// </summary>
        public UnInvoiceDetailItem Colone(UnInvoiceDetailItem item)
        {
            return (UnInvoiceDetailItem)CopyItem(item);
        }

        /// <summary>
        /// This iterator runs lazily, so nothing happens until the first MoveNext. The foreach
        /// casts each PrimaryView element to UnInvoiceDetailItem, so an element of another type
        /// throws InvalidCastException partway through. Example: a PrimaryView holding three items
        /// yields those three in view order.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<UnInvoiceDetailItem> GetEnumerator()
        {
            foreach (UnInvoiceDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Explicit IEnumerable&lt;UnInvoiceDetailItem&gt; implementation that forwards to the
        /// public method, so LINQ and foreach over the interface see the same typed sequence.
        /// </summary>
        System.Collections.Generic.IEnumerator<UnInvoiceDetailItem> System.Collections.Generic.IEnumerable<UnInvoiceDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class UnInvoiceDetailItem : EXDataItem
    {
        /// <summary>
        /// Wraps one row view; each property below reads and writes that row's cell by column name.
        /// </summary>
        public UnInvoiceDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// autoid and id are int columns read with ToInt. This id shares its name with the header's
        /// id, but the two are independent columns in separate tables.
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

        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

        /// <summary>
        /// guids and cinvcode are plain strings; iversion has the same name as the header's int
        /// column but is stored per detail row.
        /// </summary>
        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }
    }
}
