// ScheduleDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Supply and demand schedule lines of a plan (mps_schedule, mps_schedulebak).</summary>
    public partial class ScheduleDs
    {
        /// <summary>
        /// Builds the one Schedule table, keyed on SchId, for a new and empty set.
        /// </summary>
        public ScheduleDs()
        {
            __Build();
        }

        /// <summary>
        /// This runs when the set is deserialized. With false, the base leaves the schema unread,
        /// so the table comes from __Build and its rows from GetSerializationData.
        /// </summary>
        protected ScheduleDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // The Schedule table has to exist before GetSerializationData loads rows into it. The
            // Tables.Count check keeps __Build from adding a second Schedule table, whose
            // duplicate name Tables.Add would reject.
            if (Tables.Count == 0)
            {
                __Build();
                GetSerializationData(info, context);
            }
        }

        /// <summary>
        /// There is one table and no relation triples, so Schedule rows link to nothing else inside
        /// this set.
        /// </summary>
        private void __Build()
        {
            MpsDataSetBuilder.Build(this, new DataTable[] { new ScheduleDataTable() });
        }

        /// <summary>
        /// The table is looked up by name on every read, and the result is null when the set has no
        /// table named Schedule.
        /// </summary>
        public ScheduleDataTable Schedule
        {
            get { return (ScheduleDataTable)Tables["Schedule"]; }
        }

        [Serializable]
        public class ScheduleDataTable : MpsDataTable<ScheduleRow>
        {
            /// <summary>
            /// There are 32 columns, given as name, type pairs after the table name and key. SchId
            /// is the primary key, counting -1, -2 and so on for new rows. SoDId is a string while
            /// RefDocDId is an int, so the two ids are not interchangeable.
            /// </summary>
            public ScheduleDataTable()
                : base("Schedule", "SchId",
                    "SchId", typeof(int),
                    "MpsFlag", typeof(byte),
                    "PartId", typeof(int),
                    "DemDate", typeof(DateTime),
                    "DemType", typeof(byte),
                    "SoType", typeof(byte),
                    "SoDId", typeof(string),
                    "SoCode", typeof(string),
                    "SoSeq", typeof(int),
                    "RefDocDId", typeof(int),
                    "RushFlag", typeof(bool),
                    "RefDocCode", typeof(string),
                    "RefDocSeq", typeof(int),
                    "AuditDate", typeof(DateTime),
                    "EndDate", typeof(DateTime),
                    "DocQty", typeof(decimal),
                    "BalQty", typeof(decimal),
                    "RscQty", typeof(decimal),
                    "RscDate", typeof(DateTime),
                    "RlsQty", typeof(decimal),
                    "NetQty", typeof(decimal),
                    "LUCD", typeof(DateTime),
                    "LUSD", typeof(DateTime),
                    "ReplaceRelFlag", typeof(byte),
                    "ManualFlag", typeof(bool),
                    "ExternalFlag", typeof(bool),
                    "InvAttr", typeof(int),
                    "iRounded", typeof(int),
                    "iMerge", typeof(bool),
                    "VarBase", typeof(decimal),
                    "IsRem", typeof(bool),
                    "IsMom", typeof(bool))
            {
            }

            /// <summary>
            /// The table is restored through DataTable's serialization constructor, so its schema
            /// comes from the stored state rather than from the pairs above.
            /// </summary>
            protected ScheduleDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// The cast holds because GetRowType and NewRowFromBuilder make every row of this table
            /// a ScheduleRow. The row stays detached until AddScheduleRow.
            /// </summary>
            public ScheduleRow NewScheduleRow()
            {
                return (ScheduleRow)NewRow();
            }

            /// <summary>
            /// A row whose SchId is already in the table raises ConstraintException, and a row that
            /// already belongs to a table raises ArgumentException.
            /// </summary>
            public void AddScheduleRow(ScheduleRow row)
            {
                Rows.Add(row);
            }
        }

        public class ScheduleRow : MpsDataRow
        {
            internal ScheduleRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// SchId, MpsFlag and PartId have no IsXNull method. The key keeps SchId non-null once
            /// the row is added, while MpsFlag and PartId throw StrongTypingException if read
            /// before being set.
            /// </summary>
            public int SchId
            {
                get { return _Get<int>("SchId"); }
                set { this["SchId"] = value; }
            }

            public byte MpsFlag
            {
                get { return _Get<byte>("MpsFlag"); }
                set { this["MpsFlag"] = value; }
            }

            public int PartId
            {
                get { return _Get<int>("PartId"); }
                set { this["PartId"] = value; }
            }

            /// <summary>
            /// DemDate may be DBNull, so check IsDemDateNull first, since the getter throws instead
            /// of returning DateTime.MinValue.
            /// </summary>
            public DateTime DemDate
            {
                get { return _Get<DateTime>("DemDate"); }
                set { this["DemDate"] = value; }
            }

            public bool IsDemDateNull()
            {
                return IsNull("DemDate");
            }

            /// <summary>
            /// DemType and SoType are bytes with no null check, so these properties only take
            /// values from 0 to 255, and an unset value throws on read.
            /// </summary>
            public byte DemType
            {
                get { return _Get<byte>("DemType"); }
                set { this["DemType"] = value; }
            }

            public byte SoType
            {
                get { return _Get<byte>("SoType"); }
                set { this["SoType"] = value; }
            }

            /// <summary>
            /// SoDId is a string column without an IsXNull method, so an unset SoDId throws
            /// StrongTypingException here, unlike the null-returning getters of NetDemandRow.
            /// </summary>
            public string SoDId
            {
                get { return _Get<string>("SoDId"); }
                set { this["SoDId"] = value; }
            }

            public string SoCode
            {
                get { return _Get<string>("SoCode"); }
                set { this["SoCode"] = value; }
            }

            public bool IsSoCodeNull()
            {
                return IsNull("SoCode");
            }

            /// <summary>
            /// SoSeq and RefDocSeq are nullable ints, and DBNull throws here rather than reading as
            /// 0.
            /// </summary>
            public int SoSeq
            {
                get { return _Get<int>("SoSeq"); }
                set { this["SoSeq"] = value; }
            }

            public bool IsSoSeqNull()
            {
                return IsNull("SoSeq");
            }

            /// <summary>
            /// RefDocDId is an int, while SoDId above is a string, so the two ids cannot be copied
            /// one to the other without conversion.
            /// </summary>
            public int RefDocDId
            {
                get { return _Get<int>("RefDocDId"); }
                set { this["RefDocDId"] = value; }
            }

            public bool IsRefDocDIdNull()
            {
                return IsNull("RefDocDId");
            }

            /// <summary>
            /// RushFlag has no null check, so an unset flag throws rather than reading as false.
            /// </summary>
            public bool RushFlag
            {
                get { return _Get<bool>("RushFlag"); }
                set { this["RushFlag"] = value; }
            }

            public string RefDocCode
            {
                get { return _Get<string>("RefDocCode"); }
                set { this["RefDocCode"] = value; }
            }

            public bool IsRefDocCodeNull()
            {
                return IsNull("RefDocCode");
            }

            public int RefDocSeq
            {
                get { return _Get<int>("RefDocSeq"); }
                set { this["RefDocSeq"] = value; }
            }

            public bool IsRefDocSeqNull()
            {
                return IsNull("RefDocSeq");
            }

            /// <summary>
            /// AuditDate, EndDate and RscDate are nullable DateTime columns, each with its own
            /// check.
            /// </summary>
            public DateTime AuditDate
            {
                get { return _Get<DateTime>("AuditDate"); }
                set { this["AuditDate"] = value; }
            }

            public bool IsAuditDateNull()
            {
                return IsNull("AuditDate");
            }

            public DateTime EndDate
            {
                get { return _Get<DateTime>("EndDate"); }
                set { this["EndDate"] = value; }
            }

            public bool IsEndDateNull()
            {
                return IsNull("EndDate");
            }

            /// <summary>
            /// DocQty, BalQty, RscQty, RlsQty and NetQty are decimal columns without IsXNull
            /// methods. Each must be set before it is read, because DBNull throws, and nothing in
            /// this row computes one from another.
            /// </summary>
            public decimal DocQty
            {
                get { return _Get<decimal>("DocQty"); }
                set { this["DocQty"] = value; }
            }

            public decimal BalQty
            {
                get { return _Get<decimal>("BalQty"); }
                set { this["BalQty"] = value; }
            }

            public decimal RscQty
            {
                get { return _Get<decimal>("RscQty"); }
                set { this["RscQty"] = value; }
            }

            public DateTime RscDate
            {
                get { return _Get<DateTime>("RscDate"); }
                set { this["RscDate"] = value; }
            }

            public bool IsRscDateNull()
            {
                return IsNull("RscDate");
            }

            public decimal RlsQty
            {
                get { return _Get<decimal>("RlsQty"); }
                set { this["RlsQty"] = value; }
            }

            public decimal NetQty
            {
                get { return _Get<decimal>("NetQty"); }
                set { this["NetQty"] = value; }
            }

            /// <summary>
            /// LUCD and LUSD are nullable DateTime columns, each with its own check.
            /// </summary>
            public DateTime LUCD
            {
                get { return _Get<DateTime>("LUCD"); }
                set { this["LUCD"] = value; }
            }

            public bool IsLUCDNull()
            {
                return IsNull("LUCD");
            }

            public DateTime LUSD
            {
                get { return _Get<DateTime>("LUSD"); }
                set { this["LUSD"] = value; }
            }

            public bool IsLUSDNull()
            {
                return IsNull("LUSD");
            }

            /// <summary>
            /// ReplaceRelFlag is a nullable byte, not a bool like ManualFlag and ExternalFlag
            /// below.
            /// </summary>
            public byte ReplaceRelFlag
            {
                get { return _Get<byte>("ReplaceRelFlag"); }
                set { this["ReplaceRelFlag"] = value; }
            }

            public bool IsReplaceRelFlagNull()
            {
                return IsNull("ReplaceRelFlag");
            }

            /// <summary>
            /// ManualFlag and ExternalFlag are nullable bools, and DBNull throws here rather than
            /// reading as false.
            /// </summary>
            public bool ManualFlag
            {
                get { return _Get<bool>("ManualFlag"); }
                set { this["ManualFlag"] = value; }
            }

            public bool IsManualFlagNull()
            {
                return IsNull("ManualFlag");
            }

            public bool ExternalFlag
            {
                get { return _Get<bool>("ExternalFlag"); }
                set { this["ExternalFlag"] = value; }
            }

            public bool IsExternalFlagNull()
            {
                return IsNull("ExternalFlag");
            }

            /// <summary>
            /// InvAttr is a nullable int, and reading it as DBNull throws.
            /// </summary>
            public int InvAttr
            {
                get { return _Get<int>("InvAttr"); }
                set { this["InvAttr"] = value; }
            }

            public bool IsInvAttrNull()
            {
                return IsNull("InvAttr");
            }

            /// <summary>
            /// iRounded is an int and iMerge is a bool, both nullable, with checks named
            /// IsiRoundedNull and IsiMergeNull.
            /// </summary>
            public int iRounded
            {
                get { return _Get<int>("iRounded"); }
                set { this["iRounded"] = value; }
            }

            public bool IsiRoundedNull()
            {
                return IsNull("iRounded");
            }

            public bool iMerge
            {
                get { return _Get<bool>("iMerge"); }
                set { this["iMerge"] = value; }
            }

            public bool IsiMergeNull()
            {
                return IsNull("iMerge");
            }

            /// <summary>
            /// VarBase is a nullable decimal, and IsVarBaseNull tells whether this getter will
            /// throw.
            /// </summary>
            public decimal VarBase
            {
                get { return _Get<decimal>("VarBase"); }
                set { this["VarBase"] = value; }
            }

            public bool IsVarBaseNull()
            {
                return IsNull("VarBase");
            }

            public bool IsRem
            {
                get { return _Get<bool>("IsRem"); }
                set { this["IsRem"] = value; }
            }

            /// <summary>
            /// The check for the IsRem column is named IsIsRemNull, following the same
            /// Is-column-Null pattern as the other checks. IsIsMomNull below does the same for
            /// IsMom.
            /// </summary>
            public bool IsIsRemNull()
            {
                return IsNull("IsRem");
            }

            /// <summary>
            /// IsMom is a nullable bool, and DBNull throws here rather than reading as false.
            /// </summary>
            public bool IsMom
            {
                get { return _Get<bool>("IsMom"); }
                set { this["IsMom"] = value; }
            }

            public bool IsIsMomNull()
            {
                return IsNull("IsMom");
            }
        }
    }
}
