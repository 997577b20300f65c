/*
 * Gives typed, column-by-column access to rows of two tables in the MOrderDs data set, mom_reform
 * and mom_reformdetail. Each property reads or writes one column through the DataRow indexer and
 * casts the stored object to a fixed CLR type. Most getters catch the InvalidCastException that a
 * DBNull value causes and rethrow it as a StrongTypingException. The paired IsXNull and SetXNull
 * methods on reform rows test for and store DBNull, so callers should probe a nullable column
 * before a typed read. Reform rows also reach their parent order-detail row through the relation
 * mom_orderdetail_mom_reform and their detail rows through mom_reform_mom_reformdetail.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class mom_reformRow : global::System.Data.DataRow {

            /// <summary>
            /// Define12 is a string column of mom_reform. The DebuggerNonUserCode attribute lets a
            /// debugger running with Just My Code step over this accessor, so a failing read stops
            /// at the caller's line. The DataColumn comes from the typed table reference
            /// tablemom_reform, so each access indexes by column object instead of looking up a
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                // There is no fallback value. If the column may hold DBNull, call IsDefine12Null
                // first, because this getter either returns a string or throws.
                get {
                    try {
                        // The DataRow indexer returns the Default version of the value as an
                        // object, which is DBNull.Value for a database null, and the explicit cast
                        // to string then throws InvalidCastException. On a deleted row the read
                        // throws DeletedRowInaccessibleException before the cast, and this catch
                        // does not intercept it.
                        return ((string)(this[this.tablemom_reform.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The cast failure is rethrown as StrongTypingException, with the original
                        // exception kept as InnerException so its stack stays available. The
                        // message names table mom_reform and column Define12 and reports the value
                        // as DBNull.
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    // The write goes through the DataRow indexer, which raises the table's
                    // ColumnChanging and ColumnChanged events. When no BeginEdit is open, it moves
                    // an Unchanged row to Modified at once. The indexer can also throw if the
                    // column is read-only or a constraint rejects the value.
                    this[this.tablemom_reform.Define12Column] = value;
                }
            }

            /// <summary>
            /// Define13 follows the same rules as Define12: the read fails with
            /// StrongTypingException on DBNull, and the write through the indexer changes the row
            /// state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is translated here; any other exception raised
                        // by the indexer reaches the caller unchanged.
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define13Column] = value;
                }
            }

            /// <summary>
            /// Define14 is another string column with the same null handling; IsDefine14Null and
            /// SetDefine14Null test for and store DBNull on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define14Column] = value;
                }
            }

            /// <summary>
            /// Define15 is read as int. An unboxing cast needs the boxed object to be exactly
            /// Int32, so the read works only while the column stores Int32 values; DBNull fails the
            /// cast with InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        // (int) here is an unboxing conversion, not a numeric one: a boxed long or
                        // short in the column would also fail this cast.
                        return ((int)(this[this.tablemom_reform.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define15Column] = value;
                }
            }

            /// <summary>
            /// Define16 is read as double and, like Define15, is unboxed, so it depends on the
            /// column storing Double values. For example, after Define16 = 2.5, reading returns 2.5
            /// and IsDefine16Null() returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tablemom_reform.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define16Column] = value;
                }
            }

            /// <summary>
            /// VTid is an int column of mom_reform with the same DBNull translation; IsVTidNull and
            /// SetVTidNull pair with it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.VTidColumn] = value;
                }
            }

            /// <summary>
            /// updcount keeps its lower-case spelling here and in IsupdcountNull and
            /// SetupdcountNull. C# names are case-sensitive, so callers must match that casing
            /// exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int updcount {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.updcountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“updcount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.updcountColumn] = value;
                }
            }

            /// <summary>
            /// OrderQty is a decimal column read by unboxing. A DBNull value throws
            /// StrongTypingException rather than yielding zero, so a missing quantity and a zero
            /// quantity stay distinguishable through IsOrderQtyNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OrderQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reform.OrderQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“OrderQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.OrderQtyColumn] = value;
                }
            }

            /// <summary>
            /// ReformQty is written and read independently of OrderQty. This class does not relate
            /// the two, and either can be set to DBNull alone by its own SetXNull method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReformQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reform.ReformQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ReformQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ReformQtyColumn] = value;
                }
            }

            /// <summary>
            /// ReformFlag is a bool column. DBNull here is a third state besides true and false,
            /// and reading it throws rather than returning false, so test IsReformFlagNull first
            /// when the flag may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReformFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_reform.ReformFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ReformFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ReformFlagColumn] = value;
                }
            }

            /// <summary>
            /// Status is stored as a byte, so it holds only 0 to 255. A caller holding an int must
            /// cast it before assigning, and in an unchecked context that cast keeps only the low 8
            /// bits; for example, int n = 300 gives (byte)n equal to 44.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tablemom_reform.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.StatusColumn] = value;
                }
            }

            /// <summary>
            /// TmpMoId is an int column with the same rules: unboxing read, StrongTypingException
            /// on DBNull, and a plain indexer write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TmpMoId {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.TmpMoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“TmpMoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.TmpMoIdColumn] = value;
                }
            }

            /// <summary>
            /// RelsUser is a string column. It, RelsDate and RelsTime each have their own null
            /// check, and nothing here keeps them in step, so one can hold a value while the others
            /// are DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RelsUserColumn] = value;
                }
            }

            /// <summary>
            /// RelsDate and RelsTime are both typed DateTime. The getter returns the stored
            /// DateTime whole, with no truncation to date or time of day, so how a moment is split
            /// between the two columns depends only on what writers store.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RelsDateColumn] = value;
                }
            }

            /// <summary>
            /// RelsTime reads and writes a column separate from RelsDate; assigning one does not
            /// change the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.RelsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RelsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RelsTimeColumn] = value;
                }
            }

            /// <summary>
            /// This property follows the relation named mom_orderdetail_mom_reform, which is looked
            /// up by name in the table's ParentRelations on every get and set. The getter yields
            /// the row whose key values match this row's linking columns, or null when no such row
            /// exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    // GetParentRow uses the Default row version, so while an edit is open the
                    // proposed linking values decide which parent is found.
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["mom_orderdetail_mom_reform"])));
                }
                set {
                    // SetParentRow copies the given row's key values into this row's linking
                    // columns, so assigning a parent changes column values here and goes through
                    // the same change events and row-state update as any write. The given row must
                    // belong to the relation's parent table, otherwise SetParentRow throws.
                    this.SetParentRow(value, this.Table.ParentRelations["mom_orderdetail_mom_reform"]);
                }
            }

            /// <summary>
            /// DataRow.IsNull tests the value of DocCode for DBNull without any cast, so it is the
            /// way to probe a column before a typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocCodeNull() {
                return this.IsNull(this.tablemom_reform.DocCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocCodeNull() {
                // Convert.DBNull is the same object as DBNull.Value. The assignment takes the
                // indexer path, raising column-change events and changing row state like any other
                // write, and throws if the column does not allow nulls.
                this[this.tablemom_reform.DocCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// DocDate has its own pair. Testing it does not modify the row, while SetDocDateNull
            /// counts as an edit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tablemom_reform.DocDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tablemom_reform.DocDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// OrgMoDId and OrgMoCode are tested and cleared separately; clearing one leaves the
            /// other as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgMoDIdNull() {
                return this.IsNull(this.tablemom_reform.OrgMoDIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgMoDIdNull() {
                this[this.tablemom_reform.OrgMoDIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgMoCodeNull() {
                return this.IsNull(this.tablemom_reform.OrgMoCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgMoCodeNull() {
                this[this.tablemom_reform.OrgMoCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The RefMoId, RefMoDId and RefMoCode pairs each act on a single column. Clearing one
            /// does not clear the others, so a row can hold a partial reference if only some are
            /// reset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefMoIdNull() {
                return this.IsNull(this.tablemom_reform.RefMoIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefMoIdNull() {
                this[this.tablemom_reform.RefMoIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefMoDIdNull() {
                return this.IsNull(this.tablemom_reform.RefMoDIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefMoDIdNull() {
                this[this.tablemom_reform.RefMoDIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefMoCodeNull() {
                return this.IsNull(this.tablemom_reform.RefMoCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefMoCodeNull() {
                this[this.tablemom_reform.RefMoCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// ReasonCode is checked on its own; IsReasonCodeNull returns true only when the stored
            /// value is DBNull, not when it is an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablemom_reform.ReasonCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablemom_reform.ReasonCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Remark follows the same pair pattern. An empty string counts as a value, so
            /// IsRemarkNull returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablemom_reform.RemarkColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablemom_reform.RemarkColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// CreateUser, CreateDate and CreateTime, and the Modify columns after them, each have
            /// their own null pair. Nothing in this class fills or clears them together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tablemom_reform.CreateUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tablemom_reform.CreateUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tablemom_reform.CreateDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tablemom_reform.CreateDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tablemom_reform.CreateTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tablemom_reform.CreateTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// ModifyUser, ModifyDate and ModifyTime pairs behave like the Create ones: one column
            /// per call, each write raising its own column-change events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tablemom_reform.ModifyUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tablemom_reform.ModifyUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tablemom_reform.ModifyDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tablemom_reform.ModifyDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tablemom_reform.ModifyTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tablemom_reform.ModifyTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Define1 through Define16 each have an IsXNull and SetXNull pair here. Every call
            /// reads or writes only its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tablemom_reform.Define1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tablemom_reform.Define1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tablemom_reform.Define2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tablemom_reform.Define2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tablemom_reform.Define3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tablemom_reform.Define3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tablemom_reform.Define4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tablemom_reform.Define4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tablemom_reform.Define5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tablemom_reform.Define5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tablemom_reform.Define6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tablemom_reform.Define6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tablemom_reform.Define7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tablemom_reform.Define7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tablemom_reform.Define8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tablemom_reform.Define8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tablemom_reform.Define9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tablemom_reform.Define9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tablemom_reform.Define10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tablemom_reform.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tablemom_reform.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tablemom_reform.Define11Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Pairs with the Define12 property. When this returns true, reading Define12 throws
            /// StrongTypingException. After SetDefine12Null the same read throws and this returns
            /// true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tablemom_reform.Define12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tablemom_reform.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tablemom_reform.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tablemom_reform.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tablemom_reform.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tablemom_reform.Define14Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Define15 is a value-type column. Calling SetDefine15Null and then reading Define15
            /// throws rather than returning 0, so check IsDefine15Null to tell an unset value from
            /// zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tablemom_reform.Define15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tablemom_reform.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tablemom_reform.Define16Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tablemom_reform.Define16Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// After SetVTidNull(), IsVTidNull() returns true. Assigning VTid = 3 then makes it
            /// return false and VTid return 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablemom_reform.VTidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablemom_reform.VTidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsupdcountNull() {
                return this.IsNull(this.tablemom_reform.updcountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetupdcountNull() {
                this[this.tablemom_reform.updcountColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// For example, after SetOrderQtyNull(), IsOrderQtyNull() returns true and reading
            /// OrderQty throws StrongTypingException. Assigning OrderQty = 12.5m then makes this
            /// return false and OrderQty return 12.5m.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderQtyNull() {
                return this.IsNull(this.tablemom_reform.OrderQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderQtyNull() {
                this[this.tablemom_reform.OrderQtyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReformQtyNull() {
                return this.IsNull(this.tablemom_reform.ReformQtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReformQtyNull() {
                this[this.tablemom_reform.ReformQtyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Checking this before reading ReformFlag separates an unset flag from false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReformFlagNull() {
                return this.IsNull(this.tablemom_reform.ReformFlagColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReformFlagNull() {
                this[this.tablemom_reform.ReformFlagColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Status may be DBNull as well as any byte value; this check is what tells the two
            /// apart before a read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tablemom_reform.StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tablemom_reform.StatusColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Same pattern for TmpMoId: test before reading, because its getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTmpMoIdNull() {
                return this.IsNull(this.tablemom_reform.TmpMoIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTmpMoIdNull() {
                this[this.tablemom_reform.TmpMoIdColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// RelsUser, RelsDate and RelsTime pairs are independent; setting RelsUser to DBNull
            /// leaves both DateTime columns untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tablemom_reform.RelsUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tablemom_reform.RelsUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tablemom_reform.RelsDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tablemom_reform.RelsDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsTimeNull() {
                return this.IsNull(this.tablemom_reform.RelsTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsTimeNull() {
                this[this.tablemom_reform.RelsTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns the child rows of this reform row through the relation
            /// mom_reform_mom_reformdetail. When the table has no relation of that name it returns
            /// an empty array instead of throwing, so callers can loop over the result without a
            /// null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_reformdetailRow[] Getmom_reformdetailRows() {
                // The relation collection's string indexer returns null for an unknown name rather
                // than throwing, which is what this branch tests.
                if ((this.Table.ChildRelations["mom_reform_mom_reformdetail"] == null)) {
                    // A new zero-length array is returned on each call in this case.
                    return new mom_reformdetailRow[0];
                }
                else {
                    // GetChildRows matches this row's Default-version key values against the child
                    // table and returns a fresh array each call. Changing that array does not add
                    // or remove rows in the table.
                    return ((mom_reformdetailRow[])(this.GetChildRows(this.Table.ChildRelations["mom_reform_mom_reformdetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_reformdetailRow : global::System.Data.DataRow {
            /// <summary>
            /// Set once in the constructor and used by every accessor of mom_reformdetailRow to
            /// reach its column objects.
            /// </summary>
            private mom_reformdetailDataTable tablemom_reformdetail;

            /// <summary>
            /// The constructor is internal, so code outside this assembly cannot call it. The
            /// DataRowBuilder argument is supplied by the table when it creates a row, so callers
            /// obtain rows from the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_reformdetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is cast to mom_reformdetailDataTable once here. Building this row for a
                // table of another type would throw InvalidCastException at this line rather than
                // on a later column access.
                this.tablemom_reformdetail = ((mom_reformdetailDataTable)(this.Table));
            }

            /// <summary>
            /// ReformDId has no try/catch around its cast, so a DBNull value surfaces as a plain
            /// InvalidCastException rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReformDId {
                get {
                    return ((int)(this[this.tablemom_reformdetail.ReformDIdColumn]));
                }
                set {
                    this[this.tablemom_reformdetail.ReformDIdColumn] = value;
                }
            }

            /// <summary>
            /// ReformId is an int column whose getter does translate DBNull into
            /// StrongTypingException, unlike ReformDId and SortSeq.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReformId {
                get {
                    try {
                        return ((int)(this[this.tablemom_reformdetail.ReformIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“ReformId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.ReformIdColumn] = value;
                }
            }

            /// <summary>
            /// SortSeq, like ReformDId, has no catch around its cast, so DBNull surfaces as
            /// InvalidCastException to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    // The unboxing cast needs the column to store Int32 values; ordering by
                    // SortSeq compares integers, so 9 comes before 10.
                    return ((int)(this[this.tablemom_reformdetail.SortSeqColumn]));
                }
                set {
                    this[this.tablemom_reformdetail.SortSeqColumn] = value;
                }
            }

            /// <summary>
            /// OpSeq is a string column, so ordering by it compares text: "10" sorts before "9"
            /// under ordinal comparison, unlike the integer SortSeq.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.OpSeqColumn] = value;
                }
            }

            /// <summary>
            /// OpDescription is a string column with the standard DBNull translation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpDescription {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.OpDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“OpDescription”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.OpDescriptionColumn] = value;
                }
            }

            /// <summary>
            /// MachiningQty, QualifiedQty, RefusedQty and ScrapQty are four separate decimal
            /// columns. This class does not derive any of them from the others or check that they
            /// add up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MachiningQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.MachiningQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“MachiningQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.MachiningQtyColumn] = value;
                }
            }

            /// <summary>
            /// QualifiedQty is read by unboxing a decimal; DBNull throws StrongTypingException
            /// naming mom_reformdetail and QualifiedQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.QualifiedQtyColumn] = value;
                }
            }

            /// <summary>
            /// RefusedQty follows the same rule; a missing value throws rather than reading as
            /// zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.RefusedQtyColumn] = value;
                }
            }

            /// <summary>
            /// ScrapQty is written straight through the indexer, so each assignment raises
            /// column-change events and updates row state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.ScrapQtyColumn] = value;
                }
            }

            /// <summary>
            /// RefMachiningQty, RefQualifiedQty, RefRefusedQty and RefScrapQty hold a second set of
            /// four quantities under separate columns. Each is read and written on its own with the
            /// same DBNull rule, and none is copied from the unprefixed columns here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefMachiningQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.RefMachiningQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“RefMachiningQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.RefMachiningQtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefQualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.RefQualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“RefQualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.RefQualifiedQtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefRefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.RefRefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“RefRefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.RefRefusedQtyColumn] = value;
                }
            }

            /// <summary>
            /// RefScrapQty, like the other decimal getters, requires the stored object to be
            /// exactly a boxed decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_reformdetail.RefScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“RefScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.RefScrapQtyColumn] = value;
                }
            }

            /// <summary>
            /// Define22 through Define25 are string columns of mom_reformdetail; each getter throws
            /// StrongTypingException when its value is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define22Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define23Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define24Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reformdetail.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define25Column] = value;
                }
            }

            /// <summary>
            /// Define26 and Define27 are read as double by unboxing, so the columns must store
            /// Double values for the read to succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablemom_reformdetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define26Column] = value;
                }
            }

            /// <summary>
            /// Define27 behaves like Define26. A DBNull value is reported as StrongTypingException
            /// with the table and column named, and the original cast failure is kept as
            /// InnerException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablemom_reformdetail.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reformdetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reformdetail.Define27Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
