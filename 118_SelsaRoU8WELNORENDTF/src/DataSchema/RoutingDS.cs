/*
 * Gives typed access to rows of three tables in the RoutingDS dataset: Version, Part and
 * RoutingDetail. Each row class keeps a reference to its owning typed table and uses that table's
 * column objects to index into the underlying DataRow storage. Property getters cast the stored
 * object to string or int and turn a failed cast, such as one on a DBNull cell, into a
 * StrongTypingException. Setters write straight through the DataRow indexer. Paired IsXNull and
 * SetXNull methods test for and store DBNull, so callers should check IsXNull before reading a
 * column that may be empty.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RoutingDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class VersionRow : global::System.Data.DataRow {
            
            /// <summary>
            ///取得或設定 Define_12 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_12 {
                // Reads the value through the column object held by tableVersion, so the lookup
                // does not depend on the column name or ordinal. On a row in the Deleted state the
                // indexer throws DeletedRowInaccessibleException, and this try block does not
                // catch it.
                get {
                    try {
                        // Example: a cell holding "A1" comes back as "A1". A cell holding
                        // DBNull.Value cannot be cast to string, so the cast throws
                        // InvalidCastException and the catch below takes over.
                        return ((string)(this[this.tableVersion.Define_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wraps the cast failure in StrongTypingException and keeps the original
                        // as the inner exception. The message names the Version table and the
                        // Define_12 column. Every InvalidCastException raised by the cast lands
                        // here and gets this same message.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_12”的值为 DBNull。", e);
                    }
                }
                // Writes through the DataRow indexer, which raises the table's column-change
                // events. For an attached row in the Unchanged state, it also moves RowState to
                // Modified. To store DBNull instead of a string, use SetDefine_12Null.
                set {
                    this[this.tableVersion.Define_12Column] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 Define_13 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                // Same pattern as Define_12 but bound to Define_13Column. The getter has no
                // fallback value and throws rather than returning null, so callers that may meet
                // an empty cell should call IsDefine_13Null first.
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The cast failure is passed as the inner exception e, so the original
                        // InvalidCastException and its stack trace stay reachable from the
                        // StrongTypingException.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                // Assigning replaces the current value. For a row that already has an Original
                // version, the old value stays readable as that version until AcceptChanges is
                // called on the row, table or dataset.
                set {
                    this[this.tableVersion.Define_13Column] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 Define_14 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                // The plain indexer reads DataRowVersion.Default. That is the proposed value while
                // an edit started with BeginEdit is open, and the current value otherwise.
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // StrongTypingException derives from DataException, so a caller that
                        // catches DataException also catches this failed read of Define_14.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                // Inside a BeginEdit block this assignment is held as the Proposed value. EndEdit
                // commits it and CancelEdit discards it.
                set {
                    this[this.tableVersion.Define_14Column] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 Define_15 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_15 {
                // Only a reference cast to string is done here, with no conversion. The text is
                // returned exactly as stored, with no trimming or formatting.
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wrapping and message follow the other Define getters. Only the column
                        // name inside the message text differs.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                // Handlers of the table's ColumnChanging event see the proposed value before it is
                // stored and can reject it by throwing, in which case the cell keeps its previous
                // value.
                set {
                    this[this.tableVersion.Define_15Column] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 Define_16 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_16 {
                // Define_16 is read the same way as Define_12 through Define_15: a string cast of
                // the Default-version value from the column object on tableVersion.
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Raised when the Define_16 cell cannot be cast to string, which includes
                        // the DBNull case that IsDefine_16Null reports.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                // After any string is written here, IsDefine_16Null returns false until
                // SetDefine_16Null stores DBNull again.
                set {
                    this[this.tableVersion.Define_16Column] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 ApplyDId 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplyDId {
                // ApplyDId is read with a string cast, unlike the int-typed PRoutingId members of
                // PartRow and RoutingDetailRow. Callers comparing it with numeric keys must
                // convert it themselves.
                get {
                    try {
                        return ((string)(this[this.tableVersion.ApplyDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A DBNull ApplyDId surfaces here as StrongTypingException rather than as
                        // null. IsApplyDIdNull is the non-throwing way to test for it.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ApplyDId”的值为 DBNull。", e);
                    }
                }
                // The setter does no format or length check of its own. Any limit comes from the
                // column definition in the Version table.
                set {
                    this[this.tableVersion.ApplyDIdColumn] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 AuxUnitCode 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                // Example: with IsAuxUnitCodeNull() false and the cell holding "X1", this returns
                // "X1". With the cell holding DBNull, the cast fails and the catch rethrows as
                // StrongTypingException.
                get {
                    try {
                        return ((string)(this[this.tableVersion.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Message names the Version table and the AuxUnitCode column, which
                        // identifies which cell was empty when the exception reaches a log.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                // Stores the given string as the AuxUnitCode cell. Clearing the cell to DBNull
                // goes through SetAuxUnitCodeNull.
                set {
                    this[this.tableVersion.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 ChangeRate 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChangeRate {
                // ChangeRate is held as a string, and this getter returns the text unchanged. Any
                // arithmetic needs an explicit parse by the caller, for example "1.5" parsed to
                // 1.5.
                get {
                    try {
                        return ((string)(this[this.tableVersion.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A DBNull ChangeRate throws here. Code that treats a missing rate as a
                        // default must test IsChangeRateNull first.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                // Only a string is accepted. A numeric rate must be formatted to text before
                // assignment, and the chosen format is what later readers of this column get back.
                set {
                    this[this.tableVersion.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 Status 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                // Returns the Status text as stored. No mapping to an enumeration or lookup of
                // allowed values happens in this row class.
                get {
                    try {
                        return ((string)(this[this.tableVersion.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Thrown for a DBNull Status. IsStatusNull and SetStatusNull below test
                        // and store that state without throwing.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Status”的值为 DBNull。", e);
                    }
                }
                // Status and orgStatus are separate columns, so writing one leaves the other
                // unchanged.
                set {
                    this[this.tableVersion.StatusColumn] = value;
                }
            }
            
            /// <summary>
            ///取得或設定 orgStatus 列的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string orgStatus {
                // orgStatus is bound to orgStatusColumn. Its null helpers are IsorgStatusNull and
                // SetorgStatusNull, with the same lower-case spelling.
                get {
                    try {
                        return ((string)(this[this.tableVersion.orgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“orgStatus”的值为 DBNull。", e);
                    }
                }
                // Writes the orgStatus cell directly. This raises the same change events and
                // RowState change as the other setters.
                set {
                    this[this.tableVersion.orgStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the PRoutingId column of the Version table for DBNull using DataRow.IsNull.
            /// This and the Is/Set pairs that follow give a non-throwing alternative to the typed
            /// getters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRoutingIdNull() {
                return this.IsNull(this.tableVersion.PRoutingIdColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so this stores the database null marker, not a CLR
            /// null. IsPRoutingIdNull returns true right afterward.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRoutingIdNull() {
                this[this.tableVersion.PRoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// RountingType is spelled as in RountingTypeColumn. Any reference to this column
            /// through the row must use the same spelling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRountingTypeNull() {
                return this.IsNull(this.tableVersion.RountingTypeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RountingType. Like every setter here, it goes through the indexer,
            /// so change events fire and RowState can move to Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRountingTypeNull() {
                this[this.tableVersion.RountingTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the column named Version within the Version table. It says nothing about
            /// whether the row or table exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableVersion.VersionColumn);
            }
            
            /// <summary>
            /// Clears the Version column to DBNull. Other columns of the row are unaffected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableVersion.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionDescNull() {
                return this.IsNull(this.tableVersion.VersionDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionDescNull() {
                this[this.tableVersion.VersionDescColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// VersionEffDate and VersionEndDate each have their own null check. One being DBNull
            /// says nothing about the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEffDateNull() {
                return this.IsNull(this.tableVersion.VersionEffDateColumn);
            }
            
            /// <summary>
            /// Clears only the VersionEffDate cell. VersionEndDate keeps whatever value it had.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEffDateNull() {
                this[this.tableVersion.VersionEffDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when VersionEndDate holds DBNull, for example after
            /// SetVersionEndDateNull has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEndDateNull() {
                return this.IsNull(this.tableVersion.VersionEndDateColumn);
            }
            
            /// <summary>
            /// Stores DBNull in VersionEndDate through Convert.DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEndDateNull() {
                this[this.tableVersion.VersionEndDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IdentCode and IdentDesc are tested independently. A row may have a code with no
            /// description, or the reverse.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentCodeNull() {
                return this.IsNull(this.tableVersion.IdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentCodeNull() {
                this[this.tableVersion.IdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when IdentDesc holds DBNull. Checking it before reading lets a caller show an
            /// empty label without triggering an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentDescNull() {
                return this.IsNull(this.tableVersion.IdentDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentDescNull() {
                this[this.tableVersion.IdentDescColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define_1 through Define_16 each have an Is/Set null pair. The typed string getters
            /// for Define_12 to Define_16 appear at the top of this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableVersion.Define_1Column);
            }
            
            /// <summary>
            /// Stores DBNull in Define_1. A later IsDefine_1Null call returns true until a value is
            /// written again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_1Null() {
                this[this.tableVersion.Define_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableVersion.Define_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_2Null() {
                this[this.tableVersion.Define_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableVersion.Define_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_3Null() {
                this[this.tableVersion.Define_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableVersion.Define_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_4Null() {
                this[this.tableVersion.Define_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableVersion.Define_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_5Null() {
                this[this.tableVersion.Define_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableVersion.Define_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_6Null() {
                this[this.tableVersion.Define_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableVersion.Define_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_7Null() {
                this[this.tableVersion.Define_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableVersion.Define_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_8Null() {
                this[this.tableVersion.Define_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableVersion.Define_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_9Null() {
                this[this.tableVersion.Define_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableVersion.Define_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_10Null() {
                this[this.tableVersion.Define_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableVersion.Define_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_11Null() {
                this[this.tableVersion.Define_11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading Define_12. A true result means the Define_12 getter above
            /// would throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableVersion.Define_12Column);
            }
            
            /// <summary>
            /// After this call the Define_12 getter throws until a string is assigned again through
            /// its setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_12Null() {
                this[this.tableVersion.Define_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableVersion.Define_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_13Null() {
                this[this.tableVersion.Define_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableVersion.Define_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_14Null() {
                this[this.tableVersion.Define_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableVersion.Define_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_15Null() {
                this[this.tableVersion.Define_15Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Define_16 holds DBNull. This is the last of the Define null checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableVersion.Define_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_16Null() {
                this[this.tableVersion.Define_16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A true result here means the ApplyDId getter would throw, so callers should branch
            /// on this first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplyDIdNull() {
                return this.IsNull(this.tableVersion.ApplyDIdColumn);
            }
            
            /// <summary>
            /// Marks ApplyDId as DBNull. For a row that will be saved, this is the marker that
            /// represents SQL NULL to a data adapter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplyDIdNull() {
                this[this.tableVersion.ApplyDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableVersion.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableVersion.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests ChangeRate for DBNull before a caller parses its text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableVersion.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableVersion.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Status holds DBNull. Reading Status in that state throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableVersion.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableVersion.StatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Non-throwing test for the orgStatus column. Pair it with the orgStatus getter above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsorgStatusNull() {
                return this.IsNull(this.tableVersion.orgStatusColumn);
            }
            
            /// <summary>
            /// Stores DBNull in orgStatus through Convert.DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetorgStatusNull() {
                this[this.tableVersion.orgStatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PartRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table that owns this row, stored once at construction. Every property and null
            /// helper reads its column object from here instead of recasting Table each time.
            /// </summary>
            private PartDataTable tablePart;

            /// <summary>
            /// A DataRowBuilder can only be created by the framework when a DataTable makes a row,
            /// so this internal constructor runs as part of the owning table creating the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PartRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts the owning table to PartDataTable. If the builder came from a table of
                // another type, this throws InvalidCastException, and no PartRow is produced.
                this.tablePart = ((PartDataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes the cell to int. Example: a boxed 42 returns 42. A DBNull cell fails the
            /// unboxing with InvalidCastException, which the catch turns into
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutingId {
                get {
                    try {
                        return ((int)(this[this.tablePart.PRoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Message names the Part table and the PRoutingId column. This
                        // distinguishes it from the same-named column on the Version and
                        // RoutingDetail tables.
                        throw new global::System.Data.StrongTypingException("表“Part”中列“PRoutingId”的值为 DBNull。", e);
                    }
                }
                // The int is boxed when stored. There is no nullable overload, so
                // SetPRoutingIdNull is the way to store DBNull in this column.
                set {
                    this[this.tablePart.PRoutingIdColumn] = value;
                }
            }
            
            /// <summary>
            /// InvCode is returned as stored text through a string cast on tablePart.InvCodeColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                // Writes InvCode through the indexer. Any uniqueness or key rule on the column is
                // enforced by the table, not here.
                set {
                    this[this.tablePart.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// InvFree_1 through InvFree_10 share one pattern: a string cast on read,
            /// StrongTypingException on failure, and a direct write through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A DBNull InvFree_1 cell throws here. IsInvFree_1Null is the non-throwing
                        // check.
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_1Column] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as InvFree_1, bound to InvFree_2Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_5Column] = value;
                }
            }
            
            /// <summary>
            /// Reads InvFree_6 as text. Like the other InvFree getters, it gives no empty-value
            /// default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_9Column] = value;
                }
            }
            
            /// <summary>
            /// InvFree_10 is the last of the numbered InvFree columns on PartRow and follows the
            /// same pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tablePart.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePart.InvFree_10Column] = value;
                }
            }
            
            /// <summary>
            /// Returns the EngineerFigNo text as stored. A DBNull cell throws through the catch
            /// below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tablePart.EngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Part”中列“EngineerFigNo”的值为 DBNull。", e);
                    }
                }
                // Stores the EngineerFigNo string directly. Clearing it goes through
                // SetEngineerFigNoNull.
                set {
                    this[this.tablePart.EngineerFigNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the Part table's PRoutingId column through tablePart, even though Version and
            /// RoutingDetail have a column with the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRoutingIdNull() {
                return this.IsNull(this.tablePart.PRoutingIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the int column PRoutingId. After this the PRoutingId getter throws
            /// until an int is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRoutingIdNull() {
                this[this.tablePart.PRoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when InvCode holds DBNull. Callers should check this before reading InvCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tablePart.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tablePart.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each InvFree column has its own null test, so one empty column does not imply the
            /// others are empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tablePart.InvFree_1Column);
            }
            
            /// <summary>
            /// Clears only InvFree_1. The other nine InvFree columns keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tablePart.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tablePart.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tablePart.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tablePart.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tablePart.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tablePart.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tablePart.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tablePart.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tablePart.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tablePart.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tablePart.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tablePart.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tablePart.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tablePart.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tablePart.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tablePart.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tablePart.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tablePart.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tablePart.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Non-throwing test for EngineerFigNo, the last column with a null helper on PartRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEngineerFigNoNull() {
                return this.IsNull(this.tablePart.EngineerFigNoColumn);
            }
            
            /// <summary>
            /// Stores DBNull in EngineerFigNo through Convert.DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEngineerFigNoNull() {
                this[this.tablePart.EngineerFigNoColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RoutingDetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning RoutingDetailDataTable, cached at construction so each property can reach its
            /// column object directly.
            /// </summary>
            private RoutingDetailDataTable tableRoutingDetail;
            
            /// <summary>
            /// Called by the owning table through its DataRowBuilder. The internal access keeps
            /// outside code from creating unattached instances of this row type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RoutingDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Must run before any property is used, because every getter and setter
                // dereferences tableRoutingDetail.
                this.tableRoutingDetail = ((RoutingDetailDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes PRoutingDId to int. A DBNull cell becomes StrongTypingException instead of
            /// returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tableRoutingDetail.PRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“PRoutingDId”的值为 DBNull。", e);
                    }
                }
                // Stores the int boxed in the PRoutingDId cell. Uniqueness, if the column is a
                // key, is checked by the table on write.
                set {
                    this[this.tableRoutingDetail.PRoutingDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// PRoutingId on a detail row is an int like on PartRow. Example: a stored 7 returns 7,
            /// and DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutingId {
                get {
                    try {
                        return ((int)(this[this.tableRoutingDetail.PRoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“PRoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.PRoutingIdColumn] = value;
                }
            }
            
            /// <summary>
            /// OpSeq is a string, so sorting rows by it compares text. For example, "10" sorts
            /// before "9" because '1' comes before '9'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                // Stores the sequence as text. Callers that need numeric order should pad or parse
                // consistently when writing.
                set {
                    this[this.tableRoutingDetail.OpSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns OpCode as stored. A DBNull cell throws StrongTypingException through the
            /// catch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpCode {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.OpCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“OpCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.OpCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Description is read with the same cast-and-wrap pattern. Its message names the
            /// RoutingDetail table and Description column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// WcCode is read as text through tableRoutingDetail.WcCodeColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.WcCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“WcCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.WcCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// EffBegDate is kept as a string. No DateTime parsing happens here, so the format is
            /// whatever the stored text holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffBegDate {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                // Accepts any string. Date validity and ordering against EffEndDate are not
                // checked by this setter.
                set {
                    this[this.tableRoutingDetail.EffBegDateColumn] = value;
                }
            }
            
            /// <summary>
            /// EffEndDate is read as text, like EffBegDate. Comparing the two as dates requires
            /// parsing by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffEndDate {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.EffEndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// SubFlag is returned as raw text. This row class does not interpret it as a boolean.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubFlag {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.SubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“SubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.SubFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns SVendorCode as stored. A DBNull cell throws through the catch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SVendorCode {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.SVendorCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“SVendorCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.SVendorCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// RltOptionFlag is read as a string with no conversion to a flag type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RltOptionFlag {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.RltOptionFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“RltOptionFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingDetail.RltOptionFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// LtPercent is returned as text. A caller needing a number parses it, for example "50"
            /// to 50.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LtPercent {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.LtPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“LtPercent”的值为 DBNull。", e);
                    }
                }
                // Only a string is accepted. A numeric percentage must be formatted before it is
                // stored.
                set {
                    this[this.tableRoutingDetail.LtPercentColumn] = value;
                }
            }
            
            /// <summary>
            /// Remark follows the same pattern: it returns the stored text, or throws
            /// StrongTypingException when the cast fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableRoutingDetail.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RoutingDetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                // Writes Remark through the indexer. This raises the table's column-change events
                // like the other setters.
                set {
                    this[this.tableRoutingDetail.RemarkColumn] = value;
                }
            }
        }
    }
}
