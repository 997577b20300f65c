/*
 * Holds trade-mode records as a DataSet with a single typed table, ArcTradeModeHeader. A new set
 * gets its empty schema from ArcTradeModeHeader.NewTable through NewDataSet, while the
 * one-argument constructor adopts an existing inner DataSet. OnBuildDataTable overrides the base
 * table builder so that a table of that name becomes the typed wrapper, which arcTradeModeHeader
 * then returns. Each header property maps one column name to one typed getter and setter. The
 * NewTable column list and the property keys therefore form one schema that has to change
 * together.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel.Archives
{
    /// <summary>The trade modes archive: ArcTradeModeHeader.</summary>
    [Serializable]
    public partial class ArcTradeMode : UFDataSet
    {
        /// <summary>An empty ArcTradeMode: its tables with their columns and no rows.</summary>
        public ArcTradeMode()
            : base(NewDataSet())
        {
        }

        /// <summary>A ArcTradeMode over a DataSet whose tables carry the names of its tables.</summary>
        public ArcTradeMode(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor with no body of its own. NewDataSet is not involved, so the
        /// schema is whatever the base reads from info and context.
        /// </summary>
        protected ArcTradeMode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ArcTradeModeHeader arcTradeModeHeader
        {
            // Cast, not as: a table under this name that is not an ArcTradeModeHeader makes the
            // getter throw InvalidCastException.
            get { return (ArcTradeModeHeader)Tables["ArcTradeModeHeader"]; }
            set { DataValue.SetTable(this, "ArcTradeModeHeader", value); }
        }

        /// <summary>A copy of the ArcTradeMode whose rows are all new (Added).</summary>
        public new ArcTradeMode Colone()
        {
            // Because this hides the base Colone instead of overriding it, the static type of the
            // reference picks the method. Through ArcTradeMode the copy comes back already typed,
            // built by the one-argument constructor over ColoneDataSet.
            return new ArcTradeMode(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Only the exact name ArcTradeModeHeader, compared case-sensitively, is wrapped here
            // with the set's _bCloseAllEvents. Every other table falls through to the base.
            switch (tableName)
            {
                case "ArcTradeModeHeader":
                    return new ArcTradeModeHeader(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Runs before the instance exists, as a static call inside the base(...) argument of the
        /// parameterless constructor. It yields the ArcTradeMode DataSet holding one empty table.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("ArcTradeMode");
            data.Tables.Add(ArcTradeModeHeader.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ArcTradeModeHeader : EXSingleRowTable
    {
        /// <summary>
        /// The one-argument form leaves the close-all-events choice to EXSingleRowTable.
        /// OnBuildDataTable uses the two-argument form below, so the table takes the set's
        /// _bCloseAllEvents.
        /// </summary>
        public ArcTradeModeHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ArcTradeModeHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcTradeModeHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Nineteen columns, from id at ordinal 0 to ufts at ordinal 18. Six are int (id,
            // ibustype, idefault, iimbustype, itmid, itpmid) and the other thirteen are string,
            // and each property's type below follows its column.
            DataTable table = new DataTable("ArcTradeModeHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cbustype", typeof(string));
            table.Columns.Add("cdefault", typeof(string));
            table.Columns.Add("cimbustype", typeof(string));
            table.Columns.Add("cprocessmode", typeof(string));
            table.Columns.Add("cptcode", typeof(string));
            table.Columns.Add("cptname", typeof(string));
            table.Columns.Add("cstcode", typeof(string));
            table.Columns.Add("cstname", typeof(string));
            table.Columns.Add("ctmcode", typeof(string));
            table.Columns.Add("ctmname", typeof(string));
            table.Columns.Add("ctmremark", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("ibustype", typeof(int));
            table.Columns.Add("idefault", typeof(int));
            table.Columns.Add("iimbustype", typeof(int));
            table.Columns.Add("itmid", typeof(int));
            table.Columns.Add("itpmid", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// As with every property here, the getter converts through the DataValue method matching
        /// the column type, and the setter stores under the same key. A key that differs from
        /// NewTable in either string would not reach this column.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cbustype
        {
            get { return DataValue.ToString(GetValue("cbustype")); }
            set { SetValue("cbustype", value); }
        }

        /// <summary>
        /// cdefault is a string column and idefault further down is an int one. They are stored
        /// separately, and nothing in this class keeps the two in step.
        /// </summary>
        public string cdefault
        {
            get { return DataValue.ToString(GetValue("cdefault")); }
            set { SetValue("cdefault", value); }
        }

        public string cimbustype
        {
            get { return DataValue.ToString(GetValue("cimbustype")); }
            set { SetValue("cimbustype", value); }
        }

        public string cprocessmode
        {
            get { return DataValue.ToString(GetValue("cprocessmode")); }
            set { SetValue("cprocessmode", value); }
        }

        public string cptcode
        {
            get { return DataValue.ToString(GetValue("cptcode")); }
            set { SetValue("cptcode", value); }
        }

        public string cptname
        {
            get { return DataValue.ToString(GetValue("cptname")); }
            set { SetValue("cptname", value); }
        }

        public string cstcode
        {
            get { return DataValue.ToString(GetValue("cstcode")); }
            set { SetValue("cstcode", value); }
        }

        public string cstname
        {
            get { return DataValue.ToString(GetValue("cstname")); }
            set { SetValue("cstname", value); }
        }

        public string ctmcode
        {
            get { return DataValue.ToString(GetValue("ctmcode")); }
            set { SetValue("ctmcode", value); }
        }

        public string ctmname
        {
            get { return DataValue.ToString(GetValue("ctmname")); }
            set { SetValue("ctmname", value); }
        }

        public string ctmremark
        {
            get { return DataValue.ToString(GetValue("ctmremark")); }
            set { SetValue("ctmremark", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        /// <summary>
        /// ibustype and iimbustype are int columns beside the string columns cbustype and
        /// cimbustype. No property here writes both members of a pair, so each has to be set on its
        /// own.
        /// </summary>
        public int ibustype
        {
            get { return DataValue.ToInt(GetValue("ibustype")); }
            set { SetValue("ibustype", value); }
        }

        public int idefault
        {
            get { return DataValue.ToInt(GetValue("idefault")); }
            set { SetValue("idefault", value); }
        }

        public int iimbustype
        {
            get { return DataValue.ToInt(GetValue("iimbustype")); }
            set { SetValue("iimbustype", value); }
        }

        /// <summary>
        /// itmid, ctmcode and ctmname use the same keys as the matching columns of
        /// ConsignmentHeader. For these three, values can be moved between the two tables by column
        /// name.
        /// </summary>
        public int itmid
        {
            get { return DataValue.ToInt(GetValue("itmid")); }
            set { SetValue("itmid", value); }
        }

        public int itpmid
        {
            get { return DataValue.ToInt(GetValue("itpmid")); }
            set { SetValue("itpmid", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }
}
