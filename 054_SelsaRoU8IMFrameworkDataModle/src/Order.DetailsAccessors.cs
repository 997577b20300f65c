/*
 * Exposes each column of an order-details row as a typed C# property, so callers read and write
 * cells through names and CLR types instead of raw indexer lookups and casts. Every property
 * follows one pattern. The getter passes a column object taken from tableOrderDetails to the row's
 * indexer, then casts or unboxes the returned object to the property type. The setter stores the
 * value back through the same indexer. A getter turns any InvalidCastException, which is what an
 * empty (DBNull) cell yields, into a StrongTypingException that keeps the original as its inner
 * exception. The properties share no state beyond the row's cells and that table reference, and no
 * call order is required.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;


    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class Order : IMDataSet {
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OrderDetailsRow : IMDataRow {
            /// <summary>
            /// Reads the cell as a string by a reference cast, so a stored string comes back as the
            /// same instance. An empty cell holds DBNull.Value, which fails the cast and lands in
            /// the catch below instead of returning null.
            /// </summary>
            public string cinvaddcode {
                // The getter only reads, so a failed read leaves the row's cells exactly as they
                // were.
                get {
                    // Only InvalidCastException is caught. Any other exception passes through
                    // unchanged, such as a NullReferenceException when tableOrderDetails is null,
                    // or whatever the indexer raises for the column it is given.
                    try {
                        // The indexer returns object, so this cast is what gives the property its
                        // string type. Any non-null object that is not a string fails it as well,
                        // not only DBNull.
                        return ((string)(this[this.tableOrderDetails.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast failure is kept as InnerException, so its stack trace
                        // survives. The same exception and message are raised for every
                        // InvalidCastException, whatever value caused it.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The setter does no null, length or format check of its own. Any validation or
                // conversion is left to the indexer and the column object passed to it.
                set {
                    // Writing goes through the same column object the getter reads, so a value set
                    // here is what the next read of cinvaddcode sees, unless the indexer converts
                    // it.
                    this[this.tableOrderDetails.cinvaddcodeColumn] = value;
                }
            }
            /// <summary>
            /// Same string read as cinvaddcode. A DBNull cell throws StrongTypingException rather
            /// than returning null, so a caller wanting an empty-safe read must first compare the
            /// cell with DBNull.Value through the row indexer.
            /// </summary>
            public string ccomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.ccomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.ccomunitcodeColumn] = value;
                }
            }
            /// <summary>
            /// Read and written independently of ccomunitcode. Nothing in this row keeps the code
            /// and name columns in step, so setting one leaves the other as it was.
            /// </summary>
            public string ccomunitname {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.ccomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.ccomunitnameColumn] = value;
                }
            }
            /// <summary>
            /// String accessor on cpucomunitcodeColumn. An empty string stored in the cell is
            /// returned as is; only a DBNull cell, or a non-string object, triggers the exception.
            /// </summary>
            public string cpucomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cpucomunitcodeColumn] = value;
                }
            }
            /// <summary>
            /// Linked to cpucomunitcode only by name. Each setter writes its own column and changes
            /// no other cell.
            /// </summary>
            public string cpucomunitname {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cpucomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cpucomunitnameColumn] = value;
                }
            }
            /// <summary>
            /// First of ten string accessors, cinvdefine1 to cinvdefine10. Each is bound to its own
            /// column object, and they differ only in which column they reach.
            /// </summary>
            public string cinvdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine1Column] = value;
                }
            }
            /// <summary>
            /// Copying an empty cell from one row to another through this property fails. The
            /// getter throws on DBNull before the target setter is ever reached.
            /// </summary>
            public string cinvdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine2Column] = value;
                }
            }
            /// <summary>
            /// A string cast on a non-null object that is not a string throws InvalidCastException.
            /// For example, a cell holding a boxed int 7 ends in StrongTypingException rather than
            /// returning the text "7".
            /// </summary>
            public string cinvdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine3Column] = value;
                }
            }
            /// <summary>
            /// The setter hands over whatever string reference it receives, null included. How a
            /// null is stored depends on the indexer, not on this property.
            /// </summary>
            public string cinvdefine4 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine4Column] = value;
                }
            }
            /// <summary>
            /// The getter does no trimming, parsing or case change, so the stored characters come
            /// back exactly as they were written.
            /// </summary>
            public string cinvdefine5 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine5Column] = value;
                }
            }
            /// <summary>
            /// Reading this property has no side effect on the row, because the getter performs
            /// only an indexer read and a cast.
            /// </summary>
            public string cinvdefine6 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine6Column] = value;
                }
            }
            /// <summary>
            /// Reading a value and writing it back stores it again through the indexer. Nothing
            /// here skips the write when the value is unchanged.
            /// </summary>
            public string cinvdefine7 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine7Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cinvdefine8Column, with the same rule that a DBNull cell becomes
            /// a StrongTypingException.
            /// </summary>
            public string cinvdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine8Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cinvdefine9Column. Reading it and setting it involve no other
            /// column.
            /// </summary>
            public string cinvdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine9Column] = value;
                }
            }
            /// <summary>
            /// Last of the string cinvdefine accessors. The following ones return value types,
            /// where a DBNull cell fails at unboxing instead of at a reference cast.
            /// </summary>
            public string cinvdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine10Column] = value;
                }
            }
            /// <summary>
            /// Unboxes the cell to int, which succeeds only when the boxed value is exactly an int.
            /// A boxed int 42 returns 42, while a boxed long 42 or short 42 throws
            /// InvalidCastException and so surfaces as StrongTypingException.
            /// </summary>
            public int cinvdefine11 {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.cinvdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine11Column] = value;
                }
            }
            /// <summary>
            /// An empty cell cannot read as 0 here, because unboxing DBNull.Value to int throws.
            /// Callers that want a default must check for DBNull first.
            /// </summary>
            public int cinvdefine12 {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.cinvdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine12Column] = value;
                }
            }
            /// <summary>
            /// Unboxes to double. A cell holding a boxed decimal 1.5m is not converted to 1.5 but
            /// throws, because unboxing requires the exact boxed type.
            /// </summary>
            public double cinvdefine13 {
                get {
                    try {
                        return ((double)(this[this.tableOrderDetails.cinvdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine13Column] = value;
                }
            }
            /// <summary>
            /// The double given to the setter reaches the indexer boxed as a double. The getter can
            /// unbox it again only if the cell still holds a double after the indexer stores it.
            /// </summary>
            public double cinvdefine14 {
                get {
                    try {
                        return ((double)(this[this.tableOrderDetails.cinvdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine14Column] = value;
                }
            }
            /// <summary>
            /// Unboxes to DateTime. DateTime cannot be null, so an empty cell is reported only by
            /// the StrongTypingException, never by a sentinel such as DateTime.MinValue.
            /// </summary>
            public System.DateTime cinvdefine15 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableOrderDetails.cinvdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine15Column] = value;
                }
            }
            /// <summary>
            /// DateTime accessor like cinvdefine15. Unboxing copies the struct unchanged, so the
            /// value keeps the Kind it was stored with.
            /// </summary>
            public System.DateTime cinvdefine16 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableOrderDetails.cinvdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvdefine16Column] = value;
                }
            }
            /// <summary>
            /// Unboxes to byte, so only a boxed byte succeeds; a boxed int 1 throws even though 1
            /// fits in a byte. The setter's argument is limited to 0 through 255 by the byte type
            /// itself.
            /// </summary>
            public byte igrouptype {
                get {
                    try {
                        return ((byte)(this[this.tableOrderDetails.igrouptypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.igrouptypeColumn] = value;
                }
            }
            /// <summary>
            /// String accessor read and written separately from igrouptype. Nothing here checks one
            /// against the other.
            /// </summary>
            public string cgroupcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cgroupcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cgroupcodeColumn] = value;
                }
            }
            /// <summary>
            /// Unboxes to decimal, the first of a long run of decimal accessors. Decimal keeps
            /// base-10 digits exactly, so a stored 0.1m reads back as 0.1m with none of the binary
            /// rounding of the double accessors.
            /// </summary>
            public decimal fchangrate {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fchangrateColumn] = value;
                }
            }
            /// <summary>
            /// Neither getter nor setter checks sign or range, so zero or negative values are
            /// stored and returned as given.
            /// </summary>
            public decimal fquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fquantityColumn] = value;
                }
            }
            /// <summary>
            /// Nothing in this row derives finvoiceqty from fquantity or funinvoiceqty, or keeps
            /// them consistent. Each is set through its own setter.
            /// </summary>
            public decimal finvoiceqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.finvoiceqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.finvoiceqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on finvoicenumColumn, written separately from finvoiceqty.
            /// </summary>
            public decimal finvoicenum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.finvoicenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.finvoicenumColumn] = value;
                }
            }
            /// <summary>
            /// Returns a stored value, not a computed one. With fquantity 10 and finvoiceqty 4,
            /// this property returns whatever funinvoiceqtyColumn holds, which need not be 6,
            /// because no getter here subtracts.
            /// </summary>
            public decimal funinvoiceqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funinvoiceqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funinvoiceqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on funinvoicenumColumn. Like every getter in this class, it throws
            /// StrongTypingException on a DBNull cell.
            /// </summary>
            public decimal funinvoicenum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funinvoicenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funinvoicenumColumn] = value;
                }
            }
            /// <summary>
            /// The setter boxes its decimal argument and passes it to the indexer in one step. No
            /// rounding to a fixed scale happens here, so 1.234567m is handed over with all its
            /// digits.
            /// </summary>
            public decimal farrqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.farrqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.farrqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on farrnumColumn, independent of farrqty.
            /// </summary>
            public decimal farrnum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.farrnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.farrnumColumn] = value;
                }
            }
            /// <summary>
            /// As with funinvoiceqty, this is read from its own column and not computed from
            /// farrqty or fquantity.
            /// </summary>
            public decimal funarrqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funarrqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funarrqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on funarrnumColumn. Writing it changes only that cell.
            /// </summary>
            public decimal funarrnum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funarrnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funarrnumColumn] = value;
                }
            }
            /// <summary>
            /// Unboxing demands a boxed decimal, so a cell holding a boxed double 3.0 throws
            /// instead of returning 3.
            /// </summary>
            public decimal finqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.finqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.finqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on finnumColumn, set independently of finqty.
            /// </summary>
            public decimal finnum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.finnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.finnumColumn] = value;
                }
            }
            /// <summary>
            /// Read directly from funinqtyColumn. No accessor in this class computes a remainder
            /// from finqty or fquantity.
            /// </summary>
            public decimal funinqty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funinqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funinqtyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on funinnumColumn, with the same DBNull rule as its neighbours.
            /// </summary>
            public decimal funinnum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.funinnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.funinnumColumn] = value;
                }
            }
            /// <summary>
            /// Setting fcreditmoney does not touch fnatcreditmoney. The two columns change only
            /// through their own setters.
            /// </summary>
            public decimal fcreditmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fcreditmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fcreditmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatcreditmoneyColumn. No conversion from fcreditmoney is
            /// applied on read or write.
            /// </summary>
            public decimal fnatcreditmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatcreditmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatcreditmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Any decimal value, negative included, is stored as given, because no range is
            /// applied in this property.
            /// </summary>
            public decimal foverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.foverflowrangeColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnumColumn. A zero written here is stored as zero and reads back
            /// as zero, unlike an empty cell, which throws.
            /// </summary>
            public decimal fnum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnumColumn] = value;
                }
            }
            /// <summary>
            /// fprice, fmoney and their fnat counterparts are four separate columns. Setting fprice
            /// to 2.5 with fnum 4 does not make fmoney 10, because no accessor multiplies.
            /// </summary>
            public decimal fprice {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fpriceColumn] = value;
                }
            }
            /// <summary>
            /// Returns whatever fmoneyColumn holds, with no recalculation from fprice or fnum.
            /// </summary>
            public decimal fmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatpriceColumn, unrelated in code to fprice.
            /// </summary>
            public decimal fnatprice {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatpriceColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatmoneyColumn. It is read and written independently of fmoney.
            /// </summary>
            public decimal fnatmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatmoneyColumn] = value;
                }
            }
            /// <summary>
            /// The global::-qualified cast names the same type as the System.DateTime return type.
            /// An empty date cell throws instead of giving a default date.
            /// </summary>
            public System.DateTime darrivedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetails.darrivedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.darrivedateColumn] = value;
                }
            }
            /// <summary>
            /// Like igrouptype, this unboxes only a boxed byte, so a cell holding a bool or an int
            /// throws StrongTypingException.
            /// </summary>
            public byte bgsp {
                get {
                    try {
                        return ((byte)(this[this.tableOrderDetails.bgspColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.bgspColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on finvmoneyColumn. Writing it leaves fnatinvmoney unchanged.
            /// </summary>
            public decimal finvmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.finvmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.finvmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatinvmoneyColumn, with the usual DBNull rule.
            /// </summary>
            public decimal fnatinvmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatinvmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatinvmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fpaymoneyColumn. No relation to frefundmoney or fmoney is
            /// enforced here.
            /// </summary>
            public decimal fpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fpaymoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatpaymoneyColumn, set separately from fpaymoney.
            /// </summary>
            public decimal fnatpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatpaymoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on frefundmoneyColumn. Negative values are neither rejected nor
            /// adjusted.
            /// </summary>
            public decimal frefundmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.frefundmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.frefundmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on fnatrefundmoneyColumn, independent of frefundmoney.
            /// </summary>
            public decimal fnatrefundmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.fnatrefundmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.fnatrefundmoneyColumn] = value;
                }
            }
            /// <summary>
            /// Byte accessor. Values run from 0 to 255 by type, and the code checks for no
            /// particular values.
            /// </summary>
            public byte iflag {
                get {
                    try {
                        return ((byte)(this[this.tableOrderDetails.iflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.iflagColumn] = value;
                }
            }
            /// <summary>
            /// The text is returned exactly as stored. The getter does not parse or split its
            /// content.
            /// </summary>
            public string cpackinfo {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cpackinfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cpackinfoColumn] = value;
                }
            }
            /// <summary>
            /// First of ten string accessors, cfree1 to cfree10, each reaching its own column
            /// object.
            /// </summary>
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree1Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree2Column, with the same DBNull-to-exception rule.
            /// </summary>
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree2Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree3Column. Setting it affects no other cfree column.
            /// </summary>
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree3Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree4Column.
            /// </summary>
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree4Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree5Column. A non-string object in the cell also ends in
            /// StrongTypingException.
            /// </summary>
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree5Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree6Column.
            /// </summary>
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree6Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree7Column. The setter passes its value unchanged to the
            /// indexer.
            /// </summary>
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree7Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree8Column.
            /// </summary>
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree8Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cfree9Column.
            /// </summary>
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree9Column] = value;
                }
            }
            /// <summary>
            /// Last of the cfree accessors, reading cfree10Column.
            /// </summary>
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cfree10Column] = value;
                }
            }
            /// <summary>
            /// The cdefine accessors mix types. cdefine22 to cdefine25 and cdefine28 to cdefine33
            /// are strings, cdefine26 and cdefine27 are decimals, cdefine34 and cdefine35 are ints,
            /// and cdefine36 and cdefine37 are DateTime. Each getter casts to its own type.
            /// </summary>
            public string cdefine22 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine22Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine23Column.
            /// </summary>
            public string cdefine23 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine23Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine24Column, with the usual DBNull rule.
            /// </summary>
            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine24Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine25Column, the last string before the decimal cdefine26.
            /// </summary>
            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine25Column] = value;
                }
            }
            /// <summary>
            /// The property type is decimal, unlike the string cdefine accessors around it. A
            /// string cell such as "12.5" is not parsed; it fails unboxing and throws.
            /// </summary>
            public decimal cdefine26 {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine26Column] = value;
                }
            }
            /// <summary>
            /// Decimal accessor on cdefine27Column. It unboxes only a boxed decimal.
            /// </summary>
            public decimal cdefine27 {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetails.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine27Column] = value;
                }
            }
            /// <summary>
            /// Back to strings. cdefine28Column is read with a reference cast, so DBNull throws.
            /// </summary>
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine28Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine29Column.
            /// </summary>
            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine29Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine30Column.
            /// </summary>
            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine30Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine31Column.
            /// </summary>
            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine31Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine32Column.
            /// </summary>
            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine32Column] = value;
                }
            }
            /// <summary>
            /// String accessor on cdefine33Column, the last string cdefine before the int
            /// accessors.
            /// </summary>
            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine33Column] = value;
                }
            }
            /// <summary>
            /// Unboxes to int. A boxed int 3 returns 3, while a boxed decimal 3m throws, so the
            /// cell must hold exactly an int.
            /// </summary>
            public int cdefine34 {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine34Column] = value;
                }
            }
            /// <summary>
            /// Int accessor on cdefine35Column. An empty cell throws rather than reading as 0.
            /// </summary>
            public int cdefine35 {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine35Column] = value;
                }
            }
            /// <summary>
            /// DateTime accessor using the global::-qualified cast, like darrivedate. DBNull throws
            /// StrongTypingException.
            /// </summary>
            public System.DateTime cdefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetails.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine36Column] = value;
                }
            }
            /// <summary>
            /// DateTime accessor on cdefine37Column. The struct is returned exactly as stored.
            /// </summary>
            public System.DateTime cdefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetails.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cdefine37Column] = value;
                }
            }
            /// <summary>
            /// Last accessor in the row: a string read of citem_classColumn, under the same
            /// DBNull-to-StrongTypingException rule as every getter above.
            /// </summary>
            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.citem_classColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
