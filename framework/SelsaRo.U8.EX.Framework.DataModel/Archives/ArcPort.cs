/*
 * Wraps a DataSet of port records that holds one typed table, ArcPortHeader. The parameterless
 * constructor builds that DataSet through NewDataSet, which takes the column schema from
 * ArcPortHeader.NewTable. OnBuildDataTable overrides the base table builder so that the table
 * named ArcPortHeader is wrapped as the typed class, and the arcPortHeader property fetches it
 * back by that name. The string "ArcPortHeader" must match in NewTable, in the switch and in the
 * property. Each column name in NewTable must likewise match the key its property passes to
 * GetValue and SetValue.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel.Archives
{
    /// <summary>The ports archive: ArcPortHeader.</summary>
    [Serializable]
    public partial class ArcPort : UFDataSet
    {
        /// <summary>An empty ArcPort: its tables with their columns and no rows.</summary>
        public ArcPort()
            : base(NewDataSet())
        {
        }

        /// <summary>A ArcPort over a DataSet whose tables carry the names of its tables.</summary>
        public ArcPort(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor. It does not call NewDataSet, so the tables come only from
        /// what the base reads out of info and context.
        /// </summary>
        protected ArcPort(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ArcPortHeader arcPortHeader
        {
            // A direct cast, so a table of some other type under this name throws
            // InvalidCastException instead of yielding null.
            get { return (ArcPortHeader)Tables["ArcPortHeader"]; }
            set { DataValue.SetTable(this, "ArcPortHeader", value); }
        }

        /// <summary>A copy of the ArcPort whose rows are all new (Added).</summary>
        public new ArcPort Colone()
        {
            // Declared new, so it hides rather than overrides the base Colone. A call through a
            // UFDataSet reference runs the base member; only a call through ArcPort gets this
            // typed wrapper around ColoneDataSet.
            return new ArcPort(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Matches the exact, case-sensitive table name. Only ArcPortHeader gets the typed
            // wrapper, which receives the set's _bCloseAllEvents value; any other name goes to the
            // base builder.
            switch (tableName)
            {
                case "ArcPortHeader":
                    return new ArcPortHeader(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Static because the parameterless constructor calls it inside its base(...) argument,
        /// before the instance exists. The result is an ArcPort DataSet holding one empty table.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("ArcPort");
            data.Tables.Add(ArcPortHeader.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ArcPortHeader : EXSingleRowTable
    {
        public ArcPortHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ArcPortHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcPortHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Fourteen columns in this order, from id at ordinal 0 to ufts at ordinal 13. The
            // columns id, inationid, iportattrid and iportid are int, and the other ten are
            // string.
            DataTable table = new DataTable("ArcPortHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cdccode", typeof(string));
            table.Columns.Add("cdcname", typeof(string));
            table.Columns.Add("cnationname", typeof(string));
            table.Columns.Add("cportattr", typeof(string));
            table.Columns.Add("cportcode", typeof(string));
            table.Columns.Add("cportenglish", typeof(string));
            table.Columns.Add("cportname", typeof(string));
            table.Columns.Add("cportremark", typeof(string));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("inationid", typeof(int));
            table.Columns.Add("iportattrid", typeof(int));
            table.Columns.Add("iportid", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Like every property below, it reads through the DataValue converter that matches the
        /// column's type in NewTable and writes under the same key. Renaming a column therefore
        /// means editing NewTable and both strings here.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cdccode
        {
            get { return DataValue.ToString(GetValue("cdccode")); }
            set { SetValue("cdccode", value); }
        }

        public string cdcname
        {
            get { return DataValue.ToString(GetValue("cdcname")); }
            set { SetValue("cdcname", value); }
        }

        public string cnationname
        {
            get { return DataValue.ToString(GetValue("cnationname")); }
            set { SetValue("cnationname", value); }
        }

        public string cportattr
        {
            get { return DataValue.ToString(GetValue("cportattr")); }
            set { SetValue("cportattr", value); }
        }

        public string cportcode
        {
            get { return DataValue.ToString(GetValue("cportcode")); }
            set { SetValue("cportcode", value); }
        }

        public string cportenglish
        {
            get { return DataValue.ToString(GetValue("cportenglish")); }
            set { SetValue("cportenglish", value); }
        }

        public string cportname
        {
            get { return DataValue.ToString(GetValue("cportname")); }
            set { SetValue("cportname", value); }
        }

        public string cportremark
        {
            get { return DataValue.ToString(GetValue("cportremark")); }
            set { SetValue("cportremark", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int inationid
        {
            get { return DataValue.ToInt(GetValue("inationid")); }
            set { SetValue("inationid", value); }
        }

        public int iportattrid
        {
            get { return DataValue.ToInt(GetValue("iportattrid")); }
            set { SetValue("iportattrid", value); }
        }

        public int iportid
        {
            get { return DataValue.ToInt(GetValue("iportid")); }
            set { SetValue("iportid", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }
}
