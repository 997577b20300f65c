// PlanProjectDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Plan projects (mps_planproject).</summary>
    public partial class PlanProjectDs
    {
        /// <summary>
        /// Gives a new set its one PlanProject table, empty and keyed on ProjectId.
        /// </summary>
        public PlanProjectDs()
        {
            __Build();
        }

        /// <summary>
        /// The false argument keeps the base from rebuilding the schema out of info, which leaves
        /// Tables empty for the check below.
        /// </summary>
        protected PlanProjectDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // When no tables exist yet, __Build runs before GetSerializationData so that the
            // streamed rows have a PlanProject table to load into. When tables are already
            // present, __Build is skipped, since a second PlanProject table would be a duplicate
            // name that Tables.Add rejects.
            if (Tables.Count == 0)
            {
                __Build();
                GetSerializationData(info, context);
            }
        }

        /// <summary>
        /// This passes a fresh PlanProjectDataTable to MpsDataSetBuilder.Build with no relation
        /// triples, so the set gets one table and no relations.
        /// </summary>
        private void __Build()
        {
            MpsDataSetBuilder.Build(this, new DataTable[] { new PlanProjectDataTable() });
        }

        /// <summary>
        /// The table is found by name on each read, and a set without a table of that name yields
        /// null.
        /// </summary>
        public PlanProjectDataTable PlanProject
        {
            get { return (PlanProjectDataTable)Tables["PlanProject"]; }
        }

        [Serializable]
        public class PlanProjectDataTable : MpsDataTable<PlanProjectRow>
        {
            /// <summary>
            /// The arguments after the key name are name, type pairs, 45 columns in all, so the
            /// list must have an even length. An odd length would send columns[i + 1] past the end
            /// and throw IndexOutOfRangeException. ProjectId is the primary key, and its countdown
            /// gives the first two new rows -1 and -2 unless values are written.
            /// </summary>
            public PlanProjectDataTable()
                : base("PlanProject", "ProjectId",
                    "ProjectId", typeof(int),
                    "DSType", typeof(int),
                    "ActiveFlag", typeof(bool),
                    "PlanCodeId", typeof(int),
                    "PeggingFlag", typeof(bool),
                    "AnchorDate", typeof(DateTime),
                    "EndDate", typeof(DateTime),
                    "TbId", typeof(int),
                    "TfId", typeof(int),
                    "FVersionId", typeof(int),
                    "PastDuePeriod", typeof(int),
                    "PlanPeriod", typeof(int),
                    "ReplaceFlag", typeof(bool),
                    "CreateDate", typeof(DateTime),
                    "CreateUser", typeof(string),
                    "ModifyDate", typeof(DateTime),
                    "ModifyUser", typeof(string),
                    "VTid", typeof(int),
                    "Define1", typeof(string),
                    "Define2", typeof(string),
                    "Define3", typeof(string),
                    "Define4", typeof(DateTime),
                    "Define5", typeof(int),
                    "Define6", typeof(DateTime),
                    "Define7", typeof(double),
                    "Define8", typeof(string),
                    "Define9", typeof(string),
                    "Define10", typeof(string),
                    "Define11", typeof(string),
                    "Define12", typeof(string),
                    "Define13", typeof(string),
                    "Define14", typeof(string),
                    "Define15", typeof(int),
                    "Define16", typeof(double),
                    "ReasonCode", typeof(string),
                    "UpdCount", typeof(int),
                    "MpsProjectId", typeof(int),
                    "MrpProjectId", typeof(int),
                    "ProcDate", typeof(DateTime),
                    "SubstituteFlag", typeof(bool),
                    "DefActiveFlag", typeof(bool),
                    "TFPrioty", typeof(byte),
                    "OpeningStock", typeof(byte),
                    "PastDueProc", typeof(bool),
                    "ShpConsmpFlag", typeof(bool))
            {
            }

            /// <summary>
            /// The table is restored through DataTable's own serialization constructor, which takes
            /// its columns from the stored state rather than from the pairs above.
            /// </summary>
            protected PlanProjectDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// The cast cannot fail, because GetRowType and NewRowFromBuilder make every row here a
            /// PlanProjectRow. The row stays outside the table until AddPlanProjectRow.
            /// </summary>
            public PlanProjectRow NewPlanProjectRow()
            {
                return (PlanProjectRow)NewRow();
            }

            /// <summary>
            /// Adding enforces the ProjectId key, so a second row with an existing ProjectId raises
            /// ConstraintException. Adding a row that already belongs to a table raises
            /// ArgumentException.
            /// </summary>
            public void AddPlanProjectRow(PlanProjectRow row)
            {
                Rows.Add(row);
            }
        }

        public class PlanProjectRow : MpsDataRow
        {
            internal PlanProjectRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Once the row is in the table this is never DBNull, because a primary key column
            /// disallows it. Writing a value replaces the countdown number.
            /// </summary>
            public int ProjectId
            {
                get { return _Get<int>("ProjectId"); }
                set { this["ProjectId"] = value; }
            }

            /// <summary>
            /// DSType, like every column here that has an IsXNull method, may hold DBNull. Test
            /// first, because the getter throws StrongTypingException instead of returning a
            /// default.
            /// </summary>
            public int DSType
            {
                get { return _Get<int>("DSType"); }
                set { this["DSType"] = value; }
            }

            public bool IsDSTypeNull()
            {
                return IsNull("DSType");
            }

            /// <summary>
            /// ActiveFlag has no IsActiveFlagNull method, yet the column accepts DBNull like every
            /// non-key column. Reading it on a row where it was never set throws, so
            /// IsNull("ActiveFlag") is the test to use.
            /// </summary>
            public bool ActiveFlag
            {
                get { return _Get<bool>("ActiveFlag"); }
                set { this["ActiveFlag"] = value; }
            }

            /// <summary>
            /// This is a plain int column. The set builds no relation or constraint on it, so a
            /// value need not match any PlanCodeDs key.
            /// </summary>
            public int PlanCodeId
            {
                get { return _Get<int>("PlanCodeId"); }
                set { this["PlanCodeId"] = value; }
            }

            public bool IsPlanCodeIdNull()
            {
                return IsNull("PlanCodeId");
            }

            /// <summary>
            /// When PeggingFlag is DBNull, the getter throws rather than reading it as false.
            /// </summary>
            public bool PeggingFlag
            {
                get { return _Get<bool>("PeggingFlag"); }
                set { this["PeggingFlag"] = value; }
            }

            public bool IsPeggingFlagNull()
            {
                return IsNull("PeggingFlag");
            }

            /// <summary>
            /// AnchorDate and EndDate are separate nullable DateTime columns, and nothing in this
            /// row orders one against the other.
            /// </summary>
            public DateTime AnchorDate
            {
                get { return _Get<DateTime>("AnchorDate"); }
                set { this["AnchorDate"] = value; }
            }

            public bool IsAnchorDateNull()
            {
                return IsNull("AnchorDate");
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
            /// TbId, TfId and FVersionId are plain int columns with no relation in this set, and
            /// each is nullable with its own check.
            /// </summary>
            public int TbId
            {
                get { return _Get<int>("TbId"); }
                set { this["TbId"] = value; }
            }

            public bool IsTbIdNull()
            {
                return IsNull("TbId");
            }

            public int TfId
            {
                get { return _Get<int>("TfId"); }
                set { this["TfId"] = value; }
            }

            public bool IsTfIdNull()
            {
                return IsNull("TfId");
            }

            public int FVersionId
            {
                get { return _Get<int>("FVersionId"); }
                set { this["FVersionId"] = value; }
            }

            public bool IsFVersionIdNull()
            {
                return IsNull("FVersionId");
            }

            /// <summary>
            /// PastDuePeriod and PlanPeriod are stored as given, with no range check here, so a
            /// negative or zero value is accepted.
            /// </summary>
            public int PastDuePeriod
            {
                get { return _Get<int>("PastDuePeriod"); }
                set { this["PastDuePeriod"] = value; }
            }

            public bool IsPastDuePeriodNull()
            {
                return IsNull("PastDuePeriod");
            }

            public int PlanPeriod
            {
                get { return _Get<int>("PlanPeriod"); }
                set { this["PlanPeriod"] = value; }
            }

            public bool IsPlanPeriodNull()
            {
                return IsNull("PlanPeriod");
            }

            public bool ReplaceFlag
            {
                get { return _Get<bool>("ReplaceFlag"); }
                set { this["ReplaceFlag"] = value; }
            }

            public bool IsReplaceFlagNull()
            {
                return IsNull("ReplaceFlag");
            }

            /// <summary>
            /// CreateDate, CreateUser, ModifyDate, ModifyUser and VTid have no IsXNull methods.
            /// Their getters throw StrongTypingException on DBNull, so a new row needs them set
            /// before they are read.
            /// </summary>
            public DateTime CreateDate
            {
                get { return _Get<DateTime>("CreateDate"); }
                set { this["CreateDate"] = value; }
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

            public string ModifyUser
            {
                get { return _Get<string>("ModifyUser"); }
                set { this["ModifyUser"] = value; }
            }

            public int VTid
            {
                get { return _Get<int>("VTid"); }
                set { this["VTid"] = value; }
            }

            /// <summary>
            /// Define1 to Define16 are not all strings: 4 and 6 are DateTime, 5 and 15 are int, 7
            /// and 16 are double, and the rest are string. Each getter unboxes to exactly its
            /// column's type.
            /// </summary>
            public string Define1
            {
                get { return _Get<string>("Define1"); }
                set { this["Define1"] = value; }
            }

            public bool IsDefine1Null()
            {
                return IsNull("Define1");
            }

            public string Define2
            {
                get { return _Get<string>("Define2"); }
                set { this["Define2"] = value; }
            }

            public bool IsDefine2Null()
            {
                return IsNull("Define2");
            }

            public string Define3
            {
                get { return _Get<string>("Define3"); }
                set { this["Define3"] = value; }
            }

            public bool IsDefine3Null()
            {
                return IsNull("Define3");
            }

            /// <summary>
            /// Define4 returns DateTime, not string like the columns beside it, and it throws on
            /// DBNull, so check IsDefine4Null first.
            /// </summary>
            public DateTime Define4
            {
                get { return _Get<DateTime>("Define4"); }
                set { this["Define4"] = value; }
            }

            public bool IsDefine4Null()
            {
                return IsNull("Define4");
            }

            /// <summary>
            /// Define5 is an int column, and a DBNull value throws here instead of reading as 0.
            /// </summary>
            public int Define5
            {
                get { return _Get<int>("Define5"); }
                set { this["Define5"] = value; }
            }

            public bool IsDefine5Null()
            {
                return IsNull("Define5");
            }

            public DateTime Define6
            {
                get { return _Get<DateTime>("Define6"); }
                set { this["Define6"] = value; }
            }

            public bool IsDefine6Null()
            {
                return IsNull("Define6");
            }

            /// <summary>
            /// Define7 is a double column, and the setter takes a double.
            /// </summary>
            public double Define7
            {
                get { return _Get<double>("Define7"); }
                set { this["Define7"] = value; }
            }

            public bool IsDefine7Null()
            {
                return IsNull("Define7");
            }

            public string Define8
            {
                get { return _Get<string>("Define8"); }
                set { this["Define8"] = value; }
            }

            public bool IsDefine8Null()
            {
                return IsNull("Define8");
            }

            public string Define9
            {
                get { return _Get<string>("Define9"); }
                set { this["Define9"] = value; }
            }

            public bool IsDefine9Null()
            {
                return IsNull("Define9");
            }

            public string Define10
            {
                get { return _Get<string>("Define10"); }
                set { this["Define10"] = value; }
            }

            public bool IsDefine10Null()
            {
                return IsNull("Define10");
            }

            public string Define11
            {
                get { return _Get<string>("Define11"); }
                set { this["Define11"] = value; }
            }

            public bool IsDefine11Null()
            {
                return IsNull("Define11");
            }

            public string Define12
            {
                get { return _Get<string>("Define12"); }
                set { this["Define12"] = value; }
            }

            public bool IsDefine12Null()
            {
                return IsNull("Define12");
            }

            public string Define13
            {
                get { return _Get<string>("Define13"); }
                set { this["Define13"] = value; }
            }

            public bool IsDefine13Null()
            {
                return IsNull("Define13");
            }

            public string Define14
            {
                get { return _Get<string>("Define14"); }
                set { this["Define14"] = value; }
            }

            public bool IsDefine14Null()
            {
                return IsNull("Define14");
            }

            /// <summary>
            /// Define15 is int like Define5, and Define16 below is double like Define7.
            /// </summary>
            public int Define15
            {
                get { return _Get<int>("Define15"); }
                set { this["Define15"] = value; }
            }

            public bool IsDefine15Null()
            {
                return IsNull("Define15");
            }

            public double Define16
            {
                get { return _Get<double>("Define16"); }
                set { this["Define16"] = value; }
            }

            public bool IsDefine16Null()
            {
                return IsNull("Define16");
            }

            /// <summary>
            /// ReasonCode and UpdCount have no null check, and both throw on DBNull.
            /// </summary>
            public string ReasonCode
            {
                get { return _Get<string>("ReasonCode"); }
                set { this["ReasonCode"] = value; }
            }

            /// <summary>
            /// This is stored as given, and nothing in this row changes it when other columns are
            /// set.
            /// </summary>
            public int UpdCount
            {
                get { return _Get<int>("UpdCount"); }
                set { this["UpdCount"] = value; }
            }

            /// <summary>
            /// MpsProjectId and MrpProjectId are ordinary int columns, not keys. Unlike ProjectId
            /// they have no countdown, and they may hold DBNull.
            /// </summary>
            public int MpsProjectId
            {
                get { return _Get<int>("MpsProjectId"); }
                set { this["MpsProjectId"] = value; }
            }

            public bool IsMpsProjectIdNull()
            {
                return IsNull("MpsProjectId");
            }

            public int MrpProjectId
            {
                get { return _Get<int>("MrpProjectId"); }
                set { this["MrpProjectId"] = value; }
            }

            public bool IsMrpProjectIdNull()
            {
                return IsNull("MrpProjectId");
            }

            /// <summary>
            /// ProcDate is a nullable DateTime column, and the getter throws on DBNull rather than
            /// returning DateTime.MinValue.
            /// </summary>
            public DateTime ProcDate
            {
                get { return _Get<DateTime>("ProcDate"); }
                set { this["ProcDate"] = value; }
            }

            public bool IsProcDateNull()
            {
                return IsNull("ProcDate");
            }

            /// <summary>
            /// SubstituteFlag and DefActiveFlag are nullable bools with checks, and a DBNull value
            /// throws rather than reading as false.
            /// </summary>
            public bool SubstituteFlag
            {
                get { return _Get<bool>("SubstituteFlag"); }
                set { this["SubstituteFlag"] = value; }
            }

            public bool IsSubstituteFlagNull()
            {
                return IsNull("SubstituteFlag");
            }

            public bool DefActiveFlag
            {
                get { return _Get<bool>("DefActiveFlag"); }
                set { this["DefActiveFlag"] = value; }
            }

            public bool IsDefActiveFlagNull()
            {
                return IsNull("DefActiveFlag");
            }

            /// <summary>
            /// TFPrioty and OpeningStock are byte columns, so these properties only take values
            /// from 0 to 255. The four getters from here to the end have no null check and throw on
            /// DBNull.
            /// </summary>
            public byte TFPrioty
            {
                get { return _Get<byte>("TFPrioty"); }
                set { this["TFPrioty"] = value; }
            }

            public byte OpeningStock
            {
                get { return _Get<byte>("OpeningStock"); }
                set { this["OpeningStock"] = value; }
            }

            /// <summary>
            /// PastDueProc and ShpConsmpFlag read as bool, and a value that was never set throws
            /// StrongTypingException rather than reading as false.
            /// </summary>
            public bool PastDueProc
            {
                get { return _Get<bool>("PastDueProc"); }
                set { this["PastDueProc"] = value; }
            }

            public bool ShpConsmpFlag
            {
                get { return _Get<bool>("ShpConsmpFlag"); }
                set { this["ShpConsmpFlag"] = value; }
            }
        }
    }
}
