/*
 * Gives typed read and write access to the columns of one row of the ex_order_history table held
 * in the HistoryEX data set. Each property maps to one column. Its getter fetches the boxed value
 * through the DataRow indexer, keyed by a column object taken from the owning table, and casts it
 * to the declared type. Its setter writes the value back through the same indexer. All properties
 * share the single table reference field, so that field has to be set before any property is
 * touched, and every getter throws on DBNull rather than returning a default value.
 */
namespace SelsaRo.U8.Variation.History.EX {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("HistoryEX")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public partial class HistoryEX : global::System.Data.DataSet {
        
        #region 表ex_order_historyRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public partial class ex_order_historyRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Table that owns this row. Every accessor reads its column objects from here rather
            /// than looking columns up by name. If this field were still null, each property would
            /// fail with a NullReferenceException before the row itself is read. Because the
            /// indexer is keyed by column object, a column belonging to a different table would
            /// make DataRow throw ArgumentException; taking both from this table keeps them
            /// matched.
            /// </summary>
            private ex_order_historyDataTable tableex_order_history;
        	
            /// <summary>
            /// Every getter below follows one shape: index the row with the column object, cast the
            /// boxed result, and catch InvalidCastException. For a string column, a stored DBNull
            /// cannot be cast to string, so the getter throws instead of returning null. Test with
            /// DataRow.IsNull and the same column object first when the column may be empty. The
            /// attribute makes the debugger step over the accessor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cstatexch_name {
                get {
                    try {
                        // The one-argument indexer reads the default version. That is the proposed
                        // value while the row is between BeginEdit and EndEdit, and the current
                        // value otherwise, so an uncommitted edit is already visible here.
                        return ((string)(this[this.tableex_order_history.cstatexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original InvalidCastException is kept as the inner exception, and
                        // the message names the table and the column and states that the value is
                        // DBNull. Other failures from the indexer, such as reading a row whose
                        // state is Deleted, are not InvalidCastException and pass through
                        // unwrapped.
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cstatexch_name”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing through the indexer raises the table's ColumnChanging and
                    // ColumnChanged events and checks the column's constraints. On an attached,
                    // unchanged row the write makes RowState become Modified, and the earlier
                    // value stays available as the original version until AcceptChanges.
                    this[this.tableex_order_history.cstatexch_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// A decimal getter unboxes, and unboxing succeeds only when the boxed object is
            /// exactly a decimal, so the column has to hold decimal values. A stored 1250.50m comes
            /// back as 1250.50m; no rounding or scaling is done here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fstatsummoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_order_history.fstatsummoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fstatsummoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.fstatsummoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// Same decimal unboxing as the property above, and the value is returned exactly as
            /// stored. A value kept as 13 stays 13 and one kept as 0.13 stays 0.13; converting
            /// between such forms is left to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgeneraltaxrate {
                get {
                    try {
                        return ((decimal)(this[this.tableex_order_history.fgeneraltaxrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneraltaxrate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.fgeneraltaxrateColumn] = value;
                }
            }
            
            /// <summary>
            /// String getters cast by reference rather than by unboxing, so any stored string,
            /// including a zero-length one, is returned as is; only a non-string object such as
            /// DBNull triggers the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cunitname {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cunitname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cunitnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Nothing here trims or validates the text: the setter passes the string to the row as
            /// given, and any length rule comes from the column definition rather than from this
            /// accessor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cunitenglish {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cunitenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cunitenglish”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cunitenglishColumn] = value;
                }
            }
            
            /// <summary>
            /// The four cengaddress properties differ only in the column object they pass. Each
            /// reads and writes its own column, so a DBNull in one leaves the others readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cengaddress1 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cengaddress1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cengaddress1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cengaddress1Column] = value;
                }
            }
            
            /// <summary>
            /// Reading this property on a row whose RowState is Deleted throws
            /// DeletedRowInaccessibleException from the indexer before the cast is reached, because
            /// a deleted row has no current version to read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cengaddress2 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cengaddress2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cengaddress2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cengaddress2Column] = value;
                }
            }
            
            /// <summary>
            /// The column object is fetched from the table field on every access, so no column
            /// reference is cached per row; the accessor holds no state of its own beyond that
            /// shared field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cengaddress3 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cengaddress3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cengaddress3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cengaddress3Column] = value;
                }
            }
            
