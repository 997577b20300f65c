/*
 * Gives the detail row typed read/write properties over its columns and null tests for a few of
 * them. Each getter reads this row's cell through the DataColumn object kept in
 * tableUnFeeInvoiceDetail and casts it to the property's type. A failed cast, which is what an
 * empty (DBNull) cell causes, is rethrown as a StrongTypingException. Each setter writes back
 * through the same DataRow indexer, so the table's column rules, edit buffering, change tracking
 * and column events all apply. The Is…Null / Set…Null methods let callers test for or store DBNull
 * without relying on that exception, so they should be called before a typed read of a column that
 * may be empty.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class UnFeeInvoice : SelsaRo.U8.IM.Framework.DataModle.IMDataSet {
        public partial class UnFeeInvoiceDetailRow : SelsaRo.U8.IM.Framework.DataModle.IMDataRow {
            
            /// <summary>
            /// A string accessor over the citem_class column. The getter reads the cell of this row
            /// through the DataColumn object held by tableUnFeeInvoiceDetail and casts it to
            /// string. The setter stores through the same indexer. Most properties below repeat
            /// this shape, with only the column and the CLR type changing.
            /// </summary>
            public string citem_class {
                get {
                    try {
                        // The indexer is passed a DataColumn object rather than a column name, so
                        // no lookup by name happens. That column must belong to the table this row
                        // is in, otherwise the DataRow indexer throws an ArgumentException before
                        // any cast is tried.
                        return ((string)(this[this.tableUnFeeInvoiceDetail.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Casting DBNull.Value to string throws InvalidCastException, because
                        // DBNull is not a string. It is rethrown as StrongTypingException with the
                        // original kept as the inner exception. For example, reading citem_class
                        // from an empty cell gives a StrongTypingException whose message says the
                        // value is DBNull.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing goes through the DataRow indexer, so the column's own settings
                    // apply. A ReadOnly column raises ReadOnlyException. A string longer than a
                    // set MaxLength raises ArgumentException. A successful write on an Unchanged
                    // row in a table turns its RowState to Modified.
                    this[this.tableUnFeeInvoiceDetail.citem_classColumn] = value;
                }
            }
            
            /// <summary>
            /// Same shape as citem_class. While an edit opened by BeginEdit is in progress, this
            /// getter returns the proposed value rather than the stored one, because the indexer
            /// without a version argument reads the Default version.
            /// </summary>
            public string citem_cname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.citem_cnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is caught. Reading a row that has been deleted
                        // throws DeletedRowInaccessibleException from the indexer, and that passes
                        // through here unwrapped.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The assignment raises the table's ColumnChanging event before the value is
                    // stored and ColumnChanged after it. Handlers there can inspect the new value,
                    // or reject it by throwing.
                    this[this.tableUnFeeInvoiceDetail.citem_cnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for the citemcode column, following the citem_class pattern.
            /// </summary>
            public string citemcode {
                get {
                    try {
                        // This is a reference cast, so it succeeds for any stored string,
                        // including the empty string. An empty string and DBNull are therefore
                        // different states here: "" is returned as is, and only DBNull throws.
                        return ((string)(this[this.tableUnFeeInvoiceDetail.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Between BeginEdit and EndEdit the value is held as a proposed value and
                    // CancelEdit discards it. Outside an edit it becomes the current value at
                    // once, and RejectChanges on the row restores the original value.
                    this[this.tableUnFeeInvoiceDetail.citemcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for citemname. An empty cell must be detected with DataRow.IsNull on
            /// this column, because the getter throws instead of returning a default.
            /// </summary>
            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.citemnameColumn] = value;
                }
            }
            
            /// <summary>
            /// The first decimal accessor. The cast is an unboxing conversion, so it only succeeds
            /// when the cell holds a boxed decimal. The column's DataType and this property's type
            /// have to agree for a read to work.
            /// </summary>
            public decimal foverflowrange {
                get {
                    try {
                        // Example: a cell holding 2.50m is unboxed and returned as 2.50m, with
                        // decimal's scale kept. A cell holding DBNull makes the unboxing fail and
                        // ends in the catch below.
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The decimal is boxed for the indexer. Because decimal is a non-nullable
                    // value type, this setter can never put DBNull into the cell; it can only
                    // write a number.
                    this[this.tableUnFeeInvoiceDetail.foverflowrangeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cveninvcode. A null or empty value is only checked by the column
            /// settings applied during the assignment, not by this property.
            /// </summary>
            public string cveninvcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cveninvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cveninvcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cveninvname; it behaves exactly like cveninvcode over its own
            /// column.
            /// </summary>
            public string cveninvname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cveninvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cveninvnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cnlostcode.
            /// </summary>
            public string cnlostcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cnlostcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cnlostcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for ilostquan, unboxed like foverflowrange. Zero is an ordinary
            /// stored value and reads back as 0m, while an empty cell throws, so 0 and DBNull stay
            /// distinguishable.
            /// </summary>
            public decimal ilostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.ilostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ilostquanColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for mnlosttax. The value is returned exactly as stored; this code
            /// does no rounding or scaling.
            /// </summary>
            public decimal mnlosttax {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.mnlosttaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.mnlosttaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for inlostquan. It is independent of ilostquan: setting one leaves
            /// the other's cell unchanged.
            /// </summary>
            public decimal inlostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.inlostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.inlostquanColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for inlostMoney. Like the other decimal setters, it cannot clear
            /// the cell.
            /// </summary>
            public decimal inlostMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.inlostMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.inlostMoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for objectid_source.
            /// </summary>
            public string objectid_source {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.objectid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            /// The first int accessor. The unboxing cast needs a boxed Int32 in the cell, so a
            /// column holding a different integer width would fail the cast and be reported through
            /// the StrongTypingException path.
            /// </summary>
            public int autoid_source {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.autoid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // An empty autoid_source cell reaches this line rather than returning 0.
                        // That is why callers cannot treat 0 as meaning empty.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.autoid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for ufts_source, read and written as plain text by this property.
            /// </summary>
            public string ufts_source {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ufts_sourceColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for irowno_source, unboxed the same way as autoid_source.
            /// </summary>
            public int irowno_source {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.irowno_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.irowno_sourceColumn] = value;
                }
            }
            
            /// <summary>
            /// First of ten string accessors, cfree1 through cfree10. Each maps to its own column
            /// and is otherwise identical to the citem_class pattern.
            /// </summary>
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // As with every string getter here, an empty cfree1 cell throws rather
                        // than yielding null or "", so check the cell with DataRow.IsNull before
                        // reading.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree1Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree2.
            /// </summary>
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree2Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree3.
            /// </summary>
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree3Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree4.
            /// </summary>
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree4Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree5.
            /// </summary>
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree5Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree6.
            /// </summary>
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree6Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree7.
            /// </summary>
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree7Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree8.
            /// </summary>
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree8Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cfree9.
            /// </summary>
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree9Column] = value;
                }
            }
            
            /// <summary>
            /// Last of the cfree accessors. Writing cfree10 does not touch cfree1 through cfree9;
            /// each setter addresses exactly one column object.
            /// </summary>
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cfree10Column] = value;
                }
            }
            
            /// <summary>
            /// First of the string accessors cdefine22 through cdefine35. The numbering is a plain
            /// sequence of separate columns, with no shared state between them.
            /// </summary>
            public string cdefine22 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Each assignment here fires its own ColumnChanging/ColumnChanged pair.
                    // Setting several cdefine values in a row triggers one pair per property.
                    this[this.tableUnFeeInvoiceDetail.cdefine22Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine23.
            /// </summary>
            public string cdefine23 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine23Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine24.
            /// </summary>
            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine24Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine25.
            /// </summary>
            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine25Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine26.
            /// </summary>
            public string cdefine26 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine26Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine27.
            /// </summary>
            public string cdefine27 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine27Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine28.
            /// </summary>
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine28Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine29.
            /// </summary>
            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine29Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine30.
            /// </summary>
            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine30Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine31.
            /// </summary>
            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine31Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine32.
            /// </summary>
            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine32Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine33.
            /// </summary>
            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine33Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine34.
            /// </summary>
            public string cdefine34 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine34Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine35, the last string one in the cdefine run before the
            /// DateTime columns.
            /// </summary>
            public string cdefine35 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine35Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for cdefine36. The cast unboxes a DateTime, so the cell must hold
            /// a DateTime struct; a date stored as text would fail the cast.
            /// </summary>
            public System.DateTime cdefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceDetail.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // An empty date cell ends here. Because DateTime is a value type, no
                        // default such as DateTime.MinValue is returned in its place.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The setter always stores a real DateTime, so assigning default(DateTime)
                    // writes that value rather than emptying the cell.
                    this[this.tableUnFeeInvoiceDetail.cdefine36Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for cdefine37, identical in behaviour to cdefine36 over its own
            /// column.
            /// </summary>
            public System.DateTime cdefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceDetail.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cdefine37Column] = value;
                }
            }
            
            /// <summary>
            /// First of the string accessors cinvdefine1 through cinvdefine10, all following the
            /// citem_class pattern.
            /// </summary>
            public string cinvdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine1Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine2.
            /// </summary>
            public string cinvdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine2Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine3.
            /// </summary>
            public string cinvdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine3Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine4.
            /// </summary>
            public string cinvdefine4 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine4Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine5.
            /// </summary>
            public string cinvdefine5 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine5Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine6.
            /// </summary>
            public string cinvdefine6 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine6Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine7.
            /// </summary>
            public string cinvdefine7 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine7Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine8.
            /// </summary>
            public string cinvdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine8Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine9.
            /// </summary>
            public string cinvdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine9Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cinvdefine10. After it the cinvdefine run changes type: 11–12
            /// are int, 13–14 double, and 15–16 DateTime.
            /// </summary>
            public string cinvdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine10Column] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for cinvdefine11. The unboxing needs a boxed Int32, as with
            /// autoid_source.
            /// </summary>
            public int cinvdefine11 {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.cinvdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine11Column] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for cinvdefine12.
            /// </summary>
            public int cinvdefine12 {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.cinvdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine12Column] = value;
                }
            }
            
            /// <summary>
            /// Double accessor for cinvdefine13. NaN and the infinities are valid double values:
            /// they are stored and returned like any number and are not treated as empty. Only
            /// DBNull makes the getter throw.
            /// </summary>
            public double cinvdefine13 {
                get {
                    try {
                        // Unboxing a double needs a boxed double. A boxed decimal or float in the
                        // cell would fail here, even though C# could convert those values
                        // directly.
                        return ((double)(this[this.tableUnFeeInvoiceDetail.cinvdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine13Column] = value;
                }
            }
            
            /// <summary>
            /// Double accessor for cinvdefine14, the same as cinvdefine13 over its own column.
            /// </summary>
            public double cinvdefine14 {
                get {
                    try {
                        return ((double)(this[this.tableUnFeeInvoiceDetail.cinvdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine14Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for cinvdefine15, unboxed like cdefine36.
            /// </summary>
            public System.DateTime cinvdefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceDetail.cinvdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine15Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for cinvdefine16.
            /// </summary>
            public System.DateTime cinvdefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceDetail.cinvdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvdefine16Column] = value;
                }
            }
            
            /// <summary>
            /// Byte accessor for igrouptype, holding values 0 to 255. A caller with an int must
            /// cast it before assigning. In an unchecked context, (byte)300 becomes 44 (300 − 256),
            /// so an out-of-range number is silently wrapped before it reaches this setter.
            /// </summary>
            public byte igrouptype {
                get {
                    try {
                        // The unboxing cast needs a boxed byte. A cell holding the same number as
                        // a boxed int would not unbox to byte, so the column type must be Byte.
                        return ((byte)(this[this.tableUnFeeInvoiceDetail.igrouptypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.igrouptypeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cordercode.
            /// </summary>
            public string cordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cordercodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iorderrowno. An empty cell throws rather than reading as row 0.
            /// </summary>
            public int iorderrowno {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.iorderrownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.iorderrownoColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iorderautoid. It is stored separately from iorderrowno, and this
            /// code does not keep the two consistent.
            /// </summary>
            public int iorderautoid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.iorderautoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.iorderautoidColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for sotypeid.
            /// </summary>
            public int sotypeid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.sotypeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.sotypeidColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for csocode.
            /// </summary>
            public string csocode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.csocodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.csocodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for isorowno.
            /// </summary>
            public int isorowno {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.isorownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.isorownoColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for sodid, the last int accessor in this part of the row.
            /// </summary>
            public int sodid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.sodidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.sodidColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for fpaymoney, unboxed as shown for foverflowrange.
            /// </summary>
            public decimal fpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fpaymoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for fnatpaymoney. Setting fpaymoney does not update this column,
            /// and no value is derived from the other here; each must be set on its own.
            /// </summary>
            public decimal fnatpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnatpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnatpaymoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for ccredence.
            /// </summary>
            public string ccredence {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.ccredenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ccredenceColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cciqcode.
            /// </summary>
            public string cciqcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cciqcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cciqcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cexpcode. It is a separate column from cExpName and cExpEnName,
            /// and writing one does not change the others.
            /// </summary>
            public string cexpcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cexpcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cexpcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for itaxrate. The number is returned as stored, with its scale
            /// kept: 17.00m reads back as 17.00m. No percentage conversion is applied here.
            /// </summary>
            public decimal itaxrate {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.itaxrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.itaxrateColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cExpName.
            /// </summary>
            public string cExpName {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cExpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cExpNameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cExpEnName, the last typed property before the null-test
            /// helpers.
            /// </summary>
            public string cExpEnName {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cExpEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cExpEnNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when the autoid cell holds DBNull, using DataRow.IsNull with the column
            /// object. It reads the same Default version as the typed getters, so it is the check
            /// to make before a read that would otherwise throw StrongTypingException.
            /// </summary>
            public bool IsautoidNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.autoidColumn);
            }
            
            /// <summary>
            /// Writes Convert.DBNull, which is DBNull.Value, into the autoid cell. IsautoidNull
            /// then returns true. Because it goes through the indexer like any setter, the row's
            /// state changes and the column events fire just as for an ordinary value.
            /// </summary>
            public void SetautoidNull() {
                this[this.tableUnFeeInvoiceDetail.autoidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the id column, working like IsautoidNull.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.idColumn);
            }
            
            /// <summary>
            /// Empties the id cell by storing DBNull.Value. It is the counterpart to IsidNull.
            /// </summary>
            public void SetidNull() {
                this[this.tableUnFeeInvoiceDetail.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the guids column.
            /// </summary>
            public bool IsguidsNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.guidsColumn);
            }
            
            /// <summary>
            /// Stores DBNull.Value in the guids cell, after which IsguidsNull reports true.
            /// </summary>
            public void SetguidsNull() {
                this[this.tableUnFeeInvoiceDetail.guidsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the cinvcode column. It returns true only for DBNull, so a cell
            /// holding an empty string reports false.
            /// </summary>
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvcodeColumn);
            }
        }
    }
}
