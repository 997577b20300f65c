/*
 * Typed data set for the nations archive with one header table. NewDataSet builds that table for
 * the parameterless constructor, and OnBuildDataTable wraps it by name in ArcNationHeader. Each
 * typed property reads its column through GetValue with a DataValue conversion and writes it
 * through SetValue.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel.Archives
{
    /// <summary>The nations archive: ArcNationHeader.</summary>
    [Serializable]
    public partial class ArcNation : UFDataSet
    {
        /// <summary>An empty ArcNation: its tables with their columns and no rows.</summary>
        public ArcNation()
            : base(NewDataSet())
        {
        }

        /// <summary>A ArcNation over a DataSet whose tables carry the names of its tables.</summary>
        public ArcNation(object innerDataSet)
            : base(innerDataSet)
        {
        }

        protected ArcNation(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ArcNationHeader arcNationHeader
        {
            // The cast holds because OnBuildDataTable wraps the table named ArcNationHeader; the
            // name has to stay the same here, in the switch and in NewTable.
            get { return (ArcNationHeader)Tables["ArcNationHeader"]; }
            set { DataValue.SetTable(this, "ArcNationHeader", value); }
        }

        /// <summary>A copy of the ArcNation whose rows are all new (Added).</summary>
        public new ArcNation Colone()
        {
            // Typed Colone hiding the base one; it wraps the DataSet from ColoneDataSet in a new
            // ArcNation.
            return new ArcNation(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                // Only this table name gets the typed wrapper, built with the current
                // _bCloseAllEvents; anything else goes to the base implementation.
                case "ArcNationHeader":
                    return new ArcNationHeader(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("ArcNation");
            data.Tables.Add(ArcNationHeader.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ArcNationHeader : EXSingleRowTable
    {
        public ArcNationHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ArcNationHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected ArcNationHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // The header's columns: the ids as int, and the code, the two name columns, guid and
            // ufts as strings.
            DataTable table = new DataTable("ArcNationHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("cnationcode", typeof(string));
            table.Columns.Add("cnationenglish", typeof(string));
            table.Columns.Add("cnationname", typeof(string));
            table.Columns.Add("guid", typeof(string));
            // inationid is a separate int column beside id, read and written on its own.
            table.Columns.Add("inationid", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        public int id
        {
            // Reads convert through DataValue.ToInt, not a cast, and writes pass the column name
            // to SetValue.
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public string cnationcode
        {
            get { return DataValue.ToString(GetValue("cnationcode")); }
            set { SetValue("cnationcode", value); }
        }

        public string cnationenglish
        {
            get { return DataValue.ToString(GetValue("cnationenglish")); }
            set { SetValue("cnationenglish", value); }
        }

        public string cnationname
        {
            get { return DataValue.ToString(GetValue("cnationname")); }
            set { SetValue("cnationname", value); }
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

        public string ufts
        {
            // ufts is held as a string here, so it is read back as text.
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }
}
