/*
 * Gives typed, per-column access to rows of two in-memory tables held by MOrderDs: a detail row
 * type and a reason row type. Each typed property reads or writes one column through the DataRow
 * indexer, using the column object kept on the row's typed table. Where a column can hold DBNull,
 * a getter that would otherwise fail on DBNull rethrows as StrongTypingException, and a matching
 * Is…Null / Set…Null pair lets callers test or clear the value without an exception. Each row type
 * also has one property that walks a named DataRelation to its parent row: a detail row to its
 * reason row, and a reason row to its sum row.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    using System.Data;
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sfc_workhrnotedetailRow : global::System.Data.DataRow {

            /// <summary>
            /// Returns the RefusedReasonCode column of this detail row as a string, found through
            /// the row's typed table reference rather than by column name. When the stored value is
            /// DBNull, the cast fails and the getter throws StrongTypingException, so callers that
            /// may meet an empty value should call IsRefusedReasonCodeNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedReasonCode {
                // The getter has no default for a missing value: it either returns the stored
                // string or throws.
                get {
                    try {
                        // The indexer returns the current version of the value. Casting
                        // DBNull.Value to string raises InvalidCastException, and that is the only
                        // case this catch is there to handle.
                        return ((string)(this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the table and the column and says the value is DBNull.
                        // The original InvalidCastException stays attached as the inner exception,
                        // so its stack trace is kept.
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                // Assigning through the DataRow indexer runs the table's column-change events and
                // type checks. On an Unchanged row outside an edit, the row becomes Modified.
                set {
                    // Writes the given string as it is, with no trimming or length check of its
                    // own. Any length limit comes from the column definition, which rejects values
                    // that are too long.
                    this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Works like RefusedReasonCode: returns the ScrapReasonCode string and throws
            /// StrongTypingException on DBNull. Its guard is IsScrapReasonCodeNull and its clear is
            /// SetScrapReasonCodeNull, both further down this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        // A DBNull in this column makes the string cast fail here, which sends
                        // control to the catch below.
                        return ((string)(this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the WorkHrReasonDId column as an int. DBNull ends in StrongTypingException
            /// rather than a default of 0, so 0 and "no value" stay distinct. IsWorkHrReasonDIdNull
            /// tells the two apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    try {
                        // This is an unboxing cast, so the boxed value must be exactly an int. A
                        // DBNull fails it with InvalidCastException.
                        return ((int)(this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“WorkHrReasonDId”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed and stored. Calling SetWorkHrReasonDIdNull afterwards puts
                    // DBNull back in the column.
                    this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal value of the PWorkHr column. Example: after SetPWorkHrNull, IsPWorkHrNull
            /// returns true and reading PWorkHr throws StrongTypingException. After PWorkHr = 1.5m,
            /// IsPWorkHrNull returns false and the getter returns 1.5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PWorkHr {
                get {
                    try {
                        // Unboxes to decimal. Only a stored decimal passes; DBNull goes to the
                        // catch.
                        return ((decimal)(this[this.tablesfc_workhrnotedetail.PWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“PWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    // Decimal keeps fractional hours exactly, with none of the binary rounding a
                    // double would add.
                    this[this.tablesfc_workhrnotedetail.PWorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// Gives the reason row this detail row belongs to, through the relation named
            /// "sfc_workhrnotereason_sfc_workhrnotedetail" in this table's ParentRelations. The
            /// property is a view over the key values, not a stored field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow sfc_workhrnotereasonRow {
                get {
                    // GetParentRow looks up the parent by this row's key values in the relation.
                    // It returns null when no reason row matches, for example when the key columns
                    // hold DBNull, so callers must check for null.
                    return ((sfc_workhrnotereasonRow)(this.GetParentRow(this.Table.ParentRelations["sfc_workhrnotereason_sfc_workhrnotedetail"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's key columns for
                    // the relation. Passing null sets those columns to DBNull, which detaches the
                    // row from any reason row.
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_workhrnotereason_sfc_workhrnotedetail"]);
                }
            }
            
            /// <summary>
            /// True when the WorkShiftId column of this detail row holds DBNull. This is the only
            /// way to test the column without risking an exception from a typed getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkShiftIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkShiftIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkShiftIdNull() {
                // Convert.DBNull is the same object as DBNull.Value. After this call
                // IsWorkShiftIdNull returns true.
                this[this.tablesfc_workhrnotedetail.WorkShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for EmployCode. Like every Is…Null method here, it checks the column
            /// object held on the typed table, so renaming the column elsewhere does not break it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmployCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.EmployCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmployCodeNull() {
                // Clears EmployCode to DBNull. Because this goes through the indexer, the column
                // must allow nulls or the assignment fails.
                this[this.tablesfc_workhrnotedetail.EmployCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the EQId column of the detail row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.EQIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQIdNull() {
                this[this.tablesfc_workhrnotedetail.EQIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for QualifiedQty on the detail row. The reason row has its own
            /// QualifiedQty column with its own Is/Set pair, and the two are not linked by this
            /// code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                // Clears QualifiedQty. The detail row's Refused and Scrap quantity pairs that
                // follow work the same way.
                this[this.tablesfc_workhrnotedetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                // Null test for RefusedQty on the detail row.
                return this.IsNull(this.tablesfc_workhrnotedetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_workhrnotedetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                // Null test for ScrapQty on the detail row.
                return this.IsNull(this.tablesfc_workhrnotedetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_workhrnotedetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for WorkHr on the detail row. PWorkHr, near the end of this class, has its
            /// own separate pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                // Clears WorkHr to DBNull. This does not touch PWorkHr or any reason row.
                this[this.tablesfc_workhrnotedetail.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define22 through Define37 each get an Is…Null and a Set…Null pair here, all using
            /// the same IsNull and DBNull pattern on their own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                // Sets Define22 to DBNull. The same applies to each of Define23 to Define37 below.
                this[this.tablesfc_workhrnotedetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_workhrnotedetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_workhrnotedetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_workhrnotedetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define26 on the detail row. The same-named column on the reason row is typed double,
            /// but this pair only tests for and writes DBNull, so it does not depend on the
            /// column's type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_workhrnotedetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_workhrnotedetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_workhrnotedetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_workhrnotedetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define30 null pair, following the same pattern as the Define columns above it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_workhrnotedetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_workhrnotedetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_workhrnotedetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_workhrnotedetail.Define33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define34 null pair. The reason row exposes a column of this name as int; here only
            /// the null state is handled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_workhrnotedetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_workhrnotedetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_workhrnotedetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define37 null pair, the last of the Define run in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_workhrnotedetail.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for MoRoutingShiftId on the detail row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingShiftIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingShiftIdNull() {
                this[this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ReasonCode on the detail row. This column is separate from
            /// QualifiedReasonCode, RefusedReasonCode and ScrapReasonCode, which have their own
            /// pairs below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for QualifiedReasonCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the RefusedReasonCode property at the top of this class. Calling it first
            /// avoids the StrongTypingException that the getter raises on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedReasonCodeNull() {
                // After this call, reading RefusedReasonCode throws until a string is assigned
                // again.
                this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the ScrapReasonCode property defined above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for WorkHrReasonDId. A true result means reading the int property would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrReasonDIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrReasonDIdNull() {
                // Clears WorkHrReasonDId. This can also leave the sfc_workhrnotereasonRow property
                // with no parent to return, if this column takes part in that relation's key.
                this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the PWorkHr decimal property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.PWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPWorkHrNull() {
                // Clears PWorkHr to DBNull, the last Set…Null of the detail row.
                this[this.tablesfc_workhrnotedetail.PWorkHrColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sfc_workhrnotereasonRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table reference set once in the constructor. Every property and Is/Set method
            /// of this row reads its column objects from it instead of looking columns up by name.
            /// </summary>
            private sfc_workhrnotereasonDataTable tablesfc_workhrnotereason;

            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, so rows are created through
            /// the owning table, not with new from outside the assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotereasonRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts the row's Table to the typed table. If a row were built for any other
                // table type, this throws InvalidCastException right away.
                this.tablesfc_workhrnotereason = ((sfc_workhrnotereasonDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads WorkHrReasonDId as an int with no catch block, and there is no Is/Set null
            /// pair for it in this class. If the column ever held DBNull, a plain
            /// InvalidCastException would reach the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    // Unboxing cast to int. It works only when the stored value is an int.
                    return ((int)(this[this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads WorkHrSumId, wrapping the DBNull case in StrongTypingException. Guard it with
            /// IsWorkHrSumIdNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrSumId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotereason.WorkHrSumIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“WorkHrSumId”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing an int here changes the stored value, which can change the parent
                    // that sfc_workhrnotesumRow finds if this column is part of that relation's
                    // key.
                    this[this.tablesfc_workhrnotereason.WorkHrSumIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads SortSeq with no DBNull handling, in the same style as WorkHrReasonDId: a null
            /// value surfaces as a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablesfc_workhrnotereason.SortSeqColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotereason.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal QualifiedQty of the reason row. It is guarded by IsQualifiedQtyNull and
            /// cleared by SetQualifiedQtyNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        // Unboxes to decimal. DBNull ends in the catch below.
                        return ((decimal)(this[this.tablesfc_workhrnotereason.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.QualifiedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal RefusedQty of the reason row. It throws StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotereason.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.RefusedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal ScrapQty of the reason row. It throws StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotereason.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.ScrapQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal WorkHr of the reason row. It is guarded by IsWorkHrNull and is separate from
            /// PWorkHr further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotereason.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.WorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// ReasonCode string of the reason row. DBNull gives StrongTypingException; use
            /// IsReasonCodeNull to test first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.ReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 is read as a string, as are Define23, 24, 25 and 28 to 33. DBNull raises
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// String Define23, which follows the same get and set pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define23Column] = value;
                }
            }
            
            /// <summary>
            /// String Define24, which works in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define24Column] = value;
                }
            }
            
            /// <summary>
            /// String Define25, the last string in the first run of Define properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 is typed double, not decimal like the quantity columns, so the unboxing
            /// cast below must be to double.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        // Unboxing to double. It succeeds only for a stored double; DBNull goes to
                        // the catch.
                        return ((double)(this[this.tablesfc_workhrnotereason.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Define27 is also typed double and has the same DBNull handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_workhrnotereason.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// Define28 returns to the string type, like Define29 to Define33 after it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// String Define30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// String Define32.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define32Column] = value;
                }
            }
            
            /// <summary>
            /// String Define33.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotereason.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 is typed int. There is no default when it is missing: DBNull throws
            /// StrongTypingException rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        // Unboxing to int. The value must be stored as an int to pass.
                        return ((int)(this[this.tablesfc_workhrnotereason.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Define35 is also typed int and is handled the same way as Define34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotereason.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Define36 is typed DateTime. A missing value throws instead of returning
            /// DateTime.MinValue, so callers can tell "no date" from a real date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        // Unboxing to DateTime. DBNull fails the cast and reaches the catch.
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotereason.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define36Column] = value;
                }
            }
            
            /// <summary>
            /// Define37 is also typed DateTime and has the same DBNull behaviour as Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotereason.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Decimal PWorkHr of the reason row. It is separate from the detail row's PWorkHr, and
            /// this code does not copy or total values between them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PWorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotereason.PWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotereason”中列“PWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotereason.PWorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// Gives the sum row this reason row belongs to, through the relation named
            /// "sfc_workhrnotesum_sfc_workhrnotereason". The get returns null when no sum row
            /// matches this row's key values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow sfc_workhrnotesumRow {
                get {
                    // GetParentRow finds the parent by key in the relation, so a DBNull or
                    // unmatched key gives null rather than an exception.
                    return ((sfc_workhrnotesumRow)(this.GetParentRow(this.Table.ParentRelations["sfc_workhrnotesum_sfc_workhrnotereason"])));
                }
                set {
                    // Copies the sum row's key values into this row, or sets the key columns to
                    // DBNull when value is null.
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_workhrnotesum_sfc_workhrnotereason"]);
                }
            }
            
            /// <summary>
            /// Guard for WorkHrSumId. A true result means the int getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrSumIdNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.WorkHrSumIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrSumIdNull() {
                // Clears WorkHrSumId, which can leave sfc_workhrnotesumRow returning null.
                this[this.tablesfc_workhrnotereason.WorkHrSumIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the reason row's QualifiedQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                // After this call, reading QualifiedQty throws until a decimal is assigned again.
                this[this.tablesfc_workhrnotereason.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the reason row's RefusedQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_workhrnotereason.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the reason row's ScrapQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_workhrnotereason.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the reason row's WorkHr.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tablesfc_workhrnotereason.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the reason row's ReasonCode string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablesfc_workhrnotereason.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define22, the first of the Define null pairs on the reason row. Each tests
            /// only its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_workhrnotereason.Define22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define23.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_workhrnotereason.Define23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_workhrnotereason.Define24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_workhrnotereason.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define26, the double column. A true result means reading Define26 would
            /// throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define26Column);
            }
        }
    }
}
#pragma warning restore 1591