            /// <summary>
            /// The setter does no comparison with the old value. Assigning the same string again
            /// still goes through the indexer, and whatever DataRow does with an identical value is
            /// left to it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cengaddress4 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cengaddress4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cengaddress4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cengaddress4Column] = value;
                }
            }
            
            /// <summary>
            /// Text is returned exactly as stored, with no formatting or trimming, so a value read
            /// and written back unchanged round-trips without alteration.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cunittel {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cunittelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cunittel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cunittelColumn] = value;
                }
            }
            
            /// <summary>
            /// Short getters unbox to Int16, which needs the row to hold a boxed short; a stored 1
            /// returns 1. The declared type limits the setter to -32768 through 32767, so a wider
            /// int must be narrowed by the caller with an explicit cast before assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short icanchangepriceid {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.icanchangepriceidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“icanchangepriceid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.icanchangepriceidColumn] = value;
                }
            }
            
            /// <summary>
            /// As with the other short columns, a DBNull read throws StrongTypingException rather
            /// than returning 0. A real 0 and an empty column therefore stay distinguishable for
            /// callers that check DataRow.IsNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ioutaftercreditid {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.ioutaftercreditidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ioutaftercreditid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ioutaftercreditidColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getters unbox the stored value. A DBNull throws instead of yielding
            /// DateTime.MinValue or default(DateTime), and the accessor applies no time-zone
            /// conversion to what it returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dlastedshippingdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dlastedshippingdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dlastedshippingdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dlastedshippingdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes go straight to the row, with no backing field in the accessor. Two
            /// references to the same row object therefore see each other's changes immediately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cmaker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cmakerColumn] = value;
                }
            }
            
            /// <summary>
            /// The StrongTypingException thrown here derives from DataException, so a caller
            /// catching DataException receives it together with other ADO.NET data errors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cverifier”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cverifierColumn] = value;
                }
            }
            
            /// <summary>
            /// Date and time of day travel together. The getter does not strip the time portion, so
            /// a value set with a time of day comes back with that same time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dverifierdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dverifierdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dverifierdateColumn] = value;
                }
            }
            
            /// <summary>
            /// When this setter runs between BeginEdit and EndEdit, the change stays a proposed
            /// value. CancelEdit drops it, and the getter then returns the earlier value again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cprinter {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cprinterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cprinter”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cprinterColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter never returns a sentinel. Callers that need an optional value should
            /// check the column for DBNull before reading, rather than relying on this exception to
            /// signal absence.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dprintdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dprintdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dprintdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dprintdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int getters unbox to Int32; a stored 3 returns 3. The setter stores exactly the int
            /// given, so incrementing takes a read, an add and a write, and a DBNull value makes
            /// the read throw before any increment happens.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iprinttime {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.iprinttimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iprinttime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iprinttimeColumn] = value;
                }
            }
            
            /// <summary>
            /// If the table defines a unique constraint or a maximum length over this column, the
            /// write inside the setter can throw from DataRow, for example ConstraintException for
            /// a duplicate or ArgumentException for an overlong string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccloser {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.ccloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccloser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ccloserColumn] = value;
                }
            }
            
            /// <summary>
            /// When the row was never given a value for this column and the column has no default,
            /// the stored object is DBNull and reading throws. The accessor does not fill in a
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dclosedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dclosedate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dclosedateColumn] = value;
                }
            }
            
            /// <summary>
            /// The accessor reads only the default version. To compare this value before and after
            /// an edit, a caller has to index the row with DataRowVersion.Original directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string calter {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.calterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“calter”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.calterColumn] = value;
                }
            }
            
            /// <summary>
            /// Assigning a DateTime here changes no other column. Each property writes only its own
            /// column, so paired values elsewhere in the row must be kept in step by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dalterdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dalterdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dalterdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dalterdateColumn] = value;
                }
            }
            
            /// <summary>
            /// This getter, unlike the others in the class, has no try block. A DBNull here
            /// surfaces as a plain InvalidCastException instead of a StrongTypingException, so code
            /// that catches only StrongTypingException around row reads will not catch it. A stored
            /// 2 returns 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iversion {
                get {
                    return ((int)(this[this.tableex_order_history.iversionColumn]));
                }
                set {
                    this[this.tableex_order_history.iversionColumn] = value;
                }
            }
            
            /// <summary>
            /// Because the getter reads the default version, after RejectChanges it returns the
            /// value last accepted, and a pending write made through this setter is discarded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string clocker {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.clockerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“clocker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.clockerColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds whatever string the caller writes. The accessor neither splits nor parses it,
            /// so any structure inside the text is the caller's concern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cquotationcodes {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cquotationcodesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cquotationcodes”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cquotationcodesColumn] = value;
                }
            }
            
            /// <summary>
            /// Short column read by unboxing to Int16. Assigning a literal such as 2 compiles
            /// because in-range constants convert to short implicitly, while an int variable needs
            /// an explicit cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ifarecontrolid {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.ifarecontrolidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ifarecontrolid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ifarecontrolidColumn] = value;
                }
            }
            
            /// <summary>
            /// A short column of its own, separate from ifarecontrolid. Nothing here ties the two
            /// values together, so writing one leaves the other as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ifarecontroltypeid {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.ifarecontroltypeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ifarecontroltypeid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ifarecontroltypeidColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column. A DBNull read throws StrongTypingException, so 0 is never returned in
            /// place of an empty value, and the setter accepts the full Int32 range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.ivtidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ivtid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ivtidColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter stores the exact string given, including letter case and any leading or
            /// trailing spaces; no normalising happens in the accessor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cvouchtype”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cvouchtypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte array column. The getter performs a reference cast to byte[] rather than an
            /// unboxing, and DBNull fails that cast just as it does for strings. Changing elements
            /// of the returned array does not go through the setter, so such an edit raises no
            /// column change event and does not alter RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableex_order_history.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.uftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column read by unboxing. The accessor performs no range check, so any Int32 the
            /// caller assigns is passed on to the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iverifystate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iverifystateColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool getter unboxes to Boolean. An empty column throws instead of reading as false,
            /// so a missing value and false remain distinct unless the caller checks DBNull first
            /// and chooses otherwise.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bdraft {
                get {
                    try {
                        return ((bool)(this[this.tableex_order_history.bdraftColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“bdraft”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.bdraftColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain Int32 with no range check in the accessor. Writing 0 or a negative number is
            /// accepted here, and any limit comes from column or table rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iyear {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.iyearColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iyear”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iyearColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getter. Unboxing preserves the ticks and Kind of the stored value exactly,
            /// so a value written and then read back compares equal to the original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dtime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dtimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dtime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dtimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Each setter writes a single column. Changing several of these columns at once leaves
            /// the row partly updated between writes unless the caller groups them with BeginEdit
            /// and EndEdit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string creceivecompany {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.creceivecompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“creceivecompany”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.creceivecompanyColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor with the same cast rule as the others: a stored string is returned,
            /// and DBNull raises StrongTypingException naming this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string creceiveaddress {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.creceiveaddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“creceiveaddress”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.creceiveaddressColumn] = value;
                }
            }
            
            /// <summary>
            /// The catch turns a DBNull read into an exception message that names this column,
            /// which identifies which of the neighbouring string columns was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string creceiveperson {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.creceivepersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“creceiveperson”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.creceivepersonColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain text column. The setter accepts any string and the getter returns it
            /// unchanged; any format the text is expected to follow is not checked here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cprocessordercode {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cprocessordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cprocessordercode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cprocessordercodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column. For example, a row holding 4 returns 4, and writing 5 replaces it
            /// outright, since the setter does no arithmetic of its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iexecutetimes {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.iexecutetimesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iexecutetimes”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iexecutetimesColumn] = value;
                }
            }
            
            /// <summary>
            /// Declared as string, not Guid, so the getter returns the stored text without parsing
            /// it and the setter does not check its format; a caller wanting a Guid must parse the
            /// text itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string processguid {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.processguidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“processguid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.processguidColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime column written and read on its own. No ordering is enforced between this
            /// value and dplanend, so either can be assigned first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dplanbegin {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dplanbeginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dplanbegin”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dplanbeginColumn] = value;
                }
            }
            
            /// <summary>
            /// The accessor accepts a value earlier than dplanbegin. Any check that end follows
            /// begin has to be made by the caller or by table rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dplanend {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dplanendColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dplanend”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dplanendColumn] = value;
                }
            }
            
            /// <summary>
            /// Short column. This code neither computes it from dplanbegin and dplanend nor updates
            /// it when they change; it is stored and read on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short iplanperiod {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.iplanperiodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iplanperiod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iplanperiodColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. A DBNull read raises StrongTypingException, and the setter writes the
            /// text exactly as passed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cprocessdepcode {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cprocessdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cprocessdepcode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cprocessdepcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String column handled like the one above. Reading and writing it does not touch
            /// cprocessdepcode, even though the two sit side by side in the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cprocesspersoncode {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cprocesspersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cprocesspersoncode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cprocesspersoncodeColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime column. An empty value throws on read, so callers should check for DBNull
            /// before reading a value that may not have been set yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dactualbegin {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dactualbeginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dactualbegin”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dactualbeginColumn] = value;
                }
            }
            
            /// <summary>
            /// Assigned independently of dactualbegin. The accessor does not compare the two or
            /// reorder them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dactualend {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.dactualendColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“dactualend”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.dactualendColumn] = value;
                }
            }
            
            /// <summary>
            /// Short column unboxed from Int16. It is not derived from dactualbegin and dactualend
            /// here, so keeping it consistent with them is up to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short iactualperiod {
                get {
                    try {
                        return ((short)(this[this.tableex_order_history.iactualperiodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iactualperiod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.iactualperiodColumn] = value;
                }
            }
            
            /// <summary>
            /// The cdefine properties do not share one type. This one and the next two are strings,
            /// cdefine4 and cdefine6 are DateTime, cdefine5 and cdefine15 are int, cdefine7 and
            /// cdefine16 are double, and cdefine8 to cdefine14 are strings; each getter casts to
            /// its own declared type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine1Column] = value;
                }
            }
            
            /// <summary>
            /// String column. It is read by reference cast, and a DBNull value throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine2Column] = value;
                }
            }
            
            /// <summary>
            /// String column. The setter stores the text as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine3Column] = value;
                }
            }
            
            /// <summary>
            /// Typed DateTime, unlike cdefine1 to cdefine3. The getter unboxes a DateTime, so the
            /// column must hold DateTime values, and DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cdefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.cdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine4Column] = value;
                }
            }
            
            /// <summary>
            /// Int column. The getter unboxes an Int32; a stored 7 returns 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.cdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine5Column] = value;
                }
            }
            
            /// <summary>
            /// Second DateTime column in the cdefine range. It follows the same unboxing rule as
            /// cdefine4, with DBNull raising StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cdefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_order_history.cdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine6Column] = value;
                }
            }
            
            /// <summary>
            /// Double getter unboxes a Double. Values are binary floating point, so a written 0.1
            /// reads back as the same double, not as an exact decimal tenth.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cdefine7 {
                get {
                    try {
                        // Unboxing to double fails when the boxed object is a decimal or a float,
                        // because an unboxing conversion never changes the numeric type.
                        return ((double)(this[this.tableex_order_history.cdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine7Column] = value;
                }
            }
            
            /// <summary>
            /// String column. It is independent of the other cdefine text columns, and each one
            /// holds its own value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine8Column] = value;
                }
            }
            
            /// <summary>
            /// String column. A DBNull read raises StrongTypingException naming cdefine9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine9Column] = value;
                }
            }
            
            /// <summary>
            /// String column. The text is written and read back unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine10Column] = value;
                }
            }
            
            /// <summary>
            /// String column. No length or content check is made by the accessor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine11Column] = value;
                }
            }
            
            /// <summary>
            /// String column. The setter passes the reference straight to the row indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine12Column] = value;
                }
            }
            
            /// <summary>
            /// String column. Empty and non-empty strings read back normally.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine13Column] = value;
                }
            }
            
            /// <summary>
            /// String column, the last of the text cdefine columns. Reading it while the row is
            /// Deleted throws from the indexer before the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine14Column] = value;
                }
            }
            
            /// <summary>
            /// Int column, typed like cdefine5. Unboxing needs an exact Int32, and DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableex_order_history.cdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine15Column] = value;
                }
            }
            
            /// <summary>
            /// Double column. NaN and the infinities pass through the setter unchecked, since the
            /// accessor validates nothing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cdefine16 {
                get {
                    try {
                        return ((double)(this[this.tableex_order_history.cdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdefine16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cdefine16Column] = value;
                }
            }
            
            /// <summary>
            /// String column. The text is stored without parsing, so any plan layout inside it is
            /// interpreted elsewhere.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableex_order_history.cgatheringplanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cgatheringplan”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.cgatheringplanColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column read by exact unboxing. The value keeps its scale, so 10.50m reads
            /// back as 10.50m, and arithmetic on it stays in decimal without binary rounding.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ffreightsum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_order_history.ffreightsumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ffreightsum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_order_history.ffreightsumColumn] = value;
                }
            }
        }
        #endregion

    }
}
#pragma warning restore 1591
