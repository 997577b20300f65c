/*
 * Typed access to one row of the MODCLData table. Each property reads its column through the
 * DataRow indexer and unboxes the value to bool, string, int or byte. When the column holds
 * DBNull, the cast raises InvalidCastException, which is wrapped in a StrongTypingException naming
 * the table and column. Setters write through the same indexer, so DataRow change tracking, column
 * events and column type checks all apply. The IsXxxNull and SetXxxNull pairs test for and store
 * DBNull for a further set of columns, and a caller should test with the Is method before reading
 * a column that may be empty. Every member takes its column object from the owning table held in
 * tableMODCLData, so that field must be set before any member here is used.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MODCLDataRow : global::System.Data.DataRow {

            /// <summary>
            /// Boolean column accessor. The getter unboxes the stored object, so a DBFree_3 column
            /// holding DBNull does not read as false but throws, and a caller that wants a default
            /// must choose it before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_3 {
                // The cast is an unbox, not a conversion: it succeeds only when the column holds a
                // boxed bool, and DBNull.Value is not one.
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original InvalidCastException is kept as InnerException. The message
                        // text says that the value of column DBFree_3 in table MODCLData is
                        // DBNull.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_3”的值为 DBNull。", e);
                    }
                }
                // Assigning through the indexer boxes the bool. On a row attached to its table
                // with RowState Unchanged, this moves the row to Modified.
                set {
                    this[this.tableMODCLData.DBFree_3Column] = value;
                }
            }
            
            /// <summary>
            /// The DebuggerNonUserCode attribute on this and every other member makes the debugger
            /// step over it when Just My Code is on, so a StrongTypingException appears to come
            /// from the calling line.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_4 {
                // During a BeginEdit/EndEdit span the indexer reads the Default version, which is
                // the proposed value, so a value just assigned reads back before EndEdit.
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // When this throw is reached no value is returned, so code that loops over
                        // many rows must catch StrongTypingException or check for DBNull first.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_4”的值为 DBNull。", e);
                    }
                }
                // Column events on the owning table, such as ColumnChanging, fire from inside this
                // indexer assignment. A handler there can throw to stop the value from being
                // stored.
                set {
                    this[this.tableMODCLData.DBFree_4Column] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes DBFree_5 through the column object rather than a name string, so no
            /// lookup by column name happens on each access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_5 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // StrongTypingException derives from DataException, so a handler for
                        // DataException also catches this one.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_5”的值为 DBNull。", e);
                    }
                }
                // This setter has no path to DBNull: bool is a value type, so only true or false
                // can be stored here.
                set {
                    this[this.tableMODCLData.DBFree_5Column] = value;
                }
            }
            
            /// <summary>
            /// A freshly created row whose column has no DefaultValue holds DBNull, so reading
            /// DBFree_6 on such a row throws until a value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_6 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_6”的值为 DBNull。", e);
                    }
                }
                // If the column's AllowDBNull is false, the row must get a value, either here or
                // from a default, before it can be added to its table. Otherwise adding it throws
                // NoNullAllowedException.
                set {
                    this[this.tableMODCLData.DBFree_6Column] = value;
                }
            }
            
            /// <summary>
            /// Same unbox-or-throw getter and boxing setter as DBFree_3. A read ends in one of two
            /// ways: the stored bool, or a StrongTypingException, never a default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_7 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_7”的值为 DBNull。", e);
                    }
                }
                // An assignment made inside BeginEdit is held as the proposed version only.
                // CancelEdit discards it, and the getter then returns the earlier value again.
                set {
                    this[this.tableMODCLData.DBFree_7Column] = value;
                }
            }
            
            /// <summary>
            /// Flag column eight. Its value survives AcceptChanges, which copies the current
            /// version into the original version and resets RowState to Unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_8 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_8”的值为 DBNull。", e);
                    }
                }
                // After this assignment, the value held before it stays available as the Original
                // version of the row until AcceptChanges runs.
                set {
                    this[this.tableMODCLData.DBFree_8Column] = value;
                }
            }
            
            /// <summary>
            /// Reads the current value, so after RejectChanges on a modified row this getter
            /// returns the value from the Original version again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_9 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBFree_9Column] = value;
                }
            }
            
            /// <summary>
            /// Last DBFree bool column in this series. Its column object, property name and
            /// exception message all spell DBFree_10 and must change together if the column is
            /// renamed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_10 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The table and column names inside this message are literal text, not
                        // read from the column, so they do not follow a change to ColumnName.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBFree_10Column] = value;
                }
            }
            
            /// <summary>
            /// String column accessor. A stored string reads back exactly as written, while DBNull
            /// makes the getter throw, so test for DBNull before treating the value as text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        // A string column still needs the cast because the indexer returns object.
                        // Casting DBNull.Value to string throws InvalidCastException rather than
                        // yielding null.
                        return ((string)(this[this.tableMODCLData.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                // Values are stored as given, with no trimming. Any MaxLength set on the column is
                // enforced by this assignment, which throws ArgumentException when the text is too
                // long.
                set {
                    this[this.tableMODCLData.ReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Read and written independently of ReasonCode: nothing in this row keeps the two
            /// columns consistent when one of them changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonDesc {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.ReasonDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ReasonDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ReasonDescColumn] = value;
                }
            }
            
            /// <summary>
            /// Same read and write path as ReasonCode. On a row whose RowState is Deleted, the
            /// indexer throws DeletedRowInaccessibleException before the cast is reached, and that
            /// exception is not wrapped.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is caught here. Any other exception from the
                        // indexer reaches the caller unchanged.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// A caller that displays CustomCode should test the column for DBNull first, because a
            /// missing code surfaces as an exception, not as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.CustomCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“CustomCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.CustomCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Separate from CustomCode: setting one does not touch the other, so a row can carry a
            /// name with no code or the reverse.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomName {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.CustomNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“CustomName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.CustomNameColumn] = value;
                }
            }
            
            /// <summary>
            /// String column with the same unbox-or-throw getter. Comparing or normalising the text
            /// is left to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BasEngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.BasEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“BasEngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.BasEngineerFigNoColumn] = value;
                }
            }
            
            /// <summary>
            /// LotNo and the IsLot flag below are separate columns, so nothing here stops a row
            /// from holding a LotNo while IsLot is false, or the reverse.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.LotNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Despite the Is prefix, this is a plain bool column property, not a DBNull check.
            /// Reading it when the column holds DBNull throws like the other getters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLot {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.IsLotColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“IsLot”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.IsLotColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer column. The getter never gives a default 0 for an empty column: a new row
            /// with no default value for SourceId throws StrongTypingException when read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceId {
                get {
                    try {
                        // The DataRow indexer converts each assigned value to the column's
                        // DataType on write. When that type is Int32, this unbox succeeds for any
                        // non-null value.
                        return ((int)(this[this.tableMODCLData.SourceIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceId”的值为 DBNull。", e);
                    }
                }
                // The int is boxed and stored as is. Zero and negative values are accepted like
                // any other, since this setter makes no range check.
                set {
                    this[this.tableMODCLData.SourceIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Text column read and written independently of the SourceMoId, SourceMoSeq and
            /// SourceMoDId columns. Nothing here keeps them consistent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceMoCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.SourceMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceMoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer column with the same behaviour as SourceId: the stored Int32, or a
            /// StrongTypingException when the column holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SourceMoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceMoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceMoSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Each Source* integer column has its own null state. Reading one successfully says
            /// nothing about whether the others hold values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SourceMoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceMoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceMoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer column. An assignment here on an attached row raises that table's column
            /// change events, the same as every other setter in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoDId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SourceMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceMoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Text column paired with SourceQCId and SourceQCDId. As with the Source Mo columns,
            /// the three are set one at a time with no cross-check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.SourceQCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceQCCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceQCCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer column read by exact unbox, so the getter returns the stored Int32 or throws
            /// StrongTypingException when the column holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SourceQCIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceQCId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceQCIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer column with the same getter and setter pattern as SourceQCId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCDId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SourceQCDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SourceQCDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SourceQCDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte column, so stored values range from 0 to 255. An assignment like SoType = 3
            /// compiles because C# converts the constant 3 to byte at compile time, while 300 would
            /// not compile.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        return ((byte)(this[this.tableMODCLData.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SoType”的值为 DBNull。", e);
                    }
                }
                // The value is already a byte, so range errors happen at the caller's conversion:
                // (byte)300 in an unchecked context gives 44 before it reaches this setter.
                set {
                    this[this.tableMODCLData.SoTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when MoId holds DBNull. Test this first, because the typed getters in
            /// this class throw on DBNull instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                // DataRow.IsNull reads the Default version, so during BeginEdit it reflects the
                // proposed value, not the last accepted one.
                return this.IsNull(this.tableMODCLData.MoIdColumn);
            }
            
            /// <summary>
            /// Clears MoId by storing DBNull through the indexer. This throws
            /// NoNullAllowedException when the column's AllowDBNull is false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                // Convert.DBNull is the same object as DBNull.Value, so calling SetMoIdNull() and
                // then IsMoIdNull() gives true.
                this[this.tableMODCLData.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks only for DBNull, so any stored string, whatever its content, makes this
            /// return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableMODCLData.MoCodeColumn);
            }
            
            /// <summary>
            /// Storing DBNull is an ordinary edit: an Unchanged attached row becomes Modified, and
            /// the previous MoCode stays in the Original version until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableMODCLData.MoCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The check goes through the column object, so it works on rows whose RowState is
            /// Added, Modified or Unchanged. A Deleted row throws DeletedRowInaccessibleException
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoSeqNull() {
                return this.IsNull(this.tableMODCLData.MoSeqColumn);
            }
            
            /// <summary>
            /// Clearing MoSeq raises the same column change events on the owning table as a typed
            /// assignment would.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoSeqNull() {
                this[this.tableMODCLData.MoSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For a date column, storing DBNull is distinct from storing any DateTime such as
            /// DateTime.MinValue, and this returns true only for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableMODCLData.StartDateColumn);
            }
            
            /// <summary>
            /// Clears StartDate only. DueDate keeps its value, since each date column has its own
            /// null state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableMODCLData.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test StartDate and DueDate separately. Neither check looks at the other column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableMODCLData.DueDateColumn);
            }
            
            /// <summary>
            /// Inside BeginEdit, this DBNull is only proposed, and CancelEdit restores the earlier
            /// DueDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableMODCLData.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like each Is method here, this takes no argument and reads only the one column named
            /// in its body.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptNull() {
                return this.IsNull(this.tableMODCLData.MDeptColumn);
            }
            
            /// <summary>
            /// Clears MDept without touching DeptName. The two columns are kept separately and
            /// nothing here syncs them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptNull() {
                this[this.tableMODCLData.MDeptColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the DBNull state of DeptName only. MDept may still hold a value when this is
            /// true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeptNameNull() {
                return this.IsNull(this.tableMODCLData.DeptNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeptNameNull() {
                this[this.tableMODCLData.DeptNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define1 through Define16 follow one pattern: each Is method returns DataRow.IsNull
            /// for its own column, and each Set method stores Convert.DBNull there, with no link
            /// between the sixteen columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableMODCLData.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                // Stores DBNull in Define1. After RejectChanges on a row that was Unchanged before
                // this call, Define1 returns to its Original value.
                this[this.tableMODCLData.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableMODCLData.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableMODCLData.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                // A true result means the column holds DBNull in the Default version, not that it
                // was never set: a value set and then cleared gives the same answer.
                return this.IsNull(this.tableMODCLData.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableMODCLData.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableMODCLData.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                // Clearing a Define column on a Detached row changes only that row's values and
                // raises no events on a table, since the row has not been added yet.
                this[this.tableMODCLData.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableMODCLData.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableMODCLData.Define5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                // Each Define check is independent. To know whether all sixteen are empty, a
                // caller has to call each one.
                return this.IsNull(this.tableMODCLData.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableMODCLData.Define6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableMODCLData.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableMODCLData.Define7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableMODCLData.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                // Assigning DBNull needs AllowDBNull to be true on Define8, or this throws
                // NoNullAllowedException and leaves the old value in place.
                this[this.tableMODCLData.Define8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableMODCLData.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableMODCLData.Define9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableMODCLData.Define10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                // Stores DBNull in Define10. Calling it twice in a row leaves the same state as
                // calling it once.
                this[this.tableMODCLData.Define10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableMODCLData.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableMODCLData.Define11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableMODCLData.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableMODCLData.Define12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableMODCLData.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableMODCLData.Define13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableMODCLData.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableMODCLData.Define14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableMODCLData.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableMODCLData.Define15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableMODCLData.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                // Last of the sixteen Define setters. It uses the same indexer assignment as the
                // rest, so the same RowState and event rules apply.
                this[this.tableMODCLData.Define16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns whether SoDId holds DBNull. SoCode and SoSeq below are checked separately
            /// and may differ from it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableMODCLData.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                // Clears SoDId only. SoCode and SoSeq keep their values.
                this[this.tableMODCLData.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableMODCLData.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableMODCLData.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableMODCLData.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableMODCLData.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reads the DBNull state of CheckTypeCode in the row's Default version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckTypeCodeNull() {
                return this.IsNull(this.tableMODCLData.CheckTypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckTypeCodeNull() {
                this[this.tableMODCLData.CheckTypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tableMODCLData.QcFlagColumn);
            }
            
            /// <summary>
            /// Clearing QcFlag stores DBNull, which is neither true nor false for a flag column, so
            /// a later read through a typed bool getter throws instead of giving false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tableMODCLData.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContractStrCodeNull() {
                return this.IsNull(this.tableMODCLData.ContractStrCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContractStrCodeNull() {
                this[this.tableMODCLData.ContractStrCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ContractID and ContractStrCode are checked separately, and either may be DBNull
            /// while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContractIDNull() {
                return this.IsNull(this.tableMODCLData.ContractIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContractIDNull() {
                this[this.tableMODCLData.ContractIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUrgentFlagNull() {
                return this.IsNull(this.tableMODCLData.UrgentFlagColumn);
            }
            
            /// <summary>
            /// UrgentFlag cleared this way holds DBNull, a third state alongside true and false,
            /// and IsUrgentFlagNull is the way to tell it apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUrgentFlagNull() {
                this[this.tableMODCLData.UrgentFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByProductFlagNull() {
                return this.IsNull(this.tableMODCLData.ByProductFlagColumn);
            }
            
            /// <summary>
            /// Same three-state rule for ByProductFlag: after this call, IsByProductFlagNull
            /// returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByProductFlagNull() {
                this[this.tableMODCLData.ByProductFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// WhCode and WhName have separate null states. This checks the code column only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableMODCLData.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableMODCLData.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhNameNull() {
                return this.IsNull(this.tableMODCLData.WhNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhNameNull() {
                this[this.tableMODCLData.WhNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A DBNull MassDate is distinct from any stored date, so test here before doing date
            /// arithmetic on the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMassDateNull() {
                return this.IsNull(this.tableMODCLData.MassDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMassDateNull() {
                this[this.tableMODCLData.MassDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMassUnitNull() {
                return this.IsNull(this.tableMODCLData.MassUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMassUnitNull() {
                this[this.tableMODCLData.MassUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks DMassUnit, a different column from MassUnit above. Each has its own DBNull
            /// state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDMassUnitNull() {
                return this.IsNull(this.tableMODCLData.DMassUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDMassUnitNull() {
                this[this.tableMODCLData.DMassUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests PartId alone. InvCode and the other inventory columns below are checked by
            /// their own methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableMODCLData.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableMODCLData.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableMODCLData.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                // After this call IsInvCodeNull returns true, and it stays true until a value is
                // assigned to InvCode again or RejectChanges restores it.
                this[this.tableMODCLData.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvStdNull() {
                return this.IsNull(this.tableMODCLData.InvStdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvStdNull() {
                this[this.tableMODCLData.InvStdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvAddCodeNull() {
                return this.IsNull(this.tableMODCLData.InvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvAddCodeNull() {
                this[this.tableMODCLData.InvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestStyleNull() {
                return this.IsNull(this.tableMODCLData.TestStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestStyleNull() {
                this[this.tableMODCLData.TestStyleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks only MoLotCode. It is a different column from LotNo, whose typed accessor is
            /// above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tableMODCLData.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tableMODCLData.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupCodeNull() {
                return this.IsNull(this.tableMODCLData.GroupCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupCodeNull() {
                this[this.tableMODCLData.GroupCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// GroupCode and GroupType are cleared and tested separately. Nothing here keeps them
            /// consistent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupTypeNull() {
                return this.IsNull(this.tableMODCLData.GroupTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupTypeNull() {
                this[this.tableMODCLData.GroupTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// UnitId, UnitCode, AuxUnitName and AuxUnitCode each have their own check, and a true
            /// result here says nothing about the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnitIdNull() {
                return this.IsNull(this.tableMODCLData.UnitIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnitIdNull() {
                this[this.tableMODCLData.UnitIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnitCodeNull() {
                return this.IsNull(this.tableMODCLData.UnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnitCodeNull() {
                this[this.tableMODCLData.UnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitNameNull() {
                return this.IsNull(this.tableMODCLData.AuxUnitNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitNameNull() {
                this[this.tableMODCLData.AuxUnitNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableMODCLData.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableMODCLData.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A DBNull ChangeRate means no rate is stored, which is different from a stored rate
            /// of 0. Code that multiplies by the rate must test this first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableMODCLData.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableMODCLData.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Qty and AuxQty are separate columns. A DBNull Qty does not imply an empty AuxQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableMODCLData.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableMODCLData.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableMODCLData.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableMODCLData.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DeclaredQty and QualifiedInQty are tested separately. A caller comparing the two
            /// must check both for DBNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableMODCLData.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableMODCLData.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tableMODCLData.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                // Storing DBNull in QualifiedInQty marks the row Modified like any other edit, and
                // the earlier quantity stays in the Original version.
                this[this.tableMODCLData.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// InvFree_1 through InvFree_3 follow the same check-and-clear pattern as the Define
            /// columns, each bound to its own column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableMODCLData.InvFree_1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableMODCLData.InvFree_1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableMODCLData.InvFree_2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableMODCLData.InvFree_2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableMODCLData.InvFree_3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                // Clears InvFree_3. The row's other columns keep their values, and the same
                // RowState, event and AllowDBNull rules apply as for every setter above.
                this[this.tableMODCLData.InvFree_3Column] = global::System.Convert.DBNull;
            }
        }
    }
}
