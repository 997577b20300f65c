/*
 * Gives typed access to rows of three linked DataTables in MOrderDs: note rows, the sum rows under
 * each note, and the reason rows under each sum. Each row class keeps a typed reference to its
 * table and reads or writes cells through the DataRow indexer, keyed by that table's column
 * objects, casting the boxed value to the property type. Nullable columns pair a property with
 * IsXNull and SetXNull, so callers test IsXNull before reading, because a DBNull cell makes the
 * cast fail and the getter throw. Named relations link a note to its sums, a sum to its reasons,
 * and a sum back to its note.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sfc_workhrnoteRow : global::System.Data.DataRow {

            /// <summary>
            /// Reports whether the Define9 cell of this note row holds DBNull. For example, a row
            /// filled from a database NULL returns true here, while a row whose cell holds any
            /// value, even an empty string, returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                // DataRow.IsNull reads the cell's current version, so calling this on a row whose
                // RowState is Deleted throws instead of returning a value.
                return this.IsNull(this.tablesfc_workhrnote.Define9Column);
            }

            /// <summary>
            /// Clears Define9 by storing DBNull rather than a C# null. After this call
            /// IsDefine9Null returns true until a new value is assigned to the cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                // Convert.DBNull is the DBNull.Value singleton. Assigning it through the indexer
                // raises the table's column change events, and on an attached row in the Unchanged
                // state it moves RowState to Modified, so a later update sees the change. A column
                // that does not allow DBNull rejects the value with an exception.
                this[this.tablesfc_workhrnote.Define9Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Define10 through Define16 follow the same test-and-clear pattern as Define9, each
            /// pair touching only its own column. After SetDefine12Null, for instance,
            /// IsDefine12Null returns true while IsDefine13Null is unaffected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define10Column);
            }

            /// <summary>
            /// Stores DBNull in Define10 only. The other cells of the row keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tablesfc_workhrnote.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tablesfc_workhrnote.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define12Column);
            }

            /// <summary>
            /// Clearing Define12 does not remove the row or any other cell; the row stays in its
            /// table with that one cell set to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tablesfc_workhrnote.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tablesfc_workhrnote.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tablesfc_workhrnote.Define14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tablesfc_workhrnote.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tablesfc_workhrnote.Define16Column);
            }

            /// <summary>
            /// Last of the Define pairs on the note row. Like the others, it writes DBNull through
            /// the indexer, so the same row-state and event rules apply.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tablesfc_workhrnote.Define16Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the VTid cell for DBNull without reading or converting its value, so it never
            /// throws for a type mismatch. It can still fail on a Deleted row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablesfc_workhrnote.VTidColumn);
            }

            /// <summary>
            /// Sets VTid to DBNull on this row. Afterward IsVTidNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablesfc_workhrnote.VTidColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the ReasonCode cell for DBNull. This is a check on the note row's own cell and
            /// does not look at any reason rows linked below it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnote.ReasonCodeColumn);
            }

            /// <summary>
            /// Clears ReasonCode with DBNull. This changes only this note row, not its child sum or
            /// reason rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablesfc_workhrnote.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the sum rows linked to this note row through the relation named in the
            /// table's ChildRelations. If no relation has that name, the result is an empty array
            /// rather than null, so callers can loop without a null check. Example: a note with two
            /// linked sum rows gives an array of length 2, and with no relation registered the
            /// length is 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow[] Getsfc_workhrnotesumRows() {
                // The string indexer of ChildRelations returns null for an unknown name instead of
                // throwing, which is what makes this test work. It only matches relations whose
                // parent table is this row's table, and it runs on every call.
                if ((this.Table.ChildRelations["sfc_workhrnotesfc_workhrnotesum"] == null)) {
                    return new sfc_workhrnotesumRow[0];
                }
                else {
                    // GetChildRows returns the child-table rows whose key values match this row.
                    // The cast to sfc_workhrnotesumRow[] succeeds only when the returned array's
                    // runtime type is that typed array; a plain DataRow[] would throw
                    // InvalidCastException.
                    return ((sfc_workhrnotesumRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_workhrnotesfc_workhrnotesum"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sfc_workhrnotesumRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed view of the owning table, set once in the constructor so every accessor can
            /// reach its column objects without casting Table again. All properties and null
            /// helpers below depend on it.
            /// </summary>
            private sfc_workhrnotesumDataTable tablesfc_workhrnotesum;
            
            /// <summary>
            /// Internal, so code outside the assembly cannot construct these rows directly. A row
            /// comes into being through its table with a DataRowBuilder, which ties it to that
            /// table before this body runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotesumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // This cast throws InvalidCastException if the builder's table is not a
                // sfc_workhrnotesumDataTable, so this row class only works inside that table type.
                this.tablesfc_workhrnotesum = ((sfc_workhrnotesumDataTable)(this.Table));
            }
            
            /// <summary>
            /// Read with a bare cast and no IsWorkHrSumIdNull pair, so the column is treated as
            /// always holding an int. A DBNull here surfaces as a plain InvalidCastException rather
            /// than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrSumId {
                get {
                    return ((int)(this[this.tablesfc_workhrnotesum.WorkHrSumIdColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotesum.WorkHrSumIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column, so check IsWorkHrIdNull first. For example, a cell holding 17
            /// returns 17, and after SetWorkHrIdNull this getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrId {
                get {
                    try {
                        // Unboxing to int needs the boxed value to be exactly an Int32. DBNull, or
                        // a boxed long or short, throws InvalidCastException at this point.
                        return ((int)(this[this.tablesfc_workhrnotesum.WorkHrIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Any InvalidCastException from the cast becomes a StrongTypingException
                        // whose message names this table and column as holding DBNull. The
                        // original exception is kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“WorkHrId”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed and stored through the indexer. This setter has no way to
                    // store null, so SetWorkHrIdNull is how the cell is cleared.
                    this[this.tablesfc_workhrnotesum.WorkHrIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Like WorkHrSumId, read with a bare cast and no null pair. A DBNull cell throws
            /// InvalidCastException straight from this getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablesfc_workhrnotesum.SortSeqColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotesum.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int with the same DBNull handling as WorkHrId; it is paired with
            /// IsMoRoutingDIdNull and SetMoRoutingDIdNull further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“MoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal quantity column. A cell holding 12.5 returns 12.5m, and a DBNull cell throws
            /// StrongTypingException, so test IsQualifiedQtyNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        // The cell must box a System.Decimal. Unboxing does not convert, so a
                        // boxed double of the same value would also raise InvalidCastException
                        // here.
                        return ((decimal)(this[this.tablesfc_workhrnotesum.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.QualifiedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column read like QualifiedQty. Nothing in this class ties the quantity
            /// columns together, so each one is set and cleared on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.RefusedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column. The getter throws StrongTypingException on DBNull, and the setter
            /// stores the given value through the indexer without changing it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.ScrapQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column that the row stores as given. It is not recomputed here when
            /// PerWorkHr or the quantity columns change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.WorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. A DBNull cell throws StrongTypingException instead of returning null,
            /// so code that wants null must test IsDefine22Null. An empty string is a real value
            /// and is returned as is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// String column with the same DBNull behavior. The exception message names Define23,
            /// so a failure points at the exact cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define23Column] = value;
                }
            }
            
            /// <summary>
            /// String column; the setter accepts any string and leaves length or type checks to the
            /// DataRow indexer and the column definition.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define24Column] = value;
                }
            }
            
            /// <summary>
            /// String column; reading it on a DBNull cell goes through the same catch-and-rethrow
            /// path as the other Define strings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Unlike the decimal quantities, Define26 is read as double. The cell must box exactly
            /// a System.Double, and a boxed decimal or float would fail the cast and take the same
            /// exception path as DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_workhrnotesum.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Double column read by exact unboxing. Test IsDefine27Null before reading if the cell
            /// may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_workhrnotesum.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// Define28 through Define33 are string columns read and written the same way. Each
            /// property maps to its own column object, so a DBNull in one does not affect reading
            /// another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// String column; after SetDefine30Null this getter throws until a string is assigned
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// String column; the setter marks an attached, unchanged row as Modified just like the
            /// other setters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column. A value such as 5 round-trips unchanged, while a DBNull cell
            /// throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Int column with the same exact-unboxing rule as Define34. Check IsDefine35Null
            /// before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime column read by unboxing. Any stored date, including DateTime.MinValue, is
            /// returned as is, while a DBNull cell, found with IsDefine36Null, makes the getter
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotesum.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define36Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime column. The setter stores the DateTime value as given through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotesum.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// String column. A DBNull cell throws StrongTypingException, so callers wanting an
            /// absent code should test IsAuxUnitCodeNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column stored and returned as given. This row does not apply it to any other
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column with the same DBNull handling as WorkHr; its value is independent of
            /// WorkHr within this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PerWorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.PerWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“PerWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.PerWorkHrColumn] = value;
                }
            }
            
            /// <summary>
            /// Free-text string column. A DBNull cell throws on read, and an empty string is
            /// returned as a normal value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// Moves from this sum row to its note row through the relation named in
            /// ParentRelations. GetParentRow returns null when no note row has key values matching
            /// this row's relation columns, for instance when those columns are DBNull, so callers
            /// must handle a null result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow sfc_workhrnoteRow {
                get {
                    // The relation is looked up by name on each read, and the result is cast to
                    // the typed note row class.
                    return ((sfc_workhrnoteRow)(this.GetParentRow(this.Table.ParentRelations["sfc_workhrnotesfc_workhrnotesum"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's relation
                    // columns, so assigning another note row re-links this sum row. A parent from
                    // a table other than the relation's parent table is rejected with an
                    // exception.
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_workhrnotesfc_workhrnotesum"]);
                }
            }
            
            /// <summary>
            /// Guards the WorkHrId getter: reading WorkHrId only when this returns false avoids the
            /// StrongTypingException path.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrIdNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.WorkHrIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WorkHrId. Only this cell changes; the rest of the row keeps its
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrIdNull() {
                this[this.tablesfc_workhrnotesum.WorkHrIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the MoRoutingDId getter in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.MoRoutingDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDIdNull() {
                this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test before reading QualifiedQty. For example, a sum row loaded with a NULL quantity
            /// returns true here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.QualifiedQtyColumn);
            }
            
            /// <summary>
            /// After this call, IsQualifiedQtyNull returns true and the QualifiedQty getter throws
            /// until a decimal is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_workhrnotesum.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_workhrnotesum.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards ScrapQty. The check needs no decimal cast, so it never throws for a value of
            /// the wrong type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_workhrnotesum.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards WorkHr before code reads the hours value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tablesfc_workhrnotesum.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define22 through Define37 each have a test-and-clear pair that matches the
            /// property's column. This is the only null handling available for these columns,
            /// because the setters take non-nullable types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_workhrnotesum.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_workhrnotesum.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_workhrnotesum.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_workhrnotesum.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the double getter Define26; a DBNull cell makes that getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_workhrnotesum.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_workhrnotesum.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_workhrnotesum.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_workhrnotesum.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_workhrnotesum.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_workhrnotesum.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_workhrnotesum.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_workhrnotesum.Define33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the int getter Define34. Without it, reading a DBNull cell throws
            /// StrongTypingException rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_workhrnotesum.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_workhrnotesum.Define35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the DateTime getter Define36. A DBNull cell is not mapped to any default
            /// date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_workhrnotesum.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_workhrnotesum.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards AuxUnitCode. It returns false for an empty string, since only DBNull counts
            /// as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards ChangeRate before it is read as a decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablesfc_workhrnotesum.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPerWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.PerWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPerWorkHrNull() {
                this[this.tablesfc_workhrnotesum.PerWorkHrColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards Remark. It returns false for an empty string, since only DBNull counts as
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_workhrnotesum.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Second level of the chain: returns the reason rows linked to this sum row, or an
            /// empty array when this table has no child relation of that name. With
            /// Getsfc_workhrnotesumRows it walks note to sum to reason. For example, a note with
            /// two sums that have 3 and 0 reasons yields arrays of length 2, 3 and 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow[] Getsfc_workhrnotereasonRows() {
                // Same name lookup as the note level. The indexer returns null for an unknown
                // name, which leads to the empty array below.
                if ((this.Table.ChildRelations["sfc_workhrnotesumsfc_workhrnotereason"] == null)) {
                    return new sfc_workhrnotereasonRow[0];
                }
                else {
                    // The matching child rows are cast to the typed reason row array, which
                    // requires the returned array's runtime type to be that typed array.
                    return ((sfc_workhrnotereasonRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_workhrnotesumsfc_workhrnotereason"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_workhrnotereasonRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the reason table, set once in the constructor and used by every
            /// accessor of this class.
            /// </summary>
            private sfc_workhrnotereasonDataTable tablesfc_workhrnotereason;
            
            /// <summary>
            /// Internal constructor; reason rows are created through their table with a
            /// DataRowBuilder, not by outside code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotereasonRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the builder's table is not a
                // sfc_workhrnotereasonDataTable.
                this.tablesfc_workhrnotereason = ((sfc_workhrnotereasonDataTable)(this.Table));
            }
            
            /// <summary>
            /// Read with a bare cast and no null pair. A DBNull cell throws InvalidCastException
            /// from this getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    return ((int)(this[this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Here WorkHrSumId is read through the try-and-rethrow path, unlike the sum row, which
            /// reads its own WorkHrSumId with a bare cast. A reason row whose cell is DBNull throws
            /// StrongTypingException.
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
                    this[this.tablesfc_workhrnotereason.WorkHrSumIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Bare int cast with no null handling; the same exception rule applies as for SortSeq
            /// on the sum row.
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
            /// Decimal quantity on the reason row. A cell holding 3 returns 3m, and a DBNull cell
            /// throws StrongTypingException with this table and column named in its message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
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
        }
    }
}
#pragma warning restore 1591
