/*
 * Exposes one row of the mom_moallocatehistory table in the HistoryMOM data set as typed
 * properties plus paired null helpers. Each getter reads its cell through the DataRow indexer,
 * using the column object held by the row's typed table, then casts or unboxes the value to the
 * property's type. When the cell is DBNull, the cast fails with InvalidCastException, and that is
 * rethrown as StrongTypingException. Setters write back through the same indexer. The IsXNull and
 * SetXNull methods let callers test for DBNull before reading, and clear a cell back to DBNull.
 */
namespace SelsaRo.U8.Variation.History.MOM {
    using System;
    using System.Data;
    using System.Xml.Serialization;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryMOM : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class mom_moallocatehistoryRow: global::System.Data.DataRow {
            
            /// <summary>
            /// Typed accessor for the WhCode cell. DebuggerNonUserCodeAttribute makes the debugger
            /// step over this accessor by default, so a failure appears at the caller. Because the
            /// getter throws instead of returning null for a DBNull cell, code that may meet an
            /// empty WhCode should call IsWhCodeNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        // Casting DBNull.Value to string throws InvalidCastException, and that is
                        // the exception caught below. Reading a row whose state is Deleted fails
                        // earlier, inside the indexer, with an exception this catch does not
                        // handle.
                        return ((string)(this[this.tablemom_moallocatehistory.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original InvalidCastException is passed as the inner exception, so
                        // handlers can still reach the underlying cast failure. The message text
                        // names the table and the column.
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    // The assignment goes through the DataRow indexer, so the table's column
                    // checks and column-change events run before the value is stored. This is the
                    // same path the SetWhCodeNull helper uses.
                    this[this.tablemom_moallocatehistory.WhCodeColumn] = value;
                }
            }

            /// <summary>
            /// Same read-and-rewrap pattern for LotNo. A row made by NewRow holds the column's
            /// DefaultValue, which is DBNull unless one was configured. Reading LotNo before it is
            /// assigned therefore throws StrongTypingException rather than returning an empty
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing a string here makes IsLotNoNull return false afterwards. Only
                    // SetLotNoNull puts DBNull back.
                    this[this.tablemom_moallocatehistory.LotNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing succeeds only when the stored object is exactly a boxed byte. DBNull, or
            /// any other boxed type, makes the unbox throw InvalidCastException, which is reported
            /// as a StrongTypingException for WIPType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        // Example: a cell holding a boxed byte 3 returns 3, while a cell holding
                        // DBNull.Value throws here and lands in the catch below.
                        return ((byte)(this[this.tablemom_moallocatehistory.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    // The byte is boxed on assignment. Since a byte cannot be null, clearing the
                    // cell needs SetWIPTypeNull instead of this setter.
                    this[this.tablemom_moallocatehistory.WIPTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Boolean cell read by unboxing. A DBNull cell is not read as false; it throws
            /// StrongTypingException. Callers that want false as a default must test
            /// IsByproductFlagNull themselves and supply it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ByproductFlag {
                get {
                    try {
                        // Example: with the cell set to true this returns true, but on a new row
                        // left at a DBNull default it throws instead of yielding false.
                        return ((bool)(this[this.tablemom_moallocatehistory.ByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“ByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.ByproductFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// QcFlag behaves like ByproductFlag. Test IsQcFlagNull first; if it returns true, the
            /// caller decides what an unset flag means, because this getter will not.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_moallocatehistory.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning false is a real value: IsQcFlagNull returns false afterwards. So
                    // false and "unset" stay distinguishable in the row.
                    this[this.tablemom_moallocatehistory.QcFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Offset unboxes to short, so the value read back always lies between -32768 and
            /// 32767. The setter's short parameter also keeps larger numbers from being passed
            /// without an explicit conversion by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Offset {
                get {
                    try {
                        // As with the other value-type properties, a DBNull cell throws here
                        // instead of yielding 0. A zero Offset and an unset Offset therefore read
                        // differently.
                        return ((short)(this[this.tablemom_moallocatehistory.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Offset”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.OffsetColumn] = value;
                }
            }
            
            /// <summary>
            /// InvCode follows the string pattern. A DBNull cell throws StrongTypingException, and
            /// IsInvCodeNull is the matching test that does not throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    // Any string assigned here replaces DBNull in the cell. SetInvCodeNull
                    // reverses that.
                    this[this.tablemom_moallocatehistory.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Free1 through Free10 share one pattern: string cells read with a cast, wrapped as
            /// StrongTypingException when DBNull. Each has an IsFreeNNull and SetFreeNNull pair
            /// further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column Free1, so a caught StrongTypingException
                        // identifies which of the ten Free properties was read while empty.
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free1Column] = value;
                }
            }
            
            /// <summary>
            /// Same string accessor as Free1, bound to the Free2 column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free2Column] = value;
                }
            }
            
            /// <summary>
            /// Free3 accessor; callers handling possibly empty rows pair it with IsFree3Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free3Column] = value;
                }
            }
            
            /// <summary>
            /// Free4 accessor, same cast-and-rewrap behaviour as the other Free columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free4Column] = value;
                }
            }

            /// <summary>
            /// Free5 accessor; its setter and SetFree5Null both write through the row indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free5Column] = value;
                }
            }
            
            /// <summary>
            /// Free6 accessor, bound to Free6Column of the row's table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free6Column] = value;
                }
            }
            
            /// <summary>
            /// Free7 accessor, following the shared string pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free7Column] = value;
                }
            }
            
            /// <summary>
            /// Free8 accessor, same behaviour on DBNull as Free1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free8Column] = value;
                }
            }
            
            /// <summary>
            /// Free9 accessor, read through Free9Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free9Column] = value;
                }
            }
            
            /// <summary>
            /// Free10 is the last of the Free series. Its null helpers, IsFree10Null and
            /// SetFree10Null, appear with the others below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Free10Column] = value;
                }
            }

            /// <summary>
            /// OpComponentId unboxes to int. An unset cell throws StrongTypingException instead of
            /// returning 0, so IsOpComponentIdNull is what separates "no value" from a stored zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocatehistory.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning an int boxes it into the cell. Use SetOpComponentIdNull to return
                    // the cell to DBNull.
                    this[this.tablemom_moallocatehistory.OpComponentIdColumn] = value;
                }
            }

            /// <summary>
            /// Define22 is a string cell read with the same cast-and-rewrap steps. Its null helpers
            /// are IsDefine22Null and SetDefine22Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// Define23, Define24 and Define25 are string accessors with the same DBNull behaviour
            /// as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define23Column] = value;
                }
            }
            
            /// <summary>
            /// Define24 string accessor, bound to Define24Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define24Column] = value;
                }
            }
            
            /// <summary>
            /// Define25 string accessor, bound to Define25Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 unboxes to double. The unbox succeeds only for a boxed double, so a DBNull
            /// cell throws here and is reported as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        // Example: a stored 2.5 returns 2.5, while a DBNull cell never returns NaN
                        // or 0; it throws.
                        return ((double)(this[this.tablemom_moallocatehistory.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Define27 is a second double accessor with the same unboxing rule as Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablemom_moallocatehistory.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// Define28 through Define33 return to the string pattern: cast the cell, and rethrow
            /// InvalidCastException as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define28Column] = value;
                }
            }
            
            /// <summary>
            /// Define29 string accessor, read through Define29Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// Define30 string accessor, read through Define30Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define30Column] = value;
                }
            }
            
            /// <summary>
            /// Define31 string accessor, read through Define31Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// Define32 string accessor, read through Define32Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define32Column] = value;
                }
            }

            /// <summary>
            /// Define33 string accessor, the last string in the Define series shown here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 unboxes to int. As with OpComponentId, a DBNull cell throws rather than
            /// reading as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocatehistory.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define34Column] = value;
                }
            }

            /// <summary>
            /// Define35 is a second int accessor, following the same unboxing rule as Define34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocatehistory.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define35Column] = value;
                }
            }

            /// <summary>
            /// Define36 unboxes to DateTime, a value type, so the property has no way to report "no
            /// date". A DBNull cell throws StrongTypingException instead of returning
            /// DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatehistory.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    // The DateTime is boxed and stored as given. No time-zone or Kind conversion
                    // happens in this setter.
                    this[this.tablemom_moallocatehistory.Define36Column] = value;
                }
            }

            /// <summary>
            /// Define37 is a second DateTime accessor with the same behaviour as Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatehistory.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// AuxUnitCode is a string accessor following the shared cast-and-rewrap pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatehistory.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ChangeRate unboxes to decimal. A DBNull cell throws StrongTypingException instead of
            /// reading as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        // Example: a stored 1.5m returns 1.5m, and a DBNull cell makes this unbox
                        // throw InvalidCastException, caught below.
                        return ((decimal)(this[this.tablemom_moallocatehistory.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxBaseQtyN is a decimal accessor with the same unboxing rule as ChangeRate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocatehistory.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.AuxBaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxQty is a decimal accessor. Like the other decimal properties, it cannot express
            /// an empty cell and throws when it meets one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocatehistory.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatehistory”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatehistory.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true when the VariationAction cell holds DBNull, which lets
            /// callers test the column without calling a typed getter that would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tablemom_moallocatehistory.VariationActionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                // Convert.DBNull is the same object as DBNull.Value. Writing it through the
                // indexer runs the same column checks and change events as a typed setter.
                this[this.tablemom_moallocatehistory.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when the VariationLogId cell holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationLogIdNull() {
                return this.IsNull(this.tablemom_moallocatehistory.VariationLogIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationLogIdNull() {
                // Clears VariationLogId back to DBNull; afterwards IsVariationLogIdNull returns
                // true.
                this[this.tablemom_moallocatehistory.VariationLogIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the HistoryMode cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHistoryModeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.HistoryModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHistoryModeNull() {
                // Puts DBNull into HistoryMode through the row indexer.
                this[this.tablemom_moallocatehistory.HistoryModeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the HistoryType cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHistoryTypeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.HistoryTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHistoryTypeNull() {
                // Clears HistoryType to DBNull.
                this[this.tablemom_moallocatehistory.HistoryTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the OpSeq cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tablemom_moallocatehistory.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                // Clears OpSeq to DBNull.
                this[this.tablemom_moallocatehistory.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the ComponentId cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                return this.IsNull(this.tablemom_moallocatehistory.ComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                // Clears ComponentId to DBNull.
                this[this.tablemom_moallocatehistory.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the FVFlag cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                return this.IsNull(this.tablemom_moallocatehistory.FVFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                // Clears FVFlag to DBNull.
                this[this.tablemom_moallocatehistory.FVFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the BaseQtyN cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tablemom_moallocatehistory.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                // Clears BaseQtyN to DBNull.
                this[this.tablemom_moallocatehistory.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the BaseQtyD cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tablemom_moallocatehistory.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                // Clears BaseQtyD to DBNull.
                this[this.tablemom_moallocatehistory.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the ParentScrap cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tablemom_moallocatehistory.ParentScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                // Clears ParentScrap to DBNull.
                this[this.tablemom_moallocatehistory.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the CompScrap cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                return this.IsNull(this.tablemom_moallocatehistory.CompScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                // Clears CompScrap to DBNull.
                this[this.tablemom_moallocatehistory.CompScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the Qty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablemom_moallocatehistory.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // Clears Qty to DBNull.
                this[this.tablemom_moallocatehistory.QtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the IssQty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIssQtyNull() {
                return this.IsNull(this.tablemom_moallocatehistory.IssQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIssQtyNull() {
                // Clears IssQty to DBNull.
                this[this.tablemom_moallocatehistory.IssQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the DeclaredQty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tablemom_moallocatehistory.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                // Clears DeclaredQty to DBNull.
                this[this.tablemom_moallocatehistory.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the StartDemDate cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDemDateNull() {
                return this.IsNull(this.tablemom_moallocatehistory.StartDemDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDemDateNull() {
                // Clears StartDemDate to DBNull.
                this[this.tablemom_moallocatehistory.StartDemDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for the EndDemDate cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDemDateNull() {
                return this.IsNull(this.tablemom_moallocatehistory.EndDemDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDemDateNull() {
                // Clears EndDemDate to DBNull.
                this[this.tablemom_moallocatehistory.EndDemDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the WhCode property. While this returns true, reading WhCode throws
            /// StrongTypingException; after a string is assigned to WhCode, it returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                // After this call, reading WhCode throws until a new string is assigned.
                this[this.tablemom_moallocatehistory.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with LotNo. Check this before reading LotNo on rows that may have been created
            /// without one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotNoNull() {
                return this.IsNull(this.tablemom_moallocatehistory.LotNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotNoNull() {
                // Empties the LotNo cell; the LotNo getter will throw until it is set again.
                this[this.tablemom_moallocatehistory.LotNoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Since WIPType is a byte and cannot be null, this is how callers see "no value". On a
            /// new row left at a DBNull default, this returns true while WIPType would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                // The only way shown to return WIPType to an unset state, because the byte setter
                // cannot write DBNull.
                this[this.tablemom_moallocatehistory.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets callers distinguish an unset ByproductFlag from a stored false before reading
            /// the bool property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproductFlagNull() {
                return this.IsNull(this.tablemom_moallocatehistory.ByproductFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByproductFlagNull() {
                // Returns ByproductFlag to DBNull, so it no longer reads as either true or false.
                this[this.tablemom_moallocatehistory.ByproductFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes an unset QcFlag from a stored false without risking an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tablemom_moallocatehistory.QcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                // Returns QcFlag to DBNull.
                this[this.tablemom_moallocatehistory.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes an unset Offset from a stored zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tablemom_moallocatehistory.OffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                // Clears Offset; the short setter cannot write DBNull itself.
                this[this.tablemom_moallocatehistory.OffsetColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the InvCode getter on rows where InvCode may be absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                // Empties InvCode; reading InvCode afterwards throws.
                this[this.tablemom_moallocatehistory.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free1; the same shape repeats for Free2 through Free10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                // Clears Free1 to DBNull.
                this[this.tablemom_moallocatehistory.Free1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                // Clears Free2 to DBNull.
                this[this.tablemom_moallocatehistory.Free2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                // Clears Free3 to DBNull.
                this[this.tablemom_moallocatehistory.Free3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                // Clears Free4 to DBNull.
                this[this.tablemom_moallocatehistory.Free4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                // Clears Free5 to DBNull.
                this[this.tablemom_moallocatehistory.Free5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                // Clears Free6 to DBNull.
                this[this.tablemom_moallocatehistory.Free6Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                // Clears Free7 to DBNull.
                this[this.tablemom_moallocatehistory.Free7Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                // Clears Free8 to DBNull.
                this[this.tablemom_moallocatehistory.Free8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                // Clears Free9 to DBNull.
                this[this.tablemom_moallocatehistory.Free9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for Free10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                // Clears Free10 to DBNull.
                this[this.tablemom_moallocatehistory.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes an unset OpComponentId from a stored 0 before the int getter is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tablemom_moallocatehistory.OpComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                // Clears OpComponentId; the int setter cannot store DBNull itself.
                this[this.tablemom_moallocatehistory.OpComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Define22 getter: true means reading Define22 would throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                // Clears Define22 to DBNull through the same indexer path as the typed setter.
                this[this.tablemom_moallocatehistory.Define22Column] = global::System.Convert.DBNull;
            }
        }
    }

}
