/*
 * Gives typed access to an ADO.NET DataSet of four tables, using the same scheme as Fare. A new
 * Invoice creates the InvoiceHeader, InvoiceDetail, FaceMark and SideMark tables. OnBuildDataTable
 * picks each table's wrapper class by name, so the four getters can cast what Tables returns.
 * InvoiceHeader exposes its columns as properties. InvoiceDetail hands out InvoiceDetailItem
 * objects, one per row view, for indexing, adding, deleting, copying and enumeration.
 * InvoiceHeader and InvoiceDetailItem also carry a nested Field class that pairs each column name
 * with its type as a DataField, so a column change has to be made in NewTable, Field and the
 * property alike.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>An export invoice: InvoiceHeader, InvoiceDetail, FaceMark, SideMark.</summary>
    [Serializable]
    public partial class Invoice : UFDataSet
    {
        /// <summary>An empty Invoice: its tables with their columns and no rows.</summary>
        public Invoice()
            : base(NewDataSet())
        {
        }

        /// <summary>A Invoice over a DataSet whose tables carry the names of its tables.</summary>
        public Invoice(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Restores a serialized Invoice by passing info and context to UFDataSet. Invoice declares
        /// no fields of its own.
        /// </summary>
        protected Invoice(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Looks the table up under the key "InvoiceHeader" and casts it. The cast holds because
        /// OnBuildDataTable builds an InvoiceHeader for that name. The setter uses
        /// DataValue.SetTable with the same key.
        /// </summary>
        public InvoiceHeader invoiceHeader
        {
            get { return (InvoiceHeader)Tables["InvoiceHeader"]; }
            set { DataValue.SetTable(this, "InvoiceHeader", value); }
        }

        /// <summary>
        /// Same lookup and cast for the detail table. It relies on a table named exactly
        /// "InvoiceDetail" having been wrapped by OnBuildDataTable.
        /// </summary>
        public InvoiceDetail invoiceDetail
        {
            get { return (InvoiceDetail)Tables["InvoiceDetail"]; }
            set { DataValue.SetTable(this, "InvoiceDetail", value); }
        }

        /// <summary>
        /// Unlike invoiceHeader and invoiceDetail, this property is named exactly like its type.
        /// The key "FaceMark" still has to match both the switch case and the name of the table
        /// FaceMark.NewTable builds.
        /// </summary>
        public FaceMark FaceMark
        {
            get { return (FaceMark)Tables["FaceMark"]; }
            set { DataValue.SetTable(this, "FaceMark", value); }
        }

        /// <summary>
        /// Follows the same pattern for "SideMark": the getter, the setter, the switch and
        /// NewDataSet must all agree on this key.
        /// </summary>
        public SideMark SideMark
        {
            get { return (SideMark)Tables["SideMark"]; }
            set { DataValue.SetTable(this, "SideMark", value); }
        }

        /// <summary>A copy of the Invoice whose rows are all new (Added).</summary>
        public new Invoice Colone()
        {
            // ColoneDataSet supplies the copied DataSet, and the object constructor wraps it so
            // the result is typed as Invoice. The method is declared new, so a call through a
            // UFDataSet reference runs the base Colone instead.
            return new Invoice(ColoneDataSet());
        }

        /// <summary>
        /// Receives each table's name and raw table. The four names below get typed wrappers that
        /// inherit the current _bCloseAllEvents flag, and any other name is left to the base class.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                // Example: a table named "SideMark" reaches the last case and becomes a SideMark.
                // A table named "Sidemark" matches no case, because the comparison is ordinal and
                // case-sensitive, and goes to the base method.
                case "InvoiceHeader":
                    return new InvoiceHeader(table, _bCloseAllEvents);
                case "InvoiceDetail":
                    return new InvoiceDetail(table, _bCloseAllEvents);
                case "FaceMark":
                    return new FaceMark(table, _bCloseAllEvents);
                case "SideMark":
                    return new SideMark(table, _bCloseAllEvents);
            }
            // Names not listed above go to the base implementation unchanged.
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Must be static because the parameterless constructor calls it in its base initializer,
        /// before any instance exists.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("Invoice");
            // Tables are added as header, detail, FaceMark, then SideMark. Each NewTable call
            // builds a new DataTable, because a DataTable can belong to only one DataSet.
            data.Tables.Add(InvoiceHeader.NewTable());
            data.Tables.Add(InvoiceDetail.NewTable());
            data.Tables.Add(FaceMark.NewTable());
            data.Tables.Add(SideMark.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class InvoiceHeader : EXSingleRowTable
    {
        /// <summary>
        /// Wraps an existing header table without an events flag. OnBuildDataTable uses the
        /// two-argument overload below.
        /// </summary>
        public InvoiceHeader(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// Forwards bCloseAllEvents to EXSingleRowTable unchanged, so a header built by Invoice
        /// follows the data set's flag.
        /// </summary>
        public InvoiceHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Restores a serialized header by passing info and context to EXSingleRowTable.
        /// </summary>
        protected InvoiceHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Must be named "InvoiceHeader", the key used by Invoice's getter, setter and switch.
            DataTable table = new DataTable("InvoiceHeader");
            // Each column type here is repeated in Field and in the property's conversion. "bcal"
            // is bool and read with DataValue.ToBool, while "bcommisiontype" and "bcredit" are int
            // and read with DataValue.ToInt.
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            table.Columns.Add("bcommisiontype", typeof(int));
            table.Columns.Add("bcredit", typeof(int));
            table.Columns.Add("cbustype", typeof(string));
            table.Columns.Add("ccode", typeof(string));
            table.Columns.Add("ccompensate", typeof(string));
            table.Columns.Add("cconsignmentcode", typeof(string));
            table.Columns.Add("ccreditbank", typeof(string));
            table.Columns.Add("ccreditcode", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            table.Columns.Add("ccusname", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cdepname", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cgatheringplan", typeof(string));
            table.Columns.Add("cgeneralordercode", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cstatexch_code", typeof(string));
            table.Columns.Add("cstatexch_name", typeof(string));
            table.Columns.Add("cstname", typeof(string));
            table.Columns.Add("ctmname", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("dcreditdate", typeof(DateTime));
            table.Columns.Add("dcreditstart", typeof(DateTime));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dgatheringdate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("fexchrate", typeof(decimal));
            // fexchrate and fsummoney are the header's only decimal columns. Both are read with
            // DataValue.ToDecimal.
            table.Columns.Add("fsummoney", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("ibatchshippingid", typeof(int));
            table.Columns.Add("ibustypeid", typeof(int));
            table.Columns.Add("icompensate", typeof(int));
            table.Columns.Add("icreditdays", typeof(int));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iflowstate", typeof(int));
            table.Columns.Add("ireturncount", typeof(int));
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("itransportid", typeof(int));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>The columns, by name.</summary>
        public static class Field
        {
            /// <summary>
            /// Lists one DataField per column of InvoiceHeader.NewTable, in the same order and with
            /// the same name and type. The properties below still pass plain strings to GetValue
            /// and SetValue rather than these fields, so a renamed column must be changed in
            /// NewTable, here and in the property.
            /// </summary>
            public static readonly DataField id = new DataField("id", typeof(int));
            public static readonly DataField bcal = new DataField("bcal", typeof(bool));
            public static readonly DataField bcommisiontype = new DataField("bcommisiontype", typeof(int));
            public static readonly DataField bcredit = new DataField("bcredit", typeof(int));
            public static readonly DataField cbustype = new DataField("cbustype", typeof(string));
            public static readonly DataField ccode = new DataField("ccode", typeof(string));
            public static readonly DataField ccompensate = new DataField("ccompensate", typeof(string));
            public static readonly DataField cconsignmentcode = new DataField("cconsignmentcode", typeof(string));
            public static readonly DataField ccreditbank = new DataField("ccreditbank", typeof(string));
            public static readonly DataField ccreditcode = new DataField("ccreditcode", typeof(string));
            public static readonly DataField ccuscode = new DataField("ccuscode", typeof(string));
            public static readonly DataField ccusname = new DataField("ccusname", typeof(string));
            public static readonly DataField cdepcode = new DataField("cdepcode", typeof(string));
            public static readonly DataField cdepname = new DataField("cdepname", typeof(string));
            public static readonly DataField cexch_code = new DataField("cexch_code", typeof(string));
            public static readonly DataField cexch_name = new DataField("cexch_name", typeof(string));
            public static readonly DataField cgatheringplan = new DataField("cgatheringplan", typeof(string));
            public static readonly DataField cgeneralordercode = new DataField("cgeneralordercode", typeof(string));
            public static readonly DataField cincotermcode = new DataField("cincotermcode", typeof(string));
            public static readonly DataField cmaker = new DataField("cmaker", typeof(string));
            public static readonly DataField cmodifier = new DataField("cmodifier", typeof(string));
            public static readonly DataField cpersoncode = new DataField("cpersoncode", typeof(string));
            public static readonly DataField cstatexch_code = new DataField("cstatexch_code", typeof(string));
            public static readonly DataField cstatexch_name = new DataField("cstatexch_name", typeof(string));
            public static readonly DataField cstname = new DataField("cstname", typeof(string));
            public static readonly DataField ctmname = new DataField("ctmname", typeof(string));
            public static readonly DataField cvouchtype = new DataField("cvouchtype", typeof(string));
            public static readonly DataField dcreditdate = new DataField("dcreditdate", typeof(DateTime));
            public static readonly DataField dcreditstart = new DataField("dcreditstart", typeof(DateTime));
            public static readonly DataField ddate = new DataField("ddate", typeof(DateTime));
            public static readonly DataField dgatheringdate = new DataField("dgatheringdate", typeof(DateTime));
            public static readonly DataField dmodifydate = new DataField("dmodifydate", typeof(DateTime));
            public static readonly DataField dtime = new DataField("dtime", typeof(DateTime));
            public static readonly DataField fexchrate = new DataField("fexchrate", typeof(decimal));
            public static readonly DataField fsummoney = new DataField("fsummoney", typeof(decimal));
            public static readonly DataField guid = new DataField("guid", typeof(string));
            public static readonly DataField ibatchshippingid = new DataField("ibatchshippingid", typeof(int));
            public static readonly DataField ibustypeid = new DataField("ibustypeid", typeof(int));
            public static readonly DataField icompensate = new DataField("icompensate", typeof(int));
            public static readonly DataField icreditdays = new DataField("icreditdays", typeof(int));
            public static readonly DataField idec = new DataField("idec", typeof(int));
            public static readonly DataField iflowstate = new DataField("iflowstate", typeof(int));
            public static readonly DataField ireturncount = new DataField("ireturncount", typeof(int));
            public static readonly DataField iswfcontrolled = new DataField("iswfcontrolled", typeof(bool));
            public static readonly DataField itransportid = new DataField("itransportid", typeof(int));
            public static readonly DataField iverifystate = new DataField("iverifystate", typeof(int));
            public static readonly DataField iversion = new DataField("iversion", typeof(int));
            /// <summary>
            /// The last entry matches the last column NewTable adds, so both lists cover the same
            /// 48 columns.
            /// </summary>
            public static readonly DataField ufts = new DataField("ufts", typeof(string));
        }

        /// <summary>
        /// Reads the "id" cell through GetValue and DataValue.ToInt, and the setter stores the int
        /// under the same name. Every property below follows this pattern with its own column.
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

        /// <summary>
        /// Declared int in both NewTable and Field, so it is read with DataValue.ToInt, as is
        /// bcredit below.
        /// </summary>
        public int bcommisiontype
        {
            get { return DataValue.ToInt(GetValue("bcommisiontype")); }
            set { SetValue("bcommisiontype", value); }
        }

        public int bcredit
        {
            get { return DataValue.ToInt(GetValue("bcredit")); }
            set { SetValue("bcredit", value); }
        }

        public string cbustype
        {
            get { return DataValue.ToString(GetValue("cbustype")); }
            set { SetValue("cbustype", value); }
        }

        public string ccode
        {
            get { return DataValue.ToString(GetValue("ccode")); }
            set { SetValue("ccode", value); }
        }

        public string ccompensate
        {
            get { return DataValue.ToString(GetValue("ccompensate")); }
            set { SetValue("ccompensate", value); }
        }

        public string cconsignmentcode
        {
            get { return DataValue.ToString(GetValue("cconsignmentcode")); }
            set { SetValue("cconsignmentcode", value); }
        }

        public string ccreditbank
        {
            get { return DataValue.ToString(GetValue("ccreditbank")); }
            set { SetValue("ccreditbank", value); }
        }

        public string ccreditcode
        {
            get { return DataValue.ToString(GetValue("ccreditcode")); }
            set { SetValue("ccreditcode", value); }
        }

        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        public string ccusname
        {
            get { return DataValue.ToString(GetValue("ccusname")); }
            set { SetValue("ccusname", value); }
        }

        public string cdepcode
        {
            get { return DataValue.ToString(GetValue("cdepcode")); }
            set { SetValue("cdepcode", value); }
        }

        public string cdepname
        {
            get { return DataValue.ToString(GetValue("cdepname")); }
            set { SetValue("cdepname", value); }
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

        public string cgatheringplan
        {
            get { return DataValue.ToString(GetValue("cgatheringplan")); }
            set { SetValue("cgatheringplan", value); }
        }

        public string cgeneralordercode
        {
            get { return DataValue.ToString(GetValue("cgeneralordercode")); }
            set { SetValue("cgeneralordercode", value); }
        }

        public string cincotermcode
        {
            get { return DataValue.ToString(GetValue("cincotermcode")); }
            set { SetValue("cincotermcode", value); }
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

        public string cstname
        {
            get { return DataValue.ToString(GetValue("cstname")); }
            set { SetValue("cstname", value); }
        }

        public string ctmname
        {
            get { return DataValue.ToString(GetValue("ctmname")); }
            set { SetValue("ctmname", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// dcreditdate, dcreditstart, ddate, dgatheringdate, dmodifydate and dtime are DateTime
        /// columns, all read through DataValue.ToDateTime.
        /// </summary>
        public DateTime dcreditdate
        {
            get { return DataValue.ToDateTime(GetValue("dcreditdate")); }
            set { SetValue("dcreditdate", value); }
        }

        public DateTime dcreditstart
        {
            get { return DataValue.ToDateTime(GetValue("dcreditstart")); }
            set { SetValue("dcreditstart", value); }
        }

        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public DateTime dgatheringdate
        {
            get { return DataValue.ToDateTime(GetValue("dgatheringdate")); }
            set { SetValue("dgatheringdate", value); }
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

        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        /// <summary>
        /// Example of the three places that must agree: column "fsummoney" is decimal in NewTable,
        /// Field.fsummoney is a DataField of type decimal, and this property reads it with
        /// DataValue.ToDecimal.
        /// </summary>
        public decimal fsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fsummoney")); }
            set { SetValue("fsummoney", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int ibatchshippingid
        {
            get { return DataValue.ToInt(GetValue("ibatchshippingid")); }
            set { SetValue("ibatchshippingid", value); }
        }

        public int ibustypeid
        {
            get { return DataValue.ToInt(GetValue("ibustypeid")); }
            set { SetValue("ibustypeid", value); }
        }

        public int icompensate
        {
            get { return DataValue.ToInt(GetValue("icompensate")); }
            set { SetValue("icompensate", value); }
        }

        public int icreditdays
        {
            get { return DataValue.ToInt(GetValue("icreditdays")); }
            set { SetValue("icreditdays", value); }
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

        /// <summary>
        /// Along with bcal, this is one of the header's two bool columns, and it is read with
        /// DataValue.ToBool.
        /// </summary>
        public bool iswfcontrolled
        {
            get { return DataValue.ToBool(GetValue("iswfcontrolled")); }
            set { SetValue("iswfcontrolled", value); }
        }

        public int itransportid
        {
            get { return DataValue.ToInt(GetValue("itransportid")); }
            set { SetValue("itransportid", value); }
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
    public partial class InvoiceDetail : EXDetailTable, System.Collections.Generic.IEnumerable<InvoiceDetailItem>
    {
        /// <summary>
        /// Wraps an existing detail table without an events flag. OnBuildDataTable uses the
        /// two-argument overload below.
        /// </summary>
        public InvoiceDetail(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// Forwards bCloseAllEvents to EXDetailTable unchanged, so detail tables built by Invoice
        /// follow the data set's flag.
        /// </summary>
        public InvoiceDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Restores a serialized detail table by passing info and context to EXDetailTable.
        /// </summary>
        protected InvoiceDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Must be named "InvoiceDetail" to match Invoice's lookup and switch.
            DataTable table = new DataTable("InvoiceDetail");
            // These 15 columns appear in the same order and types in InvoiceDetailItem.Field, and
            // InvoiceDetailItem has a property for each. A change here needs both of those updated
            // too.
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("binvtype", typeof(bool));
            table.Columns.Add("bservice", typeof(bool));
            table.Columns.Add("ccomunitname", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("cordercode", typeof(string));
            table.Columns.Add("fmoney", typeof(decimal));
            table.Columns.Add("fnatmoney", typeof(decimal));
            table.Columns.Add("fnattaxmoney", typeof(decimal));
            table.Columns.Add("fquantity", typeof(decimal));
            table.Columns.Add("ftaxmoney", typeof(decimal));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        /// <summary>
        /// Wraps each row view as an InvoiceDetailItem. The casts in the indexer,
        /// NewInvoiceDetailItem, Colone and GetEnumerator depend on this method returning that
        /// type.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new InvoiceDetailItem(innerRowView);
        }

        /// <summary>
        /// Hides the base indexer with a typed one. The index goes to ItemAt unchanged.
        /// </summary>
        public new InvoiceDetailItem this[int index]
        {
            get { return (InvoiceDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// Casts what CreateItem returns, which is safe only while NewItem builds InvoiceDetailItem
        /// objects.
        /// </summary>
        public InvoiceDetailItem NewInvoiceDetailItem()
        {
            return (InvoiceDetailItem)CreateItem();
        }

        /// <summary>
        /// Passes the item straight to AddItem and adds no checks of its own.
        /// </summary>
        public void AddInvoiceDetailItem(InvoiceDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Passes the index to DeleteItem unchanged.
        /// </summary>
        public void DeleteInvoiceDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// CopyItem makes the copy. The cast relies on NewItem producing InvoiceDetailItem objects.
        /// </summary>
        public InvoiceDetailItem Colone(InvoiceDetailItem item)
        {
            return (InvoiceDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Walks PrimaryView lazily with yield return, casting each element to InvoiceDetailItem in
        /// the foreach. The view is read when enumeration starts, not when this method is called.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<InvoiceDetailItem> GetEnumerator()
        {
            foreach (InvoiceDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Explicit IEnumerable&lt;InvoiceDetailItem&gt; implementation that delegates to the
        /// public method, so generic callers such as LINQ get the same sequence.
        /// </summary>
        System.Collections.Generic.IEnumerator<InvoiceDetailItem> System.Collections.Generic.IEnumerable<InvoiceDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class InvoiceDetailItem : EXDataItem
    {
        /// <summary>
        /// Wraps one row view. InvoiceDetail.NewItem creates these for the table's rows.
        /// </summary>
        public InvoiceDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>The columns, by name.</summary>
        public static class Field
        {
            /// <summary>
            /// This Field class sits on the item class rather than on InvoiceDetail. It mirrors
            /// InvoiceDetail.NewTable entry for entry, with the same names, types and order.
            /// </summary>
            public static readonly DataField autoid = new DataField("autoid", typeof(int));
            public static readonly DataField id = new DataField("id", typeof(int));
            public static readonly DataField binvtype = new DataField("binvtype", typeof(bool));
            public static readonly DataField bservice = new DataField("bservice", typeof(bool));
            public static readonly DataField ccomunitname = new DataField("ccomunitname", typeof(string));
            public static readonly DataField cinvcode = new DataField("cinvcode", typeof(string));
            public static readonly DataField cordercode = new DataField("cordercode", typeof(string));
            public static readonly DataField fmoney = new DataField("fmoney", typeof(decimal));
            public static readonly DataField fnatmoney = new DataField("fnatmoney", typeof(decimal));
            public static readonly DataField fnattaxmoney = new DataField("fnattaxmoney", typeof(decimal));
            public static readonly DataField fquantity = new DataField("fquantity", typeof(decimal));
            public static readonly DataField ftaxmoney = new DataField("ftaxmoney", typeof(decimal));
            public static readonly DataField guids = new DataField("guids", typeof(string));
            public static readonly DataField irowno = new DataField("irowno", typeof(int));
            public static readonly DataField iversion = new DataField("iversion", typeof(int));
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

        /// <summary>
        /// binvtype and bservice are the detail table's two bool columns, both read with
        /// DataValue.ToBool.
        /// </summary>
        public bool binvtype
        {
            get { return DataValue.ToBool(GetValue("binvtype")); }
            set { SetValue("binvtype", value); }
        }

        public bool bservice
        {
            get { return DataValue.ToBool(GetValue("bservice")); }
            set { SetValue("bservice", value); }
        }

        public string ccomunitname
        {
            get { return DataValue.ToString(GetValue("ccomunitname")); }
            set { SetValue("ccomunitname", value); }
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
        /// fmoney, fnatmoney, fnattaxmoney, fquantity and ftaxmoney are the five decimal columns,
        /// all read through DataValue.ToDecimal.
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

        public decimal fnattaxmoney
        {
            get { return DataValue.ToDecimal(GetValue("fnattaxmoney")); }
            set { SetValue("fnattaxmoney", value); }
        }

        public decimal fquantity
        {
            get { return DataValue.ToDecimal(GetValue("fquantity")); }
            set { SetValue("fquantity", value); }
        }

        public decimal ftaxmoney
        {
            get { return DataValue.ToDecimal(GetValue("ftaxmoney")); }
            set { SetValue("ftaxmoney", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        /// <summary>
        /// Declared int in NewTable and Field, and read with DataValue.ToInt like autoid, id and
        /// iversion.
        /// </summary>
        public int irowno
        {
            get { return DataValue.ToInt(GetValue("irowno")); }
            set { SetValue("irowno", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }
    }
}
