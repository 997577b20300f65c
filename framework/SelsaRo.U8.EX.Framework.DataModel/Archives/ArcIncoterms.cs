/*
 * Typed data set for the incoterms archive, holding a single header table whose columns NewTable
 * defines. The parameterless constructor builds the DataSet through NewDataSet. OnBuildDataTable
 * wraps the table named ArcIncotermsHeader in its typed class, and the arcIncotermsHeader property
 * casts to that class. Each typed property of the header reads its column through GetValue with a
 * DataValue conversion and writes it through SetValue.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel.Archives
{
    /// <summary>The incoterms archive: ArcIncotermsHeader.</summary>
    [Serializable]
    public partial class ArcIncoterms : UFDataSet
    {
        /// <summary>An empty ArcIncoterms: its tables with their columns and no rows.</summary>
        public ArcIncoterms()
            : base(NewDataSet())
        {
        }

        /// <summary>A ArcIncoterms over a DataSet whose tables carry the names of its tables.</summary>
        public ArcIncoterms(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor, left entirely to the UFDataSet base.
        /// </summary>
        protected ArcIncoterms(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ArcIncotermsHeader arcIncotermsHeader
        {
            // The cast succeeds because OnBuildDataTable wraps this table name in
            // ArcIncotermsHeader; renaming the table in one place but not the others breaks it.
            get { return (ArcIncotermsHeader)Tables["ArcIncotermsHeader"]; }
            set { DataValue.SetTable(this, "ArcIncotermsHeader", value); }
        }

        /// <summary>A copy of the ArcIncoterms whose rows are all new (Added).</summary>
        public new ArcIncoterms Colone()
        {
            // Hides the base Colone with a typed result, wrapping the DataSet from ColoneDataSet
            // in a new ArcIncoterms.
            return new ArcIncoterms(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Only the name ArcIncotermsHeader gets the typed wrapper, built with the current
            // _bCloseAllEvents; any other name falls back to the base class's OnBuildDataTable.
            switch (tableName)
            {
                case "ArcIncotermsHeader":
                    return new ArcIncotermsHeader(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // The DataSet is named after the class and holds just the header table.
            DataSet data = new DataSet("ArcIncoterms");
            data.Tables.Add(ArcIncotermsHeader.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ArcIncotermsHeader : EXSingleRowTable
    {
        public ArcIncotermsHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ArcIncotermsHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcIncotermsHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // The table name must match the switch case in OnBuildDataTable and the key in the
            // arcIncotermsHeader property.
            DataTable table = new DataTable("ArcIncotermsHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bprefab", typeof(bool));
            table.Columns.Add("cdefault", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("cincotermsmemo", typeof(string));
            table.Columns.Add("cincotermsremark", typeof(string));
            table.Columns.Add("cstartused", typeof(string));
            table.Columns.Add("guid", typeof(string));
            // cdefault and idefault, like cstartused and istartused, are separate columns, one
            // string and one int each, so each of a pair is read and written on its own.
            table.Columns.Add("idefault", typeof(int));
            // iincotermid is its own int column beside id; the two are read and written
            // independently.
            table.Columns.Add("iincotermid", typeof(int));
            table.Columns.Add("istartused", typeof(int));
            // ufts is kept as a string column, so its typed property hands it back as text.
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        public int id
        {
            // Reads convert through DataValue.ToInt rather than casting, and writes pass the
            // column name to SetValue.
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public bool bprefab
        {
            get { return DataValue.ToBool(GetValue("bprefab")); }
            set { SetValue("bprefab", value); }
        }

        public string cdefault
        {
            get { return DataValue.ToString(GetValue("cdefault")); }
            set { SetValue("cdefault", value); }
        }

        public string cincotermcode
        {
            get { return DataValue.ToString(GetValue("cincotermcode")); }
            set { SetValue("cincotermcode", value); }
        }

        public string cincotermsmemo
        {
            get { return DataValue.ToString(GetValue("cincotermsmemo")); }
            set { SetValue("cincotermsmemo", value); }
        }

        public string cincotermsremark
        {
            get { return DataValue.ToString(GetValue("cincotermsremark")); }
            set { SetValue("cincotermsremark", value); }
        }

        public string cstartused
        {
            get { return DataValue.ToString(GetValue("cstartused")); }
            set { SetValue("cstartused", value); }
        }

        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int idefault
        {
            get { return DataValue.ToInt(GetValue("idefault")); }
            set { SetValue("idefault", value); }
        }

        public int iincotermid
        {
            get { return DataValue.ToInt(GetValue("iincotermid")); }
            set { SetValue("iincotermid", value); }
        }

        public int istartused
        {
            get { return DataValue.ToInt(GetValue("istartused")); }
            set { SetValue("istartused", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }
}
