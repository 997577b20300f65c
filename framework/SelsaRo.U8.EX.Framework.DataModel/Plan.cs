/*
 * Wraps a DataSet named "Plan" that holds one header table and one detail table, each in its own
 * typed class. PlanHeader derives from EXSingleRowTable and keeps its column properties on the
 * table itself. PlanDetail derives from EXDetailTable and hands out one PlanDetailItem per row
 * through NewItem, its indexer and its enumerator. As in Phase, the base UFDataSet gets each
 * table's wrapper from OnBuildDataTable. The name strings in NewDataSet, NewTable, the switch, the
 * getters and the properties must all match. Values go in through SetValue and come out through
 * GetValue, converted by DataValue according to each column's type.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A process plan: PlanHeader, PlanDetail.</summary>
    [Serializable]
    public partial class Plan : UFDataSet
    {
        /// <summary>An empty Plan: its tables with their columns and no rows.</summary>
        public Plan()
            : base(NewDataSet())
        {
        }

        /// <summary>A Plan over a DataSet whose tables carry the names of its tables.</summary>
        public Plan(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Forwards deserialization to the base constructor with the same signature; Plan declares
        /// no fields here of its own.
        /// </summary>
        protected Plan(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The cast needs OnBuildDataTable to have wrapped the table named PlanHeader as a
        /// PlanHeader. The setter replaces it under the same name with DataValue.SetTable, so a
        /// renamed table must be renamed here, in NewTable and in the switch together.
        /// </summary>
        public PlanHeader planHeader
        {
            get { return (PlanHeader)Tables["PlanHeader"]; }
            set { DataValue.SetTable(this, "PlanHeader", value); }
        }

        public PlanDetail planDetail
        {
            get { return (PlanDetail)Tables["PlanDetail"]; }
            set { DataValue.SetTable(this, "PlanDetail", value); }
        }

        /// <summary>A copy of the Plan whose rows are all new (Added).</summary>
        public new Plan Colone()
        {
            // ColoneDataSet supplies the copied DataSet. Wrapping it in a new Plan gives the copy
            // the same typed planHeader and planDetail properties as this one.
            return new Plan(ColoneDataSet());
        }

        /// <summary>
        /// Only the exact names PlanHeader and PlanDetail get typed wrappers, built with the data
        /// set's _bCloseAllEvents value. Any other table in an inner DataSet falls through to the
        /// base's wrapper and cannot be reached through the typed properties.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                case "PlanHeader":
                    return new PlanHeader(table, _bCloseAllEvents);
                case "PlanDetail":
                    return new PlanDetail(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // Adds PlanHeader first and PlanDetail second; an index-based lookup on data.Tables
            // sees that order.
            DataSet data = new DataSet("Plan");
            data.Tables.Add(PlanHeader.NewTable());
            data.Tables.Add(PlanDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class PlanHeader : EXSingleRowTable
    {
        /// <summary>
        /// The values of a PlanHeader sit on the table itself: its properties call GetValue and
        /// SetValue with no row argument, and it has no item class, indexer or enumerator as
        /// PlanDetail does.
        /// </summary>
        public PlanHeader(object innerTable)
            : base(innerTable)
        {
        }

        public PlanHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PlanHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // id comes first, then the other columns in alphabetical order. ddate is the only
            // DateTime column, bcontrol the only bool, and every other column after id is a
            // string.
            DataTable table = new DataTable("PlanHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcontrol", typeof(bool));
            table.Columns.Add("ccode", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cprocessremark", typeof(string));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("orderguid", typeof(string));
            table.Columns.Add("processguid", typeof(string));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Each header property names its column as a literal. A name missing from NewTable fails
        /// only when that property is used, not when the Plan is built.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bcontrol
        {
            get { return DataValue.ToBool(GetValue("bcontrol")); }
            set { SetValue("bcontrol", value); }
        }

        public string ccode
        {
            get { return DataValue.ToString(GetValue("ccode")); }
            set { SetValue("ccode", value); }
        }

        public string cmaker
        {
            get { return DataValue.ToString(GetValue("cmaker")); }
            set { SetValue("cmaker", value); }
        }

        public string cprocessremark
        {
            get { return DataValue.ToString(GetValue("cprocessremark")); }
            set { SetValue("cprocessremark", value); }
        }

        /// <summary>
        /// ddate is typed DateTime in NewTable, so the getter converts with DataValue.ToDateTime;
        /// the setter stores the DateTime as given.
        /// </summary>
        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public string orderguid
        {
            get { return DataValue.ToString(GetValue("orderguid")); }
            set { SetValue("orderguid", value); }
        }

        public string processguid
        {
            get { return DataValue.ToString(GetValue("processguid")); }
            set { SetValue("processguid", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class PlanDetail : EXDetailTable, System.Collections.Generic.IEnumerable<PlanDetailItem>
    {
        /// <summary>
        /// Wraps the PlanDetail table as a list of PlanDetailItem rows. OnBuildDataTable uses the
        /// constructor that takes bCloseAllEvents; this one leaves that flag to the base.
        /// </summary>
        public PlanDetail(object innerTable)
            : base(innerTable)
        {
        }

        public PlanDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected PlanDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Twenty-five columns: autoid and id first, then the rest in alphabetical order. Four
            // are DateTime (dactualbegin, dactualend, dplanbegin, dplanend), seven are int
            // counting autoid and id, and the other fourteen are strings. Each item property must
            // use the converter that fits its column.
            DataTable table = new DataTable("PlanDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cdepname", typeof(string));
            table.Columns.Add("cordercode", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cpersonname", typeof(string));
            table.Columns.Add("cphasecode", typeof(string));
            table.Columns.Add("cphasename", typeof(string));
            table.Columns.Add("cphaseremark", typeof(string));
            table.Columns.Add("cplandatefield", typeof(string));
            table.Columns.Add("dactualbegin", typeof(DateTime));
            table.Columns.Add("dactualend", typeof(DateTime));
            table.Columns.Add("dplanbegin", typeof(DateTime));
            table.Columns.Add("dplanend", typeof(DateTime));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iactualperiod", typeof(int));
            table.Columns.Add("iexecutetime", typeof(int));
            table.Columns.Add("iorder", typeof(int));
            table.Columns.Add("iplandateshift", typeof(int));
            table.Columns.Add("iplanperiod", typeof(int));
            table.Columns.Add("iplansplit", typeof(int));
            table.Columns.Add("phaseguid", typeof(string));
            table.Columns.Add("processguid", typeof(string));
            return table;
        }

        /// <summary>
        /// Wraps each row view passed in as a PlanDetailItem; the casts in the indexer,
        /// NewPlanDetailItem, Colone and GetEnumerator depend on this.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new PlanDetailItem(innerRowView);
        }

        /// <summary>
        /// Hides the base indexer with one typed as PlanDetailItem; index goes to ItemAt unchanged,
        /// so the valid range is whatever ItemAt accepts.
        /// </summary>
        public new PlanDetailItem this[int index]
        {
            get { return (PlanDetailItem)ItemAt(index); }
        }

        public PlanDetailItem NewPlanDetailItem()
        {
            return (PlanDetailItem)CreateItem();
        }

        public void AddPlanDetailItem(PlanDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Deletes by position, not by item; the index is passed to DeleteItem unchanged.
        /// </summary>
        public void DeletePlanDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// CopyItem makes the copy; this method only casts the result to PlanDetailItem.
        /// </summary>
        public PlanDetailItem Colone(PlanDetailItem item)
        {
            return (PlanDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Yields PrimaryView's items lazily, casting each one, so an element that is not a
        /// PlanDetailItem throws InvalidCastException when the loop reaches it.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<PlanDetailItem> GetEnumerator()
        {
            foreach (PlanDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Makes interface-typed enumeration and LINQ use the same typed enumerator as a direct
        /// foreach.
        /// </summary>
        System.Collections.Generic.IEnumerator<PlanDetailItem> System.Collections.Generic.IEnumerable<PlanDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class PlanDetailItem : EXDataItem
    {
        /// <summary>
        /// Typed view of one PlanDetail row. Each property's column name must match NewTable
        /// exactly, including case, to address the intended column.
        /// </summary>
        public PlanDetailItem(object innerRowView)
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

        public string cordercode
        {
            get { return DataValue.ToString(GetValue("cordercode")); }
            set { SetValue("cordercode", value); }
        }

        public string cpersoncode
        {
            get { return DataValue.ToString(GetValue("cpersoncode")); }
            set { SetValue("cpersoncode", value); }
        }

        public string cpersonname
        {
            get { return DataValue.ToString(GetValue("cpersonname")); }
            set { SetValue("cpersonname", value); }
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

        /// <summary>
        /// The four date properties read through ToDateTime because NewTable types their columns as
        /// DateTime. A value written through the setter must be a DateTime, which the property type
        /// enforces.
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

        public int iplanperiod
        {
            get { return DataValue.ToInt(GetValue("iplanperiod")); }
            set { SetValue("iplanperiod", value); }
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

        /// <summary>
        /// The last property, like every other, pairs GetValue and SetValue with the same literal
        /// column name; a rename must change both strings and NewTable.
        /// </summary>
        public string processguid
        {
            get { return DataValue.ToString(GetValue("processguid")); }
            set { SetValue("processguid", value); }
        }
    }
}
