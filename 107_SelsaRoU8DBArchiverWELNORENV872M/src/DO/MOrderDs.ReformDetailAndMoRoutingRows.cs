/*
 * Gives typed access to the cells of two tables in the MOrderDs DataSet: reform detail rows and MO
 * routing rows. Each property reads its cell through the DataRow indexer, using a column object
 * looked up on the row's typed table, and casts the result to the column's CLR type. When that
 * cast fails, as it does for DBNull, most getters rethrow it as a StrongTypingException, and
 * setters write straight back through the same indexer. Paired IsXNull and SetXNull methods test
 * for and store DBNull, so a caller reading a nullable column should check IsXNull first.
 * Parent-row properties follow named relations up to the mom_reform and mom_orderdetail rows.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        
        public partial class mom_reformdetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed view of the Define28 cell. DebuggerNonUserCode makes the debugger step over
            /// these small bodies when only user code is being debugged, so breakpoints belong in
            /// the calling code, not here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                // A read succeeds only when the cell holds a string. Check IsDefine28Null first,
                // because a DBNull cell makes the cast below fail.
                get {
                    try {
                        // The indexer returns the boxed cell value, or DBNull.Value for a null
                        // cell. For example, a cell holding "A1" returns "A1", while a cell
                        // cleared with SetDefine28Null makes the string cast throw
                        // InvalidCastException.
                        return ((string)(this[this.tablemom_reformdetail.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wraps the cast failure in a StrongTypingException whose message names
                        // the table and the column, and keeps the original as the inner exception.
                        // The catch takes every InvalidCastException from the cast, not only the
                        // DBNull case.
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writes through the DataRow indexer, which raises the table's column-changing
                    // and column-changed events and converts the value to the column's DataType. A
                    // database null is stored with SetDefine28Null.
                    this[this.tablemom_reformdetail.Define28Column] = value;
                }
            }
            
            /// <summary>
            /// Define29 uses the same string pattern as Define28: a plain read when a value is
            /// present, and a StrongTypingException naming Define29 when the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message text names Define29, so a caller catching the exception can
                        // tell which column was null without inspecting the row.
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    // Setting a string clears the null state checked by IsDefine29Null. Any
                    // constraint on the table is checked as part of the indexer write.
                    this[this.tablemom_reformdetail.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// Define30 is another string accessor. The column object comes from the row's typed
            /// table, so the row is read from the table it was created in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        // A DBNull cell cannot be cast to string and ends in the catch below. An
                        // empty string, by contrast, is a real value and reads back without error.
                        return ((string)(this[this.tablemom_reformdetail.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define30Column] = value;
                }
            }
            
            /// <summary>
            /// Define31 string accessor. A read of a null cell throws, and IsDefine31Null is the
            /// check that avoids it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    // The written value replaces the current version of the cell. The original
                    // version the row was loaded with is kept until AcceptChanges runs on the row
                    // or DataSet.
                    this[this.tablemom_reformdetail.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// Define32 string accessor, handled like the other Define strings: a direct cast on
            /// read and a direct indexer write on set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define32Column] = value;
                }
            }
            
            /// <summary>
            /// Define33 is the last string in this run of Define accessors. The next four are int
            /// and DateTime, where a null cell has no in-band default to fall back on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 is typed as int, so a null cell is never read as 0. It must be detected
            /// with IsDefine34Null before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        // Unboxes the cell. A cell holding 42 yields 42, while a DBNull cell
                        // throws InvalidCastException and is caught below. Unboxing needs the
                        // stored object to be an Int32.
                        return ((int)(this[this.tablemom_reformdetail.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Because of this rethrow, a caller that catches StrongTypingException
                        // covers a null read on any of the wrapped accessors in this DataSet with
                        // one handler.
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed before the indexer stores it. The column then holds a
                    // value, so IsDefine34Null turns false.
                    this[this.tablemom_reformdetail.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Define35 is a second int column with the same rules as Define34: no zero default for
            /// null, so test with IsDefine35Null before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        // For example, after SetDefine35Null this cast sees DBNull.Value and
                        // fails, and the caller receives a StrongTypingException naming Define35.
                        return ((int)(this[this.tablemom_reformdetail.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Define36 is typed as DateTime. A null cell is not mapped to DateTime.MinValue or any
            /// other sentinel; it throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        // Unboxes to DateTime. A cell holding a date returns it unchanged, and a
                        // DBNull cell goes to the catch below.
                        return ((global::System.DateTime)(this[this.tablemom_reformdetail.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define36Column] = value;
                }
            }
            
            /// <summary>
            /// Define37 DateTime accessor, with the same null rule as Define36. Guard reads with
            /// IsDefine37Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reformdetail.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Moves from this detail row to its header row through the relation named
            /// mom_reform_mom_reformdetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_reformRow mom_reformRow {
                get {
                    // The relation is looked up by name on every access, so the string must match
                    // the relation's name in the DataSet schema. GetParentRow matches this row's
                    // child-key values against the parent table and returns null when no parent
                    // row matches.
                    return ((mom_reformRow)(this.GetParentRow(this.Table.ParentRelations["mom_reform_mom_reformdetail"])));
                }
                set {
                    // SetParentRow copies the given parent's key values into this row's child-key
                    // columns for the relation, which re-points the detail row to that header. The
                    // parent must come from the relation's parent table.
                    this.SetParentRow(value, this.Table.ParentRelations["mom_reform_mom_reformdetail"]);
                }
            }
            
            /// <summary>
            /// Tests ReformId through DataRow.IsNull, which checks the row's default version and
            /// returns a flag instead of throwing as a typed getter would on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReformIdNull() {
                return this.IsNull(this.tablemom_reformdetail.ReformIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReformIdNull() {
                // Convert.DBNull is the same object as DBNull.Value. Storing it marks the cell as
                // null until a real value is written again.
                this[this.tablemom_reformdetail.ReformIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for OpSeq. Pair it with the OpSeq read, which cannot return DBNull as a
            /// number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tablemom_reformdetail.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                // Clears OpSeq to DBNull. The indexer write raises the same column-change events
                // as an ordinary value assignment.
                this[this.tablemom_reformdetail.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for OpDescription. A cell holding an empty string counts as a value here,
            /// not as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpDescriptionNull() {
                return this.IsNull(this.tablemom_reformdetail.OpDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpDescriptionNull() {
                // Clears OpDescription to DBNull, which differs from assigning an empty string.
                this[this.tablemom_reformdetail.OpDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// MachiningQty, QualifiedQty, RefusedQty and ScrapQty each keep their own null state.
            /// Nothing here links them, so clearing one leaves the others as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMachiningQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.MachiningQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMachiningQtyNull() {
                // Only MachiningQty becomes DBNull. The related quantity columns keep their
                // values.
                this[this.tablemom_reformdetail.MachiningQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for QualifiedQty, read from the row's default version like the other
            /// IsXNull methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablemom_reformdetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for RefusedQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablemom_reformdetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ScrapQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablemom_reformdetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Ref-prefixed quantities (RefMachiningQty, RefQualifiedQty, RefRefusedQty,
            /// RefScrapQty) are separate columns with their own null flags, independent of the
            /// unprefixed quantities above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefMachiningQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.RefMachiningQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefMachiningQtyNull() {
                // Clearing RefMachiningQty does not touch MachiningQty, and the reverse also
                // holds.
                this[this.tablemom_reformdetail.RefMachiningQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefQualifiedQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.RefQualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefQualifiedQtyNull() {
                this[this.tablemom_reformdetail.RefQualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for RefRefusedQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefRefusedQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.RefRefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefRefusedQtyNull() {
                this[this.tablemom_reformdetail.RefRefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for RefScrapQty, the last of the Ref-prefixed quantity checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefScrapQtyNull() {
                return this.IsNull(this.tablemom_reformdetail.RefScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefScrapQtyNull() {
                this[this.tablemom_reformdetail.RefScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// From Define22 onward, every Define column in this row type has an IsXNull and
            /// SetXNull pair, running through Define37.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_reformdetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                // Stores DBNull in Define22. The value-typed Define accessors then throw on read
                // until a value is set.
                this[this.tablemom_reformdetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_reformdetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_reformdetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Define24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_reformdetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_reformdetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_reformdetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_reformdetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_reformdetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_reformdetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_reformdetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_reformdetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define28's string getter throws on DBNull, so this check guards it. A true result
            /// means Define28 must not be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_reformdetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                // Clears Define28. A later read of Define28 then raises a StrongTypingException
                // naming Define28.
                this[this.tablemom_reformdetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_reformdetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablemom_reformdetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Define30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablemom_reformdetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablemom_reformdetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablemom_reformdetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablemom_reformdetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Define32.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablemom_reformdetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablemom_reformdetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablemom_reformdetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablemom_reformdetail.Define33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the int getter Define34. After SetDefine34Null this returns true, and
            /// reading Define34 would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablemom_reformdetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                // Clears Define34. No zero is written; the cell holds DBNull.
                this[this.tablemom_reformdetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablemom_reformdetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablemom_reformdetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the DateTime getter Define36, which has no sentinel date for null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablemom_reformdetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablemom_reformdetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Define37, the last Define column with a null pair in this row type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablemom_reformdetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                // After this call, IsDefine37Null returns true until Define37 is assigned again.
                this[this.tablemom_reformdetail.Define37Column] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutingRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table this row belongs to. It is captured once in the constructor, so
            /// every accessor can reach its column objects without recasting Table.
            /// </summary>
            private sfc_moroutingDataTable tablesfc_morouting;
            
            /// <summary>
            /// Internal, so rows come from the table, which supplies the DataRowBuilder when a row
            /// is created, for example through NewRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws if the row's table is not an sfc_moroutingDataTable, which ties
                // this row type to that table for its whole life.
                this.tablesfc_morouting = ((sfc_moroutingDataTable)(this.Table));
            }
            
            /// <summary>
            /// MoRoutingId has no try/catch. A DBNull cell surfaces as a plain InvalidCastException
            /// rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingId {
                get {
                    // Unboxes the cell directly. A stored 1001 returns 1001.
                    return ((int)(this[this.tablesfc_morouting.MoRoutingIdColumn]));
                }
                set {
                    this[this.tablesfc_morouting.MoRoutingIdColumn] = value;
                }
            }
            
            /// <summary>
            /// MoId is read the same way as MoRoutingId, so a DBNull here also throws a bare
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    return ((int)(this[this.tablesfc_morouting.MoIdColumn]));
                }
                set {
                    this[this.tablesfc_morouting.MoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// MoDId is another unwrapped int read, with the same exception behavior as MoId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablesfc_morouting.MoDIdColumn]));
                }
                set {
                    this[this.tablesfc_morouting.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// CreateDate is wrapped like the Define columns. A DBNull cell throws
            /// StrongTypingException, so check IsCreateDateNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.CreateDateColumn] = value;
                }
            }
            
            /// <summary>
            /// CreateUser string accessor. A null user reads as an exception, never as an empty
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.CreateUserColumn] = value;
                }
            }
            
            /// <summary>
            /// ModifyDate DateTime accessor. It is independent of CreateDate, so either can be null
            /// without the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.ModifyDateColumn] = value;
                }
            }
            
            /// <summary>
            /// ModifyUser string accessor, guarded by IsModifyUserNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.ModifyUserColumn] = value;
                }
            }
            
            /// <summary>
            /// UpdCount is an int counter column. The setter stores whatever value it is given and
            /// does not increment anything itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        // For example, a cell holding 3 reads as 3, while a DBNull cell does not
                        // read as 0; it throws.
                        return ((int)(this[this.tablesfc_morouting.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.UpdCountColumn] = value;
                }
            }
            
            /// <summary>
            /// Define1 string accessor. It is the first of this row's Define columns, which mix
            /// string, int, DateTime and double types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define3Column] = value;
                }
            }
            
            /// <summary>
            /// Define4 is typed as DateTime, unlike the string columns Define1 to Define3 before
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define4Column] = value;
                }
            }
            
            /// <summary>
            /// Define5 int accessor, guarded by IsDefine5Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_morouting.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define5Column] = value;
                }
            }
            
            /// <summary>
            /// Define6 DateTime accessor. A DBNull read throws rather than returning a default
            /// date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define6Column] = value;
                }
            }
            
            /// <summary>
            /// Define7 is typed as double, so the stored object must be a boxed Double. A cell
            /// holding 2.5 returns 2.5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_morouting.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define7Column] = value;
                }
            }
            
            /// <summary>
            /// Define8 to Define14 are string accessors that all follow the same read-and-wrap
            /// pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_morouting.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define14Column] = value;
                }
            }
            
            /// <summary>
            /// Define15 int accessor. Null is not read as zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_morouting.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define15Column] = value;
                }
            }
            
            /// <summary>
            /// Define16 double accessor, the second floating-point column after Define7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_morouting.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.Define16Column] = value;
                }
            }
            
            /// <summary>
            /// VTid int accessor, wrapped like the other nullable columns, so a DBNull read throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_morouting.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// Qty is typed as decimal, so quantities keep their exact decimal digits. A DBNull
            /// quantity throws rather than reading as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        // Unboxing requires a stored Decimal. A cell holding 12.345 returns
                        // exactly 12.345, without the binary rounding that Define7 and Define16
                        // are subject to as doubles.
                        return ((decimal)(this[this.tablesfc_morouting.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.QtyColumn] = value;
                }
            }
            
            /// <summary>
            /// CreateTime DateTime accessor. It is a separate column from CreateDate, and the two
            /// are set independently.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.CreateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// ModifyTime DateTime accessor, separate from ModifyDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_morouting.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_morouting”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_morouting.ModifyTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Moves from this routing row to its order detail row through the relation named
            /// mom_orderdetail_sfc_morouting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    // The relation is found by name on each access. The lookup matches this row's
                    // child-key values and returns null when no order detail row matches them.
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["mom_orderdetail_sfc_morouting"])));
                }
                set {
                    // Assigning a parent copies its key values into this row's child-key columns
                    // for the relation. The value must be a row of the relation's parent table.
                    this.SetParentRow(value, this.Table.ParentRelations["mom_orderdetail_sfc_morouting"]);
                }
            }
            
            /// <summary>
            /// Tests CreateDate for DBNull without the exception that the typed getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tablesfc_morouting.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                // Stores DBNull in CreateDate. CreateTime is a different column and keeps its
                // value.
                this[this.tablesfc_morouting.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                // Null test for CreateUser.
                return this.IsNull(this.tablesfc_morouting.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tablesfc_morouting.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                // Null test for ModifyDate. It is independent of ModifyTime.
                return this.IsNull(this.tablesfc_morouting.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tablesfc_morouting.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                // Null test for ModifyUser.
                return this.IsNull(this.tablesfc_morouting.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tablesfc_morouting.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                // Null test for UpdCount. Check it before reading the counter, because a null
                // counter throws instead of reading as 0.
                return this.IsNull(this.tablesfc_morouting.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                // Clears UpdCount to DBNull, which is distinct from setting it to 0.
                this[this.tablesfc_morouting.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                // Null test for Define1.
                return this.IsNull(this.tablesfc_morouting.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tablesfc_morouting.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                // Null test for Define2.
                return this.IsNull(this.tablesfc_morouting.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tablesfc_morouting.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                // Null test for Define3.
                return this.IsNull(this.tablesfc_morouting.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tablesfc_morouting.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                // Guard for the DateTime getter Define4.
                return this.IsNull(this.tablesfc_morouting.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                // Clears Define4. Reading Define4 afterwards throws StrongTypingException until a
                // date is assigned.
                this[this.tablesfc_morouting.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                // Guard for the int getter Define5. It returns true after SetDefine5Null, or when
                // the row was loaded with a null in that column.
                return this.IsNull(this.tablesfc_morouting.Define5Column);
            }
        }
    }
}
#pragma warning restore 1591
