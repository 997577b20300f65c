/*
 * Wraps a two-table ADO.NET DataSet named "Phase" in typed classes. Phase holds the PhaseParent
 * and PhaseDetail tables, each table hands out its rows as PhaseParentItem or PhaseDetailItem, and
 * each item reads and writes its row's columns by name. A Phase is built either from NewDataSet or
 * from a DataSet passed in; the base UFDataSet gets each table's wrapper from OnBuildDataTable,
 * and each table gets its items from NewItem. Table and column names are plain strings repeated in
 * NewTable, the switch, the getters and the item properties, so every copy must agree.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>The process phases: PhaseParent, PhaseDetail.</summary>
    [Serializable]
    public partial class Phase : UFDataSet
    {
        /// <summary>An empty Phase: its tables with their columns and no rows.</summary>
        public Phase()
            : base(NewDataSet())
        {
        }

        /// <summary>A Phase over a DataSet whose tables carry the names of its tables.</summary>
        public Phase(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor for the Serializable type; it only forwards to the base
        /// constructor with the same signature, since Phase declares no fields here that would need
        /// restoring.
        /// </summary>
        protected Phase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The getter looks the table up by name and casts it. The cast holds only because
        /// OnBuildDataTable wraps the table named PhaseParent as a PhaseParent. The setter puts a
        /// table under the same name through DataValue.SetTable, so this string must match NewTable
        /// and the switch.
        /// </summary>
        public PhaseParent phaseParent
        {
            get { return (PhaseParent)Tables["PhaseParent"]; }
            set { DataValue.SetTable(this, "PhaseParent", value); }
        }

        public PhaseDetail phaseDetail
        {
            get { return (PhaseDetail)Tables["PhaseDetail"]; }
            set { DataValue.SetTable(this, "PhaseDetail", value); }
        }

        /// <summary>A copy of the Phase whose rows are all new (Added).</summary>
        public new Phase Colone()
        {
            return new Phase(ColoneDataSet());
        }

        /// <summary>
        /// The base passes each table's name and inner table here to choose its wrapper. A C#
        /// string switch compares case-sensitively, so a table named "phaseparent" would skip both
        /// cases and get the base's wrapper.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                case "PhaseParent":
                    return new PhaseParent(table, _bCloseAllEvents);
                case "PhaseDetail":
                    return new PhaseDetail(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // Fixes the data set's name and the table order: data.Tables[0] is PhaseParent and
            // data.Tables[1] is PhaseDetail.
            DataSet data = new DataSet("Phase");
            data.Tables.Add(PhaseParent.NewTable());
            data.Tables.Add(PhaseDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class PhaseParent : EXDetailTable, System.Collections.Generic.IEnumerable<PhaseParentItem>
    {
        public PhaseParent(object innerTable)
            : base(innerTable)
        {
        }

        public PhaseParent(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PhaseParent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // autoid and id come first, then the other columns in alphabetical order. Each
            // column's type must suit the DataValue converter of its PhaseParentItem property:
            // bsystem is bool for ToBool, and imenuid is int for ToInt.
            DataTable table = new DataTable("PhaseParent");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bsystem", typeof(bool));
            table.Columns.Add("cphasecode", typeof(string));
            table.Columns.Add("cstarted", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("imenuid", typeof(int));
            table.Columns.Add("istartedid", typeof(int));
            return table;
        }

        /// <summary>
        /// Wraps each row view passed in as a PhaseParentItem. The casts in the indexer,
        /// NewPhaseParentItem, Colone and GetEnumerator rely on items of this type.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new PhaseParentItem(innerRowView);
        }

        public new PhaseParentItem this[int index]
        {
            get { return (PhaseParentItem)ItemAt(index); }
        }

        public PhaseParentItem NewPhaseParentItem()
        {
            return (PhaseParentItem)CreateItem();
        }

        public void AddPhaseParentItem(PhaseParentItem item)
        {
            AddItem(item);
        }

        public void DeletePhaseParentItem(int index)
        {
            DeleteItem(index);
        }

        public PhaseParentItem Colone(PhaseParentItem item)
        {
            return (PhaseParentItem)CopyItem(item);
        }

        /// <summary>
        /// Yields the items of PrimaryView lazily, one per step of the caller's loop. The typed
        /// foreach casts each element, so an element that is not a PhaseParentItem throws
        /// InvalidCastException at that step.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<PhaseParentItem> GetEnumerator()
        {
            foreach (PhaseParentItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Routes IEnumerable&lt;PhaseParentItem&gt; to the public GetEnumerator, so LINQ and a
        /// foreach over the interface see the same sequence as a direct foreach.
        /// </summary>
        System.Collections.Generic.IEnumerator<PhaseParentItem> System.Collections.Generic.IEnumerable<PhaseParentItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class PhaseParentItem : EXDataItem
    {
        public PhaseParentItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            // Reads the cell with GetValue and converts it with DataValue.ToInt; the setter stores
            // the int as given. The other properties follow the same pattern, using the converter
            // for their column's type.
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bsystem
        {
            get { return DataValue.ToBool(GetValue("bsystem")); }
            set { SetValue("bsystem", value); }
        }

        public string cphasecode
        {
            get { return DataValue.ToString(GetValue("cphasecode")); }
            set { SetValue("cphasecode", value); }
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

        public int imenuid
        {
            get { return DataValue.ToInt(GetValue("imenuid")); }
            set { SetValue("imenuid", value); }
        }

        public int istartedid
        {
            get { return DataValue.ToInt(GetValue("istartedid")); }
            set { SetValue("istartedid", value); }
        }
    }

    [Serializable]
    public partial class PhaseDetail : EXDetailTable, System.Collections.Generic.IEnumerable<PhaseDetailItem>
    {
        public PhaseDetail(object innerTable)
            : base(innerTable)
        {
        }

        public PhaseDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PhaseDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            DataTable table = new DataTable("PhaseDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new PhaseDetailItem(innerRowView);
        }

        public new PhaseDetailItem this[int index]
        {
            get { return (PhaseDetailItem)ItemAt(index); }
        }

        public PhaseDetailItem NewPhaseDetailItem()
        {
            return (PhaseDetailItem)CreateItem();
        }

        public void AddPhaseDetailItem(PhaseDetailItem item)
        {
            AddItem(item);
        }

        public void DeletePhaseDetailItem(int index)
        {
            DeleteItem(index);
        }

        public PhaseDetailItem Colone(PhaseDetailItem item)
        {
            return (PhaseDetailItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<PhaseDetailItem> GetEnumerator()
        {
            foreach (PhaseDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<PhaseDetailItem> System.Collections.Generic.IEnumerable<PhaseDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class PhaseDetailItem : EXDataItem
    {
        public PhaseDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        public int autoid
        {
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        /// <summary>
        /// PhaseDetail's NewTable declares only autoid and id, both int, so these two ToInt
        /// properties cover every column of a PhaseDetail row.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }
    }
}
