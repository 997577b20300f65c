/*
 * Wraps an ADO.NET DataSet of two tables in typed classes, so callers read and write cells through
 * properties instead of column-name strings. A new Fare gets its tables from the static NewTable
 * methods. OnBuildDataTable picks each table's wrapper class by its name, and that choice is what
 * lets the fareHeader and fareDetail getters cast the table they look up. FareHeader exposes its
 * columns as properties. FareDetail hands out one FareDetailItem per row view, made in NewItem,
 * for indexing, adding, deleting, copying and enumeration. Table and column names are plain
 * strings repeated in NewTable, the properties and the switch, so a rename must be made in every
 * place.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A fare (freight and fees): FareHeader, FareDetail.</summary>
    [Serializable]
    public partial class Fare : UFDataSet
    {
        /// <summary>An empty Fare: its tables with their columns and no rows.</summary>
        public Fare()
            : base(NewDataSet())
        {
        }

        /// <summary>A Fare over a DataSet whose tables carry the names of its tables.</summary>
        public Fare(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Restores a serialized Fare by passing info and context to UFDataSet. Fare declares no
        /// fields of its own, so there is nothing more to read here.
        /// </summary>
        protected Fare(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Looks the table up under the key "FareHeader" and casts it. The cast holds because
        /// OnBuildDataTable builds a FareHeader for that name. The setter stores the table through
        /// DataValue.SetTable under the same key, so the strings in the getter, the setter,
        /// NewTable and the switch must stay identical.
        /// </summary>
        public FareHeader fareHeader
        {
            get { return (FareHeader)Tables["FareHeader"]; }
            set { DataValue.SetTable(this, "FareHeader", value); }
        }

        /// <summary>
        /// Same lookup and cast for the detail table. The cast relies on a table named exactly
        /// "FareDetail" having been wrapped by OnBuildDataTable.
        /// </summary>
        public FareDetail fareDetail
        {
            get { return (FareDetail)Tables["FareDetail"]; }
            set { DataValue.SetTable(this, "FareDetail", value); }
        }

        /// <summary>A copy of the Fare whose rows are all new (Added).</summary>
        public new Fare Colone()
        {
            // ColoneDataSet supplies the copied DataSet, and the object constructor wraps it so
            // the result is typed as Fare. The method is declared new rather than override, so a
            // call made through a UFDataSet reference runs the base Colone and not this one.
            return new Fare(ColoneDataSet());
        }

        /// <summary>
        /// Receives a table's name and its raw table. The two names below get typed wrappers that
        /// inherit the current _bCloseAllEvents flag, and any other name is left to the base class.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                // Example: a table named "FareDetail" becomes a FareDetail. A table named
                // "faredetail" misses both cases, because a string switch compares ordinally and
                // case-sensitively, so it reaches the base method.
                case "FareHeader":
                    return new FareHeader(table, _bCloseAllEvents);
                case "FareDetail":
                    return new FareDetail(table, _bCloseAllEvents);
            }
            // Names not listed above go to the base implementation unchanged.
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Must be static because the parameterless constructor calls it in its base initializer,
        /// where no instance members may be used yet. Each call builds new tables, so two new Fare
        /// objects get separate DataTables.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("Fare");
            // A DataTable can belong to only one DataSet, which is why NewTable creates a new
            // table on each call instead of returning a shared one.
            data.Tables.Add(FareHeader.NewTable());
            data.Tables.Add(FareDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class FareHeader : EXSingleRowTable
    {
        /// <summary>
        /// Wraps an existing header table without an events flag. OnBuildDataTable uses the
        /// two-argument overload below instead.
        /// </summary>
        public FareHeader(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// Forwards bCloseAllEvents to EXSingleRowTable unchanged, so a header built by Fare
        /// follows the data set's flag.
        /// </summary>
        public FareHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Restores a serialized header by passing info and context to EXSingleRowTable.
        /// </summary>
        protected FareHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // The table name must be "FareHeader", the key used by Fare's getter, setter and
            // OnBuildDataTable switch.
            DataTable table = new DataTable("FareHeader");
            // Each column's type here must agree with the conversion in its property. For example,
            // "id" is int and read back with DataValue.ToInt, "ddate" is DateTime and read with
            // DataValue.ToDateTime, and "fexchrate" is decimal and read with DataValue.ToDecimal.
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            table.Columns.Add("ccode", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cfaretype", typeof(string));
            table.Columns.Add("cfrominvoice", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("csourcecode", typeof(string));
            table.Columns.Add("csourcetype", typeof(string));
            table.Columns.Add("ctowhich", typeof(string));
            table.Columns.Add("cvencode", typeof(string));
            table.Columns.Add("cvenname", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iflowstate", typeof(int));
            table.Columns.Add("ifrominvoice", typeof(int));
            table.Columns.Add("ireturncount", typeof(int));
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("ivtid", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Reads the "id" cell through GetValue and turns it into an int with DataValue.ToInt
        /// rather than a cast. The setter stores the int under the same column name. Every property
        /// below follows this pattern with its own column.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// One of only two bool columns in this table, with iswfcontrolled. Both are read through
        /// DataValue.ToBool.
        /// </summary>
        public bool bcal
        {
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
        }

        public string ccode
        {
            get { return DataValue.ToString(GetValue("ccode")); }
            set { SetValue("ccode", value); }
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

        public string cfaretype
        {
            get { return DataValue.ToString(GetValue("cfaretype")); }
            set { SetValue("cfaretype", value); }
        }

        public string cfrominvoice
        {
            get { return DataValue.ToString(GetValue("cfrominvoice")); }
            set { SetValue("cfrominvoice", value); }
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

        public string csourcecode
        {
            get { return DataValue.ToString(GetValue("csourcecode")); }
            set { SetValue("csourcecode", value); }
        }

        public string csourcetype
        {
            get { return DataValue.ToString(GetValue("csourcetype")); }
            set { SetValue("csourcetype", value); }
        }

        public string ctowhich
        {
            get { return DataValue.ToString(GetValue("ctowhich")); }
            set { SetValue("ctowhich", value); }
        }

        public string cvencode
        {
            get { return DataValue.ToString(GetValue("cvencode")); }
            set { SetValue("cvencode", value); }
        }

        public string cvenname
        {
            get { return DataValue.ToString(GetValue("cvenname")); }
            set { SetValue("cvenname", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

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
        /// The table's only decimal column. It is read with DataValue.ToDecimal, so the value stays
        /// decimal rather than passing through double.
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

        public int ifrominvoice
        {
            get { return DataValue.ToInt(GetValue("ifrominvoice")); }
            set { SetValue("ifrominvoice", value); }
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

        public int ivtid
        {
            get { return DataValue.ToInt(GetValue("ivtid")); }
            set { SetValue("ivtid", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class FareDetail : EXDetailTable, System.Collections.Generic.IEnumerable<FareDetailItem>
    {
        /// <summary>
        /// Wraps an existing detail table without an events flag. OnBuildDataTable uses the
        /// two-argument overload below.
        /// </summary>
        public FareDetail(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// Forwards bCloseAllEvents to EXDetailTable unchanged, so detail tables built by Fare
        /// follow the data set's flag.
        /// </summary>
        public FareDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected FareDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Must be named "FareDetail" to match Fare's lookup and switch.
            DataTable table = new DataTable("FareDetail");
            // FareDetailItem has a property for each column of this table, with the same name and
            // a matching type. A column added here also needs a property there.
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("ccitem", typeof(string));
            table.Columns.Add("ccitemclass", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("cordercode", typeof(string));
            table.Columns.Add("fmoney", typeof(decimal));
            table.Columns.Add("fnatmoney", typeof(decimal));
            table.Columns.Add("guid_source", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("objectid_source", typeof(string));
            table.Columns.Add("ufts_source", typeof(string));
            return table;
        }

        /// <summary>
        /// Wraps each row view as a FareDetailItem. The casts in the indexer, NewFareDetailItem,
        /// Colone and GetEnumerator all depend on this method returning that type.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new FareDetailItem(innerRowView);
        }

        /// <summary>
        /// Hides the base indexer with a typed one. The index goes to ItemAt unchanged, so the
        /// valid range is whatever ItemAt accepts.
        /// </summary>
        public new FareDetailItem this[int index]
        {
            get { return (FareDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// Casts what CreateItem returns, which is safe only while NewItem above builds
        /// FareDetailItem objects.
        /// </summary>
        public FareDetailItem NewFareDetailItem()
        {
            return (FareDetailItem)CreateItem();
        }

        /// <summary>
        /// Passes the item straight to AddItem and adds no checks of its own.
        /// </summary>
        public void AddFareDetailItem(FareDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Passes the index to DeleteItem unchanged.
        /// </summary>
        public void DeleteFareDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// CopyItem makes the copy. The cast relies on NewItem producing FareDetailItem objects.
        /// </summary>
        public FareDetailItem Colone(FareDetailItem item)
        {
            return (FareDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Walks PrimaryView lazily with yield return, and the foreach casts each element to
        /// FareDetailItem. Nothing runs until the caller starts enumerating, and the view is read
        /// as it is at that moment.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<FareDetailItem> GetEnumerator()
        {
            foreach (FareDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Explicit IEnumerable&lt;FareDetailItem&gt; implementation that delegates to the public
        /// method, so LINQ and other generic callers see the same sequence as a direct foreach.
        /// </summary>
        System.Collections.Generic.IEnumerator<FareDetailItem> System.Collections.Generic.IEnumerable<FareDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class FareDetailItem : EXDataItem
    {
        /// <summary>
        /// Wraps one row view. FareDetail.NewItem creates these for the table's rows.
        /// </summary>
        public FareDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// Reads the "autoid" cell through GetValue and DataValue.ToInt, and writes it back under
        /// the same name. The other properties of this class follow the same pattern.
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

        public string ccitem
        {
            get { return DataValue.ToString(GetValue("ccitem")); }
            set { SetValue("ccitem", value); }
        }

        public string ccitemclass
        {
            get { return DataValue.ToString(GetValue("ccitemclass")); }
            set { SetValue("ccitemclass", value); }
        }

        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

        public string cordercode
        {
            get { return DataValue.ToString(GetValue("cordercode")); }
            set { SetValue("cordercode", value); }
        }

        /// <summary>
        /// fmoney and fnatmoney are the detail table's two decimal columns, both read through
        /// DataValue.ToDecimal.
        /// </summary>
        public decimal fmoney
        {
            get { return DataValue.ToDecimal(GetValue("fmoney")); }
            set { SetValue("fmoney", value); }
        }

        public decimal fnatmoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatmoney")); }
            set { SetValue("fnatmoney", value); }
        }

        public string guid_source
        {
            get { return DataValue.ToString(GetValue("guid_source")); }
            set { SetValue("guid_source", value); }
        }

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

        public string objectid_source
        {
            get { return DataValue.ToString(GetValue("objectid_source")); }
            set { SetValue("objectid_source", value); }
        }

        public string ufts_source
        {
            get { return DataValue.ToString(GetValue("ufts_source")); }
            set { SetValue("ufts_source", value); }
        }
    }
}
