// TimeBucketDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Time buckets: TimeBucket heads, TimeBucketD details (mps_timebucket, mps_timebucketd).</summary>
    public partial class TimeBucketDs
    {
        /// <summary>
        /// Builds the tables through __Build as soon as the DataSet is created. A new instance
        /// therefore already holds its typed head and detail tables before any caller reads the
        /// TimeBucket or TimeBucketD properties.
        /// </summary>
        public TimeBucketDs()
        {
            __Build();
        }

        /// <summary>
        /// Deserialization constructor. Passing false tells the DataSet base not to build a schema
        /// from the serialized data, which leaves Tables empty so the typed tables can be created
        /// here first.
        /// </summary>
        protected TimeBucketDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // Both steps run only while no table exists yet, so the head and detail tables are
            // never added a second time.
            if (Tables.Count == 0)
            {
                // Order matters: the typed tables must exist before GetSerializationData runs, so
                // the serialized content is read into these typed tables.
                __Build();
                GetSerializationData(info, context);
            }
        }

        private void __Build()
        {
            // Passes the two typed tables with the head table name, the detail table name and
            // TbId, the column both tables declare. These strings must stay equal to the names set
            // in each table constructor, because the typed properties below look the tables up by
            // the same strings.
            MpsDataSetBuilder.Build(this, new DataTable[] { new TimeBucketDataTable(), new TimeBucketDDataTable() }, "TimeBucket", "TimeBucketD", "TbId");
        }

        public TimeBucketDataTable TimeBucket
        {
            // DataTableCollection returns null for an unknown name, so this yields null if no
            // table called TimeBucket was added. If a table of that name has another class, the
            // cast throws InvalidCastException.
            get { return (TimeBucketDataTable)Tables["TimeBucket"]; }
        }

        public TimeBucketDDataTable TimeBucketD
        {
            get { return (TimeBucketDDataTable)Tables["TimeBucketD"]; }
        }

        [Serializable]
        public class TimeBucketDataTable : MpsDataTable<TimeBucketRow>
        {
            /// <summary>
            /// After the table name and TbId, the arguments alternate column name and CLR type,
            /// giving twelve columns. TimeBucketRow reads and writes each column by these same
            /// strings, so renaming or retyping a column here needs the matching change in the row
            /// class.
            /// </summary>
            public TimeBucketDataTable()
                : base("TimeBucket", "TbId",
                    "TbId", typeof(int),
                    "TbCode", typeof(string),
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

            protected TimeBucketDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// NewRow returns a detached row with this table's columns. It is not part of Rows
            /// until it is passed to AddTimeBucketRow.
            /// </summary>
            public TimeBucketRow NewTimeBucketRow()
            {
                return (TimeBucketRow)NewRow();
            }

            public void AddTimeBucketRow(TimeBucketRow row)
            {
                // Rows.Add throws ArgumentException when the row already belongs to this or
                // another table, so a row from NewTimeBucketRow can be added only once.
                Rows.Add(row);
            }
        }

        public class TimeBucketRow : MpsDataRow
        {
            /// <summary>
            /// Internal, so callers cannot build rows directly; a row is made from a DataRowBuilder
            /// supplied by its table.
            /// </summary>
            internal TimeBucketRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int TbId
            {
                // Every property in this row has the same shape. The getter reads by column name
                // through _Get<T>, with T equal to the type declared in the table constructor. The
                // setter stores through the DataRow indexer, which throws ArgumentException for a
                // value it cannot convert to the column type.
                get { return _Get<int>("TbId"); }
                set { this["TbId"] = value; }
            }

            public string TbCode
            {
                get { return _Get<string>("TbCode"); }
                set { this["TbCode"] = value; }
            }

            public string Description
            {
                get { return _Get<string>("Description"); }
                set { this["Description"] = value; }
            }

            public bool IsDescriptionNull()
            {
                // Uses DataRow.IsNull, which is true when the column holds DBNull. In this row
                // only Description, CreateTime, ModifyTime and Ufts have such a check.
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
        public class TimeBucketDDataTable : MpsDataTable<TimeBucketDRow>
        {
            public TimeBucketDDataTable()
                : base("TimeBucketD", "TbDId",
                    "TbDId", typeof(int),
                    "TbId", typeof(int),
                    "SortSeq", typeof(int),
                    "TbType", typeof(byte),
                    "Days", typeof(short),
                    "StartLoc", typeof(short),
                    "Ufts", typeof(byte[]))
            {
            }

            protected TimeBucketDDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TimeBucketDRow NewTimeBucketDRow()
            {
                return (TimeBucketDRow)NewRow();
            }

            public void AddTimeBucketDRow(TimeBucketDRow row)
            {
                Rows.Add(row);
            }
        }

        public class TimeBucketDRow : MpsDataRow
        {
            internal TimeBucketDRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int TbDId
            {
                get { return _Get<int>("TbDId"); }
                set { this["TbDId"] = value; }
            }

            public int TbId
            {
                get { return _Get<int>("TbId"); }
                set { this["TbId"] = value; }
            }

            public int SortSeq
            {
                get { return _Get<int>("SortSeq"); }
                set { this["SortSeq"] = value; }
            }

            public byte TbType
            {
                // TbType, Days and StartLoc use byte and short, the types the table constructor
                // declares for them, so _Get<T> and the setter match the stored values. A byte
                // holds 0 to 255 and a short holds -32768 to 32767.
                get { return _Get<byte>("TbType"); }
                set { this["TbType"] = value; }
            }

            public short Days
            {
                get { return _Get<short>("Days"); }
                set { this["Days"] = value; }
            }

            public short StartLoc
            {
                get { return _Get<short>("StartLoc"); }
                set { this["StartLoc"] = value; }
            }

            public byte[] Ufts
            {
                get { return _Get<byte[]>("Ufts"); }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                // Ufts is the only column of the detail row with a null check.
                return IsNull("Ufts");
            }
        }
    }
}
