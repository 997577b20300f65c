/*
 * Gives typed access to the columns of one fee invoice header row, which lives inside an
 * FeeInvoice dataset derived from IMDataSet. Each typed property reads or writes a single column
 * through the row's indexer, and the row's table object supplies the DataColumn for each name. The
 * getters do not turn a null column into a default value: when the stored value is DBNull the cast
 * fails and a StrongTypingException is thrown instead. Because of that, callers check a column
 * with the matching Is...Null method before reading it, and clear a column with the matching
 * Set...Null method rather than assigning null through a property.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    public partial class FeeInvoice : SelsaRo.U8.IM.Framework.DataModle.IMDataSet {
        public partial class FeeInvoiceHeaderRow : IMDataRow {
            
            /// <summary>
            /// Every typed property in this row follows the same two-step contract: the getter
            /// casts the object stored in the column to the declared type, and the setter writes
            /// the value back into the same column. Here the column is cscenname and the type is
            /// string, so a stored "ABC" comes back unchanged. A DBNull value is reported as an
            /// exception, never as a null string.
            /// </summary>
            public string cscenname {
                get {
                    try {
                        // The indexer returns the boxed object held by the DataRow for this
                        // column. If that object is DBNull.Value, the reference cast to string
                        // raises InvalidCastException, and the catch clause below handles it.
                        return ((string)(this[this.tableFeeInvoiceHeader.cscennameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        // The cast failure is wrapped so callers see the usual typed-dataset
                        // exception; the original InvalidCastException is kept as the inner
                        // exception. The message says the value cannot be read because it is
                        // DBNull. A row that has been deleted fails earlier, inside the indexer,
                        // with a different exception that is not caught here.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing through the DataRow indexer fires the table's column-changing and
                    // column-changed events. On an attached row in the Unchanged state it also
                    // moves RowState to Modified, so a later adapter update sees this row as
                    // changed.
                    this[this.tableFeeInvoiceHeader.cscennameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes the csscode column with the same pattern as cscenname. A DBNull
            /// value throws from the getter instead of returning null.
            /// </summary>
            public string csscode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.csscodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        // Same wrapping as above: the InvalidCastException raised by casting
                        // DBNull to string becomes the inner exception of the
                        // StrongTypingException.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.csscodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor over the cssname column. Assigning a value replaces whatever was
            /// stored, including a DBNull.
            /// </summary>
            public string cssname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cssnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cssnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor over the ccancelno column; the getter throws when the column holds
            /// DBNull.
            /// </summary>
            public string ccancelno {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ccancelnoColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ccancelnoColumn] = value;
                }
            }
            
            /// <summary>
            /// The cdefine string columns, from cdefine1 onward, repeat the same cast-or-throw
            /// getter and direct-assign setter, each bound to its own column object from the table.
            /// </summary>
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine1Column] = value;
                }
            }
            
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine2Column] = value;
                }
            }
            
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine3Column] = value;
                }
            }
            
            /// <summary>
            /// The column is read as a DateTime by unboxing. The unbox succeeds only when the
            /// stored object is exactly a DateTime. A null column does not yield DateTime.MinValue
            /// or any other default; it throws.
            /// </summary>
            public System.DateTime cdefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.cdefine4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        // For value-type properties a DBNull value would otherwise surface as a
                        // bare InvalidCastException from the unbox, which is why the same
                        // catch-and-wrap is kept here.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The DateTime is boxed on assignment and stored in the column as an object.
                    this[this.tableFeeInvoiceHeader.cdefine4Column] = value;
                }
            }
            
            /// <summary>
            /// The unbox to int succeeds only when the boxed object is an Int32. For a null column,
            /// a reader expecting 0 gets a StrongTypingException instead.
            /// </summary>
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.cdefine5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine5Column] = value;
                }
            }
            
            /// <summary>
            /// Second DateTime accessor among the cdefine columns; it has the same unboxing rule
            /// and the same throw on DBNull.
            /// </summary>
            public System.DateTime cdefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.cdefine6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine6Column] = value;
                }
            }

            /// <summary>
            /// The unbox to decimal needs a boxed System.Decimal. An empty column throws rather
            /// than reading as 0m.
            /// </summary>
            public decimal cdefine7 {
                get {
                    try {
                        return ((decimal)(this[this.tableFeeInvoiceHeader.cdefine7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine7Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine8; like the other strings, an empty column is an
            /// exception, not an empty string.
            /// </summary>
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine8Column] = value;
                }
            }
            
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine9Column] = value;
                }
            }
            
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine10Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdefine11, with the same cast-or-throw read as the string
            /// columns above.
            /// </summary>
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine11Column] = value;
                }
            }
            
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine12Column] = value;
                }
            }
            
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine13Column] = value;
                }
            }
            
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdefine14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine14Column] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for cdefine15, with the same Int32 unbox as cdefine5; reading a null
            /// column throws.
            /// </summary>
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.cdefine15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine15Column] = value;
                }
            }
            
            /// <summary>
            /// float here is System.Single, so the stored object must be a boxed Single for the
            /// unbox to succeed. A DBNull column throws instead of reading as 0f.
            /// </summary>
            public float cdefine16 {
                get {
                    try {
                        return ((float)(this[this.tableFeeInvoiceHeader.cdefine16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdefine16Column] = value;
                }
            }
            
            /// <summary>
            /// Boolean accessor for bGeneFollowVoucher. A DBNull column does not read as false; it
            /// throws, so callers decide what a missing flag means before reading it.
            /// </summary>
            public bool bGeneFollowVoucher {
                get {
                    try {
                        return ((bool)(this[this.tableFeeInvoiceHeader.bGeneFollowVoucherColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The bool is boxed and stored; after this assignment the column is no longer
                    // DBNull.
                    this[this.tableFeeInvoiceHeader.bGeneFollowVoucherColumn] = value;
                }
            }
            
            /// <summary>
            /// cvendefine1 through cvendefine10 are string accessors built the same way, each tied
            /// to its own column from the table.
            /// </summary>
            public string cvendefine1 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine1Column] = value;
                }
            }
            
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine2Column] = value;
                }
            }
            
            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine3Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cvendefine4; the getter throws on DBNull.
            /// </summary>
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine4Column] = value;
                }
            }
            
            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine5Column] = value;
                }
            }
            
            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine6Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cvendefine7; the value is written directly through the row
            /// indexer.
            /// </summary>
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine7Column] = value;
                }
            }
            
            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine8Column] = value;
                }
            }
            
            public string cvendefine9 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine9Column] = value;
                }
            }
            
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvendefine10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine10Column] = value;
                }
            }
            
            /// <summary>
            /// cvendefine11 and cvendefine12 unbox to int, so each needs a boxed Int32 in the
            /// column and throws on DBNull.
            /// </summary>
            public int cvendefine11 {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.cvendefine11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine11Column] = value;
                }
            }
            
            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.cvendefine12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine12Column] = value;
                }
            }
            
            /// <summary>
            /// cvendefine13 and cvendefine14 unbox to double (System.Double). An empty column
            /// throws rather than reading as 0.0.
            /// </summary>
            public double cvendefine13 {
                get {
                    try {
                        return ((double)(this[this.tableFeeInvoiceHeader.cvendefine13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine13Column] = value;
                }
            }
            
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableFeeInvoiceHeader.cvendefine14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine14Column] = value;
                }
            }
            
            /// <summary>
            /// cvendefine15 and cvendefine16 unbox to DateTime and throw on a null column, like
            /// cdefine4 and cdefine6.
            /// </summary>
            public System.DateTime cvendefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.cvendefine15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine15Column] = value;
                }
            }
            
            public System.DateTime cvendefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.cvendefine16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvendefine16Column] = value;
                }
            }

            /// <summary>
            /// DateTime accessor for the dmodifydate column; there is no fallback value when it is
            /// empty.
            /// </summary>
            public System.DateTime dmodifydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dmodifydateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dmodifydateColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for the cmodifier column, with the same cast-or-throw behaviour.
            /// </summary>
            public string cmodifier {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cmodifierColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cmodifierColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for dcreatesystime; the unbox needs a boxed DateTime and throws
            /// when the column is DBNull.
            /// </summary>
            public System.DateTime dcreatesystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dcreatesystimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dcreatesystimeColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for dmodifysystime, the last typed property in this part of the
            /// row.
            /// </summary>
            public System.DateTime dmodifysystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dmodifysystimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dmodifysystimeColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true when the column holds DBNull.Value, so this is the check
            /// to make before reading the id column through a typed getter. Reading straight away
            /// on a null column throws instead.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.idColumn);
            }
            
            public void SetidNull() {
                // Convert.DBNull is the same singleton as DBNull.Value. After this call IsidNull
                // returns true, and a typed read of id would throw. The assignment goes through
                // the indexer, so it fires the same change events and RowState update as a normal
                // set, and it throws if the column does not allow nulls.
                this[this.tableFeeInvoiceHeader.idColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the guid column, delegating to DataRow.IsNull with the table's guid
            /// column.
            /// </summary>
            public bool IsguidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.guidColumn);
            }
            
            public void SetguidNull() {
                // Clears guid to DBNull; a row in the Unchanged state becomes Modified.
                this[this.tableFeeInvoiceHeader.guidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ccode. The Is/Set pairs that follow all work this way: the Is method
            /// asks DataRow.IsNull about one column, and the Set method writes Convert.DBNull into
            /// it.
            /// </summary>
            public bool IsccodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ccodeColumn);
            }
            
            public void SetccodeNull() {
                this[this.tableFeeInvoiceHeader.ccodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ddate, used to guard a date read that would otherwise throw on DBNull.
            /// </summary>
            public bool IsddateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ddateColumn);
            }
            
            public void SetddateNull() {
                this[this.tableFeeInvoiceHeader.ddateColumn] = System.Convert.DBNull;
            }
            
            public bool IscoriinvnoNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.coriinvnoColumn);
            }
            
            /// <summary>
            /// Clears coriinvno. Writing DBNull rather than an empty string keeps IscoriinvnoNull
            /// accurate.
            /// </summary>
            public void SetcoriinvnoNull() {
                this[this.tableFeeInvoiceHeader.coriinvnoColumn] = System.Convert.DBNull;
            }
            
            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cgeneralordercodeColumn);
            }
            
            public void SetcgeneralordercodeNull() {
                this[this.tableFeeInvoiceHeader.cgeneralordercodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dcreatedate.
            /// </summary>
            public bool IsdcreatedateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dcreatedateColumn);
            }
            
            public void SetdcreatedateNull() {
                this[this.tableFeeInvoiceHeader.dcreatedateColumn] = System.Convert.DBNull;
            }
            
            public bool IscvencodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvencodeColumn);
            }
            
            /// <summary>
            /// Clears cvencode to DBNull through the row indexer.
            /// </summary>
            public void SetcvencodeNull() {
                this[this.tableFeeInvoiceHeader.cvencodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscvennameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvennameColumn);
            }
            
            public void SetcvennameNull() {
                this[this.tableFeeInvoiceHeader.cvennameColumn] = System.Convert.DBNull;
            }
            
            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvenabbnameColumn);
            }
            
            public void SetcvenabbnameNull() {
                this[this.tableFeeInvoiceHeader.cvenabbnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the cVenEnName column. The method name keeps the column's mixed
            /// casing.
            /// </summary>
            public bool IscVenEnNameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cVenEnNameColumn);
            }
            
            public void SetcVenEnNameNull() {
                this[this.tableFeeInvoiceHeader.cVenEnNameColumn] = System.Convert.DBNull;
            }
            
            public bool IscinsteadcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cinsteadcodeColumn);
            }
            
            public void SetcinsteadcodeNull() {
                this[this.tableFeeInvoiceHeader.cinsteadcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscinsteadnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cinsteadnameColumn);
            }
            
            public void SetcinsteadnameNull() {
                this[this.tableFeeInvoiceHeader.cinsteadnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for cdepcode; pairs with SetcdepcodeNull below.
            /// </summary>
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdepcodeColumn);
            }
            
            public void SetcdepcodeNull() {
                this[this.tableFeeInvoiceHeader.cdepcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscdepnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdepnameColumn);
            }
            
            public void SetcdepnameNull() {
                this[this.tableFeeInvoiceHeader.cdepnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cpersoncodeColumn);
            }
            
            public void SetcpersoncodeNull() {
                this[this.tableFeeInvoiceHeader.cpersoncodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cpersonnameColumn);
            }
            
            public void SetcpersonnameNull() {
                this[this.tableFeeInvoiceHeader.cpersonnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for iimbustype.
            /// </summary>
            public bool IsiimbustypeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.iimbustypeColumn);
            }
            
            public void SetiimbustypeNull() {
                this[this.tableFeeInvoiceHeader.iimbustypeColumn] = System.Convert.DBNull;
            }
            
            public bool IscimbustypeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cimbustypeColumn);
            }
            
            /// <summary>
            /// Clears cimbustype by storing Convert.DBNull.
            /// </summary>
            public void SetcimbustypeNull() {
                this[this.tableFeeInvoiceHeader.cimbustypeColumn] = System.Convert.DBNull;
            }
            
            public bool IscptcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cptcodeColumn);
            }
            
            public void SetcptcodeNull() {
                this[this.tableFeeInvoiceHeader.cptcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscptnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cptnameColumn);
            }
            
            public void SetcptnameNull() {
                this[this.tableFeeInvoiceHeader.cptnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for cinvoicetypecode.
            /// </summary>
            public bool IscinvoicetypecodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cinvoicetypecodeColumn);
            }
            
            public void SetcinvoicetypecodeNull() {
                this[this.tableFeeInvoiceHeader.cinvoicetypecodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscinvoicetypenameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cinvoicetypenameColumn);
            }
            
            public void SetcinvoicetypenameNull() {
                this[this.tableFeeInvoiceHeader.cinvoicetypenameColumn] = System.Convert.DBNull;
            }
            
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ctmcodeColumn);
            }
            
            public void SetctmcodeNull() {
                this[this.tableFeeInvoiceHeader.ctmcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IsctmnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ctmnameColumn);
            }
            
            public void SetctmnameNull() {
                this[this.tableFeeInvoiceHeader.ctmnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ctransordercode.
            /// </summary>
            public bool IsctransordercodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ctransordercodeColumn);
            }
            
            public void SetctransordercodeNull() {
                this[this.tableFeeInvoiceHeader.ctransordercodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cincotermcodeColumn);
            }
            
            public void SetcincotermcodeNull() {
                this[this.tableFeeInvoiceHeader.cincotermcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IsccreditcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ccreditcodeColumn);
            }
            
            public void SetccreditcodeNull() {
                this[this.tableFeeInvoiceHeader.ccreditcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dcreditdate, a date column that throws on a typed read when empty.
            /// </summary>
            public bool IsdcreditdateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dcreditdateColumn);
            }
            
            public void SetdcreditdateNull() {
                this[this.tableFeeInvoiceHeader.dcreditdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ccreditbankaccount.
            /// </summary>
            public bool IsccreditbankaccountNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ccreditbankaccountColumn);
            }
            
            public void SetccreditbankaccountNull() {
                this[this.tableFeeInvoiceHeader.ccreditbankaccountColumn] = System.Convert.DBNull;
            }
            
            public bool IscpaycodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cpaycodeColumn);
            }
            
            public void SetcpaycodeNull() {
                this[this.tableFeeInvoiceHeader.cpaycodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscpaynameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cpaynameColumn);
            }
            
            public void SetcpaynameNull() {
                this[this.tableFeeInvoiceHeader.cpaynameColumn] = System.Convert.DBNull;
            }
            
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cgatheringplanColumn);
            }
            
            public void SetcgatheringplanNull() {
                this[this.tableFeeInvoiceHeader.cgatheringplanColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for icreditdays. An empty column reports true here; it is not treated as
            /// zero days.
            /// </summary>
            public bool IsicreditdaysNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.icreditdaysColumn);
            }
            
            public void SeticreditdaysNull() {
                this[this.tableFeeInvoiceHeader.icreditdaysColumn] = System.Convert.DBNull;
            }
            
            public bool IsdcreditstartNull() {
                // Null test for dcreditstart.
                return this.IsNull(this.tableFeeInvoiceHeader.dcreditstartColumn);
            }
            
            public void SetdcreditstartNull() {
                this[this.tableFeeInvoiceHeader.dcreditstartColumn] = System.Convert.DBNull;
            }
            
            public bool IsdgatheringdateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dgatheringdateColumn);
            }
            
            public void SetdgatheringdateNull() {
                this[this.tableFeeInvoiceHeader.dgatheringdateColumn] = System.Convert.DBNull;
            }
            
            public bool IsdportdateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dportdateColumn);
            }
            
            public void SetdportdateNull() {
                this[this.tableFeeInvoiceHeader.dportdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The underscore in cexch_code is part of the column name, so the method names keep
            /// it: Iscexch_codeNull and Setcexch_codeNull.
            /// </summary>
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cexch_codeColumn);
            }
            
            public void Setcexch_codeNull() {
                this[this.tableFeeInvoiceHeader.cexch_codeColumn] = System.Convert.DBNull;
            }
            
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cexch_nameColumn);
            }
            
            public void Setcexch_nameNull() {
                this[this.tableFeeInvoiceHeader.cexch_nameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for fexchrate. DataRow.IsNull only reports DBNull, so a stored 0 is not
            /// null here.
            /// </summary>
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.fexchrateColumn);
            }
            
            public void SetfexchrateNull() {
                this[this.tableFeeInvoiceHeader.fexchrateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for idec.
            /// </summary>
            public bool IsidecNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.idecColumn);
            }
            
            public void SetidecNull() {
                this[this.tableFeeInvoiceHeader.idecColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for bcal. A true result means no value is stored, which is neither true
            /// nor false.
            /// </summary>
            public bool IsbcalNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.bcalColumn);
            }
            
            public void SetbcalNull() {
                this[this.tableFeeInvoiceHeader.bcalColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for bcostsettle; SetbcostsettleNull below clears it.
            /// </summary>
            public bool IsbcostsettleNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.bcostsettleColumn);
            }
            
            public void SetbcostsettleNull() {
                this[this.tableFeeInvoiceHeader.bcostsettleColumn] = System.Convert.DBNull;
            }
            
            public bool IsccostsettleNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ccostsettleColumn);
            }
            
            public void SetccostsettleNull() {
                this[this.tableFeeInvoiceHeader.ccostsettleColumn] = System.Convert.DBNull;
            }
            
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.csportcodeColumn);
            }
            
            public void SetcsportcodeNull() {
                this[this.tableFeeInvoiceHeader.csportcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscsportnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.csportnameColumn);
            }
            
            public void SetcsportnameNull() {
                this[this.tableFeeInvoiceHeader.csportnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for isportid.
            /// </summary>
            public bool IsisportidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.isportidColumn);
            }
            
            public void SetisportidNull() {
                this[this.tableFeeInvoiceHeader.isportidColumn] = System.Convert.DBNull;
            }
            
            public bool IscsportenglishNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.csportenglishColumn);
            }
            
            public void SetcsportenglishNull() {
                this[this.tableFeeInvoiceHeader.csportenglishColumn] = System.Convert.DBNull;
            }
            
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.caportcodeColumn);
            }
            
            public void SetcaportcodeNull() {
                this[this.tableFeeInvoiceHeader.caportcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscaportnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.caportnameColumn);
            }
            
            public void SetcaportnameNull() {
                this[this.tableFeeInvoiceHeader.caportnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for iaportid.
            /// </summary>
            public bool IsiaportidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.iaportidColumn);
            }
            
            public void SetiaportidNull() {
                this[this.tableFeeInvoiceHeader.iaportidColumn] = System.Convert.DBNull;
            }
            
            public bool IscaportenglishNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.caportenglishColumn);
            }
            
            public void SetcaportenglishNull() {
                this[this.tableFeeInvoiceHeader.caportenglishColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for carrivalplace.
            /// </summary>
            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.carrivalplaceColumn);
            }
            
            public void SetcarrivalplaceNull() {
                this[this.tableFeeInvoiceHeader.carrivalplaceColumn] = System.Convert.DBNull;
            }
            
            public bool IscmemoNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cmemoColumn);
            }
            
            /// <summary>
            /// Clears cmemo by writing Convert.DBNull; IscmemoNull then returns true.
            /// </summary>
            public void SetcmemoNull() {
                this[this.tableFeeInvoiceHeader.cmemoColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dpayment.
            /// </summary>
            public bool IsdpaymentNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dpaymentColumn);
            }
            
            public void SetdpaymentNull() {
                this[this.tableFeeInvoiceHeader.dpaymentColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dcalc.
            /// </summary>
            public bool IsdcalcNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dcalcColumn);
            }
            
            public void SetdcalcNull() {
                // Clears dcalc to DBNull; a later typed read of that column would throw until a
                // value is written again.
                this[this.tableFeeInvoiceHeader.dcalcColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for coperatorcode, again through DataRow.IsNull on the column object taken
            /// from the row's table.
            /// </summary>
            public bool IscoperatorcodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.coperatorcodeColumn);
            }
        }
    }
}
