/*
 * Gives typed access to rows of the MoAllocates table in the RemOrderDs data set. Each property
 * reads or writes one cell through the row indexer, using the column objects held on the
 * tableMoAllocates field, so callers get string, int, decimal, DateTime and other typed values
 * instead of object. Every getter casts the stored object and turns an InvalidCastException, which
 * a DBNull cell produces, into a StrongTypingException naming the column. Is...Null and Set...Null
 * pairs let callers test for DBNull and store it, which the typed getters and setters cannot do.
 * Calling the test before the getter avoids the exception. One property follows the
 * OrderDetailMoAllocate relation to the owning RemOrderDetailsRow.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MoAllocatesRow : global::System.Data.DataRow, IMoAllocatesRow, IDataRow {
            
            /// <summary>
            ///Gets or sets the value of the 'OpSeq' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                // The getter returns the cell as a string. A cell holding DBNull cannot be cast to
                // string, so the cast throws and the catch below converts the error. An empty
                // string is a real value and comes back as "" without any exception, so callers
                // must not treat "" and DBNull as the same case.
                get {
                    try {
                        // The indexer is keyed by the DataColumn object rather than by the column
                        // name, so no name lookup runs in the Columns collection on each read. The
                        // value read is the row's default version, which during an edit is the
                        // proposed value.
                        return ((string)(this[this.tableMoAllocates.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message, written in Chinese, says that the value of column OpSeq in
                        // table MoAllocates is DBNull. The original InvalidCastException is passed
                        // in as InnerException, so a cast failure with any other cause can still
                        // be traced from there.
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                // Assigning through the indexer lets ADO.NET check the value against the column's
                // DataType and raise ColumnChanging and ColumnChanged on the table. For an
                // attached row outside BeginEdit, an Unchanged row becomes Modified.
                set {
                    this[this.tableMoAllocates.OpSeqColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'ComponentId' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentId {
                // The int cast is an unbox, which succeeds only when the boxed object is exactly
                // an int, and DBNull fails it. For example, a cell holding 1001 returns 1001, but
                // after SetComponentIdNull the same read throws StrongTypingException until a
                // number is stored again.
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.ComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ComponentId”的值为 DBNull。", e);
                    }
                }
                // The int is boxed and stored. No value of this int parameter can write DBNull, so
                // SetComponentIdNull is the way to clear the cell, and IsComponentIdNull is the
                // way to detect that state before reading.
                set {
                    this[this.tableMoAllocates.ComponentIdColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'FVFlag' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FVFlag {
                // Unboxing to byte accepts only a boxed byte. A stored 0 is a real value,
                // different from a DBNull cell, and only IsFVFlagNull tells the two apart without
                // risking the StrongTypingException.
                get {
                    try {
                        return ((byte)(this[this.tableMoAllocates.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                // The byte type limits callers to 0 through 255. A caller holding an int such as
                // 300 must cast it first, and in an unchecked context that cast wraps to 44 before
                // it ever reaches this setter.
                set {
                    this[this.tableMoAllocates.FVFlagColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'BaseQtyN' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                // Decimal unboxing returns the stored bits unchanged, scale included, so a stored
                // 2.50m reads back as 2.50m with the trailing zero kept. Reading a DBNull cell
                // throws instead of returning zero.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                // Stores the decimal as given; nothing here rounds it or checks its sign, so a
                // negative quantity is accepted unless a column constraint or event handler
                // elsewhere rejects it.
                set {
                    this[this.tableMoAllocates.BaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'BaseQtyD' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                // BaseQtyD is read on its own, and nothing in this row class ties it to BaseQtyN.
                // A caller that combines the two must check IsBaseQtyDNull first, and when
                // dividing must guard against 0, because decimal division by zero throws
                // DivideByZeroException.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                // Writing here raises the same change events as every other setter, so handlers on
                // the table see each column change separately, not as one combined update.
                set {
                    this[this.tableMoAllocates.BaseQtyDColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'ParentScrap' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                // Same unbox-or-throw rule as the other decimal columns. A ParentScrap of 0 is a
                // stored value, while DBNull surfaces only as StrongTypingException here or as
                // true from IsParentScrapNull.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                // No range check is done before storing, so any decimal, including values above 1
                // or below 0, reaches the column unchanged.
                set {
                    this[this.tableMoAllocates.ParentScrapColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'CompScrap' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompScrap {
                // Reads CompScrap with the same decimal unbox. Because the getter throws on
                // DBNull, code that sums several rows should test IsCompScrapNull per row rather
                // than let one empty cell abort the loop.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                // The value is stored without rounding; the column's own DataType and any
                // constraints decide whether the assignment is accepted.
                set {
                    this[this.tableMoAllocates.CompScrapColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Qty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                // Qty comes back as a decimal. For example, a cell holding 10m returns 10m, and a
                // cell set by SetQtyNull throws StrongTypingException wrapping the failed unbox.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Qty”的值为 DBNull。", e);
                    }
                }
                // Storing Qty does not touch IssQty, DeclaredQty or any other quantity; each
                // column is written only by its own setter.
                set {
                    this[this.tableMoAllocates.QtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'IssQty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal IssQty {
                // Reads IssQty independently of Qty; this class does not compare them, so a value
                // larger than Qty reads back without complaint.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.IssQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IssQty”的值为 DBNull。", e);
                    }
                }
                // Writes IssQty through the indexer; inside a BeginEdit block the value stays
                // proposed until EndEdit, and CancelEdit discards it.
                set {
                    this[this.tableMoAllocates.IssQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'DeclaredQty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                // DeclaredQty follows the decimal pattern; IsDeclaredQtyNull is the check to call
                // first when the cell may be empty.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                // Assigns the quantity; like every setter here, it cannot store DBNull, which is
                // left to SetDeclaredQtyNull.
                set {
                    this[this.tableMoAllocates.DeclaredQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'StartDemDate' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDemDate {
                // Unboxes a DateTime. DateTime.MinValue is an ordinary stored date here, not a
                // marker for a missing value; only DBNull counts as empty, and that makes this
                // getter throw.
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocates.StartDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“StartDemDate”的值为 DBNull。", e);
                    }
                }
                // Stores the date as passed, without trimming the time part; nothing here checks
                // it against EndDemDate.
                set {
                    this[this.tableMoAllocates.StartDemDateColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'EndDemDate' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDemDate {
                // Reads EndDemDate on its own, so a value earlier than StartDemDate is returned as
                // is; callers that need an ordered range must check it themselves.
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocates.EndDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“EndDemDate”的值为 DBNull。", e);
                    }
                }
                // The DateTime is boxed and written; SetEndDemDateNull is the only path in this
                // class back to an empty cell.
                set {
                    this[this.tableMoAllocates.EndDemDateColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'WhCode' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                // Returns the warehouse code as a string; DBNull makes the cast fail and surfaces
                // as StrongTypingException, while "" comes back unchanged.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                // Stores the string through the indexer. Length limits, if the column sets
                // MaxLength, are enforced by ADO.NET at assignment and throw there, not here.
                set {
                    this[this.tableMoAllocates.WhCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'LotNo' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                // LotNo follows the string pattern: a real value, including "", is returned, and
                // DBNull throws.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                // Writing LotNo changes only this cell; no other column of the row is adjusted.
                set {
                    this[this.tableMoAllocates.LotNoColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'WIPType' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                // WIPType unboxes to byte, so the cell must hold a boxed byte. Codes are limited
                // to 0 through 255 by the property type.
                get {
                    try {
                        return ((byte)(this[this.tableMoAllocates.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                // The byte is stored as given; this class does not restrict it to any set of
                // codes.
                set {
                    this[this.tableMoAllocates.WIPTypeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'IsByproduct' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproduct {
                // The bool unbox means the getter can only answer true or false. A DBNull cell has
                // no third answer, so it throws StrongTypingException instead.
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocates.IsByproductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IsByproduct”的值为 DBNull。", e);
                    }
                }
                // Stores true or false; there is no tri-state through this property.
                set {
                    this[this.tableMoAllocates.IsByproductColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'IsQc' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQc {
                // Same rule as IsByproduct: the name starts with "Is", but this is a column value,
                // not one of the Is...Null checks, and it throws on DBNull.
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocates.IsQcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IsQc”的值为 DBNull。", e);
                    }
                }
                // Writes the flag; the change fires ColumnChanged like any other column.
                set {
                    this[this.tableMoAllocates.IsQcColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Offset' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Offset {
                // Offset unboxes to short, so the stored object must be a boxed Int16. The usable
                // range is -32768 to 32767.
                get {
                    try {
                        return ((short)(this[this.tableMoAllocates.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Offset”的值为 DBNull。", e);
                    }
                }
                // A caller holding an int must narrow it first; 40000 cast to short in an
                // unchecked context becomes -25536 before it arrives here.
                set {
                    this[this.tableMoAllocates.OffsetColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'InvCode' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                // Returns the InvCode string, or throws StrongTypingException when the cell holds
                // DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                // Stores InvCode as given; nothing here checks it against any other table.
                set {
                    this[this.tableMoAllocates.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free1' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                // Free1 through Free10 share one pattern: each reads its own string column and
                // throws StrongTypingException for DBNull, with the column name in the message.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free1”的值为 DBNull。", e);
                    }
                }
                // Each Free setter writes only its own column; assigning Free1 leaves Free2
                // through Free10 unchanged.
                set {
                    this[this.tableMoAllocates.Free1Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free2' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free2Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free3' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free3Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free4' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free4Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free5' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free5Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free6' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free6Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free7' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free7Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free8' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free8Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free9' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free9Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Free10' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                // Free10 is the last of the ten string columns; it follows the same cast and catch
                // as the others.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free10Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define22' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                // Define22 through Define25 are string columns read with the same cast, and a
                // DBNull cell throws.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define22Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define23' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define23Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define24' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define24Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define25' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define25Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define26' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                // Define26 unboxes to double, not decimal, so the stored object must be a boxed
                // double. NaN and infinities are valid doubles and come back without error.
                get {
                    try {
                        return ((double)(this[this.tableMoAllocates.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define26”的值为 DBNull。", e);
                    }
                }
                // The double is stored as passed. Values such as 0.1 carry binary rounding, unlike
                // the decimal quantity columns.
                set {
                    this[this.tableMoAllocates.Define26Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define27' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                // Define27 is the second double column and reads the same way as Define26.
                get {
                    try {
                        return ((double)(this[this.tableMoAllocates.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define27Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define28' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                // Define28 through Define33 return to the string pattern; each throws
                // StrongTypingException on DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define28Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define29' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define29Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define30' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define30Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define31' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define31Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define32' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define32Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define33' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define33Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define34' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                // Define34 unboxes to int; a boxed long or decimal in the cell would also fail the
                // cast and be reported with the DBNull message.
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define34Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define35' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                // Define35 is the second int column and follows the same unbox rule.
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define35Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Define36' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                // Define36 unboxes a DateTime; an empty cell throws rather than returning
                // DateTime.MinValue.
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocates.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define36Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define37' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                // Define37 is the second date column, read with the same DateTime unbox.
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocates.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define37Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Ufts' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                // The byte[] cast is a reference conversion; DBNull is not an array, so an empty
                // cell throws. Comparing two arrays from this getter with == compares references,
                // not contents.
                get {
                    try {
                        return ((byte[])(this[this.tableMoAllocates.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                // The array is stored as the cell value. Passing null through this setter is
                // handed to the indexer as is, and the outcome is whatever ADO.NET does with null.
                set {
                    this[this.tableMoAllocates.UftsColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'OpComponentId' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                // OpComponentId unboxes to int like ComponentId; the two are read separately and
                // not compared here.
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                // Stores the int; clearing this cell needs a DBNull written through the indexer,
                // because the typed setter cannot take DBNull.
                set {
                    this[this.tableMoAllocates.OpComponentIdColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'DAllocateSubFlag' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAllocateSubFlag {
                // DAllocateSubFlag is stored as a string, not a bool or byte, so callers compare
                // text values.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.DAllocateSubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“DAllocateSubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.DAllocateSubFlagColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'AuxUnitCode' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                // Returns the AuxUnitCode string or throws on DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'ChangeRate' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                // ChangeRate unboxes to decimal. Nothing in this class applies it to AuxQty or
                // Qty; any conversion between them happens in code that reads both.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                // Stores the rate as given; a rate of 0 is accepted here, so a caller that divides
                // by it must guard against DivideByZeroException.
                set {
                    this[this.tableMoAllocates.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'AuxBaseQtyN' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                // AuxBaseQtyN is a decimal read with the same unbox-or-throw rule.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.AuxBaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'AuxQty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                // AuxQty is read on its own; nothing here keeps it in step with Qty.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'ReplenishQty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReplenishQty {
                // ReplenishQty follows the decimal pattern; DBNull throws StrongTypingException.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.ReplenishQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ReplenishQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.ReplenishQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Remark' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                // Remark returns free text, or throws when the cell holds DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'TransQty' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TransQty {
                // TransQty unboxes to decimal and is independent of the other quantity columns.
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.TransQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“TransQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.TransQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'ProductType' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ProductType {
                // ProductType unboxes to byte, so the usable codes are 0 through 255.
                get {
                    try {
                        return ((byte)(this[this.tableMoAllocates.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                // Stores the byte unchanged; no set of allowed codes is checked.
                set {
                    this[this.tableMoAllocates.ProductTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates from this allocation row to its parent detail row through the data set's
            /// OrderDetailMoAllocate relation, rather than through a stored reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsRow RemOrderDetailsRow {
                get {
                    // The relation is looked up by name in the ParentRelations of this row's
                    // table. GetParentRow then finds the parent whose key matches this row's
                    // foreign key values, and returns null when no parent matches, so callers must
                    // handle null.
                    return ((RemOrderDetailsRow)(this.GetParentRow(this.Table.ParentRelations["OrderDetailMoAllocate"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's child columns of
                    // that relation, so the link is kept as column data. The parent must belong to
                    // the relation's parent table, or ADO.NET rejects it.
                    this.SetParentRow(value, this.Table.ParentRelations["OrderDetailMoAllocate"]);
                }
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'MoDId' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDIdNull() {
                // Returns true when the MoDId cell holds DBNull, reading the row's default
                // version; during an edit that is the proposed value.
                return this.IsNull(this.tableMoAllocates.MoDIdColumn);
            }
            
            /// <summary>
            ///Sets the 'MoDId' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDIdNull() {
                // Convert.DBNull is the same object as DBNull.Value. If the column disallows
                // nulls, ADO.NET throws NoNullAllowedException at this assignment.
                this[this.tableMoAllocates.MoDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'SortSeq' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                // Returns true for a DBNull SortSeq; false means a value is present, even if it is
                // zero.
                return this.IsNull(this.tableMoAllocates.SortSeqColumn);
            }
            
            /// <summary>
            ///Sets the 'SortSeq' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                // Clears SortSeq to DBNull and raises the usual column change events.
                this[this.tableMoAllocates.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'OpSeq' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                // Checks OpSeq for DBNull. Calling this before the OpSeq getter avoids the
                // StrongTypingException, whereas "" gives false here.
                return this.IsNull(this.tableMoAllocates.OpSeqColumn);
            }
            
            /// <summary>
            ///Sets the 'OpSeq' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                // After this call IsOpSeqNull returns true and the OpSeq getter throws until a
                // string is stored again.
                this[this.tableMoAllocates.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ComponentId' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                // The check to use before reading ComponentId, whose int getter cannot return an
                // empty state.
                return this.IsNull(this.tableMoAllocates.ComponentIdColumn);
            }
            
            /// <summary>
            ///Sets the 'ComponentId' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                // The only way in this class to empty ComponentId, because the int setter always
                // stores a number.
                this[this.tableMoAllocates.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'FVFlag' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                // Tells an unset FVFlag apart from a stored 0, which the byte getter alone cannot
                // do.
                return this.IsNull(this.tableMoAllocates.FVFlagColumn);
            }
            
            /// <summary>
            ///Sets the 'FVFlag' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                // Writes DBNull to FVFlag; the next FVFlag read throws until a byte is set.
                this[this.tableMoAllocates.FVFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'BaseQtyN' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                // Returns true when BaseQtyN is DBNull; a stored 0m returns false.
                return this.IsNull(this.tableMoAllocates.BaseQtyNColumn);
            }
            
            /// <summary>
            ///Sets the 'BaseQtyN' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                // Clears BaseQtyN; code that divides or sums must then skip this row or supply its
                // own default.
                this[this.tableMoAllocates.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'BaseQtyD' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                // Check this before using BaseQtyD in arithmetic, since the getter throws on
                // DBNull.
                return this.IsNull(this.tableMoAllocates.BaseQtyDColumn);
            }
            
            /// <summary>
            ///Sets the 'BaseQtyD' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                // Empties BaseQtyD; IsBaseQtyDNull then returns true.
                this[this.tableMoAllocates.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ParentScrap' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                // Returns whether ParentScrap is DBNull, letting callers choose a default without
                // catching StrongTypingException.
                return this.IsNull(this.tableMoAllocates.ParentScrapColumn);
            }
            
            /// <summary>
            ///Sets the 'ParentScrap' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                // Clears ParentScrap, which the decimal setter cannot do.
                this[this.tableMoAllocates.ParentScrapColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Gets a value indicating whether the 'CompScrap' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                // True when CompScrap holds DBNull; false for any stored decimal, including 0.
                return this.IsNull(this.tableMoAllocates.CompScrapColumn);
            }
            
            /// <summary>
            ///Sets the 'CompScrap' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                // Stores DBNull in CompScrap; the CompScrap getter then throws until it is set
                // again.
                this[this.tableMoAllocates.CompScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'Qty' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                // Guards the Qty getter. For a row just cleared with SetQtyNull this returns true.
                return this.IsNull(this.tableMoAllocates.QtyColumn);
            }
            
            /// <summary>
            ///Sets the 'Qty' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // Clears Qty; an Unchanged attached row becomes Modified, just as with a normal
                // value.
                this[this.tableMoAllocates.QtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'IssQty' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIssQtyNull() {
                // Returns whether IssQty is empty, as opposed to holding 0m.
                return this.IsNull(this.tableMoAllocates.IssQtyColumn);
            }
            
            /// <summary>
            ///Sets the 'IssQty' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIssQtyNull() {
                // Writes DBNull to IssQty through the same indexer the typed setter uses.
                this[this.tableMoAllocates.IssQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'DeclaredQty' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                // True when DeclaredQty holds DBNull; call it before the getter when the cell may
                // be empty.
                return this.IsNull(this.tableMoAllocates.DeclaredQtyColumn);
            }
            
            /// <summary>
            ///Sets the 'DeclaredQty' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                // Empties DeclaredQty; nothing else in the row changes.
                this[this.tableMoAllocates.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'StartDemDate' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDemDateNull() {
                // Detects an empty StartDemDate, which the DateTime getter reports only by
                // throwing.
                return this.IsNull(this.tableMoAllocates.StartDemDateColumn);
            }
            
            /// <summary>
            ///Sets the 'StartDemDate' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDemDateNull() {
                // Clears StartDemDate; no DateTime value, not even MinValue, stands for an empty
                // date in this class.
                this[this.tableMoAllocates.StartDemDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'EndDemDate' column value is DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDemDateNull() {
                // Returns true when EndDemDate holds DBNull, so date-range code can skip the row
                // instead of catching StrongTypingException.
                return this.IsNull(this.tableMoAllocates.EndDemDateColumn);
            }
            
            /// <summary>
            ///Sets the 'EndDemDate' column value to DBNull.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDemDateNull() {
                // Stores DBNull in EndDemDate; after this, EndDemDate throws and IsEndDemDateNull
                // returns true until a date is assigned.
                this[this.tableMoAllocates.EndDemDateColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
