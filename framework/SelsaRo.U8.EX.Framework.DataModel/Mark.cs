/*
 * Wraps a DataSet named "Mark" that holds two tables with the same eight columns, FaceMark and
 * SideMark, in typed classes. A Mark is built in one of two ways: empty, from NewDataSet and each
 * table's NewTable, or over an existing data set. In both cases OnBuildDataTable turns each table
 * with a known name into its typed wrapper, and the faceMark and sideMark properties cast that
 * wrapper back out. Each table class hands out its rows as its own item type through NewItem.
 * Every item property reads or writes the column of the same name, so the names must match across
 * NewTable, the switch, the getters and the item classes.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>The marks of a voucher: FaceMark, SideMark.</summary>
    [Serializable]
    public partial class Mark : UFDataSet
    {
        /// <summary>An empty Mark: its tables with their columns and no rows.</summary>
        public Mark()
            : base(NewDataSet())
        {
        }

        /// <summary>A Mark over a DataSet whose tables carry the names of its tables.</summary>
        public Mark(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor for the [Serializable] type; it passes info and context to
        /// the base unchanged.
        /// </summary>
        protected Mark(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The getter looks the table up by its exact name and casts it, so it works only for a
        /// table that OnBuildDataTable wrapped as a FaceMark. The setter hands the replacement to
        /// DataValue.SetTable under that same name.
        /// </summary>
        public FaceMark faceMark
        {
            get { return (FaceMark)Tables["FaceMark"]; }
            set { DataValue.SetTable(this, "FaceMark", value); }
        }

        /// <summary>
        /// Same pattern as faceMark: the string here, the case in OnBuildDataTable and
        /// SideMark.NewTable must all spell the name alike.
        /// </summary>
        public SideMark sideMark
        {
            get { return (SideMark)Tables["SideMark"]; }
            set { DataValue.SetTable(this, "SideMark", value); }
        }

        /// <summary>A copy of the Mark whose rows are all new (Added).</summary>
        public new Mark Colone()
        {
            // The copy from ColoneDataSet goes through the object constructor, the same path as
            // any outside data set, so its tables are typed by name like any other.
            return new Mark(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // A C# switch on a string matches exactly and case-sensitively. Any name other than
            // these two, including a table added from outside, falls through to the base builder
            // and gets no FaceMark or SideMark wrapper here.
            switch (tableName)
            {
                case "FaceMark":
                    // Each case passes the set's _bCloseAllEvents flag on to the table's
                    // two-argument constructor.
                    return new FaceMark(table, _bCloseAllEvents);
                case "SideMark":
                    return new SideMark(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // Static because it runs as an argument to the base constructor, before the instance
            // exists. The Tables collection ends up in the order of these Add calls, FaceMark
            // first.
            DataSet data = new DataSet("Mark");
            data.Tables.Add(FaceMark.NewTable());
            data.Tables.Add(SideMark.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class FaceMark : EXDetailTable, System.Collections.Generic.IEnumerable<FaceMarkItem>
    {
        /// <summary>
        /// Takes the table without the flag; Mark's OnBuildDataTable uses the two-argument form
        /// below instead.
        /// </summary>
        public FaceMark(object innerTable)
            : base(innerTable)
        {
        }

        public FaceMark(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected FaceMark(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Columns run autoid, then id, then the rest alphabetically. No primary key, default,
            // constraint or auto-increment is set, so this table does not fill autoid itself.
            DataTable table = new DataTable("FaceMark");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bface", typeof(bool));
            table.Columns.Add("context", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Builds every row this table hands out as a FaceMarkItem. The casts in the indexer,
            // NewFaceMarkItem, Colone and GetEnumerator expect that type.
            return new FaceMarkItem(innerRowView);
        }

        public new FaceMarkItem this[int index]
        {
            // The index goes to the base ItemAt. The new keyword hides the base indexer, so
            // callers get a FaceMarkItem without casting.
            get { return (FaceMarkItem)ItemAt(index); }
        }

        public FaceMarkItem NewFaceMarkItem()
        {
            return (FaceMarkItem)CreateItem();
        }

        public void AddFaceMarkItem(FaceMarkItem item)
        {
            AddItem(item);
        }

        public void DeleteFaceMarkItem(int index)
        {
            DeleteItem(index);
        }

        public FaceMarkItem Colone(FaceMarkItem item)
        {
            // Copies one item through the base CopyItem, unlike Mark.Colone, which copies the
            // whole data set.
            return (FaceMarkItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<FaceMarkItem> GetEnumerator()
        {
            // Iterates PrimaryView lazily. The foreach casts each element to FaceMarkItem, so an
            // element of any other type would throw InvalidCastException.
            foreach (FaceMarkItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the public GetEnumerator, so typed loops and
        /// IEnumerable&lt;FaceMarkItem&gt; consumers see the same sequence.
        /// </summary>
        System.Collections.Generic.IEnumerator<FaceMarkItem> System.Collections.Generic.IEnumerable<FaceMarkItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class FaceMarkItem : EXDataItem
    {
        public FaceMarkItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Each item property reads its column through the DataValue conversion that matches
            // the column type, and writes back through SetValue under the same name.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bface
        {
            get { return DataValue.ToBool(GetValue("bface")); }
            set { SetValue("bface", value); }
        }

        public string context
        {
            get { return DataValue.ToString(GetValue("context")); }
            set { SetValue("context", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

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

    [Serializable]
    public partial class SideMark : EXDetailTable, System.Collections.Generic.IEnumerable<SideMarkItem>
    {
        /// <summary>
        /// Same columns, column order and members as FaceMark; only the table name and the item
        /// type differ. Keeping the two alike means changing both NewTable methods and both item
        /// classes together.
        /// </summary>
        public SideMark(object innerTable)
            : base(innerTable)
        {
        }

        public SideMark(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected SideMark(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // The name "SideMark" must match the case in Mark.OnBuildDataTable and the lookup in
            // the sideMark getter.
            DataTable table = new DataTable("SideMark");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bface", typeof(bool));
            table.Columns.Add("context", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Builds every row as a SideMarkItem, which the casts below depend on.
            return new SideMarkItem(innerRowView);
        }

        public new SideMarkItem this[int index]
        {
            get { return (SideMarkItem)ItemAt(index); }
        }

        public SideMarkItem NewSideMarkItem()
        {
            return (SideMarkItem)CreateItem();
        }

        public void AddSideMarkItem(SideMarkItem item)
        {
            AddItem(item);
        }

        public void DeleteSideMarkItem(int index)
        {
            DeleteItem(index);
        }

        public SideMarkItem Colone(SideMarkItem item)
        {
            return (SideMarkItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<SideMarkItem> GetEnumerator()
        {
            // Lazy iteration over PrimaryView; the foreach casts each element to SideMarkItem.
            foreach (SideMarkItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<SideMarkItem> System.Collections.Generic.IEnumerable<SideMarkItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class SideMarkItem : EXDataItem
    {
        public SideMarkItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Reads and writes the columns named in SideMark.NewTable; a rename there needs both
            // strings in the matching property changed too.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bface
        {
            get { return DataValue.ToBool(GetValue("bface")); }
            set { SetValue("bface", value); }
        }

        public string context
        {
            get { return DataValue.ToString(GetValue("context")); }
            set { SetValue("context", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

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
