/*
 * Wraps a three-table DataSet as a typed Profit: ProfitMain derives from EXSingleRowTable, while
 * LocalProfit and ForeignProfit derive from EXDetailTable and serve rows as LocalProfitItem and
 * ForeignProfitItem. NewDataSet builds the empty schema from each table's NewTable,
 * OnBuildDataTable turns each inner table into its typed wrapper by name, and the three properties
 * cast the named table back. Each column property reads through GetValue and a DataValue converter
 * and writes through SetValue, keyed by a string that must match the column added in NewTable. The
 * detail tables add typed indexing, creation, adding, deletion, single-row copies and enumeration
 * over PrimaryView.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>The profit calculation of a voucher: ProfitMain, LocalProfit, ForeignProfit.</summary>
    [Serializable]
    public partial class Profit : UFDataSet
    {
        /// <summary>An empty Profit: its tables with their columns and no rows.</summary>
        public Profit()
            : base(NewDataSet())
        {
        }

        /// <summary>A Profit over a DataSet whose tables carry the names of its tables.</summary>
        public Profit(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Profit declares no fields, so deserialization leaves all state to the base constructor.
        /// </summary>
        protected Profit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ProfitMain profitMain
        {
            // Casts the table named ProfitMain, the same string as ProfitMain.DefaultTableName.
            // This accessor, the switch and NewTable each spell the name out, so a rename must
            // touch all three.
            get { return (ProfitMain)Tables["ProfitMain"]; }
            // Writes through DataValue.SetTable, keyed by the same name as the getter.
            set { DataValue.SetTable(this, "ProfitMain", value); }
        }

        public LocalProfit localProfit
        {
            // Cast on read and DataValue.SetTable on write, both keyed by the string in
            // LocalProfit.DefaultTableName; a table of the wrong type makes the cast throw
            // InvalidCastException.
            get { return (LocalProfit)Tables["LocalProfit"]; }
            set { DataValue.SetTable(this, "LocalProfit", value); }
        }

        public ForeignProfit foreignProfit
        {
            // ForeignProfit follows the same pattern; a null lookup result comes back as null
            // rather than throwing.
            get { return (ForeignProfit)Tables["ForeignProfit"]; }
            set { DataValue.SetTable(this, "ForeignProfit", value); }
        }

        /// <summary>A copy of the Profit whose rows are all new (Added).</summary>
        public new Profit Colone()
        {
            // Wraps the copied inner data from ColoneDataSet in a new Profit. The new modifier
            // hides the base Colone, so only a call on a Profit variable returns the typed copy.
            return new Profit(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Each listed name gets its typed wrapper along with this data set's _bCloseAllEvents
            // flag; the three cases match the tables NewDataSet adds.
            switch (tableName)
            {
                case "ProfitMain":
                    return new ProfitMain(table, _bCloseAllEvents);
                case "LocalProfit":
                    return new LocalProfit(table, _bCloseAllEvents);
                case "ForeignProfit":
                    return new ForeignProfit(table, _bCloseAllEvents);
            }
            // Other names fall to the base builder, so a table added to NewDataSet without a case
            // here gets no typed wrapper, and a property casting it would throw.
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // The parameterless constructor hands this schema to the base: a DataSet named Profit
            // holding ProfitMain, LocalProfit and ForeignProfit in that order, all without rows.
            DataSet data = new DataSet("Profit");
            data.Tables.Add(ProfitMain.NewTable());
            data.Tables.Add(LocalProfit.NewTable());
            data.Tables.Add(ForeignProfit.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ProfitMain : EXSingleRowTable
    {
        public ProfitMain(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// The two-argument form is the one OnBuildDataTable calls to pass the event flag.
        /// </summary>
        public ProfitMain(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ProfitMain(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Twenty-two columns: bcal is bool; id, idec, iversion and profitid are int;
            // cexch_code, cexch_name, cvouchtype and guid are string; the other thirteen are
            // decimal. Four amounts have a twin with nat after the f: factualdrawback, fcargocost,
            // fdrawback and fsaleincome.
            DataTable table = new DataTable("ProfitMain");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("factualdrawback", typeof(decimal));
            table.Columns.Add("fcargocost", typeof(decimal));
            table.Columns.Add("fcharge", typeof(decimal));
            table.Columns.Add("fdrawback", typeof(decimal));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("fforeigncharge", typeof(decimal));
            table.Columns.Add("fnatactualdrawback", typeof(decimal));
            table.Columns.Add("fnatcargocost", typeof(decimal));
            table.Columns.Add("fnatdrawback", typeof(decimal));
            table.Columns.Add("fnatsaleincome", typeof(decimal));
            table.Columns.Add("fprofit", typeof(decimal));
            table.Columns.Add("fprofitrate", typeof(decimal));
            table.Columns.Add("fsaleincome", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("profitid", typeof(int));
            return table;
        }

        public int id
        {
            // Each property reads the cell through GetValue, converts it with the DataValue helper
            // for its column type, and writes the typed value back through SetValue under the
            // column name from NewTable.
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bcal
        {
            // bcal is the only bool column here and the only property of this class that uses
            // DataValue.ToBool.
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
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

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        public decimal factualdrawback
        {
            // All thirteen decimal properties use DataValue.ToDecimal. Their setters store the
            // value as given, and nothing in this class rounds it or reads idec.
            get { return DataValue.ToDecimal(GetValue("factualdrawback")); }
            set { SetValue("factualdrawback", value); }
        }

        public decimal fcargocost
        {
            get { return DataValue.ToDecimal(GetValue("fcargocost")); }
            set { SetValue("fcargocost", value); }
        }

        public decimal fcharge
        {
            get { return DataValue.ToDecimal(GetValue("fcharge")); }
            set { SetValue("fcharge", value); }
        }

        public decimal fdrawback
        {
            get { return DataValue.ToDecimal(GetValue("fdrawback")); }
            set { SetValue("fdrawback", value); }
        }

        public decimal fexchrate
        {
            // fexchrate is stored beside cexch_code and cexch_name; no code in this class
            // multiplies any amount by it.
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public decimal fforeigncharge
        {
            get { return DataValue.ToDecimal(GetValue("fforeigncharge")); }
            set { SetValue("fforeigncharge", value); }
        }

        public decimal fnatactualdrawback
        {
            get { return DataValue.ToDecimal(GetValue("fnatactualdrawback")); }
            set { SetValue("fnatactualdrawback", value); }
        }

        public decimal fnatcargocost
        {
            get { return DataValue.ToDecimal(GetValue("fnatcargocost")); }
            set { SetValue("fnatcargocost", value); }
        }

        public decimal fnatdrawback
        {
            get { return DataValue.ToDecimal(GetValue("fnatdrawback")); }
            set { SetValue("fnatdrawback", value); }
        }

        public decimal fnatsaleincome
        {
            get { return DataValue.ToDecimal(GetValue("fnatsaleincome")); }
            set { SetValue("fnatsaleincome", value); }
        }

        public decimal fprofit
        {
            // fprofit and fprofitrate are plain stored columns; this class does not compute them
            // from the other amounts.
            get { return DataValue.ToDecimal(GetValue("fprofit")); }
            set { SetValue("fprofit", value); }
        }

        public decimal fprofitrate
        {
            get { return DataValue.ToDecimal(GetValue("fprofitrate")); }
            set { SetValue("fprofitrate", value); }
        }

        public decimal fsaleincome
        {
            get { return DataValue.ToDecimal(GetValue("fsaleincome")); }
            set { SetValue("fsaleincome", value); }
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

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        public int profitid
        {
            // profitid and iversion also appear in LocalProfit and ForeignProfit, with the same
            // names and int type.
            get { return DataValue.ToInt(GetValue("profitid")); }
            set { SetValue("profitid", value); }
        }
    }

    [Serializable]
    public partial class LocalProfit : EXDetailTable, System.Collections.Generic.IEnumerable<LocalProfitItem>
    {
        public LocalProfit(object innerTable)
            : base(innerTable)
        {
        }

        public LocalProfit(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected LocalProfit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Twelve columns: autoid, id, iversion and profitid are int, fnatmoney is decimal, and
            // the other seven are string. Unlike ForeignProfit, this table has no fmoney,
            // fexchrate, bcal, cexch_name or idec.
            DataTable table = new DataTable("LocalProfit");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexpccode", typeof(string));
            table.Columns.Add("cexpcname", typeof(string));
            table.Columns.Add("cexpcode", typeof(string));
            table.Columns.Add("cexpname", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("fnatmoney", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("profitid", typeof(int));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Wraps each row view as a LocalProfitItem. The casts in the indexer,
            // NewLocalProfitItem, Colone and the enumerator rely on items being of that type.
            return new LocalProfitItem(innerRowView);
        }

        public new LocalProfitItem this[int index]
        {
            // The new modifier hides the base indexer; LocalProfit.GetExp also returns through
            // this typed indexer.
            get { return (LocalProfitItem)ItemAt(index); }
        }

        public LocalProfitItem NewLocalProfitItem()
        {
            // Returns CreateItem's result cast to LocalProfitItem; the add and delete methods
            // below pass straight to AddItem and DeleteItem.
            return (LocalProfitItem)CreateItem();
        }

        public void AddLocalProfitItem(LocalProfitItem item)
        {
            AddItem(item);
        }

        public void DeleteLocalProfitItem(int index)
        {
            DeleteItem(index);
        }

        public LocalProfitItem Colone(LocalProfitItem item)
        {
            // Copies one row through CopyItem and returns the typed copy, rather than a whole data
            // set.
            return (LocalProfitItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<LocalProfitItem> GetEnumerator()
        {
            // Runs lazily: PrimaryView is walked only as the caller advances. The typed foreach
            // variable casts each element, so an element of another type throws at that step.
            foreach (LocalProfitItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<LocalProfitItem> System.Collections.Generic.IEnumerable<LocalProfitItem>.GetEnumerator()
        {
            // Forwards to the public iterator, so interface calls and direct calls enumerate
            // alike.
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class LocalProfitItem : EXDataItem
    {
        public LocalProfitItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Same read-convert-write pattern as ProfitMain, keyed by the names from
            // LocalProfit.NewTable.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cexch_code
        {
            get { return DataValue.ToString(GetValue("cexch_code")); }
            set { SetValue("cexch_code", value); }
        }

        public string cexpccode
        {
            get { return DataValue.ToString(GetValue("cexpccode")); }
            set { SetValue("cexpccode", value); }
        }

        public string cexpcname
        {
            get { return DataValue.ToString(GetValue("cexpcname")); }
            set { SetValue("cexpcname", value); }
        }

        public string cexpcode
        {
            get { return DataValue.ToString(GetValue("cexpcode")); }
            set { SetValue("cexpcode", value); }
        }

        public string cexpname
        {
            get { return DataValue.ToString(GetValue("cexpname")); }
            set { SetValue("cexpname", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        public decimal fnatmoney
        {
            // fnatmoney is the only decimal column in LocalProfit and goes through
            // DataValue.ToDecimal.
            get { return DataValue.ToDecimal(GetValue("fnatmoney")); }
            set { SetValue("fnatmoney", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        public int profitid
        {
            get { return DataValue.ToInt(GetValue("profitid")); }
            set { SetValue("profitid", value); }
        }
    }

    [Serializable]
    public partial class ForeignProfit : EXDetailTable, System.Collections.Generic.IEnumerable<ForeignProfitItem>
    {
        public ForeignProfit(object innerTable)
            : base(innerTable)
        {
        }

        public ForeignProfit(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ForeignProfit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Seventeen columns: LocalProfit's twelve plus bcal, cexch_name, fexchrate, fmoney and
            // idec. fexchrate, fmoney and fnatmoney are decimal, bcal is bool, and idec is int.
            DataTable table = new DataTable("ForeignProfit");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cexpccode", typeof(string));
            table.Columns.Add("cexpcname", typeof(string));
            table.Columns.Add("cexpcode", typeof(string));
            table.Columns.Add("cexpname", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("fmoney", typeof(decimal));
            table.Columns.Add("fnatmoney", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("profitid", typeof(int));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Wraps each row view as a ForeignProfitItem, the type every cast in this class and in
            // ForeignProfit.GetExp expects.
            return new ForeignProfitItem(innerRowView);
        }

        public new ForeignProfitItem this[int index]
        {
            // Typed indexer that hides the base one; GetExp in the IExpList implementation returns
            // through it.
            get { return (ForeignProfitItem)ItemAt(index); }
        }

        public ForeignProfitItem NewForeignProfitItem()
        {
            // Returns CreateItem's result cast to the typed item; adding and deleting go straight
            // to AddItem and DeleteItem.
            return (ForeignProfitItem)CreateItem();
        }

        public void AddForeignProfitItem(ForeignProfitItem item)
        {
            AddItem(item);
        }

        public void DeleteForeignProfitItem(int index)
        {
            DeleteItem(index);
        }

        public ForeignProfitItem Colone(ForeignProfitItem item)
        {
            // Copies a single row through CopyItem and returns it as a ForeignProfitItem.
            return (ForeignProfitItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<ForeignProfitItem> GetEnumerator()
        {
            // The same lazy, casting walk over PrimaryView as in LocalProfit.
            foreach (ForeignProfitItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<ForeignProfitItem> System.Collections.Generic.IEnumerable<ForeignProfitItem>.GetEnumerator()
        {
            // The interface form forwards to the public iterator.
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class ForeignProfitItem : EXDataItem
    {
        public ForeignProfitItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Same read-convert-write pattern, keyed by the names from ForeignProfit.NewTable.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bcal
        {
            // bcal is read with DataValue.ToBool, as in ProfitMain.
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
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

        public string cexpccode
        {
            get { return DataValue.ToString(GetValue("cexpccode")); }
            set { SetValue("cexpccode", value); }
        }

        public string cexpcname
        {
            get { return DataValue.ToString(GetValue("cexpcname")); }
            set { SetValue("cexpcname", value); }
        }

        public string cexpcode
        {
            get { return DataValue.ToString(GetValue("cexpcode")); }
            set { SetValue("cexpcode", value); }
        }

        public string cexpname
        {
            get { return DataValue.ToString(GetValue("cexpname")); }
            set { SetValue("cexpname", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public decimal fmoney
        {
            // fmoney, fexchrate and fnatmoney are stored independently; no code in this class
            // derives one from the others.
            get { return DataValue.ToDecimal(GetValue("fmoney")); }
            set { SetValue("fmoney", value); }
        }

        public decimal fnatmoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatmoney")); }
            set { SetValue("fnatmoney", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int idec
        {
            // idec is stored as an int; nothing in this class applies it to the decimal amounts.
            get { return DataValue.ToInt(GetValue("idec")); }
            set { SetValue("idec", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        public int profitid
        {
            // profitid, which also appears in ProfitMain and LocalProfit, is the last column
            // NewTable adds.
            get { return DataValue.ToInt(GetValue("profitid")); }
            set { SetValue("profitid", value); }
        }
    }
}
