// ForecastVsDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Forecast versions (mps_forecastvs).</summary>
    public partial class ForecastVsDs
    {
        /// <summary>
        /// Creates the ForecastVs table through __Build, so a new instance needs no further setup
        /// before use.
        /// </summary>
        public ForecastVsDs()
        {
            __Build();
        }

        /// <summary>
        /// With schema construction switched off in the base call, this constructor restores the
        /// table layout itself and then reads the serialized rows into it.
        /// </summary>
        protected ForecastVsDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // Runs the build only when the base produced no tables; a non-empty collection skips
            // both the build and the data load.
            if (Tables.Count == 0)
            {
                __Build();
                // Depends on the preceding build, since the serialized rows need the ForecastVs
                // table already present in Tables.
                GetSerializationData(info, context);
            }
        }

        private void __Build()
        {
            // Both constructors end here, so any change to the table list affects fresh and
            // deserialized instances alike.
            MpsDataSetBuilder.Build(this, new DataTable[] { new ForecastVsDataTable() });
        }

        public ForecastVsDataTable ForecastVs
        {
            // The lookup string must match the name passed first to the ForecastVsDataTable
            // constructor; otherwise the property returns null.
            get { return (ForecastVsDataTable)Tables["ForecastVs"]; }
        }

        [Serializable]
        public class ForecastVsDataTable : MpsDataTable<ForecastVsRow>
        {
            /// <summary>
            /// Columns are declared as name and type pairs after the table name and ForecastVsId;
            /// MpsFlag is typed as byte and DefVersionFlag as bool, and their row properties use
            /// the same types.
            /// </summary>
            public ForecastVsDataTable()
                : base("ForecastVs", "ForecastVsId",
                    "ForecastVsId", typeof(int),
                    "Version", typeof(string),
                    "Description", typeof(string),
                    "MpsFlag", typeof(byte),
                    "DefVersionFlag", typeof(bool),
                    "CreateDate", typeof(DateTime),
                    "CreateTime", typeof(DateTime),
                    "CreateUser", typeof(string),
                    "ModifyDate", typeof(DateTime),
                    "ModifyTime", typeof(DateTime),
                    "ModifyUser", typeof(string),
                    "UpdCount", typeof(int),
                    "Ufts", typeof(byte[]))
            {
            }

            /// <summary>
            /// Lets the table be restored from a serialization stream through the generic base.
            /// </summary>
            protected ForecastVsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public ForecastVsRow NewForecastVsRow()
            {
                // Returns a detached row with this table's columns; it joins the table only
                // through AddForecastVsRow.
                return (ForecastVsRow)NewRow();
            }

            public void AddForecastVsRow(ForecastVsRow row)
            {
                // Adding enforces the table's constraints and rejects a row already owned by a
                // table, throwing in either case.
                Rows.Add(row);
            }
        }

        public class ForecastVsRow : MpsDataRow
        {
            /// <summary>
            /// Rows come only from the table's DataRowBuilder, which is why this constructor is
            /// internal.
            /// </summary>
            internal ForecastVsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ForecastVsId
            {
                get { return _Get<int>("ForecastVsId"); }
                set { this["ForecastVsId"] = value; }
            }

            public string Version
            {
                get { return _Get<string>("Version"); }
                set { this["Version"] = value; }
            }

            public string Description
            {
                get { return _Get<string>("Description"); }
                set { this["Description"] = value; }
            }

            /// <summary>
            /// DBNull test for Description, needed before reading the typed getter where the column
            /// may be empty.
            /// </summary>
            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }

            public byte MpsFlag
            {
                // A byte column, so values written here must fit the 0 to 255 range of the type.
                get { return _Get<byte>("MpsFlag"); }
                set { this["MpsFlag"] = value; }
            }

            public bool DefVersionFlag
            {
                // The bool property has no third state, so a missing value cannot be expressed
                // through it.
                get { return _Get<bool>("DefVersionFlag"); }
                set { this["DefVersionFlag"] = value; }
            }

            public DateTime CreateDate
            {
                get { return _Get<DateTime>("CreateDate"); }
                set { this["CreateDate"] = value; }
            }

            public DateTime CreateTime
            {
                get { return _Get<DateTime>("CreateTime"); }
                set { this["CreateTime"] = value; }
            }

            /// <summary>
            /// Gives callers a DBNull check for CreateTime, which the DateTime getter has no way to
            /// express.
            /// </summary>
            public bool IsCreateTimeNull()
            {
                return IsNull("CreateTime");
            }

            public string CreateUser
            {
                get { return _Get<string>("CreateUser"); }
                set { this["CreateUser"] = value; }
            }

            public DateTime ModifyDate
            {
                get { return _Get<DateTime>("ModifyDate"); }
                set { this["ModifyDate"] = value; }
            }

            public DateTime ModifyTime
            {
                get { return _Get<DateTime>("ModifyTime"); }
                set { this["ModifyTime"] = value; }
            }

            public bool IsModifyTimeNull()
            {
                return IsNull("ModifyTime");
            }

            public string ModifyUser
            {
                get { return _Get<string>("ModifyUser"); }
                set { this["ModifyUser"] = value; }
            }

            public int UpdCount
            {
                get { return _Get<int>("UpdCount"); }
                set { this["UpdCount"] = value; }
            }

            public byte[] Ufts
            {
                get { return _Get<byte[]>("Ufts"); }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// True when Ufts holds DBNull, which the byte-array getter does not report on its own.
            /// </summary>
            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }
        }
    }
}
