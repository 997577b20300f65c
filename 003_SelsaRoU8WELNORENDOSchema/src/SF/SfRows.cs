// Typed members of shop-floor rows that the shipped pieces of 003 leave out: the columns the shop-floor
// entities (045) read and write, in the form of the generated rows.
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {

    public partial class MoRoutingDs {

        public partial class MoroutingRow : global::System.Data.DataRow {

            /// <summary>
            /// Each getter here looks the column up by name in the row's table and unboxes the
            /// cell, so a cell holding DBNull throws InvalidCastException rather than giving 0.
            /// This row class offers no IsMoRoutingIdNull, so a null cell can only be tested with
            /// the row's own IsNull("MoRoutingId").
            /// </summary>
            public int MoRoutingId {
                get { return (int)this["MoRoutingId"]; }
                set { this["MoRoutingId"] = value; }
            }

            /// <summary>
            /// Same pattern as MoRoutingId: an exact int unboxing cast that throws on DBNull, with
            /// no typed null test in this class.
            /// </summary>
            public int MoId {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public int MoDId {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }
        }

        public partial class MoroutingResRow : global::System.Data.DataRow {

            /// <summary>
            /// The column name string must match a column of the row's table, or the indexer throws
            /// ArgumentException on both get and set.
            /// </summary>
            public int MoRoutingResId {
                get { return (int)this["MoRoutingResId"]; }
                set { this["MoRoutingResId"] = value; }
            }

            public int MoRoutingDId {
                get { return (int)this["MoRoutingDId"]; }
                set { this["MoRoutingDId"] = value; }
            }

            /// <summary>
            /// Test IsResSeqNull before reading, because a null sequence throws here instead of
            /// reading as 0.
            /// </summary>
            public int ResSeq {
                get { return (int)this["ResSeq"]; }
                set { this["ResSeq"] = value; }
            }

            public int ResId {
                get { return (int)this["ResId"]; }
                set { this["ResId"] = value; }
            }

            /// <summary>
            /// A DBNull cell makes this getter throw instead of returning null or an empty string,
            /// so check IsResActivityNull first.
            /// </summary>
            public string ResActivity {
                get { return (string)this["ResActivity"]; }
                set { this["ResActivity"] = value; }
            }

            /// <summary>
            /// The setter boxes the decimal and the getter unboxes it, so a null quantity throws
            /// here rather than reading as 0m.
            /// </summary>
            public decimal ResQty {
                get { return (decimal)this["ResQty"]; }
                set { this["ResQty"] = value; }
            }

            /// <summary>
            /// Unboxing needs the stored object to be a byte exactly: if the column held an int,
            /// even a value of 1 would fail this cast with InvalidCastException.
            /// </summary>
            public byte BaseType {
                get { return (byte)this["BaseType"]; }
                set { this["BaseType"] = value; }
            }

            public decimal EffRate {
                get { return (decimal)this["EffRate"]; }
                set { this["EffRate"] = value; }
            }

            /// <summary>
            /// Same exact-byte unboxing rule as BaseType; IsFeeTypeNull guards the DBNull case.
            /// </summary>
            public byte FeeType {
                get { return (byte)this["FeeType"]; }
                set { this["FeeType"] = value; }
            }

            /// <summary>
            /// Same exact-byte unboxing rule as BaseType; IsPlanFlagNull guards the DBNull case.
            /// </summary>
            public byte PlanFlag {
                get { return (byte)this["PlanFlag"]; }
                set { this["PlanFlag"] = value; }
            }

            /// <summary>
            /// A decimal cell guarded by IsWorkHourNull; reading it while null throws.
            /// </summary>
            public decimal WorkHour {
                get { return (decimal)this["WorkHour"]; }
                set { this["WorkHour"] = value; }
            }

            public int VTid {
                get { return (int)this["VTid"]; }
                set { this["VTid"] = value; }
            }

            /// <summary>
            /// A reference cast rather than an unboxing cast, yet DBNull still fails it with
            /// InvalidCastException, and this class has no IsUftsNull.
            /// </summary>
            public byte[] Ufts {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// DataRow.IsNull is true when the cell holds DBNull; each Is...Null method below
            /// answers the same way for its own column.
            /// </summary>
            public bool IsResSeqNull() {
                return this.IsNull("ResSeq");
            }

            /// <summary>
            /// Writing DBNull fails if the column does not allow nulls; the paired IsResSeqNull
            /// then reports true.
            /// </summary>
            public void SetResSeqNull() {
                this["ResSeq"] = global::System.DBNull.Value;
            }

            /// <summary>
            /// From here to the end of the class, each Is/Set pair follows the same IsNull and
            /// DBNull pattern as the ResSeq pair, one pair per column.
            /// </summary>
            public bool IsResIdNull() {
                return this.IsNull("ResId");
            }

            public void SetResIdNull() {
                this["ResId"] = global::System.DBNull.Value;
            }

            public bool IsResActivityNull() {
                return this.IsNull("ResActivity");
            }

            public void SetResActivityNull() {
                this["ResActivity"] = global::System.DBNull.Value;
            }

            public bool IsResQtyNull() {
                return this.IsNull("ResQty");
            }

            public void SetResQtyNull() {
                this["ResQty"] = global::System.DBNull.Value;
            }

            public bool IsBaseTypeNull() {
                return this.IsNull("BaseType");
            }

            public void SetBaseTypeNull() {
                this["BaseType"] = global::System.DBNull.Value;
            }

            public bool IsEffRateNull() {
                return this.IsNull("EffRate");
            }

            public void SetEffRateNull() {
                this["EffRate"] = global::System.DBNull.Value;
            }

            public bool IsFeeTypeNull() {
                return this.IsNull("FeeType");
            }

            public void SetFeeTypeNull() {
                this["FeeType"] = global::System.DBNull.Value;
            }

            public bool IsPlanFlagNull() {
                return this.IsNull("PlanFlag");
            }

            public void SetPlanFlagNull() {
                this["PlanFlag"] = global::System.DBNull.Value;
            }

            public bool IsWorkHourNull() {
                return this.IsNull("WorkHour");
            }

            public void SetWorkHourNull() {
                this["WorkHour"] = global::System.DBNull.Value;
            }

            public bool IsVTidNull() {
                return this.IsNull("VTid");
            }

            public void SetVTidNull() {
                this["VTid"] = global::System.DBNull.Value;
            }
        }
    }


    public partial class PRoutingDs {

        public partial class ProutingRow : global::System.Data.DataRow {

            /// <summary>
            /// Same by-name, throw-on-DBNull getter as the other rows; this class defines no
            /// Is...Null tests at all.
            /// </summary>
            public int PRoutingId {
                get { return (int)this["PRoutingId"]; }
                set { this["PRoutingId"] = value; }
            }

            /// <summary>
            /// The property and the column string share the spelling RountingType, so the string
            /// must keep that spelling even if the property is renamed.
            /// </summary>
            public byte RountingType {
                get { return (byte)this["RountingType"]; }
                set { this["RountingType"] = value; }
            }

            /// <summary>
            /// Same exact-byte unboxing rule as MoroutingResRow.BaseType.
            /// </summary>
            public byte Status {
                get { return (byte)this["Status"]; }
                set { this["Status"] = value; }
            }

            public int VTid {
                get { return (int)this["VTid"]; }
                set { this["VTid"] = value; }
            }

            public int ApplyDId {
                get { return (int)this["ApplyDId"]; }
                set { this["ApplyDId"] = value; }
            }

            public string AuxUnitCode {
                get { return (string)this["AuxUnitCode"]; }
                set { this["AuxUnitCode"] = value; }
            }

            public decimal ChangeRate {
                get { return (decimal)this["ChangeRate"]; }
                set { this["ChangeRate"] = value; }
            }

            public string RelsUser {
                get { return (string)this["RelsUser"]; }
                set { this["RelsUser"] = value; }
            }

            /// <summary>
            /// RelsDate and RelsTime are separate DateTime columns; each getter returns the full
            /// stored DateTime without trimming it to a date or a time part.
            /// </summary>
            public global::System.DateTime RelsDate {
                get { return (global::System.DateTime)this["RelsDate"]; }
                set { this["RelsDate"] = value; }
            }

            public global::System.DateTime RelsTime {
                get { return (global::System.DateTime)this["RelsTime"]; }
                set { this["RelsTime"] = value; }
            }

            public string CloseUser {
                get { return (string)this["CloseUser"]; }
                set { this["CloseUser"] = value; }
            }

            /// <summary>
            /// Like CloseTime further down, this getter throws on DBNull and has no typed null test
            /// here.
            /// </summary>
            public global::System.DateTime CloseDate {
                get { return (global::System.DateTime)this["CloseDate"]; }
                set { this["CloseDate"] = value; }
            }

            /// <summary>
            /// SetVersionEffDateNull can clear this cell, but this class offers no matching null
            /// test, so call IsNull("VersionEffDate") before reading it back.
            /// </summary>
            public global::System.DateTime VersionEffDate {
                get { return (global::System.DateTime)this["VersionEffDate"]; }
                set { this["VersionEffDate"] = value; }
            }

            /// <summary>
            /// Same as VersionEffDate: it can be set to DBNull below but has no typed null test
            /// here.
            /// </summary>
            public global::System.DateTime VersionEndDate {
                get { return (global::System.DateTime)this["VersionEndDate"]; }
                set { this["VersionEndDate"] = value; }
            }

            /// <summary>
            /// The lower-case name orgStatus is also the exact column string the lookup uses.
            /// </summary>
            public byte orgStatus {
                get { return (byte)this["orgStatus"]; }
                set { this["orgStatus"] = value; }
            }

            /// <summary>
            /// Same reference cast as MoroutingResRow.Ufts, so a DBNull cell throws here too.
            /// </summary>
            public byte[] Ufts {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// This names a Version column that has no typed property in this class; the table must
            /// still have that column, or the indexer throws ArgumentException.
            /// </summary>
            public void SetVersionNull() {
                this["Version"] = global::System.DBNull.Value;
            }

            /// <summary>
            /// Also clears a column with no typed property here, so the same column-must-exist rule
            /// holds.
            /// </summary>
            public void SetVersionDescNull() {
                this["VersionDesc"] = global::System.DBNull.Value;
            }

            public void SetVersionEffDateNull() {
                this["VersionEffDate"] = global::System.DBNull.Value;
            }

            public void SetVersionEndDateNull() {
                this["VersionEndDate"] = global::System.DBNull.Value;
            }

            /// <summary>
            /// IdentCode and IdentDesc are cleared only through these setters in this class;
            /// neither has a typed getter here.
            /// </summary>
            public void SetIdentCodeNull() {
                this["IdentCode"] = global::System.DBNull.Value;
            }

            public void SetIdentDescNull() {
                this["IdentDesc"] = global::System.DBNull.Value;
            }

            /// <summary>
            /// Declared after the null setters but works like CloseDate: a DBNull cell throws on
            /// read.
            /// </summary>
            public global::System.DateTime CloseTime {
                get { return (global::System.DateTime)this["CloseTime"]; }
                set { this["CloseTime"] = value; }
            }
        }
    }


    public partial class WorkHrNoteDs {

        public partial class WorkhrNoteRow : global::System.Data.DataRow {

            /// <summary>
            /// Same by-name, throw-on-DBNull getter pattern as the other rows; this row class has
            /// no Is...Null or Set...Null methods.
            /// </summary>
            public int WorkHrId {
                get { return (int)this["WorkHrId"]; }
                set { this["WorkHrId"] = value; }
            }

            /// <summary>
            /// A null document code throws here instead of returning null.
            /// </summary>
            public string DocCode {
                get { return (string)this["DocCode"]; }
                set { this["DocCode"] = value; }
            }

            public global::System.DateTime DocDate {
                get { return (global::System.DateTime)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public int MoId {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public int MoDId {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            /// <summary>
            /// Carries a column named like MoroutingRow's MoRoutingId; nothing in this class checks
            /// that the two values match.
            /// </summary>
            public int MoRoutingId {
                get { return (int)this["MoRoutingId"]; }
                set { this["MoRoutingId"] = value; }
            }

            public string ReasonCode {
                get { return (string)this["ReasonCode"]; }
                set { this["ReasonCode"] = value; }
            }

            /// <summary>
            /// VTid appears with the same int type in all three row classes, each read separately
            /// from its own table.
            /// </summary>
            public int VTid {
                get { return (int)this["VTid"]; }
                set { this["VTid"] = value; }
            }
        }
    }
}
