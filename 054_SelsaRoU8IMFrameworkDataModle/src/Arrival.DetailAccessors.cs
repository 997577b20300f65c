/*
 * Each property here reads or writes exactly one cell of an arrival detail row through the DataRow
 * indexer, using the column object held in tableArrivalDetail. Getters cast the boxed cell to one
 * fixed CLR type (string, byte, int, decimal, double or DateTime) and turn a failed cast into
 * StrongTypingException. Setters store the value as given. No accessor reads or writes a second
 * column, so every total, amount and cross-reference in the row stays consistent only if callers
 * keep it so. The table field is the only state the accessors share. Code that may meet an empty
 * cell has to test it with DataRow.IsNull first, because no getter has a path that returns a
 * default.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>

    public partial class Arrival : IMDataSet {
        public partial class ArrivalDetailRow : IMDataRow {
            /// <summary>
            /// Every accessor indexes the row by a column object taken from this table. The row
            /// indexer accepts only columns that belong to the row's own table. A column from
            /// another ArrivalDetailDataTable instance, even one with the same name, throws
            /// ArgumentException instead of reading. If this field is null, every getter and setter
            /// throws NullReferenceException before the row is touched.
            /// </summary>
            private ArrivalDetailDataTable tableArrivalDetail;

            /// <summary>
            /// Any string passes the cast, including an empty one. Only DBNull, or a value of
            /// another type, ends in the catch below.
            /// </summary>
            public string ccomunitcode {
                get {
                    // Every DBNull read costs a thrown InvalidCastException plus the wrapping
                    // StrongTypingException. Where empty cells are common, calling DataRow.IsNull
                    // on the column first is much cheaper than catching the exception.
                    try {
                        // The indexer returns the default version of the cell. That is the
                        // proposed value between BeginEdit and EndEdit, and the current value
                        // otherwise. A DBNull cell fails the string cast, so a column that may be
                        // empty must be checked for DBNull before it is read through this
                        // property.
                        return ((string)(this[this.tableArrivalDetail.ccomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is converted, and it stays attached as the
                        // inner exception. The inner exception is what tells a DBNull cell apart
                        // from a type mismatch, since both produce this same message. Anything
                        // else the indexer throws passes through unwrapped, such as
                        // DeletedRowInaccessibleException for a deleted row.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writing goes through the DataRow indexer, so the table raises ColumnChanging and
                // ColumnChanged and applies the column's constraints. The write can throw for a
                // read-only column or a deleted row. Outside an edit, an Unchanged row becomes
                // Modified at once.
                set {
                    // The string goes to the table unchanged. If the column has a MaxLength, the
                    // table rejects a longer string at this point with an exception; this accessor
                    // does no trimming or length check of its own.
                    this[this.tableArrivalDetail.ccomunitcodeColumn] = value;
                }
            }

            /// <summary>
            /// A cell of its own, apart from ccomunitcode. Setting the code never fills in this
            /// name, so a row can hold a code with a DBNull name, or a name that no longer matches
            /// the code.
            /// </summary>
            public string ccomunitname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.ccomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message and wrapping are the same in every getter of this row, so
                        // the message alone does not say which property failed. The stack trace
                        // names the getter, and the inner exception holds the original cast
                        // failure.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.ccomunitnameColumn] = value;
                }
            }

            /// <summary>
            /// Unboxing needs the exact runtime type, so this getter works only while the column's
            /// DataType is Byte. A column typed Int16, Int32 or Boolean holds a real value yet
            /// still fails the cast. The caller then sees the StrongTypingException whose message
            /// speaks of DBNull. The same precondition applies to every byte property in this row.
            /// </summary>
            public byte igrouptype {
                get {
                    try {
                        // Example: a Byte cell holding 3 returns 3. An Int32 cell holding 3 throws
                        // here even though 3 fits in a byte, because unboxing does no numeric
                        // conversion.
                        return ((byte)(this[this.tableArrivalDetail.igrouptypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // A byte parameter can never carry DBNull. This setter, like every value-typed
                // setter in this row, can store a value but cannot clear the cell. After one
                // assignment the getter stops throwing for this row.
                set {
                    // The table converts the boxed byte to the column's own type when it stores
                    // it. Writing 3 to an Int32 column therefore succeeds, yet the getter above
                    // still fails on the next read of the same cell.
                    this[this.tableArrivalDetail.igrouptypeColumn] = value;
                }
            }

            /// <summary>
            /// A separate code cell, read and written independently of ccomunitcode. Nothing in
            /// this row copies one into the other or checks that they agree.
            /// </summary>
            public string cpucomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cpucomunitcodeColumn] = value;
                }
            }

            /// <summary>
            /// Pairs with cpucomunitcode in the same way ccomunitname pairs with ccomunitcode: two
            /// stored cells with no link kept by the accessors.
            /// </summary>
            public string cpucomunitname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cpucomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cpucomunitnameColumn] = value;
                }
            }

            /// <summary>
            /// The cast unboxes to decimal. It fails for a column whose DataType is Double or
            /// Single even when the cell holds a number, so the column must stay Decimal for this
            /// getter to read it.
            /// </summary>
            public decimal fchangrate {
                get {
                    try {
                        // Example: a Decimal cell holding 6.5 returns 6.5m. A Double cell holding
                        // 6.5 throws, because unboxing a boxed double as decimal is an invalid
                        // cast, not a conversion.
                        return ((decimal)(this[this.tableArrivalDetail.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Setting the rate writes this one cell. No setter in this row recomputes another
                // column. Quantities, prices and amounts keep whatever was last assigned until the
                // caller updates each of them.
                set {
                    // A decimal keeps its scale when stored in a Decimal column. Writing 1.50m
                    // therefore reads back as 1.50m, not 1.5m, which matters if the value is later
                    // formatted for display.
                    this[this.tableArrivalDetail.fchangrateColumn] = value;
                }
            }

            /// <summary>
            /// fquantity and fnum are separate cells. One may hold a value while the other is still
            /// DBNull, and each getter throws independently of the other.
            /// </summary>
            public decimal fquantity {
                get {
                    try {
                        // Zero is an ordinary stored value. Only DBNull makes this getter throw,
                        // so a quantity of 0m reads back as 0m and cannot be used to tell a
                        // missing quantity apart from an empty one.
                        return ((decimal)(this[this.tableArrivalDetail.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // This setter accepts any decimal, including negative ones. A sign or range
                    // rule for the quantity has to be enforced by whoever calls it, since nothing
                    // in this row checks it.
                    this[this.tableArrivalDetail.fquantityColumn] = value;
                }
            }

            /// <summary>
            /// Same decimal read and write as fquantity, on its own column. fchangrate is not
            /// applied between them here, so setting one of the two never derives the other.
            /// </summary>
            public decimal fnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fnumColumn] = value;
                }
            }

            /// <summary>
            /// A plain stored decimal. Writing it changes neither fmoney nor fnatprice, and reading
            /// it needs the column's DataType to be exactly Decimal, like the other amounts.
            /// </summary>
            public decimal fprice {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fpriceColumn] = value;
                }
            }

            /// <summary>
            /// fmoney is stored, not computed from fprice and a quantity, so the two can disagree
            /// when only one of them is assigned.
            /// </summary>
            public decimal fmoney {
                get {
                    try {
                        // Only the stored amount is returned. Example: with fprice 2.5m and
                        // fquantity 4m a caller would compute 10m, while this getter returns
                        // whatever was last written to the fmoney cell, which may differ.
                        return ((decimal)(this[this.tableArrivalDetail.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fmoneyColumn] = value;
                }
            }

            /// <summary>
            /// fnatprice and fnatmoney are likewise separate stored cells. Writing fprice or fmoney
            /// leaves them unchanged.
            /// </summary>
            public decimal fnatprice {
                get {
                    try {
                        // Reads only the fnatprice cell. A row can have fprice set while this cell
                        // is still DBNull, and then this getter throws even though fprice reads
                        // fine.
                        return ((decimal)(this[this.tableArrivalDetail.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fnatpriceColumn] = value;
                }
            }

            /// <summary>
            /// Separate from fmoney. A row can carry an fmoney value while fnatmoney is still
            /// DBNull, in which case this getter throws and fmoney does not.
            /// </summary>
            public decimal fnatmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fnatmoneyColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull date throws rather than yielding DateTime.MinValue or any other default.
            /// Rows without this date must not be read through this property.
            /// </summary>
            public System.DateTime dpdate {
                get {
                    try {
                        // The stored DateTime comes back as it is, time of day included. Nothing
                        // here cuts it to the date part, so comparisons against a pure date may
                        // need the caller to use .Date.
                        return ((System.DateTime)(this[this.tableArrivalDetail.dpdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Any DateTime is accepted, including DateTime.MinValue. Storing MinValue does
                    // not mark the cell as empty; the getter then returns MinValue instead of
                    // throwing.
                    this[this.tableArrivalDetail.dpdateColumn] = value;
                }
            }

            /// <summary>
            /// The getter needs a boxed Int32. A column typed Int16 or Int64 fails the unboxing
            /// even with a value present.
            /// </summary>
            public int imassdate {
                get {
                    try {
                        // Example: an Int32 cell holding 90 returns 90. The same number held as
                        // Decimal or Int64 throws, so the schema's column type decides whether
                        // this property can be read at all.
                        return ((int)(this[this.tableArrivalDetail.imassdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed as Int32. Zero is stored as a real value, so writing 0 is
                    // not a way to mark the field as unset; a later read returns 0 rather than
                    // throwing.
                    this[this.tableArrivalDetail.imassdateColumn] = value;
                }
            }

            /// <summary>
            /// Typed as byte, so the column must be Byte for the read to succeed, whatever its name
            /// suggests.
            /// </summary>
            public byte cmassunit {
                get {
                    try {
                        return ((byte)(this[this.tableArrivalDetail.cmassunitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The byte parameter can carry only 0 to 255, so a wider number must be
                    // narrowed by the caller first. Example: an int variable holding 300, cast to
                    // byte in an unchecked context, becomes 44 and is stored as 44.
                    this[this.tableArrivalDetail.cmassunitColumn] = value;
                }
            }

            /// <summary>
            /// dvdate, dpdate and imassdate are independent cells. None of them is derived from the
            /// others in this row, so changing one leaves the rest as they were.
            /// </summary>
            public System.DateTime dvdate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalDetail.dvdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Written independently of dpdate. Nothing here keeps dvdate on one side of
                    // dpdate, so a row can hold a dvdate earlier than its dpdate without any
                    // error.
                    this[this.tableArrivalDetail.dvdateColumn] = value;
                }
            }

            /// <summary>
            /// An empty string is stored and read back as a value, while DBNull makes this getter
            /// throw. An empty batch and a missing batch can therefore be told apart through this
            /// row.
            /// </summary>
            public string cbatch {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cbatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cbatchColumn] = value;
                }
            }

            /// <summary>
            /// Typed as byte rather than bool. A Boolean column would fail the unboxing and report
            /// the DBNull message.
            /// </summary>
            public byte bgsp {
                get {
                    try {
                        // Example: a Byte cell holding 1 reads as 1, and one holding 2 reads as 2.
                        // The byte comes back unchanged, with no mapping to true or false in this
                        // accessor.
                        return ((byte)(this[this.tableArrivalDetail.bgspColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.bgspColumn] = value;
                }
            }

            /// <summary>
            /// The same Byte read and write as bgsp, on its own cell. The two flags are read and
            /// written independently, and setting one does not set or clear the other.
            /// </summary>
            public byte binspect {
                get {
                    try {
                        return ((byte)(this[this.tableArrivalDetail.binspectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.binspectColumn] = value;
                }
            }

            /// <summary>
            /// The inspection figures below, for valid, invalid, refused, real and inspected
            /// amounts, are each a separate cell. Nothing here enforces any sum or ordering among
            /// them, and each may be DBNull on its own.
            /// </summary>
            public decimal fvalidquantity {
                get {
                    try {
                        // Example of the independence: with fquantity 10, fvalidquantity 8 and
                        // finvalidquantity 3, each accessor still reads and writes its own number.
                        // No sum check rejects the total of 11.
                        return ((decimal)(this[this.tableArrivalDetail.fvalidquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fvalidquantityColumn] = value;
                }
            }

            /// <summary>
            /// Decimal cell next to fvalidquantity. The two can hold unrelated values; no ratio
            /// such as fchangrate is applied between them when either one is written.
            /// </summary>
            public decimal fvalidnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fvalidnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fvalidnumColumn] = value;
                }
            }

            /// <summary>
            /// Read on its own, this cell may hold a value while fvalidquantity is DBNull. Code
            /// that adds the two together must check both cells for DBNull first, or it meets a
            /// StrongTypingException partway through.
            /// </summary>
            public decimal finvalidquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finvalidquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finvalidquantityColumn] = value;
                }
            }

            /// <summary>
            /// Pairs with finvalidquantity without any link kept by this row. Each of the pair
            /// needs its own DBNull check before it is read.
            /// </summary>
            public decimal finvalidnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finvalidnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finvalidnumColumn] = value;
                }
            }

            /// <summary>
            /// Writing a refused amount here does not add it to fsumrefusequantity. That running
            /// total changes only when its own setter is called.
            /// </summary>
            public decimal frefusequantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.frefusequantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.frefusequantityColumn] = value;
                }
            }

            /// <summary>
            /// Like frefusequantity, this cell is not added into fsumrefusenum by any accessor
            /// here; the caller has to update both cells.
            /// </summary>
            public decimal frefusenum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.frefusenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.frefusenumColumn] = value;
                }
            }

            /// <summary>
            /// A stored decimal like the other inspection figures. It is not computed from
            /// fvalidquantity minus frefusequantity or from any other pair, so it holds only what
            /// was last written to it.
            /// </summary>
            public decimal frealquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.frealquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.frealquantityColumn] = value;
                }
            }

            /// <summary>
            /// Separate from frealquantity. A read of one succeeds or fails without regard to the
            /// other cell's state.
            /// </summary>
            public decimal frealnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.frealnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.frealnumColumn] = value;
                }
            }

            /// <summary>
            /// The fsum columns are stored values. They are not accumulated from frefusequantity or
            /// frefusenum by anything in this row.
            /// </summary>
            public decimal fsumrefusequantity {
                get {
                    try {
                        // Reads the stored total as it is. Example: after frefusequantity is set
                        // to 2 on a row whose total was 5, this getter still returns 5 until
                        // fsumrefusequantity itself is written.
                        return ((decimal)(this[this.tableArrivalDetail.fsumrefusequantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fsumrefusequantityColumn] = value;
                }
            }

            public decimal fsumrefusenum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fsumrefusenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fsumrefusenumColumn] = value;
                }
            }

            /// <summary>
            /// A stored decimal with no link to fquantity. Nothing here stops an inspected amount
            /// from being larger than the arrived quantity.
            /// </summary>
            public decimal finspectquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finspectquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finspectquantityColumn] = value;
                }
            }

            /// <summary>
            /// Separate from finspectquantity, with the same Decimal type requirement. Each may be
            /// DBNull on its own.
            /// </summary>
            public decimal finspectnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finspectnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finspectnumColumn] = value;
                }
            }

            /// <summary>
            /// These in-quantity columns are separate from fvalidquantity and finvalidquantity.
            /// Setting one pair leaves the other pair unchanged.
            /// </summary>
            public decimal fvalidinquan {
                get {
                    try {
                        // Reads only this cell. A row with fvalidquantity set may still have
                        // DBNull here, and this getter then throws.
                        return ((decimal)(this[this.tableArrivalDetail.fvalidinquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fvalidinquanColumn] = value;
                }
            }

            /// <summary>
            /// Decimal cell paired with fvalidinquan; no ratio between them is applied on write.
            /// </summary>
            public decimal fvalidinnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fvalidinnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fvalidinnumColumn] = value;
                }
            }

            /// <summary>
            /// A stored decimal, independent of finvalidquantity. A caller moving figures between
            /// the two has to write both cells itself.
            /// </summary>
            public decimal finvalidinquan {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finvalidinquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finvalidinquanColumn] = value;
                }
            }

            /// <summary>
            /// Same pattern as fvalidinnum, on its own column and with its own DBNull state.
            /// </summary>
            public decimal finvalidinnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.finvalidinnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.finvalidinnumColumn] = value;
                }
            }

            /// <summary>
            /// Stored like the others, not computed from fquantity or any order figure.
            /// </summary>
            public decimal funarrqty {
                get {
                    try {
                        // Returns the stored figure. Example: with fquantity 10 written and this
                        // cell holding 4, the getter returns 4, whatever fquantity holds, since
                        // nothing subtracts anything here.
                        return ((decimal)(this[this.tableArrivalDetail.funarrqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.funarrqtyColumn] = value;
                }
            }

            /// <summary>
            /// Paired with funarrqty but kept separate. Writing either one leaves the other cell as
            /// it was.
            /// </summary>
            public decimal funarrnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.funarrnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.funarrnumColumn] = value;
                }
            }

            /// <summary>
            /// Byte-typed flag column; the column must be Byte for the unboxing to succeed.
            /// </summary>
            public byte bexigency {
                get {
                    try {
                        // Example: a Byte cell holding 0 reads as 0, which is a real value and not
                        // an unset state. Only DBNull makes this getter throw.
                        return ((byte)(this[this.tableArrivalDetail.bexigencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.bexigencyColumn] = value;
                }
            }

            /// <summary>
            /// The user-defined slots have fixed CLR types that differ by number. Slots 22 to 25
            /// and 28 to 33 are string, 26 and 27 are double, 34 and 35 are int, and 36 and 37 are
            /// DateTime. Moving a value between slots of different types needs the caller to
            /// convert it first.
            /// </summary>
            public string cdefine22 {
                get {
                    try {
                        // The string slot returns exactly what was stored, with no trimming or
                        // conversion. A number written into this slot by other code therefore
                        // comes back as text.
                        return ((string)(this[this.tableArrivalDetail.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine22Column] = value;
                }
            }

            /// <summary>
            /// Another string slot with its own cell. Writing it does not touch any other
            /// user-defined slot in this row.
            /// </summary>
            public string cdefine23 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine23Column] = value;
                }
            }

            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine24Column] = value;
                }
            }

            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine25Column] = value;
                }
            }

            /// <summary>
            /// Double, unlike the decimal amount columns, so values carry binary floating-point
            /// rounding. A Decimal column would also fail this unboxing.
            /// </summary>
            public double cdefine26 {
                get {
                    try {
                        // Example: a Double cell holding 0.1 returns 0.1 as a double. Storing 0.1
                        // + 0.2 through the setter keeps 0.30000000000000004, not 0.3, so equality
                        // tests on this value need a tolerance.
                        return ((double)(this[this.tableArrivalDetail.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine26Column] = value;
                }
            }

            /// <summary>
            /// Double slot like cdefine26. A Decimal or Single column behind it fails the unboxing
            /// and reports the DBNull message even though a value is present.
            /// </summary>
            public double cdefine27 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalDetail.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine27Column] = value;
                }
            }

            /// <summary>
            /// Same string read and write as cdefine22 to cdefine25, on a separate cell. An empty
            /// string here is a stored value, distinct from DBNull.
            /// </summary>
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine28Column] = value;
                }
            }

            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine29Column] = value;
                }
            }

            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine30Column] = value;
                }
            }

            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine31Column] = value;
                }
            }

            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine32Column] = value;
                }
            }

            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine33Column] = value;
                }
            }

            /// <summary>
            /// Int32 unboxing; a column of any other integer type fails here.
            /// </summary>
            public int cdefine34 {
                get {
                    try {
                        // Example: an Int32 cell holding 7 returns 7. The same 7 held in a Decimal
                        // or Int64 column throws, because unboxing does no numeric conversion.
                        return ((int)(this[this.tableArrivalDetail.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine34Column] = value;
                }
            }

            /// <summary>
            /// Int32 slot like cdefine34. Zero written here reads back as zero, so it cannot stand
            /// for unset.
            /// </summary>
            public int cdefine35 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine35Column] = value;
                }
            }

            /// <summary>
            /// DateTime slot. Reading it while the cell is DBNull throws, the same as the date
            /// columns above.
            /// </summary>
            public System.DateTime cdefine36 {
                get {
                    try {
                        // Reads this slot only. A row that has dpdate set but DBNull here reads
                        // dpdate fine and throws on this getter.
                        return ((System.DateTime)(this[this.tableArrivalDetail.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine36Column] = value;
                }
            }

            /// <summary>
            /// DateTime slot like cdefine36. It keeps its own DBNull state and is not copied from
            /// any date column of the row.
            /// </summary>
            public System.DateTime cdefine37 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalDetail.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cdefine37Column] = value;
                }
            }

            /// <summary>
            /// citem_name and citemname are distinct columns with distinct accessors. Writing one
            /// leaves the other unchanged.
            /// </summary>
            public string citem_name {
                get {
                    try {
                        // Returns only this cell. A row can have citemname set while citem_name is
                        // DBNull, and then this getter throws while citemname reads fine.
                        return ((string)(this[this.tableArrivalDetail.citem_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.citem_nameColumn] = value;
                }
            }

            /// <summary>
            /// A string cell independent of citem_name and citemcode. Nothing here looks up or
            /// fills it from either of them.
            /// </summary>
            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.citem_classColumn] = value;
                }
            }

            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.citemnameColumn] = value;
                }
            }

            /// <summary>
            /// Stored separately from citemname and citem_name. Changing the code leaves both name
            /// cells as they were, so the caller updates them itself when they must match.
            /// </summary>
            public string citemcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.citemcodeColumn] = value;
                }
            }

            /// <summary>
            /// cordercode and iorderid are separate cells. Nothing here keeps the code and the id
            /// pointing at the same order.
            /// </summary>
            public string cordercode {
                // Returns the stored text only. It is not resolved against iorderid, so the code
                // and the id can name different orders without any error here.
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cordercodeColumn] = value;
                }
            }

            /// <summary>
            /// Holds a plain int. Nothing here checks that the referenced order or line exists, and
            /// an unset reference shows up only as an exception on read.
            /// </summary>
            public int iorderid {
                get {
                    try {
                        // Example: an Int32 cell holding 0 returns 0. Zero is a stored value and
                        // not treated as no reference; only DBNull makes this getter throw.
                        return ((int)(this[this.tableArrivalDetail.iorderidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.iorderidColumn] = value;
                }
            }

            /// <summary>
            /// Separate int cell from iorderid. Nothing here checks that this id belongs to the
            /// order given by iorderid or cordercode.
            /// </summary>
            public int iorderautoid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.iorderautoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.iorderautoidColumn] = value;
                }
            }

            /// <summary>
            /// A plain stored int. No accessor renumbers it when rows are added or removed, and
            /// duplicate row numbers across rows are not rejected by this property.
            /// </summary>
            public int iorderrowno {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.iorderrownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.iorderrownoColumn] = value;
                }
            }

            /// <summary>
            /// Byte-typed; same exact-type requirement as the other byte columns.
            /// </summary>
            public byte sotype {
                get {
                    try {
                        // Example: a Byte cell holding 1 returns 1. An Int32 column holding 1
                        // throws, the same as the other byte properties of this row.
                        return ((byte)(this[this.tableArrivalDetail.sotypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.sotypeColumn] = value;
                }
            }

            /// <summary>
            /// csocode, isorowno and sodid are separate cells with no consistency check between
            /// them.
            /// </summary>
            public string csocode {
                // Stored text only. Writing it does not change isorowno or sodid, and it is not
                // checked against sotype.
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.csocodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.csocodeColumn] = value;
                }
            }

            /// <summary>
            /// Int32 cell. Zero is a value here, not an unset marker, and nothing checks that it
            /// fits the row count of the code in csocode.
            /// </summary>
            public int isorowno {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.isorownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.isorownoColumn] = value;
                }
            }

            /// <summary>
            /// Plain int kept apart from csocode and isorowno. Setting it alone can leave those two
            /// cells pointing elsewhere.
            /// </summary>
            public int sodid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.sodidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.sodidColumn] = value;
                }
            }

            /// <summary>
            /// The inventory user-defined slots also have fixed types. Slots 1 to 10 are string, 11
            /// and 12 are int, 13 and 14 are double, and 15 is DateTime.
            /// </summary>
            public string cinvdefine1 {
                // String slot returning exactly what was stored. An empty string is a stored
                // value; only DBNull makes the getter throw.
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine1Column] = value;
                }
            }

            /// <summary>
            /// Separate string slot with its own DBNull state; writing it leaves the other
            /// cinvdefine slots unchanged.
            /// </summary>
            public string cinvdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine2Column] = value;
                }
            }

            public string cinvdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine3Column] = value;
                }
            }

            public string cinvdefine4 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine4Column] = value;
                }
            }

            public string cinvdefine5 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine5Column] = value;
                }
            }

            public string cinvdefine6 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine6Column] = value;
                }
            }

            public string cinvdefine7 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine7Column] = value;
                }
            }

            public string cinvdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine8Column] = value;
                }
            }

            public string cinvdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine9Column] = value;
                }
            }

            /// <summary>
            /// Last of the string slots in this group. It reads and writes like cinvdefine1 to
            /// cinvdefine9, each on its own column.
            /// </summary>
            public string cinvdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine10Column] = value;
                }
            }

            /// <summary>
            /// Int32 unboxing; the column must be Int32.
            /// </summary>
            public int cinvdefine11 {
                get {
                    try {
                        // Example: an Int32 cell holding 12 returns 12; the same number in an
                        // Int64 or Decimal column throws and surfaces as StrongTypingException.
                        return ((int)(this[this.tableArrivalDetail.cinvdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine11Column] = value;
                }
            }

            /// <summary>
            /// Int32 slot like cinvdefine11, with its own cell and DBNull state.
            /// </summary>
            public int cinvdefine12 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.cinvdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine12Column] = value;
                }
            }

            /// <summary>
            /// Double slot. A Decimal or Single column fails the unboxing.
            /// </summary>
            public double cinvdefine13 {
                get {
                    try {
                        // Example: storing 1.1 through the setter keeps the nearest double, so a
                        // later read compared with a decimal 1.1m needs an explicit conversion and
                        // a tolerance.
                        return ((double)(this[this.tableArrivalDetail.cinvdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine13Column] = value;
                }
            }

            /// <summary>
            /// Double slot like cinvdefine13; a Decimal or Single column behind it fails the
            /// unboxing even with a value present.
            /// </summary>
            public double cinvdefine14 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalDetail.cinvdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine14Column] = value;
                }
            }

            /// <summary>
            /// DateTime slot. It throws on DBNull instead of returning a default date.
            /// </summary>
            public System.DateTime cinvdefine15 {
                get {
                    try {
                        // Example: a DateTime cell returns its stored value with the time of day
                        // intact. The same date held as a string in the column throws, because the
                        // cast does no parsing.
                        return ((System.DateTime)(this[this.tableArrivalDetail.cinvdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Any DateTime is stored, DateTime.MinValue included. After one assignment the
                    // getter returns that value for this row instead of throwing.
                    this[this.tableArrivalDetail.cinvdefine15Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
