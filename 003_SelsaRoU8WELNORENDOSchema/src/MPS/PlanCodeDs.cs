// PlanCodeDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Plan codes (mps_plancode).</summary>
    public partial class PlanCodeDs
    {
        /// <summary>
        /// Builds the single PlanCode table, empty, with its PlanCodeId key counting down from -1.
        /// </summary>
        public PlanCodeDs()
        {
            __Build();
        }

        /// <summary>
        /// Passing false to the base constructor keeps it from rebuilding the schema out of info,
        /// so the set starts with no tables.
        /// </summary>
        protected PlanCodeDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // Tables are added only when none exist yet, because Tables.Add would reject a second
            // table named PlanCode.
            if (Tables.Count == 0)
            {
                __Build();
                // This must come after __Build, because it loads the streamed rows into the tables
                // __Build has just made.
                GetSerializationData(info, context);
            }
        }

        /// <summary>
        /// Both constructors share this, so a new set and a deserialized one get the same table and
        /// key setup.
        /// </summary>
        private void __Build()
        {
            MpsDataSetBuilder.Build(this, new DataTable[] { new PlanCodeDataTable() });
        }

        /// <summary>
        /// The table is looked up by name on each read, and the result is null if the set holds no
        /// table named PlanCode.
        /// </summary>
        public PlanCodeDataTable PlanCode
        {
            get { return (PlanCodeDataTable)Tables["PlanCode"]; }
        }

        [Serializable]
        public class PlanCodeDataTable : MpsDataTable<PlanCodeRow>
        {
            /// <summary>
            /// PlanCodeId is the primary key with the -1 step, so new rows get -1, -2 and so on
            /// unless a value is written. Two rows with the same PlanCodeId cannot both be in the
            /// table.
            /// </summary>
            public PlanCodeDataTable()
                : base("PlanCode", "PlanCodeId",
                    "PlanCodeId", typeof(int),
                    "PlanCode", typeof(string),
                    "Description", typeof(string),
                    "PlanType", typeof(byte),
                    "DefPlanFlag", typeof(bool),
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

            protected PlanCodeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// PlanCodeRow. The row stays detached, with unset columns at DBNull, until
            /// AddPlanCodeRow.
            /// </summary>
            public PlanCodeRow NewPlanCodeRow()
            {
                return (PlanCodeRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table, or if its PlanCodeId is
            /// already present (ConstraintException).
            /// </summary>
            public void AddPlanCodeRow(PlanCodeRow row)
            {
                Rows.Add(row);
            }
        }

        public class PlanCodeRow : MpsDataRow
        {
            internal PlanCodeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Like every getter in this row, this goes through _Get and throws
            /// StrongTypingException on DBNull. The key column cannot be DBNull once the row is in
            /// the table.
            /// </summary>
            public int PlanCodeId
            {
                get { return _Get<int>("PlanCodeId"); }
                set { this["PlanCodeId"] = value; }
            }

            public string PlanCode
            {
                get { return _Get<string>("PlanCode"); }
                set { this["PlanCode"] = value; }
            }

            /// <summary>
            /// Check IsDescriptionNull first, because the getter throws on DBNull rather than
            /// returning null.
            /// </summary>
            public string Description
            {
                get { return _Get<string>("Description"); }
                set { this["Description"] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }

            public byte PlanType
            {
                get { return _Get<byte>("PlanType"); }
                set { this["PlanType"] = value; }
            }

            public bool DefPlanFlag
            {
                get { return _Get<bool>("DefPlanFlag"); }
                set { this["DefPlanFlag"] = value; }
            }

            /// <summary>
            /// Only Description, CreateTime, ModifyTime and Ufts have an IsXNull method.
            /// CreateDate, ModifyDate, CreateUser, ModifyUser, PlanType, DefPlanFlag and UpdCount
            /// all throw on DBNull, with IsNull and the column name as the only test.
            /// </summary>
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

            /// <summary>
            /// The unboxing in _Get needs the stored value to be a byte[]. IsUftsNull tells whether
            /// this getter will throw.
            /// </summary>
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
