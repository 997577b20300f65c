// TimeFenceDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Demand time fences: TimeFence heads, TimeFenceD details (mps_timefence, mps_timefenced).</summary>
    public partial class TimeFenceDs
    {
        public TimeFenceDs()
        {
            // Creates both typed tables right away through __Build, so the TimeFence and
            // TimeFenced properties find them from the first access.
            __Build();
        }

        /// <summary>
        /// Serialization path. The false argument keeps the DataSet base from constructing a schema
        /// out of the stream, which is why the body checks for an empty Tables collection.
        /// </summary>
        protected TimeFenceDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (Tables.Count == 0)
            {
                // Tables first, data second: GetSerializationData must find the typed tables this
                // class builds, so the incoming content lands in them.
                __Build();
                GetSerializationData(info, context);
            }
        }

        private void __Build()
        {
            // The detail table is registered as TimeFenceD, although its class and property are
            // spelled TimeFenced. TfId, the column both tables declare, is passed to the builder
            // alongside the two table names.
            MpsDataSetBuilder.Build(this, new DataTable[] { new TimeFenceDataTable(), new TimeFencedDataTable() }, "TimeFence", "TimeFenceD", "TfId");
        }

        public TimeFenceDataTable TimeFence
        {
            get { return (TimeFenceDataTable)Tables["TimeFence"]; }
        }

        public TimeFencedDataTable TimeFenced
        {
            // The lookup string is TimeFenceD, the name set in the TimeFencedDataTable
            // constructor, not the property name. Null comes back if no table of that name is
            // present.
            get { return (TimeFencedDataTable)Tables["TimeFenceD"]; }
        }

        [Serializable]
        public class TimeFenceDataTable : MpsDataTable<TimeFenceRow>
        {
            /// <summary>
            /// Twelve name/type pairs follow the table name and TfId. Each name string must match
            /// the one used by the corresponding TimeFenceRow property.
            /// </summary>
            public TimeFenceDataTable()
                : base("TimeFence", "TfId",
                    "TfId", typeof(int),
                    "TfCode", typeof(string),
                    "Description", typeof(string),
                    "CreateDate", typeof(DateTime),
                    "CreateTime", typeof(DateTime),
                    "CreateUser", typeof(string),
                    "ModifyDate", typeof(DateTime),
                    "ModifyTime", typeof(DateTime),
                    "ModifyUser", typeof(string),
                    "UpdCount", typeof(int),
                    "Ufts", typeof(byte[]),
                    "VTid", typeof(int))
            {
            }

            protected TimeFenceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TimeFenceRow NewTimeFenceRow()
            {
                // The new row is detached: it has the table's columns but is not in Rows until
                // AddTimeFenceRow is called.
                return (TimeFenceRow)NewRow();
            }

            public void AddTimeFenceRow(TimeFenceRow row)
            {
                // Rows.Add throws ArgumentException if the row is already in a table.
                Rows.Add(row);
            }
        }

        public class TimeFenceRow : MpsDataRow
        {
            /// <summary>
            /// Internal constructor; rows come from the table through a DataRowBuilder.
            /// </summary>
            internal TimeFenceRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int TfId
            {
                // Getters read through _Get<T> by column name. Setters write through the DataRow
                // indexer, which rejects a value it cannot convert to the declared column type.
                get { return _Get<int>("TfId"); }
                set { this["TfId"] = value; }
            }

            public string TfCode
            {
                get { return _Get<string>("TfCode"); }
                set { this["TfCode"] = value; }
            }

            public string Description
            {
                get { return _Get<string>("Description"); }
                set { this["Description"] = value; }
            }

            public bool IsDescriptionNull()
            {
                // DataRow.IsNull reports DBNull. In the head row only Description, CreateTime,
                // ModifyTime and Ufts offer this check.
                return IsNull("Description");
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

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public int VTid
            {
                get { return _Get<int>("VTid"); }
                set { this["VTid"] = value; }
            }
        }

        [Serializable]
        public class TimeFencedDataTable : MpsDataTable<TimeFencedRow>
        {
            /// <summary>
            /// Six name/type pairs. DemOrgType is a byte, Days a short, and TfId repeats the head
            /// table's column name.
            /// </summary>
            public TimeFencedDataTable()
                : base("TimeFenceD", "TfDId",
                    "TfDId", typeof(int),
                    "TfId", typeof(int),
                    "SortSeq", typeof(int),
                    "DemOrgType", typeof(byte),
                    "Days", typeof(short),
                    "Ufts", typeof(byte[]))
            {
            }

            protected TimeFencedDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TimeFencedRow NewTimeFencedRow()
            {
                // Same as for the head table: a detached row until AddTimeFencedRow adds it.
                return (TimeFencedRow)NewRow();
            }

            public void AddTimeFencedRow(TimeFencedRow row)
            {
                // Throws ArgumentException for a row that already belongs to a table.
                Rows.Add(row);
            }
        }

        public class TimeFencedRow : MpsDataRow
        {
            internal TimeFencedRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int TfDId
            {
                get { return _Get<int>("TfDId"); }
                set { this["TfDId"] = value; }
            }

            public int TfId
            {
                get { return _Get<int>("TfId"); }
                set { this["TfId"] = value; }
            }

            public int SortSeq
            {
                get { return _Get<int>("SortSeq"); }
                set { this["SortSeq"] = value; }
            }

            public byte DemOrgType
            {
                get { return _Get<byte>("DemOrgType"); }
                set { this["DemOrgType"] = value; }
            }

            public bool IsDemOrgTypeNull()
            {
                // In this row DemOrgType, Days and Ufts each have a null check; TfDId, TfId and
                // SortSeq have none.
                return IsNull("DemOrgType");
            }

            public short Days
            {
                get { return _Get<short>("Days"); }
                set { this["Days"] = value; }
            }

            public bool IsDaysNull()
            {
                return IsNull("Days");
            }

            public byte[] Ufts
            {
                get { return _Get<byte[]>("Ufts"); }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }
        }
    }
}
