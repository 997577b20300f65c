// MpsParameterDs: typed tables over the mps_* statements of SQLCmdCollection.MPS.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>Plan parameters, one row a plan type (mps_parameter).</summary>
    public partial class MpsParameterDs
    {
        /// <summary>
        /// Builds the Parameter table up front, so the Parameter property is usable as soon as
        /// construction returns.
        /// </summary>
        public MpsParameterDs()
        {
            __Build();
        }

        /// <summary>
        /// Restores a serialized instance: the base is told not to build the schema, so this
        /// constructor lays out the table itself and then reads the data into it.
        /// </summary>
        protected MpsParameterDs(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // The build and load run only when no tables came back from the base, leaving a
            // populated collection untouched.
            if (Tables.Count == 0)
            {
                __Build();
                // Has to come after __Build, since it fills the Parameter table that the build
                // creates.
                GetSerializationData(info, context);
            }
        }

        private void __Build()
        {
            // Single point of table creation for both constructors; adding a second table to this
            // DataSet would go into this array.
            MpsDataSetBuilder.Build(this, new DataTable[] { new ParameterDataTable() });
        }

        public ParameterDataTable Parameter
        {
            // Finds the table by the name Parameter, which must stay equal to the first argument
            // of the ParameterDataTable constructor; a mismatch makes the property return null.
            get { return (ParameterDataTable)Tables["Parameter"]; }
        }

        [Serializable]
        public class ParameterDataTable : MpsDataTable<ParameterRow>
        {
            /// <summary>
            /// Unlike the ATPRule and ForecastVs tables, the slot after the table name is null
            /// here; the remaining arguments pair each column name with its type, and the row
            /// properties below depend on those exact names and types.
            /// </summary>
            public ParameterDataTable()
                : base("Parameter", null,
                    "PType", typeof(byte),
                    "AnchorDate", typeof(DateTime),
                    "Period", typeof(int),
                    "TbId", typeof(int),
                    "TfId", typeof(int),
                    "FVersionId", typeof(int),
                    "LstProjectId", typeof(int),
                    "LstProDate", typeof(DateTime),
                    "ReplaceFlag", typeof(bool),
                    "DSType", typeof(int),
                    "PeggingFlag", typeof(bool),
                    "PlanCodeId", typeof(int),
                    "PlanPeriod", typeof(int),
                    "PastDuePeriod", typeof(int),
                    "Ufts", typeof(byte[]),
                    "MpsPlanCodeId", typeof(int),
                    "MrpPlanCodeId", typeof(int),
                    "SubstituteFlag", typeof(bool),
                    "DefActiveFlag", typeof(bool),
                    "TFPrioty", typeof(byte),
                    "OpeningStock", typeof(byte),
                    "PastDueProc", typeof(bool),
                    "ShpConsmpFlag", typeof(bool))
            {
            }

            /// <summary>
            /// Serialization constructor that passes the stream on to the generic base.
            /// </summary>
            protected ParameterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public ParameterRow NewParameterRow()
            {
                // The row is detached on return; fill it and then add it with AddParameterRow so
                // it becomes part of Rows.
                return (ParameterRow)NewRow();
            }

            public void AddParameterRow(ParameterRow row)
            {
                // Adding enforces the table's constraints and throws for a row owned by another
                // table, so failures surface at the point of insertion.
                Rows.Add(row);
            }
        }

        public class ParameterRow : MpsDataRow
        {
            /// <summary>
            /// Internal so that rows are created only through the table, which supplies the
            /// required DataRowBuilder.
            /// </summary>
            internal ParameterRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public byte PType
            {
                // PType is a byte column and, unlike most columns here, has no null-check helper
                // beside it.
                get { return _Get<byte>("PType"); }
                set { this["PType"] = value; }
            }

            public DateTime AnchorDate
            {
                get { return _Get<DateTime>("AnchorDate"); }
                set { this["AnchorDate"] = value; }
            }

            /// <summary>
            /// The DateTime getter cannot signal an empty AnchorDate, so test this first where the
            /// column may be DBNull.
            /// </summary>
            public bool IsAnchorDateNull()
            {
                return IsNull("AnchorDate");
            }

            public int Period
            {
                get { return _Get<int>("Period"); }
                set { this["Period"] = value; }
            }

            public bool IsPeriodNull()
            {
                return IsNull("Period");
            }

            /// <summary>
            /// TbId, TfId and FVersionId are nullable int columns, each with its own IsNull test,
            /// because the int getters cannot express a missing value.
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

            public int LstProjectId
            {
                get { return _Get<int>("LstProjectId"); }
                set { this["LstProjectId"] = value; }
            }

            public bool IsLstProjectIdNull()
            {
                return IsNull("LstProjectId");
            }

            /// <summary>
            /// LstProDate is a DateTime column; the IsLstProDateNull test that follows is the way
            /// to detect an unset value.
            /// </summary>
            public DateTime LstProDate
            {
                get { return _Get<DateTime>("LstProDate"); }
                set { this["LstProDate"] = value; }
            }

            public bool IsLstProDateNull()
            {
                return IsNull("LstProDate");
            }

            /// <summary>
            /// A bool cannot carry a third state, so IsReplaceFlagNull is what separates a stored
            /// false from DBNull.
            /// </summary>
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
            /// DSType is kept as a plain int column; the property passes the value through
            /// unchanged.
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
            /// PeggingFlag, like ReplaceFlag, needs its IsNull test to tell DBNull apart from
            /// false.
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
            /// PlanCodeId, MpsPlanCodeId and MrpPlanCodeId are separate int columns, each read and
            /// written by its own name.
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

            public int PlanPeriod
            {
                get { return _Get<int>("PlanPeriod"); }
                set { this["PlanPeriod"] = value; }
            }

            public bool IsPlanPeriodNull()
            {
                return IsNull("PlanPeriod");
            }

            public int PastDuePeriod
            {
                get { return _Get<int>("PastDuePeriod"); }
                set { this["PastDuePeriod"] = value; }
            }

            public bool IsPastDuePeriodNull()
            {
                return IsNull("PastDuePeriod");
            }

            /// <summary>
            /// Ufts sits between PastDuePeriod and MpsPlanCodeId in the column list; its byte-array
            /// getter is paired with IsUftsNull for the DBNull case.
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

            public int MpsPlanCodeId
            {
                get { return _Get<int>("MpsPlanCodeId"); }
                set { this["MpsPlanCodeId"] = value; }
            }

            public bool IsMpsPlanCodeIdNull()
            {
                return IsNull("MpsPlanCodeId");
            }

            public int MrpPlanCodeId
            {
                get { return _Get<int>("MrpPlanCodeId"); }
                set { this["MrpPlanCodeId"] = value; }
            }

            public bool IsMrpPlanCodeIdNull()
            {
                return IsNull("MrpPlanCodeId");
            }

            /// <summary>
            /// SubstituteFlag and DefActiveFlag each pair a bool getter with a DBNull test, since a
            /// bool alone cannot show a missing value.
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
            /// TFPrioty and OpeningStock are byte columns with no null-check helper, so their
            /// values must fit 0 to 255.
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
            /// PastDueProc and ShpConsmpFlag close the column list as bool columns, and neither has
            /// a null-check helper beside it.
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
