/*
 * Wraps a DataSet named "PriceArchive" that holds a header table and a detail table of price
 * entries. PriceArchiveHeader derives from EXSingleRowTable and exposes its six columns as
 * properties on the table itself. PriceArchiveDetail derives from EXDetailTable and returns a
 * PriceArchiveDetailItem for each row, made in NewItem and reached through its indexer or
 * enumerator. The base UFDataSet gets each wrapper from OnBuildDataTable, so the table names used
 * there, in NewDataSet and in the getters must match. Each item property converts its cell with
 * the DataValue method that matches the column type declared in NewTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A price archive: its header and the prices it defines: PriceArchiveHeader, PriceArchiveDetail.</summary>
    [Serializable]
    public partial class PriceArchive : UFDataSet
    {
        /// <summary>An empty PriceArchive: its tables with their columns and no rows.</summary>
        public PriceArchive()
            : base(NewDataSet())
        {
        }

        /// <summary>A PriceArchive over a DataSet whose tables carry the names of its tables.</summary>
        public PriceArchive(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Forwards deserialization to the base constructor with the same signature; PriceArchive
        /// declares no fields here.
        /// </summary>
        protected PriceArchive(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The cast needs OnBuildDataTable to have made the PriceArchiveHeader wrapper. The setter
        /// stores a table under the same name through DataValue.SetTable.
        /// </summary>
        public PriceArchiveHeader priceArchiveHeader
        {
            get { return (PriceArchiveHeader)Tables["PriceArchiveHeader"]; }
            set { DataValue.SetTable(this, "PriceArchiveHeader", value); }
        }

        public PriceArchiveDetail priceArchiveDetail
        {
            get { return (PriceArchiveDetail)Tables["PriceArchiveDetail"]; }
            set { DataValue.SetTable(this, "PriceArchiveDetail", value); }
        }

        /// <summary>A copy of the PriceArchive whose rows are all new (Added).</summary>
        public new PriceArchive Colone()
        {
            // Wraps ColoneDataSet's result in a new PriceArchive, so the copy exposes the same
            // typed header and detail properties.
            return new PriceArchive(ColoneDataSet());
        }

        /// <summary>
        /// Matches table names exactly and case-sensitively. Both typed tables get the data set's
        /// _bCloseAllEvents value, and other names fall through to the base.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                case "PriceArchiveHeader":
                    return new PriceArchiveHeader(table, _bCloseAllEvents);
                case "PriceArchiveDetail":
                    return new PriceArchiveDetail(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // PriceArchiveHeader is added as data.Tables[0] and PriceArchiveDetail as
            // data.Tables[1].
            DataSet data = new DataSet("PriceArchive");
            data.Tables.Add(PriceArchiveHeader.NewTable());
            data.Tables.Add(PriceArchiveDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class PriceArchiveHeader : EXSingleRowTable
    {
        /// <summary>
        /// A PriceArchiveHeader keeps its values on the table: it has no item class, and its
        /// properties call GetValue and SetValue directly.
        /// </summary>
        public PriceArchiveHeader(object innerTable)
            : base(innerTable)
        {
        }

        public PriceArchiveHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PriceArchiveHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // id first, then alphabetical order. dtime is the only DateTime column; the rest after
            // id are strings.
            DataTable table = new DataTable("PriceArchiveHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cexch_name
        {
            get { return DataValue.ToString(GetValue("cexch_name")); }
            set { SetValue("cexch_name", value); }
        }

        public string cincotermcode
        {
            get { return DataValue.ToString(GetValue("cincotermcode")); }
            set { SetValue("cincotermcode", value); }
        }

        /// <summary>
        /// dtime is DateTime in NewTable, so the getter converts with ToDateTime.
        /// </summary>
        public DateTime dtime
        {
            get { return DataValue.ToDateTime(GetValue("dtime")); }
            set { SetValue("dtime", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class PriceArchiveDetail : EXDetailTable, System.Collections.Generic.IEnumerable<PriceArchiveDetailItem>
    {
        /// <summary>
        /// Wraps the PriceArchiveDetail table as a list of PriceArchiveDetailItem rows;
        /// OnBuildDataTable uses the constructor with bCloseAllEvents.
        /// </summary>
        public PriceArchiveDetail(object innerTable)
            : base(innerTable)
        {
        }

        public PriceArchiveDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PriceArchiveDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // After autoid and id the columns are sorted by name as strings, so cfree10 sits right
            // after cfree1. Counting from zero: autoid 0, id 1, ccccode 2, ccuscode 3, cdccode 4,
            // cfree1 5, cfree10 6, cfree2 7. Code that reads these columns by ordinal must use
            // these positions. flowerqty and fupperqty are the only decimal columns, and
            // dinvaliddate and dvaliddate the only DateTime ones.
            DataTable table = new DataTable("PriceArchiveDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("ccccode", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            table.Columns.Add("cdccode", typeof(string));
            table.Columns.Add("cfree1", typeof(string));
            table.Columns.Add("cfree10", typeof(string));
            table.Columns.Add("cfree2", typeof(string));
            table.Columns.Add("cfree3", typeof(string));
            table.Columns.Add("cfree4", typeof(string));
            table.Columns.Add("cfree5", typeof(string));
            table.Columns.Add("cfree6", typeof(string));
            table.Columns.Add("cfree7", typeof(string));
            table.Columns.Add("cfree8", typeof(string));
            table.Columns.Add("cfree9", typeof(string));
            table.Columns.Add("cinvccode", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("cpricecomunitcode", typeof(string));
            table.Columns.Add("dinvaliddate", typeof(DateTime));
            table.Columns.Add("dvaliddate", typeof(DateTime));
            table.Columns.Add("flowerqty", typeof(decimal));
            table.Columns.Add("fupperqty", typeof(decimal));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        /// <summary>
        /// Wraps each row view passed in as a PriceArchiveDetailItem; the indexer,
        /// NewPriceArchiveDetailItem, Colone and the enumerator cast to this type.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new PriceArchiveDetailItem(innerRowView);
        }

        /// <summary>
        /// Typed replacement for the base indexer; the index goes to ItemAt unchanged.
        /// </summary>
        public new PriceArchiveDetailItem this[int index]
        {
            get { return (PriceArchiveDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// Returns CreateItem's result cast to PriceArchiveDetailItem, a cast that holds because
        /// NewItem builds that type.
        /// </summary>
        public PriceArchiveDetailItem NewPriceArchiveDetailItem()
        {
            return (PriceArchiveDetailItem)CreateItem();
        }

        public void AddPriceArchiveDetailItem(PriceArchiveDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Deletes the row at the given position through DeleteItem; it takes an index rather than
        /// an item.
        /// </summary>
        public void DeletePriceArchiveDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// CopyItem does the copying; this method only casts the copy to PriceArchiveDetailItem.
        /// </summary>
        public PriceArchiveDetailItem Colone(PriceArchiveDetailItem item)
        {
            return (PriceArchiveDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Lazy enumeration of PrimaryView that casts each element; a non-matching element throws
        /// InvalidCastException at the step where it appears.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<PriceArchiveDetailItem> GetEnumerator()
        {
            foreach (PriceArchiveDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Sends IEnumerable&lt;PriceArchiveDetailItem&gt; callers, such as LINQ, to the same typed
        /// enumerator.
        /// </summary>
        System.Collections.Generic.IEnumerator<PriceArchiveDetailItem> System.Collections.Generic.IEnumerable<PriceArchiveDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class PriceArchiveDetailItem : EXDataItem
    {
        /// <summary>
        /// Typed view of one PriceArchiveDetail row; each property reads and writes the column
        /// whose exact name it passes to GetValue and SetValue.
        /// </summary>
        public PriceArchiveDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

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

        public string ccccode
        {
            get { return DataValue.ToString(GetValue("ccccode")); }
            set { SetValue("ccccode", value); }
        }

        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        public string cdccode
        {
            get { return DataValue.ToString(GetValue("cdccode")); }
            set { SetValue("cdccode", value); }
        }

        /// <summary>
        /// The ten cfree properties are strings, one per column from cfree1 to cfree10; each must
        /// keep its own literal name, since copying a neighbour's string would read the wrong
        /// column.
        /// </summary>
        public string cfree1
        {
            get { return DataValue.ToString(GetValue("cfree1")); }
            set { SetValue("cfree1", value); }
        }

        public string cfree10
        {
            get { return DataValue.ToString(GetValue("cfree10")); }
            set { SetValue("cfree10", value); }
        }

        public string cfree2
        {
            get { return DataValue.ToString(GetValue("cfree2")); }
            set { SetValue("cfree2", value); }
        }

        public string cfree3
        {
            get { return DataValue.ToString(GetValue("cfree3")); }
            set { SetValue("cfree3", value); }
        }

        public string cfree4
        {
            get { return DataValue.ToString(GetValue("cfree4")); }
            set { SetValue("cfree4", value); }
        }

        public string cfree5
        {
            get { return DataValue.ToString(GetValue("cfree5")); }
            set { SetValue("cfree5", value); }
        }

        public string cfree6
        {
            get { return DataValue.ToString(GetValue("cfree6")); }
            set { SetValue("cfree6", value); }
        }

        public string cfree7
        {
            get { return DataValue.ToString(GetValue("cfree7")); }
            set { SetValue("cfree7", value); }
        }

        public string cfree8
        {
            get { return DataValue.ToString(GetValue("cfree8")); }
            set { SetValue("cfree8", value); }
        }

        public string cfree9
        {
            get { return DataValue.ToString(GetValue("cfree9")); }
            set { SetValue("cfree9", value); }
        }

        public string cinvccode
        {
            get { return DataValue.ToString(GetValue("cinvccode")); }
            set { SetValue("cinvccode", value); }
        }

        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

        public string cpricecomunitcode
        {
            get { return DataValue.ToString(GetValue("cpricecomunitcode")); }
            set { SetValue("cpricecomunitcode", value); }
        }

        public DateTime dinvaliddate
        {
            get { return DataValue.ToDateTime(GetValue("dinvaliddate")); }
            set { SetValue("dinvaliddate", value); }
        }

        public DateTime dvaliddate
        {
            get { return DataValue.ToDateTime(GetValue("dvaliddate")); }
            set { SetValue("dvaliddate", value); }
        }

        /// <summary>
        /// flowerqty is a decimal column, so the getter converts with DataValue.ToDecimal and the
        /// setter stores the decimal as given; fupperqty below works the same way.
        /// </summary>
        public decimal flowerqty
        {
            get { return DataValue.ToDecimal(GetValue("flowerqty")); }
            set { SetValue("flowerqty", value); }
        }

        public decimal fupperqty
        {
            get { return DataValue.ToDecimal(GetValue("fupperqty")); }
            set { SetValue("fupperqty", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        /// <summary>
        /// iversion is the one int column after autoid and id, read through ToInt like them.
        /// </summary>
        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }
    }
}
