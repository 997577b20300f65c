// The typed table of EcnApplyProcessDs: the engineering change applications a processing list (EC02003, EC03000) shows (EcnApplyProcess), with the columns the SQLCEcnApply GetApplyProcess command selects that the screens read by name.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.ECN
{
    public partial class EcnApplyProcessDs
    {
        /// <summary>
        /// Holds the one typed table this set contains. Tables only gives back a plain DataTable,
        /// so this field is what lets the EcnApplyProcess property return the typed class without a
        /// cast. It must be set again by __InitVars whenever Tables is rebuilt: on construction, in
        /// the deserialization constructor and in Clone.
        /// </summary>
        private EcnApplyProcessDataTable __ecnApplyProcess;

        /// <summary>
        /// Starts the set with its single EcnApplyProcess table, empty and with all 27 columns
        /// defined, and binds the typed field to it.
        /// </summary>
        public EcnApplyProcessDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected EcnApplyProcessDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // An empty Tables collection means the base constructor restored nothing, which is the
            // XML case. The typed table is built and bound first, so the data that
            // GetSerializationData reads has an EcnApplyProcessDataTable of the matching name to
            // go into.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The restored table is already an EcnApplyProcessDataTable, through its
                // [Serializable] attribute and protected constructor. Only the field needs
                // binding, and adding a second table here would collide on the name.
                __InitVars();
            }
        }

        /// <summary>
        /// Runs only from constructors. A second call would add another table named
        /// EcnApplyProcess, and Tables.Add would throw DuplicateNameException.
        /// </summary>
        private void __InitTables()
        {
            DataSetName = "EcnApplyProcessDs";
            Tables.Add(new EcnApplyProcessDataTable());
            __InitVars();
        }

        private void __InitVars()
        {
            // The name looked up here must match the one passed to base("EcnApplyProcess") in the
            // table's constructor. If a rename changes only one of them, the indexer returns null
            // and the property returns null. A plain DataTable under this name makes the cast
            // throw InvalidCastException.
            __ecnApplyProcess = (EcnApplyProcessDataTable)Tables["EcnApplyProcess"];
        }

        /// <summary>
        /// DataSet.Clone copies structure but no rows. The clone's field is then re-read from the
        /// clone's own Tables, so its EcnApplyProcess property points at its own table and not at
        /// one belonging to another set.
        /// </summary>
        public override DataSet Clone()
        {
            EcnApplyProcessDs clone = (EcnApplyProcessDs)base.Clone();
            clone.__InitVars();
            return clone;
        }

        /// <summary>
        /// Returns the bound field rather than looking the table up each time. It is null only if
        /// __InitVars found no table of that name.
        /// </summary>
        public EcnApplyProcessDataTable EcnApplyProcess
        {
            get { return __ecnApplyProcess; }
        }

        /// <summary>
        /// [Serializable], together with the protected constructor below, lets binary serialization
        /// bring the table back as this type. The IEnumerable implementation lets callers foreach
        /// over the table itself instead of over Rows.
        /// </summary>
        [Serializable]
        public class EcnApplyProcessDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Each column's type here is the type its property in EcnApplyProcessRow casts to. A
            /// column type and its property type must therefore change together, or reads throw
            /// InvalidCastException. No column sets AllowDBNull false, a default value or a primary
            /// key, so every field of a new row starts as DBNull and duplicate ApplyId values are
            /// accepted.
            /// </summary>
            public EcnApplyProcessDataTable()
                : base("EcnApplyProcess")
            {
                Columns.Add("ApplyId", typeof(int));
                Columns.Add("DocCode", typeof(string));
                Columns.Add("DocDate", typeof(DateTime));
                Columns.Add("Status", typeof(byte));
                Columns.Add("AuditStatus", typeof(byte));
                Columns.Add("GradeId", typeof(int));
                Columns.Add("ReasonId", typeof(int));
                Columns.Add("EmplCode", typeof(string));
                Columns.Add("EmplName", typeof(string));
                Columns.Add("DeptCode", typeof(string));
                Columns.Add("DeptName", typeof(string));
                Columns.Add("Grade", typeof(int));
                Columns.Add("GradeDesc", typeof(string));
                Columns.Add("ReasonDesc", typeof(string));
                Columns.Add("PlanAuditDate", typeof(DateTime));
                Columns.Add("PlanReleaseDate", typeof(DateTime));
                Columns.Add("Auditor", typeof(string));
                Columns.Add("AuditDate", typeof(DateTime));
                Columns.Add("Submitor", typeof(string));
                Columns.Add("SubmitDate", typeof(DateTime));
                Columns.Add("Releaser", typeof(string));
                Columns.Add("ReleaseDate", typeof(DateTime));
                Columns.Add("IsWFControlled", typeof(short));
                Columns.Add("VerifyState", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
                Columns.Add("Ufts1", typeof(string));
                Columns.Add("ReturnCount", typeof(int));
            }

            /// <summary>
            /// Used only by deserialization. Columns and rows come from the serialized data, not
            /// from the Columns.Add list in the public constructor.
            /// </summary>
            protected EcnApplyProcessDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Counts every row in Rows, including rows deleted but not yet accepted. After one of
            /// three rows is deleted, Count stays 3 until AcceptChanges.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Yields the table's rows. They are EcnApplyProcessRow instances because of
            /// NewRowFromBuilder, so a foreach can declare that type. Deleted rows are also
            /// yielded, and reading their fields throws DeletedRowInaccessibleException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// The cast holds for every row this table creates. An index outside 0 to Count - 1
            /// throws IndexOutOfRangeException from Rows.
            /// </summary>
            public EcnApplyProcessRow this[int index]
            {
                get { return (EcnApplyProcessRow)Rows[index]; }
            }

            /// <summary>
            /// The row is detached, with every field DBNull. It is not part of the table until
            /// AddEcnApplyProcessRow is called, so values may be set before adding.
            /// </summary>
            public EcnApplyProcessRow NewEcnApplyProcessRow()
            {
                return (EcnApplyProcessRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws ArgumentException if the row is already in this table or belongs to
            /// another one.
            /// </summary>
            public void AddEcnApplyProcessRow(EcnApplyProcessRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Along with NewRowFromBuilder, this makes NewRow and DataAdapter fills create
            /// EcnApplyProcessRow objects. The indexer and NewEcnApplyProcessRow casts depend on
            /// that.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(EcnApplyProcessRow);
            }

            /// <summary>
            /// The only place rows are built, since the row constructor is internal.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EcnApplyProcessRow(builder);
            }
        }

        public class EcnApplyProcessRow : DataRow
        {
            /// <summary>
            /// Internal, so outside code gets rows only through the table's NewEcnApplyProcessRow
            /// or a fill.
            /// </summary>
            internal EcnApplyProcessRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Every getter in this class unboxes the stored value with a direct cast. On a DBNull
            /// field it throws InvalidCastException. For example, on a fresh row ApplyId holds
            /// DBNull and reading it throws, so callers check IsApplyIdNull first.
            /// </summary>
            public int ApplyId
            {
                get { return (int)this["ApplyId"]; }
                set { this["ApplyId"] = value; }
            }

            public bool IsApplyIdNull()
            {
                return IsNull("ApplyId");
            }

            public void SetApplyIdNull()
            {
                // Writing DBNull.Value is the only way to clear a value-type field, because the
                // typed setter cannot take null.
                this["ApplyId"] = DBNull.Value;
            }

            /// <summary>
            /// String getters throw on DBNull as well, because DBNull is not a string. They do not
            /// return null, so IsDocCodeNull is the check to use.
            /// </summary>
            public string DocCode
            {
                get { return (string)this["DocCode"]; }
                set { this["DocCode"] = value; }
            }

            public bool IsDocCodeNull()
            {
                return IsNull("DocCode");
            }

            public void SetDocCodeNull()
            {
                this["DocCode"] = DBNull.Value;
            }

            /// <summary>
            /// The date columns have no default, so DocDate and the other DateTime fields stay
            /// DBNull until set.
            /// </summary>
            public DateTime DocDate
            {
                get { return (DateTime)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public bool IsDocDateNull()
            {
                return IsNull("DocDate");
            }

            public void SetDocDateNull()
            {
                this["DocDate"] = DBNull.Value;
            }

            /// <summary>
            /// The cast to byte succeeds only because the column is typed byte. If the column type
            /// changed to int, this getter would throw even on a stored value such as 1.
            /// </summary>
            public byte Status
            {
                get { return (byte)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull("Status");
            }

            public void SetStatusNull()
            {
                this["Status"] = DBNull.Value;
            }

            /// <summary>
            /// Same byte unboxing rule as Status.
            /// </summary>
            public byte AuditStatus
            {
                get { return (byte)this["AuditStatus"]; }
                set { this["AuditStatus"] = value; }
            }

            public bool IsAuditStatusNull()
            {
                return IsNull("AuditStatus");
            }

            public void SetAuditStatusNull()
            {
                this["AuditStatus"] = DBNull.Value;
            }

            /// <summary>
            /// GradeId and Grade are separate int columns, each with its own null check.
            /// </summary>
            public int GradeId
            {
                get { return (int)this["GradeId"]; }
                set { this["GradeId"] = value; }
            }

            public bool IsGradeIdNull()
            {
                return IsNull("GradeId");
            }

            public void SetGradeIdNull()
            {
                this["GradeId"] = DBNull.Value;
            }

            public int ReasonId
            {
                get { return (int)this["ReasonId"]; }
                set { this["ReasonId"] = value; }
            }

            public bool IsReasonIdNull()
            {
                return IsNull("ReasonId");
            }

            public void SetReasonIdNull()
            {
                this["ReasonId"] = DBNull.Value;
            }

            public string EmplCode
            {
                get { return (string)this["EmplCode"]; }
                set { this["EmplCode"] = value; }
            }

            public bool IsEmplCodeNull()
            {
                return IsNull("EmplCode");
            }

            public void SetEmplCodeNull()
            {
                this["EmplCode"] = DBNull.Value;
            }

            public string EmplName
            {
                get { return (string)this["EmplName"]; }
                set { this["EmplName"] = value; }
            }

            public bool IsEmplNameNull()
            {
                return IsNull("EmplName");
            }

            public void SetEmplNameNull()
            {
                this["EmplName"] = DBNull.Value;
            }

            public string DeptCode
            {
                get { return (string)this["DeptCode"]; }
                set { this["DeptCode"] = value; }
            }

            public bool IsDeptCodeNull()
            {
                return IsNull("DeptCode");
            }

            public void SetDeptCodeNull()
            {
                this["DeptCode"] = DBNull.Value;
            }

            public string DeptName
            {
                get { return (string)this["DeptName"]; }
                set { this["DeptName"] = value; }
            }

            public bool IsDeptNameNull()
            {
                return IsNull("DeptName");
            }

            public void SetDeptNameNull()
            {
                this["DeptName"] = DBNull.Value;
            }

            public int Grade
            {
                get { return (int)this["Grade"]; }
                set { this["Grade"] = value; }
            }

            public bool IsGradeNull()
            {
                return IsNull("Grade");
            }

            public void SetGradeNull()
            {
                this["Grade"] = DBNull.Value;
            }

            public string GradeDesc
            {
                get { return (string)this["GradeDesc"]; }
                set { this["GradeDesc"] = value; }
            }

            public bool IsGradeDescNull()
            {
                return IsNull("GradeDesc");
            }

            public void SetGradeDescNull()
            {
                this["GradeDesc"] = DBNull.Value;
            }

            public string ReasonDesc
            {
                get { return (string)this["ReasonDesc"]; }
                set { this["ReasonDesc"] = value; }
            }

            public bool IsReasonDescNull()
            {
                return IsNull("ReasonDesc");
            }

            public void SetReasonDescNull()
            {
                this["ReasonDesc"] = DBNull.Value;
            }

            /// <summary>
            /// The plan, audit, submit and release dates each have their own null pair. Any of them
            /// may be unset on a given row.
            /// </summary>
            public DateTime PlanAuditDate
            {
                get { return (DateTime)this["PlanAuditDate"]; }
                set { this["PlanAuditDate"] = value; }
            }

            public bool IsPlanAuditDateNull()
            {
                return IsNull("PlanAuditDate");
            }

            public void SetPlanAuditDateNull()
            {
                this["PlanAuditDate"] = DBNull.Value;
            }

            public DateTime PlanReleaseDate
            {
                get { return (DateTime)this["PlanReleaseDate"]; }
                set { this["PlanReleaseDate"] = value; }
            }

            public bool IsPlanReleaseDateNull()
            {
                return IsNull("PlanReleaseDate");
            }

            public void SetPlanReleaseDateNull()
            {
                this["PlanReleaseDate"] = DBNull.Value;
            }

            public string Auditor
            {
                get { return (string)this["Auditor"]; }
                set { this["Auditor"] = value; }
            }

            public bool IsAuditorNull()
            {
                return IsNull("Auditor");
            }

            public void SetAuditorNull()
            {
                this["Auditor"] = DBNull.Value;
            }

            public DateTime AuditDate
            {
                get { return (DateTime)this["AuditDate"]; }
                set { this["AuditDate"] = value; }
            }

            public bool IsAuditDateNull()
            {
                return IsNull("AuditDate");
            }

            public void SetAuditDateNull()
            {
                this["AuditDate"] = DBNull.Value;
            }

            public string Submitor
            {
                get { return (string)this["Submitor"]; }
                set { this["Submitor"] = value; }
            }

            public bool IsSubmitorNull()
            {
                return IsNull("Submitor");
            }

            public void SetSubmitorNull()
            {
                this["Submitor"] = DBNull.Value;
            }

            public DateTime SubmitDate
            {
                get { return (DateTime)this["SubmitDate"]; }
                set { this["SubmitDate"] = value; }
            }

            public bool IsSubmitDateNull()
            {
                return IsNull("SubmitDate");
            }

            public void SetSubmitDateNull()
            {
                this["SubmitDate"] = DBNull.Value;
            }

            public string Releaser
            {
                get { return (string)this["Releaser"]; }
                set { this["Releaser"] = value; }
            }

            public bool IsReleaserNull()
            {
                return IsNull("Releaser");
            }

            public void SetReleaserNull()
            {
                this["Releaser"] = DBNull.Value;
            }

            public DateTime ReleaseDate
            {
                get { return (DateTime)this["ReleaseDate"]; }
                set { this["ReleaseDate"] = value; }
            }

            public bool IsReleaseDateNull()
            {
                return IsNull("ReleaseDate");
            }

            public void SetReleaseDateNull()
            {
                this["ReleaseDate"] = DBNull.Value;
            }

            /// <summary>
            /// The column is typed short, so the getter returns short, not bool. Its null check
            /// carries the doubled prefix IsIsWFControlledNull because the property name already
            /// begins with Is.
            /// </summary>
            public short IsWFControlled
            {
                get { return (short)this["IsWFControlled"]; }
                set { this["IsWFControlled"] = value; }
            }

            public bool IsIsWFControlledNull()
            {
                return IsNull("IsWFControlled");
            }

            public void SetIsWFControlledNull()
            {
                this["IsWFControlled"] = DBNull.Value;
            }

            /// <summary>
            /// Same int unboxing rule as ApplyId.
            /// </summary>
            public int VerifyState
            {
                get { return (int)this["VerifyState"]; }
                set { this["VerifyState"] = value; }
            }

            public bool IsVerifyStateNull()
            {
                return IsNull("VerifyState");
            }

            public void SetVerifyStateNull()
            {
                this["VerifyState"] = DBNull.Value;
            }

            /// <summary>
            /// The column is typed byte[], so this getter returns the stored array object or throws
            /// on DBNull.
            /// </summary>
            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }

            /// <summary>
            /// Ufts1 is a separate string column, unrelated in type to the byte[] column Ufts. Each
            /// has its own null pair.
            /// </summary>
            public string Ufts1
            {
                get { return (string)this["Ufts1"]; }
                set { this["Ufts1"] = value; }
            }

            public bool IsUfts1Null()
            {
                return IsNull("Ufts1");
            }

            public void SetUfts1Null()
            {
                this["Ufts1"] = DBNull.Value;
            }

            /// <summary>
            /// Same pattern as the other int fields: check IsReturnCountNull before reading, and
            /// use SetReturnCountNull to clear.
            /// </summary>
            public int ReturnCount
            {
                get { return (int)this["ReturnCount"]; }
                set { this["ReturnCount"] = value; }
            }

            public bool IsReturnCountNull()
            {
                return IsNull("ReturnCount");
            }

            public void SetReturnCountNull()
            {
                this["ReturnCount"] = DBNull.Value;
            }
        }

    }
}
