/*
 * Gives typed, per-column access to one row of the mom_orderdetail table held in the MOrderDs
 * DataSet. Each property getter reads its column through the row's tablemom_orderdetail field and
 * unboxes the stored object to one fixed CLR type. When the column holds DBNull, the resulting
 * InvalidCastException becomes a StrongTypingException. Each setter writes back through the
 * DataRow indexer. The IsXNull and SetXNull pairs test for and store DBNull, so callers check
 * IsXNull before reading a column that may be empty. The mom_orderRow property walks the relation
 * named mom_ordermom_orderdetail to reach the parent order row.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class mom_orderdetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// DebuggerNonUserCodeAttribute makes a debugger with Just My Code enabled step over
            /// this accessor, so an exception from it shows up at the caller's line. CrpFlag is a
            /// bool, a value type, so it cannot express an empty column. The column's DBNull state
            /// is seen through IsCrpFlagNull and stored through SetCrpFlagNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CrpFlag {
                get {
                    // The try wraps just the read and cast, so only an InvalidCastException is
                    // translated; any other exception raised by the indexer passes through
                    // unchanged.
                    try {
                        // Unboxing with (bool) succeeds only when the stored object is a boxed
                        // bool. DBNull.Value is not one, so an empty column throws
                        // InvalidCastException here. Example: after SetCrpFlagNull(), reading
                        // CrpFlag lands in the catch below.
                        return ((bool)(this[this.tablemom_orderdetail.CrpFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message says, in Chinese, that the value of column CrpFlag in table
                        // mom_orderdetail is DBNull. The caught exception is passed as the inner
                        // exception, so the original cast failure stays available. Every
                        // InvalidCastException from the cast above gets this same message.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CrpFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning through the indexer boxes the bool, lets the column validate it
                    // and raises the table's ColumnChanging and ColumnChanged events. It also
                    // marks an Unchanged row as Modified, so a later GetChanges call or update
                    // picks the change up.
                    this[this.tablemom_orderdetail.CrpFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// QcFlag follows the same read, cast and wrap pattern as CrpFlag, with IsQcFlagNull
            /// and SetQcFlagNull as its null companions.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        // Trace: take a newly added row where QcFlag was never assigned and the
                        // column has no default value. The stored value is DBNull, so the (bool)
                        // unbox throws and the caller receives a StrongTypingException rather than
                        // false.
                        return ((bool)(this[this.tablemom_orderdetail.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // The parameter is a bool, so null cannot be passed here. To clear the column,
                    // call SetQcFlagNull, which stores DBNull rather than false.
                    this[this.tablemom_orderdetail.QcFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// RelsDate is a System.DateTime, so an empty column does not come back as
            /// DateTime.MinValue or default(DateTime); the getter throws instead. Test
            /// IsRelsDateNull first when the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsDate {
                get {
                    try {
                        // The unbox requires a boxed DateTime; DBNull or any other stored type
                        // ends in the catch below.
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing default(DateTime) stores a real date value, not DBNull, so
                    // IsRelsDateNull then returns false. Use SetRelsDateNull to empty the column.
                    this[this.tablemom_orderdetail.RelsDateColumn] = value;
                }
            }
            
            /// <summary>
            /// RelsUser is a string, yet an empty column still does not read as null; the getter
            /// throws instead. Callers that want null must check IsRelsUserNull themselves and
            /// substitute it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        // Casting DBNull.Value to string is not a valid reference conversion and
                        // throws InvalidCastException. That is why a reference-typed property
                        // still needs the try and catch.
                        return ((string)(this[this.tablemom_orderdetail.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    // The string is stored as given. If the column defines a MaxLength, a longer
                    // value makes the DataRow indexer throw an ArgumentException rather than
                    // truncating.
                    this[this.tablemom_orderdetail.RelsUserColumn] = value;
                }
            }
            
            /// <summary>
            /// CloseDate reads and writes a DateTime column the same way RelsDate does. An empty
            /// column throws rather than yielding a sentinel date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.CloseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning here and then calling SetCloseDateNull leaves the column DBNull,
                    // because the last write wins. The row stays Modified either way, since
                    // clearing a value is itself a change.
                    this[this.tablemom_orderdetail.CloseDateColumn] = value;
                }
            }
            
            /// <summary>
            /// OrgClsDate is a separate DateTime column from CloseDate. Nothing in this row class
            /// keeps the two in step, so setting one leaves the other unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrgClsDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.OrgClsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrgClsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrgClsDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 through Define37 are typed by column rather than uniformly. Define22 to 25
            /// and 28 to 33 are strings, 26 and 27 are doubles, 34 and 35 are ints, and 36 and 37
            /// are DateTimes. Each getter throws on DBNull, whatever its type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    // The string setter accepts whatever reference is passed without checking it
                    // here; any validation comes from the column definition the indexer applies.
                    this[this.tablemom_orderdetail.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// Define23 uses the same string accessor shape as Define22 but reads and writes only
            /// its own column, Define23Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define23Column] = value;
                }
            }
            
            /// <summary>
            /// Define24 is another string column with the same throw-on-DBNull getter; its
            /// exception message names Define24, so the failing column can be identified from the
            /// text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define24Column] = value;
                }
            }
            
            /// <summary>
            /// Define25 is the last string column before the two doubles; its accessors touch only
            /// Define25Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 unboxes to double, which requires an exact boxed double rather than any
            /// numeric type. DBNull fails the same way and is reported through the catch below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablemom_orderdetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    // Example: Define26 = 2 converts the int literal to 2.0 at compile time. The
                    // indexer receives a boxed double 2.0, and a later read returns 2.0.
                    this[this.tablemom_orderdetail.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Define27 is the second double column; it shares Define26's exact-type unbox and its
            /// behaviour on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablemom_orderdetail.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// Define28 through Define33 return to the string shape. Each reads and writes only its
            /// own column, so changing one leaves the rest as they were.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define28Column] = value;
                }
            }
            
            /// <summary>
            /// Define29 is read as a string; IsDefine29Null, further down, guards this getter
            /// against the DBNull exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define30Column] = value;
                }
            }
            
            /// <summary>
            /// Define31 follows the same string pattern; the column field it indexes is
            /// Define31Column on tablemom_orderdetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define32Column] = value;
                }
            }
            
            /// <summary>
            /// Define33 closes the run of string Define columns; the next two are ints.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 is an int column. An empty value throws rather than reading as 0, so a
            /// stored 0 and an empty column remain distinct states.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter stores the full 32-bit value; no range is checked here, so
                    // negative values pass straight through to the column.
                    this[this.tablemom_orderdetail.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Define35 mirrors Define34 on its own int column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Define36 and Define37 are DateTime columns. Like RelsDate, an empty one throws on
            /// read rather than returning a default date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// LeadTime is read as an int. An empty column throws, so a caller that wants 0 for a
            /// missing value must test the column for DBNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LeadTime {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.LeadTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“LeadTime”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter takes any int, including negative values; no bound is checked
                    // before the value reaches the column.
                    this[this.tablemom_orderdetail.LeadTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// OpScheduleType is a byte, ranging from 0 to 255, and an int must be cast to byte
            /// before assignment. In an unchecked context, (byte)300 keeps only the low eight bits
            /// and stores 44, since 300 - 256 = 44. In a checked context the same cast throws
            /// OverflowException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType {
                get {
                    try {
                        // The unbox must find a boxed byte. A boxed int holding the same numeric
                        // value would not unbox as byte and would land in the catch.
                        return ((byte)(this[this.tablemom_orderdetail.OpScheduleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OpScheduleTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// OrdFlag is another bool column with the same shape as CrpFlag and QcFlag; reading it
            /// on an empty column throws rather than returning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_orderdetail.OrdFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrdFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// WIPType shares the byte range and the explicit-cast rule of OpScheduleType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.WIPTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplyWhCode is a string column. An empty value throws on read rather than returning
            /// null or an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.SupplyWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SupplyWhCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ReasonCode follows the same string accessor shape. Its exception message names
            /// ReasonCode, so the text identifies which column was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ReasonCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates from this detail row to its parent order row through the relation named
            /// mom_ordermom_orderdetail in this table's ParentRelations. The collection is indexed
            /// by string, so the name must match exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow mom_orderRow {
                get {
                    // GetParentRow finds the parent-table row whose key values equal this row's
                    // child-key columns, and returns null when none matches. The cast to
                    // mom_orderRow relies on the parent table producing typed rows.
                    return ((mom_orderRow)(this.GetParentRow(this.Table.ParentRelations["mom_ordermom_orderdetail"])));
                }
                set {
                    // SetParentRow copies the given parent's key values into this row's child-key
                    // columns through the row indexer. Assigning a different order row therefore
                    // repoints this detail row to it and marks the row changed.
                    this.SetParentRow(value, this.Table.ParentRelations["mom_ordermom_orderdetail"]);
                }
            }
            
            /// <summary>
            /// Each IsXNull and SetXNull pair below addresses one column through
            /// tablemom_orderdetail. The first reports whether the stored value is DBNull, and the
            /// second stores DBNull. Callers use the pair to handle empty columns without
            /// triggering the StrongTypingException raised by the typed getters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                // DataRow.IsNull returns true only for DBNull. A stored empty string, 0 or false
                // counts as a value, so the check returns false for it.
                return this.IsNull(this.tablemom_orderdetail.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                // Convert.DBNull is DBNull.Value. The assignment goes through the same indexer as
                // the typed setters, so it raises the same column-change events. It throws
                // NoNullAllowedException if the column's AllowDBNull is false.
                this[this.tablemom_orderdetail.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoTypeIdNull() {
                return this.IsNull(this.tablemom_orderdetail.MoTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoTypeIdNull() {
                this[this.tablemom_orderdetail.MoTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Example: after SetQtyNull(), IsQtyNull() returns true. After any real value is
            /// assigned, including zero, it returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tablemom_orderdetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMrpQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.MrpQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMrpQtyNull() {
                this[this.tablemom_orderdetail.MrpQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablemom_orderdetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablemom_orderdetail.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ChangeRate's pair works the same way. Clearing it does not touch Qty, AuxQty or any
            /// other column, because each of these setters writes only its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablemom_orderdetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablemom_orderdetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tablemom_orderdetail.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tablemom_orderdetail.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tablemom_orderdetail.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tablemom_orderdetail.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tablemom_orderdetail.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SoDId, SoCode and SoSeq are three separate columns with separate pairs. Clearing one
            /// does not clear the others, so a caller who wants all three empty calls all three
            /// setters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tablemom_orderdetail.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tablemom_orderdetail.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tablemom_orderdetail.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tablemom_orderdetail.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tablemom_orderdetail.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tablemom_orderdetail.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                this[this.tablemom_orderdetail.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Status and OrgStatus are independent columns, so SetStatusNull leaves OrgStatus as
            /// it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tablemom_orderdetail.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tablemom_orderdetail.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tablemom_orderdetail.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tablemom_orderdetail.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// BomId, RoutingId and CustBomId each have their own null pair; nothing here links or
            /// validates them against one another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tablemom_orderdetail.BomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tablemom_orderdetail.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoutingIdNull() {
                return this.IsNull(this.tablemom_orderdetail.RoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoutingIdNull() {
                this[this.tablemom_orderdetail.RoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustBomIdNull() {
                return this.IsNull(this.tablemom_orderdetail.CustBomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustBomIdNull() {
                this[this.tablemom_orderdetail.CustBomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIdNull() {
                return this.IsNull(this.tablemom_orderdetail.DemandIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIdNull() {
                this[this.tablemom_orderdetail.DemandIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tablemom_orderdetail.PlanCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// PartId and InvCode are cleared and tested separately; emptying PartId through its
            /// pair leaves InvCode unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tablemom_orderdetail.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tablemom_orderdetail.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tablemom_orderdetail.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Free1 through Free10 each get an identical pair, differing only in which column
            /// field of tablemom_orderdetail they pass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tablemom_orderdetail.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tablemom_orderdetail.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tablemom_orderdetail.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tablemom_orderdetail.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tablemom_orderdetail.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tablemom_orderdetail.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tablemom_orderdetail.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tablemom_orderdetail.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tablemom_orderdetail.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tablemom_orderdetail.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tablemom_orderdetail.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tablemom_orderdetail.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tablemom_orderdetail.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tablemom_orderdetail.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tablemom_orderdetail.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tablemom_orderdetail.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tablemom_orderdetail.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tablemom_orderdetail.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tablemom_orderdetail.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tablemom_orderdetail.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SfcFlag's pair stores DBNull in that flag column or tests it for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSfcFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.SfcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSfcFlagNull() {
                this[this.tablemom_orderdetail.SfcFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This pair is the null side of the CrpFlag property above. If IsCrpFlagNull returns
            /// true, reading CrpFlag will throw, so test it first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrpFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.CrpFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrpFlagNull() {
                // After this call the CrpFlag column holds DBNull, and each CrpFlag read throws
                // StrongTypingException until a bool is assigned again.
                this[this.tablemom_orderdetail.CrpFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.QcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tablemom_orderdetail.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The pairs for RelsDate, RelsUser, CloseDate and OrgClsDate follow. Each guards the
            /// matching typed property above in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tablemom_orderdetail.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tablemom_orderdetail.RelsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tablemom_orderdetail.RelsUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tablemom_orderdetail.RelsUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseDateNull() {
                return this.IsNull(this.tablemom_orderdetail.CloseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseDateNull() {
                this[this.tablemom_orderdetail.CloseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgClsDateNull() {
                return this.IsNull(this.tablemom_orderdetail.OrgClsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgClsDateNull() {
                this[this.tablemom_orderdetail.OrgClsDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The null pairs for Define22 to Define29 follow. For a value-typed column such as
            /// Define26 or Define27, whose setters take a double, the SetXNull method is the way to
            /// store DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_orderdetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablemom_orderdetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_orderdetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_orderdetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_orderdetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_orderdetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_orderdetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_orderdetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Example: after SetDefine26Null(), IsDefine26Null() returns true, and reading
            /// Define26 then throws rather than returning 0.0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_orderdetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_orderdetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_orderdetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_orderdetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_orderdetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablemom_orderdetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsDefine29Null guards the Define29 string property; calling it before the getter
            /// avoids the StrongTypingException for an empty column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_orderdetail.Define29Column);
            }
        }
    }
}
#pragma warning restore 1591
