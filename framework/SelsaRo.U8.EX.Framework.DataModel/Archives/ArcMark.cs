/*
 * Typed data set for the marks archive, pairing a header table with a detail table whose rows are
 * handled as ArcMarkDetailItem objects. NewDataSet gives the parameterless constructor both
 * tables. OnBuildDataTable wraps each table by name in its typed class, which is what lets the
 * arcMarkHeader and arcMarkDetail casts hold. The detail table creates its items through the
 * NewItem override, and the indexer, NewArcMarkDetailItem and the item copy all rely on that for
 * their casts. The detail table also enumerates its primary view as typed items.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel.Archives
{
    /// <summary>The marks archive: ArcMarkHeader, ArcMarkDetail.</summary>
    [Serializable]
    public partial class ArcMark : UFDataSet
    {
        /// <summary>An empty ArcMark: its tables with their columns and no rows.</summary>
        public ArcMark()
            : base(NewDataSet())
        {
        }

        /// <summary>A ArcMark over a DataSet whose tables carry the names of its tables.</summary>
        public ArcMark(object innerDataSet)
            : base(innerDataSet)
        {
        }

        protected ArcMark(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ArcMarkHeader arcMarkHeader
        {
            // The cast relies on OnBuildDataTable having wrapped the table named ArcMarkHeader;
            // the same holds for the detail property below.
            get { return (ArcMarkHeader)Tables["ArcMarkHeader"]; }
            set { DataValue.SetTable(this, "ArcMarkHeader", value); }
        }

        public ArcMarkDetail arcMarkDetail
        {
            get { return (ArcMarkDetail)Tables["ArcMarkDetail"]; }
            set { DataValue.SetTable(this, "ArcMarkDetail", value); }
        }

        /// <summary>A copy of the ArcMark whose rows are all new (Added).</summary>
        public new ArcMark Colone()
        {
            // Hides the base Colone with a typed result over the DataSet that ColoneDataSet
            // returns.
            return new ArcMark(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                // Each table name gets its own typed wrapper with the current _bCloseAllEvents;
                // any other name falls back to the base implementation.
                case "ArcMarkHeader":
                    return new ArcMarkHeader(table, _bCloseAllEvents);
                case "ArcMarkDetail":
                    return new ArcMarkDetail(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // The header table is added before the detail table.
            DataSet data = new DataSet("ArcMark");
            data.Tables.Add(ArcMarkHeader.NewTable());
            data.Tables.Add(ArcMarkDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ArcMarkHeader : EXSingleRowTable
    {
        public ArcMarkHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ArcMarkHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcMarkHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            DataTable table = new DataTable("ArcMarkHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cmarkcode", typeof(string));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cmarkcode
        {
            get { return DataValue.ToString(GetValue("cmarkcode")); }
            set { SetValue("cmarkcode", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class ArcMarkDetail : EXDetailTable, System.Collections.Generic.IEnumerable<ArcMarkDetailItem>
    {
        public ArcMarkDetail(object innerTable)
            : base(innerTable)
        {
        }

        public ArcMarkDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcMarkDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Detail rows have their own autoid beside an id column of the same name and type as
            // the header's id, plus a row number irowno.
            DataTable table = new DataTable("ArcMarkDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("context", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("irowno", typeof(int));
            return table;
        }

        /// <summary>
        /// Every item the detail table builds is an ArcMarkDetailItem, which is what lets the
        /// indexer, NewArcMarkDetailItem and Colone(item) cast without checking.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new ArcMarkDetailItem(innerRowView);
        }

        /// <summary>
        /// Hides the base indexer; it is read-only and goes through ItemAt.
        /// </summary>
        public new ArcMarkDetailItem this[int index]
        {
            get { return (ArcMarkDetailItem)ItemAt(index); }
        }

        public ArcMarkDetailItem NewArcMarkDetailItem()
        {
            return (ArcMarkDetailItem)CreateItem();
        }

        public void AddArcMarkDetailItem(ArcMarkDetailItem item)
        {
            AddItem(item);
        }

        public void DeleteArcMarkDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// An overload of the Colone name that copies a single item through CopyItem rather than
        /// the whole data set.
        /// </summary>
        public ArcMarkDetailItem Colone(ArcMarkDetailItem item)
        {
            return (ArcMarkDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Yields each item of PrimaryView cast to ArcMarkDetailItem, lazily, so nothing is read
        /// until the caller iterates.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<ArcMarkDetailItem> GetEnumerator()
        {
            foreach (ArcMarkDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the public GetEnumerator, so foreach over the
        /// interface and over the class gives the same items.
        /// </summary>
        System.Collections.Generic.IEnumerator<ArcMarkDetailItem> System.Collections.Generic.IEnumerable<ArcMarkDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class ArcMarkDetailItem : EXDataItem
    {
        public ArcMarkDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Each item property reads and writes its column on the item's row view through
            // GetValue and SetValue.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string context
        {
            get { return DataValue.ToString(GetValue("context")); }
            set { SetValue("context", value); }
        }

        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        public int irowno
        {
            get { return DataValue.ToInt(GetValue("irowno")); }
            set { SetValue("irowno", value); }
        }
    }
}
