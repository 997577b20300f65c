// ATPRuleDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>ATP rules (mps_atp).</summary>
    public partial class ATPRuleDs
    {
        /// <summary>
        /// Builds the single ATPRule table at construction, so the ATPRule property returns a ready
        /// table on a fresh instance without any further setup call.
        /// </summary>
        public ATPRuleDs()
        {
            __Build();
        }

        /// <summary>
        /// Deserialization path: passing false tells the DataSet base not to restore the schema
        /// from the stream, so the typed table has to be created here before GetSerializationData
        /// can load the serialized rows into it.
        /// </summary>
        protected ATPRuleDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // The build runs only when the base left the table collection empty; if tables are
            // already present, neither the build nor the data load happens here.
            if (Tables.Count == 0)
            {
                __Build();
                // Must follow __Build, because the serialized content is read into the ATPRule
                // table that the build has just created.
                GetSerializationData(info, context);
            }
        }

        /// <summary>
        /// Shared by both constructors so the two paths produce the same table layout; the work of
        /// attaching the table to this DataSet is done by MpsDataSetBuilder.Build.
        /// </summary>
        private void __Build()
        {
            MpsDataSetBuilder.Build(this, new DataTable[] { new ATPRuleDataTable() });
        }

        public ATPRuleDataTable ATPRule
        {
            // Looks the table up by name on every read, so the key must match the name given first
            // to the ATPRuleDataTable constructor; a failed lookup yields null, which passes
            // through the cast unchanged.
            get { return (ATPRuleDataTable)Tables["ATPRule"]; }
        }

        [Serializable]
        public class ATPRuleDataTable : MpsDataTable<ATPRuleRow>
        {
            /// <summary>
            /// The base arguments are the table name, then ATPId, then column names and types in
            /// pairs; each row property below reads and writes by these exact strings, so renaming
            /// a column here means renaming the string in its property too.
            /// </summary>
            public ATPRuleDataTable()
                : base("ATPRule", "ATPId",
                    "ATPId", typeof(int),
                    "ATPCode", typeof(string),
                    "Description", typeof(string),
                    "OverDemandDays", typeof(int),
                    "OverSupplyDays", typeof(int),
                    "InfiniteSupplyDays", typeof(int),
                    "DemandFlag", typeof(int),
                    "SupplyFlag", typeof(int),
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
            /// Serialization constructor for the table itself, which hands the stream straight to
            /// the generic base.
            /// </summary>
            protected ATPRuleDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public ATPRuleRow NewATPRuleRow()
            {
                // NewRow returns a detached row shaped by this table's columns; the cast succeeds
                // only if the generic base builds ATPRuleRow instances, and the row stays outside
                // Rows until AddATPRuleRow is called.
                return (ATPRuleRow)NewRow();
            }

            public void AddATPRuleRow(ATPRuleRow row)
            {
                // DataRowCollection.Add throws for a row that already belongs to a table and
                // enforces the table's constraints, so a failed add never leaves a partial entry.
                Rows.Add(row);
            }
        }

        public class ATPRuleRow : MpsDataRow
        {
            /// <summary>
            /// Internal because rows are made only from a DataRowBuilder that the table supplies;
            /// outside code obtains rows through NewATPRuleRow.
            /// </summary>
            internal ATPRuleRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ATPId
            {
                // Getters read through the base _Get helper by column name, while setters write
                // straight through the DataRow indexer.
                get { return _Get<int>("ATPId"); }
                set { this["ATPId"] = value; }
            }

            public string ATPCode
            {
                get { return _Get<string>("ATPCode"); }
                set { this["ATPCode"] = value; }
            }

            public string Description
            {
                get { return _Get<string>("Description"); }
                set { this["Description"] = value; }
            }

            /// <summary>
            /// True when Description holds DBNull; test this before reading the typed property
            /// wherever the column may be empty.
            /// </summary>
            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }

            public int OverDemandDays
            {
                get { return _Get<int>("OverDemandDays"); }
                set { this["OverDemandDays"] = value; }
            }

            public int OverSupplyDays
            {
                get { return _Get<int>("OverSupplyDays"); }
                set { this["OverSupplyDays"] = value; }
            }

            public int InfiniteSupplyDays
            {
                get { return _Get<int>("InfiniteSupplyDays"); }
                set { this["InfiniteSupplyDays"] = value; }
            }

            public int DemandFlag
            {
                get { return _Get<int>("DemandFlag"); }
                set { this["DemandFlag"] = value; }
            }

            /// <summary>
            /// The int property cannot express a missing DemandFlag, so this DBNull test is the way
            /// to tell an absent value apart.
            /// </summary>
            public bool IsDemandFlagNull()
            {
                return IsNull("DemandFlag");
            }

            public int SupplyFlag
            {
                get { return _Get<int>("SupplyFlag"); }
                set { this["SupplyFlag"] = value; }
            }

            public bool IsSupplyFlagNull()
            {
                return IsNull("SupplyFlag");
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
                // Reports DBNull in the byte-array Ufts column, which the getter itself cannot
                // distinguish from a value.
                return IsNull("Ufts");
            }
        }
    }
}
