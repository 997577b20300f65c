/*
 * Gives typed access to rows of two tables in the WorkHrNoteDs data set. WorkhrNote rows get null
 * tests, null setters and child-row navigation. WorkhrNoteDetail rows get typed properties, null
 * helpers and parent navigation. Every member goes through the DataRow indexer with a DataColumn
 * object taken from the row's typed table, so no column is found by name. Most detail getters turn
 * the InvalidCastException from reading DBNull into a StrongTypingException, so callers test
 * IsXNull before reading and call SetXNull to empty a column. Relations between tables are fetched
 * by their string names on every call.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    public partial class WorkHrNoteDs : global::System.Data.DataSet {
        
        public partial class WorkhrNoteRow : global::System.Data.DataRow {

            /// <summary>
            /// Returns true when the row's default-version ModifyUser value is DBNull. While an
            /// edit is open, that version is the proposed value. DataRow.IsNull throws
            /// DeletedRowInaccessibleException on a row already marked deleted, so check RowState
            /// first when scanning rows that may include deletions. DebuggerNonUserCode makes the
            /// debugger step over this and the other accessors under Just My Code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableWorkhrNote.ModifyUserColumn);
            }
            
            /// <summary>
            /// Storing Convert.DBNull through the indexer is how a column is emptied. The write
            /// raises ColumnChanging and ColumnChanged, and an Unchanged row becomes Modified, so
            /// the cleared value travels with the row's changes. A column whose AllowDBNull is
            /// false rejects the null with NoNullAllowedException, either at once or at EndEdit if
            /// an edit is open.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableWorkhrNote.ModifyUserColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// DBNull and zero are different states. A row whose UpdCount was never set reports
            /// true here, while one holding 0 reports false. Code that treats a missing count as
            /// zero has to branch on this test rather than on the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableWorkhrNote.UpdCountColumn);
            }
            
            /// <summary>
            /// Clearing the count leaves the row's original version untouched until AcceptChanges.
            /// Calling RejectChanges on the row brings the previous value back, and IsUpdCountNull
            /// returns false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableWorkhrNote.UpdCountColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the Ufts column of the note table through tableWorkhrNote. It is independent
            /// of the detail table's Ufts column, which is reached through tableWorkhrNoteDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableWorkhrNote.UftsColumn);
            }
            
            /// <summary>
            /// Clearing Ufts stores DBNull, not an empty array. A later IsUftsNull returns true,
            /// whereas an assigned zero-length byte array would leave it false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableWorkhrNote.UftsColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Define1 through Define16 each get the same pair, a test and a clear, bound to that
            /// column's DataColumn. When adding or editing a pair, both members must name the same
            /// column, or the test would read one field while the clear empties another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableWorkhrNote.Define1Column);
            }
            
            /// <summary>
            /// Inside BeginEdit the clear only sets the proposed value. Constraint checks such as
            /// AllowDBNull wait until EndEdit, and CancelEdit discards the clear entirely.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableWorkhrNote.Define1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Trace for Define2: a row holding any value returns false; after SetDefine2Null it
            /// returns true; assigning a value again makes it false once more. RowState stays
            /// Modified throughout, because the original version is unchanged until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableWorkhrNote.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableWorkhrNote.Define2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableWorkhrNote.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableWorkhrNote.Define3Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Because IsNull reads the default version, the result can differ from the original
            /// version. After SetDefine4Null on an Unchanged row that held a value, this returns
            /// true while reading the column with DataRowVersion.Original still gives the old
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableWorkhrNote.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableWorkhrNote.Define4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableWorkhrNote.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableWorkhrNote.Define5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableWorkhrNote.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableWorkhrNote.Define6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableWorkhrNote.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableWorkhrNote.Define7Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Calling AcceptChanges on the row or its table makes the DBNull written by
            /// SetDefine8Null the original value. After that, RejectChanges can no longer restore
            /// what was there before the clear.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableWorkhrNote.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableWorkhrNote.Define8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableWorkhrNote.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableWorkhrNote.Define9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableWorkhrNote.Define10Column);
            }
            
            /// <summary>
            /// On a row whose RowState is Added, the clear keeps it Added, since there is no
            /// original version to fall back to. RejectChanges on such a row removes it from the
            /// table rather than restoring a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableWorkhrNote.Define10Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Works on a detached row too, one made by the table's NewRow but not yet added. For
            /// such a row the default version is its proposed record, so a clear shows up here
            /// before the row joins the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableWorkhrNote.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableWorkhrNote.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableWorkhrNote.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableWorkhrNote.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableWorkhrNote.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableWorkhrNote.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableWorkhrNote.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableWorkhrNote.Define14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableWorkhrNote.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableWorkhrNote.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableWorkhrNote.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableWorkhrNote.Define16Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableWorkhrNote.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableWorkhrNote.VTidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A new row starts with each column's DefaultValue, which is DBNull unless the table
            /// sets one. So on a fresh row this returns true until CreateTime is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableWorkhrNote.CreateTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableWorkhrNote.CreateTimeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableWorkhrNote.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableWorkhrNote.ModifyTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the note table's ReasonCode column. The detail table's ReasonCode is a
            /// separate column with its own property and helpers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNote.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableWorkhrNote.ReasonCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Collects the WorkhrNoteSum rows whose key columns match this note row, using the
            /// child relation named "WorkhrNoteWorkhrNoteSum" in this table's ChildRelations. The
            /// lookup is by string on each call, so renaming the relation breaks this method at run
            /// time, not at compile time. An empty array comes back when no child matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumRow[] GetWorkhrNoteSumRows() {
                // The cast to WorkhrNoteSumRow[] succeeds only when the array GetChildRows returns
                // for the relation's child table is typed as that row type. GetChildRows throws
                // ArgumentException if the relation's parent table is not this row's table.
                return ((WorkhrNoteSumRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteWorkhrNoteSum"])));
            }

            /// <summary>
            /// Same navigation for WorkhrNoteSumDetail children, through the relation
            /// "WorkhrNoteWorkhrNoteSumDetail". The returned array is a snapshot of the matches at
            /// the time of the call. Rows added or re-keyed afterwards do not appear in an array
            /// already returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumDetailRow[] GetWorkhrNoteSumDetailRows() {
                return ((WorkhrNoteSumDetailRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteWorkhrNoteSumDetail"])));
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkhrNoteDetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table this row belongs to, cached by the constructor. Each accessor
            /// reaches its DataColumn through this field instead of searching Table.Columns by
            /// name.
            /// </summary>
            private WorkhrNoteDetailDataTable tableWorkhrNoteDetail;

            /// <summary>
            /// The constructor is internal, so code outside this assembly gets rows from the table
            /// rather than constructing them. The DataRowBuilder links the new row to its table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast to WorkhrNoteDetailDataTable throws InvalidCastException if the builder
                // came from another table. A detail row therefore cannot be created for a
                // different table type.
                this.tableWorkhrNoteDetail = ((WorkhrNoteDetailDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the other detail properties, this getter unboxes with no try/catch. A DBNull
            /// in WorkHrDId surfaces as a plain InvalidCastException instead of a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrDId {
                get {
                    return ((int)(this[this.tableWorkhrNoteDetail.WorkHrDIdColumn]));
                }
                set {
                    // The setter boxes the int, and the DataColumn checks it against the column's
                    // DataType and any constraints it carries. For example, a value already held
                    // by another row is rejected if the column has a unique constraint.
                    this[this.tableWorkhrNoteDetail.WorkHrDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing needs an Int32 in the row, and DBNull fails with InvalidCastException,
            /// which is rewrapped below. Example: a row added with SortSeq never set holds the
            /// column's DefaultValue. Unless the table defines a default, that is DBNull, so
            /// reading SortSeq throws StrongTypingException until a number is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message, in Chinese, names the table and the column and states that
                        // the value is DBNull. The caught exception is passed as the inner
                        // exception, so the original cast failure stays visible.
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// When reading WorkShiftId across many rows, test IsWorkShiftIdNull first. A single
            /// empty row otherwise aborts the whole loop with StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkShiftId {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.WorkShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“WorkShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkShiftIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to string fails just as unboxing does, so this property never returns
            /// null for an empty column; it throws instead. An empty string is a stored value, so
            /// IsEmployCodeNull is false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmployCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.EmployCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“EmployCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.EmployCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter accepts only decimal, so an integer argument becomes a decimal before it
            /// reaches the row. Boxing keeps the decimal's scale, so 2.50m reads back as 2.50m.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteDetail.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.QualifiedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Each quantity setter writes only its own column, and none of these setters adjusts
            /// the others. A total such as QualifiedQty + ScrapQty + RefusedQty is kept consistent
            /// only by the calling code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteDetail.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ScrapQtyColumn] = value;
                }
            }

            /// <summary>
            /// Worked case: with QualifiedQty 8, ScrapQty 1 and RefusedQty 1, the sum is 10. If
            /// RefusedQty is DBNull, the same sum expression throws at the third read rather than
            /// giving 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteDetail.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.RefusedQtyColumn] = value;
                }
            }

            /// <summary>
            /// The setter forwards any decimal, including negatives and zero, to the row. Only
            /// constraints defined on the column could reject a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteDetail.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// The byte array goes through a reference cast rather than an unboxing. That cast
            /// still fails on DBNull, so an empty Ufts throws here like the value-type properties
            /// do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableWorkhrNoteDetail.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.UftsColumn] = value;
                }
            }
     
            /// <summary>
            /// Define22 through Define25 and Define28 through Define33 are string columns handled
            /// alike. Among the Define properties the cast target is int, double, DateTime or
            /// string, and it must match the column's DataType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 and Define27 hold double, unlike the decimal quantity columns. A value such
            /// as 0.1 is stored as the nearest binary fraction, so compare these with a tolerance
            /// rather than with ==.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteDetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteDetail.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 and Define35 unbox to Int32. No int value stands for an empty column, so
            /// emptying one goes through SetDefine34Null or SetDefine35Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so this property cannot return null and throws on an empty
            /// column. Assigning default(DateTime) stores DateTime.MinValue as a real value, which
            /// makes IsDefine36Null false. The same holds for Define37.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableWorkhrNoteDetail.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableWorkhrNoteDetail.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.WorkHrReasonDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“WorkHrReasonDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkHrReasonDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EQId {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.EQIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“EQId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.EQIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingShiftId {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteDetail.MoRoutingShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“MoRoutingShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.MoRoutingShiftIdColumn] = value;
                }
            }

            /// <summary>
            /// Detail rows carry four separate code strings: ReasonCode, QualifiedReasonCode,
            /// RefusedReasonCode and ScrapReasonCode. Each has its own column, so setting one
            /// leaves the others as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“QualifiedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.RefusedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.RefusedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ScrapReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ScrapReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the WorkhrNoteReason row through the parent relation named
            /// "WorkhrNoteReasonWorkhrNoteDetail" in this table's ParentRelations. As with the
            /// child lookups, the name is resolved on every access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonRow WorkhrNoteReasonRow {
                get {
                    // GetParentRow returns null when this row's foreign-key columns are DBNull or
                    // match no parent row. Check the result for null before using it.
                    return ((WorkhrNoteReasonRow)(this.GetParentRow(this.Table.ParentRelations["WorkhrNoteReasonWorkhrNoteDetail"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's foreign-key
                    // columns. Passing null sets those columns to DBNull, and a parent from
                    // another table or data set raises an exception.
                    this.SetParentRow(value, this.Table.ParentRelations["WorkhrNoteReasonWorkhrNoteDetail"]);
                }
            }
            
            /// <summary>
            /// Use this before reading SortSeq. Ordering rows by SortSeq without it throws at the
            /// first row whose column is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.SortSeqColumn);
            }
            
            /// <summary>
            /// Clears SortSeq, after which the SortSeq getter throws until a new value is assigned.
            /// Sorting code that treats missing values specially must test IsSortSeqNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableWorkhrNoteDetail.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkShiftIdNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.WorkShiftIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkShiftIdNull() {
                this[this.tableWorkhrNoteDetail.WorkShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only for DBNull. Whitespace or an empty EmployCode counts as present and
            /// returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmployCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.EmployCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmployCodeNull() {
                this[this.tableWorkhrNoteDetail.EmployCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Worked case for summing QualifiedQty over three rows holding 5, DBNull and 3.
            /// Skipping rows where this returns true gives 8, while reading all three throws at the
            /// second row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tableWorkhrNoteDetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tableWorkhrNoteDetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tableWorkhrNoteDetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets totals of WorkHr tell a row with no hours entered from one holding 0. Both give
            /// the same contribution to a sum, but only the first returns true here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tableWorkhrNoteDetail.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the detail table's Ufts column. Pair it with the Ufts getter, since reading an
            /// empty column throws rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableWorkhrNoteDetail.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define22Column);
            }
            
            /// <summary>
            /// Clears Define22. Like the other clears, this marks an Unchanged row Modified even if
            /// the column was already DBNull, because the indexer does not compare the old and new
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableWorkhrNoteDetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableWorkhrNoteDetail.Define23Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableWorkhrNoteDetail.Define24Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableWorkhrNoteDetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false for a stored double.NaN, which is a value and not DBNull. Only an
            /// actually empty Define26 column makes this true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableWorkhrNoteDetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableWorkhrNoteDetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableWorkhrNoteDetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test Define29 here before reading it. The getter throws StrongTypingException on an
            /// empty column, while this check returns a plain bool and changes nothing in the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define29Column);
            }
        }
    }
}
#pragma warning restore 1591
