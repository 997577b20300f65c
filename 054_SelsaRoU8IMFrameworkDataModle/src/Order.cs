/*
 * Gives header rows of the Order data set typed access to their cells, and defines an
 * event-argument type for changes to those rows. Each typed property reads its column from the
 * row's owning header table through the DataRow indexer and casts it to the property's CLR type. A
 * DBNull cell makes that cast throw InvalidCastException, which the getter rethrows as
 * StrongTypingException; setters write the value straight back through the indexer. Paired IsXNull
 * and SetXNull methods test for, and store, DBNull in one column each, so a caller should check
 * IsXNull before reading a nullable cell through its property. Every accessor gets its column from
 * the tableOrderHeader field, which must be assigned before any of them runs.
 * OrderHeaderRowChangeEvent carries one row and the DataRowAction that happened to it.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Data;

    public partial class Order : IMDataSet {
        
        public partial class OrderHeaderRow : IMDataRow 
        {
            
            /// <summary>
            /// Reads and writes the cdefine16 cell as a decimal. A read succeeds only when the cell
            /// holds a boxed decimal. A DBNull cell, or a box of another numeric type such as int,
            /// fails the unbox, so check Iscdefine16Null first on rows where the column may be
            /// empty.
            /// </summary>
            public decimal cdefine16 {
                get {
                    // The try block surrounds only the cast, so the catch handles conversion
                    // failures alone; an unrelated exception from the indexer passes through
                    // unchanged.
                    try {
                        // This cast is an unbox, not a numeric conversion. A stored 12.50m comes
                        // back as 12.50m with its scale intact, but a box of any other type, even
                        // one holding the same number, throws instead of being converted.
                        return  ((decimal)(this[this.tableOrderHeader.cdefine16Column]));
                    }
                    catch (InvalidCastException e) {
                        // Only InvalidCastException is caught, and the original is kept as
                        // InnerException. The Chinese message says the value cannot be read
                        // because it is DBNull, and every caught cast failure in this getter
                        // produces it.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The decimal is boxed and handed to the DataRow, which raises the table's
                    // column-change events. Outside a BeginEdit/EndEdit block the change commits
                    // at once and moves an Unchanged row to Modified. A decimal can't represent
                    // DBNull, so clearing the cell needs Setcdefine16Null.
                    this[this.tableOrderHeader.cdefine16Column] = value;
                }
            }
            
            /// <summary>
            /// cstate is a single unsigned byte, so it holds only 0 to 255. A caller starting from
            /// an int must cast. In an unchecked context (byte)300 stores 44, because 300 − 256 =
            /// 44; in a checked context the same cast throws OverflowException before this setter
            /// is reached.
            /// </summary>
            public byte cstate {
                get {
                    try {
                        // The unbox needs the cell to contain exactly a boxed byte. DBNull, or a
                        // boxed int holding the same number, ends up in the catch below and
                        // becomes a StrongTypingException.
                        return  ((byte)(this[this.tableOrderHeader.cstateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The value reaches the indexer boxed as System.Byte, the box type that the
                    // getter's unbox expects.
                    this[this.tableOrderHeader.cstateColumn] = value;
                }
            }
            
            /// <summary>
            /// ivtid is a signed 32-bit integer, ranging from −2,147,483,648 to 2,147,483,647. An
            /// int cannot represent an empty cell, so IsivtidNull is the only way to tell a missing
            /// value from a stored 0.
            /// </summary>
            public int ivtid {
                get {
                    try {
                        // An unbox to int: a DBNull cell, or a box of another integer width such
                        // as long, raises InvalidCastException, which is rethrown below as
                        // StrongTypingException.
                        return  ((int)(this[this.tableOrderHeader.ivtidColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Assigning 0 stores a real zero and does not clear the cell; SetivtidNull is
                    // what stores DBNull.
                    this[this.tableOrderHeader.ivtidColumn] = value;
                }
            }
            
            /// <summary>
            /// ufts is read as a string. Because string is a reference type, one might expect null
            /// back for an empty cell, but casting DBNull.Value to string throws. A DBNull ufts
            /// therefore surfaces as StrongTypingException, not as null.
            /// </summary>
            public string ufts {
                get {
                    try {
                        // A plain reference cast with no conversion: a string passes through, and
                        // any other object in the cell fails the cast.
                        return  ((string)(this[this.tableOrderHeader.uftsColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Use SetuftsNull to store DBNull, so that IsuftsNull reports true afterwards.
                    this[this.tableOrderHeader.uftsColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so an empty cell cannot be read as a default date. A
            /// DBNull cell throws instead of yielding DateTime.MinValue, and IsdmodifydateNull must
            /// be checked first.
            /// </summary>
            public System.DateTime dmodifydate {
                get {
                    try {
                        // The unbox returns the stored ticks and Kind unchanged; this accessor
                        // applies no time-zone or format conversion.
                        return  ((System.DateTime)(this[this.tableOrderHeader.dmodifydateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Stores the DateTime exactly as given. Any rounding or range limit belongs to
                    // the column and the database, not to this setter.
                    this[this.tableOrderHeader.dmodifydateColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same string contract as ufts: when the cell is empty the getter throws
            /// rather than returning null, so reads should be paired with IscmodifierNull.
            /// </summary>
            public string cmodifier {
                get {
                    try {
                        // Reference cast; non-string content and DBNull both land in the catch.
                        return  ((string)(this[this.tableOrderHeader.cmodifierColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writes through the same column field that IscmodifierNull and
                    // SetcmodifierNull use, so all three always act on one cell.
                    this[this.tableOrderHeader.cmodifierColumn] = value;
                }
            }
            
            /// <summary>
            /// dverifysystime, dcreatesystime and dmodifysystime are read and written like
            /// dmodifydate. Each unboxes its own column to DateTime and throws
            /// StrongTypingException when that cell holds DBNull.
            /// </summary>
            public System.DateTime dverifysystime {
                get {
                    try {
                        // The unbox to DateTime fails for DBNull or any other box type; the catch
                        // turns that failure into a typed-data error.
                        return  ((System.DateTime)(this[this.tableOrderHeader.dverifysystimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The assignment goes through the DataRow, so inside BeginEdit it only sets
                    // the proposed value until EndEdit is called.
                    this[this.tableOrderHeader.dverifysystimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DateTime pattern as dverifysystime, bound to dcreatesystimeColumn. Guard reads
            /// with IsdcreatesystimeNull.
            /// </summary>
            public System.DateTime dcreatesystime {
                get {
                    try {
                        return  ((System.DateTime)(this[this.tableOrderHeader.dcreatesystimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        // The caught InvalidCastException is wrapped, not swallowed, so a caller
                        // always gets an exception and never a default DateTime.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dcreatesystimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DateTime pattern, bound to dmodifysystimeColumn and guarded by
            /// IsdmodifysystimeNull.
            /// </summary>
            public System.DateTime dmodifysystime {
                get {
                    try {
                        return  ((System.DateTime)(this[this.tableOrderHeader.dmodifysystimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing a DateTime here replaces a DBNull left by SetdmodifysystimeNull,
                    // after which IsdmodifysystimeNull returns false.
                    this[this.tableOrderHeader.dmodifysystimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Asks the DataRow whether the guid cell holds DBNull. The default row version is
            /// used, which is the proposed value inside a BeginEdit/EndEdit block and the current
            /// value otherwise.
            /// </summary>
            public bool IsguidNull() {
                return this.IsNull(this.tableOrderHeader.guidColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, the same marker that IsguidNull tests for, so
            /// IsguidNull returns true immediately afterwards. If the column's AllowDBNull is
            /// false, the write is rejected with NoNullAllowedException.
            /// </summary>
            public void SetguidNull() {
                this[this.tableOrderHeader.guidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each Is/Set pair from here on has the same shape and touches only its own column;
            /// none of them reads or changes any other cell of the row.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableOrderHeader.idColumn);
            }
            
            /// <summary>
            /// Calling SetidNull twice leaves the cell as DBNull; the second call stores the same
            /// marker again.
            /// </summary>
            public void SetidNull() {
                this[this.tableOrderHeader.idColumn] = System.Convert.DBNull;
            }
            
            public bool IsccodeNull() {
                return this.IsNull(this.tableOrderHeader.ccodeColumn);
            }
            
            public void SetccodeNull() {
                this[this.tableOrderHeader.ccodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// A false result only means the ddate cell holds something other than DBNull; it says
            /// nothing about the type of what it holds.
            /// </summary>
            public bool IsddateNull() {
                return this.IsNull(this.tableOrderHeader.ddateColumn);
            }
            
            /// <summary>
            /// Inside a BeginEdit block this changes only the proposed value. CancelEdit discards
            /// it, and the cell returns to its earlier content.
            /// </summary>
            public void SetddateNull() {
                this[this.tableOrderHeader.ddateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The untyped row indexer returns DBNull.Value for an empty cell without throwing, so
            /// only reads through typed properties need this guard.
            /// </summary>
            public bool IscvencodeNull() {
                return this.IsNull(this.tableOrderHeader.cvencodeColumn);
            }
            
            public void SetcvencodeNull() {
                this[this.tableOrderHeader.cvencodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscvennameNull() {
                return this.IsNull(this.tableOrderHeader.cvennameColumn);
            }
            
            public void SetcvennameNull() {
                this[this.tableOrderHeader.cvennameColumn] = System.Convert.DBNull;
            }
            
            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableOrderHeader.cvenabbnameColumn);
            }
            
            public void SetcvenabbnameNull() {
                this[this.tableOrderHeader.cvenabbnameColumn] = System.Convert.DBNull;
            }
            
            public bool IsivenauthidNull() {
                return this.IsNull(this.tableOrderHeader.ivenauthidColumn);
            }
            
            /// <summary>
            /// After AcceptChanges, the stored DBNull becomes the original value as well, so
            /// RejectChanges can no longer restore the earlier content.
            /// </summary>
            public void SetivenauthidNull() {
                this[this.tableOrderHeader.ivenauthidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the first of sixteen numbered cvendefine pairs, 1 through 16. Each pair is
            /// bound to its own column field, and they differ in nothing else.
            /// </summary>
            public bool Iscvendefine1Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine1Column);
            }
            
            /// <summary>
            /// Clearing cvendefine1 has no effect on the other fifteen cvendefine columns.
            /// </summary>
            public void Setcvendefine1Null() {
                this[this.tableOrderHeader.cvendefine1Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine2Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine2Column);
            }
            
            public void Setcvendefine2Null() {
                this[this.tableOrderHeader.cvendefine2Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine3Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine3Column);
            }
            
            public void Setcvendefine3Null() {
                this[this.tableOrderHeader.cvendefine3Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine4Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine4Column);
            }
            
            public void Setcvendefine4Null() {
                this[this.tableOrderHeader.cvendefine4Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine5Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine5Column);
            }
            
            public void Setcvendefine5Null() {
                this[this.tableOrderHeader.cvendefine5Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine6Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine6Column);
            }
            
            public void Setcvendefine6Null() {
                this[this.tableOrderHeader.cvendefine6Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine7Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine7Column);
            }
            
            public void Setcvendefine7Null() {
                this[this.tableOrderHeader.cvendefine7Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine8Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine8Column);
            }
            
            public void Setcvendefine8Null() {
                this[this.tableOrderHeader.cvendefine8Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine9Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine9Column);
            }
            
            public void Setcvendefine9Null() {
                this[this.tableOrderHeader.cvendefine9Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine10Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine10Column);
            }
            
            public void Setcvendefine10Null() {
                this[this.tableOrderHeader.cvendefine10Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine11Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine11Column);
            }
            
            public void Setcvendefine11Null() {
                this[this.tableOrderHeader.cvendefine11Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine12Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine12Column);
            }
            
            public void Setcvendefine12Null() {
                this[this.tableOrderHeader.cvendefine12Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine13Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine13Column);
            }
            
            public void Setcvendefine13Null() {
                this[this.tableOrderHeader.cvendefine13Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine14Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine14Column);
            }
            
            public void Setcvendefine14Null() {
                this[this.tableOrderHeader.cvendefine14Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine15Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine15Column);
            }
            
            public void Setcvendefine15Null() {
                this[this.tableOrderHeader.cvendefine15Column] = System.Convert.DBNull;
            }
            
            public bool Iscvendefine16Null() {
                return this.IsNull(this.tableOrderHeader.cvendefine16Column);
            }
            
            /// <summary>
            /// Last of the cvendefine pairs; like the others, it writes DBNull only to
            /// cvendefine16Column.
            /// </summary>
            public void Setcvendefine16Null() {
                this[this.tableOrderHeader.cvendefine16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Both halves of the pair use one column field, so a set followed by a check always
            /// agrees.
            /// </summary>
            public bool IscbargainnoNull() {
                return this.IsNull(this.tableOrderHeader.cbargainnoColumn);
            }
            
            public void SetcbargainnoNull() {
                this[this.tableOrderHeader.cbargainnoColumn] = System.Convert.DBNull;
            }
            
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableOrderHeader.cdepcodeColumn);
            }
            
            /// <summary>
            /// Inside a BeginEdit block this clears only the proposed value of cdepcode. Code that
            /// reads the Current version before EndEdit still sees the old cell content.
            /// </summary>
            public void SetcdepcodeNull() {
                this[this.tableOrderHeader.cdepcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscdepnameNull() {
                return this.IsNull(this.tableOrderHeader.cdepnameColumn);
            }
            
            public void SetcdepnameNull() {
                this[this.tableOrderHeader.cdepnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableOrderHeader.cpersoncodeColumn);
            }
            
            public void SetcpersoncodeNull() {
                this[this.tableOrderHeader.cpersoncodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableOrderHeader.cpersonnameColumn);
            }
            
            public void SetcpersonnameNull() {
                this[this.tableOrderHeader.cpersonnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true for DBNull only. A stored numeric zero, or any other value, gives
            /// false.
            /// </summary>
            public bool IsiimbustypeNull() {
                return this.IsNull(this.tableOrderHeader.iimbustypeColumn);
            }
            
            public void SetiimbustypeNull() {
                this[this.tableOrderHeader.iimbustypeColumn] = System.Convert.DBNull;
            }
            
            public bool IscimbustypenameNull() {
                return this.IsNull(this.tableOrderHeader.cimbustypenameColumn);
            }
            
            public void SetcimbustypenameNull() {
                this[this.tableOrderHeader.cimbustypenameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The method names follow the casing of cptCodeColumn, so the capital C in cptCode
            /// must match when callers search for this pair.
            /// </summary>
            public bool IscptCodeNull() {
                return this.IsNull(this.tableOrderHeader.cptCodeColumn);
            }
            
            public void SetcptCodeNull() {
                this[this.tableOrderHeader.cptCodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscptnameNull() {
                return this.IsNull(this.tableOrderHeader.cptnameColumn);
            }
            
            public void SetcptnameNull() {
                this[this.tableOrderHeader.cptnameColumn] = System.Convert.DBNull;
            }
            
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableOrderHeader.ctmcodeColumn);
            }
            
            public void SetctmcodeNull() {
                this[this.tableOrderHeader.ctmcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IsctmnameNull() {
                return this.IsNull(this.tableOrderHeader.ctmnameColumn);
            }
            
            public void SetctmnameNull() {
                this[this.tableOrderHeader.ctmnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableOrderHeader.cincotermcodeColumn);
            }
            
            public void SetcincotermcodeNull() {
                this[this.tableOrderHeader.cincotermcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscpaycodeNull() {
                return this.IsNull(this.tableOrderHeader.cpaycodeColumn);
            }
            
            public void SetcpaycodeNull() {
                this[this.tableOrderHeader.cpaycodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscpaynameNull() {
                return this.IsNull(this.tableOrderHeader.cpaynameColumn);
            }
            
            public void SetcpaynameNull() {
                this[this.tableOrderHeader.cpaynameColumn] = System.Convert.DBNull;
            }
            
            public bool IscpayitemNull() {
                return this.IsNull(this.tableOrderHeader.cpayitemColumn);
            }
            
            public void SetcpayitemNull() {
                this[this.tableOrderHeader.cpayitemColumn] = System.Convert.DBNull;
            }
            
            public bool IscsscodeNull() {
                return this.IsNull(this.tableOrderHeader.csscodeColumn);
            }
            
            public void SetcsscodeNull() {
                this[this.tableOrderHeader.csscodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscssnameNull() {
                return this.IsNull(this.tableOrderHeader.cssnameColumn);
            }
            
            public void SetcssnameNull() {
                this[this.tableOrderHeader.cssnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableOrderHeader.cgatheringplanColumn);
            }
            
            public void SetcgatheringplanNull() {
                this[this.tableOrderHeader.cgatheringplanColumn] = System.Convert.DBNull;
            }
            
            public bool IscgatheringplannameNull() {
                return this.IsNull(this.tableOrderHeader.cgatheringplannameColumn);
            }
            
            public void SetcgatheringplannameNull() {
                this[this.tableOrderHeader.cgatheringplannameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards a date cell; the check must come before any typed DateTime read, because a
            /// DateTime cannot carry the empty state.
            /// </summary>
            public bool IsdcreditstartNull() {
                return this.IsNull(this.tableOrderHeader.dcreditstartColumn);
            }
            
            public void SetdcreditstartNull() {
                this[this.tableOrderHeader.dcreditstartColumn] = System.Convert.DBNull;
            }
            
            public bool IsdgatheringdateNull() {
                return this.IsNull(this.tableOrderHeader.dgatheringdateColumn);
            }
            
            public void SetdgatheringdateNull() {
                this[this.tableOrderHeader.dgatheringdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// For a numeric cell, this is the only way to tell "no value" from a stored 0.
            /// </summary>
            public bool IsicreditdaysNull() {
                return this.IsNull(this.tableOrderHeader.icreditdaysColumn);
            }
            
            /// <summary>
            /// Stores DBNull rather than 0, so IsicreditdaysNull reports true afterwards.
            /// </summary>
            public void SeticreditdaysNull() {
                this[this.tableOrderHeader.icreditdaysColumn] = System.Convert.DBNull;
            }
            
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableOrderHeader.cexch_nameColumn);
            }
            
            public void Setcexch_nameNull() {
                this[this.tableOrderHeader.cexch_nameColumn] = System.Convert.DBNull;
            }
            
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableOrderHeader.cexch_codeColumn);
            }
            
            public void Setcexch_codeNull() {
                this[this.tableOrderHeader.cexch_codeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Applies the same rule to fexchrate: an empty cell is signalled only by this method,
            /// never by a sentinel number.
            /// </summary>
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableOrderHeader.fexchrateColumn);
            }
            
            public void SetfexchrateNull() {
                this[this.tableOrderHeader.fexchrateColumn] = System.Convert.DBNull;
            }
            
            public bool IsidecNull() {
                return this.IsNull(this.tableOrderHeader.idecColumn);
            }
            
            public void SetidecNull() {
                this[this.tableOrderHeader.idecColumn] = System.Convert.DBNull;
            }
            
            public bool IsbcalNull() {
                return this.IsNull(this.tableOrderHeader.bcalColumn);
            }
            
            public void SetbcalNull() {
                this[this.tableOrderHeader.bcalColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks iswfcontrolled for DBNull; if the column rejects DBNull, this can never be
            /// true on a row that has been committed.
            /// </summary>
            public bool IsiswfcontrolledNull() {
                return this.IsNull(this.tableOrderHeader.iswfcontrolledColumn);
            }
            
            public void SetiswfcontrolledNull() {
                this[this.tableOrderHeader.iswfcontrolledColumn] = System.Convert.DBNull;
            }
            
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableOrderHeader.csportcodeColumn);
            }
            
            public void SetcsportcodeNull() {
                this[this.tableOrderHeader.csportcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscsportnameNull() {
                return this.IsNull(this.tableOrderHeader.csportnameColumn);
            }
            
            public void SetcsportnameNull() {
                this[this.tableOrderHeader.csportnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableOrderHeader.caportcodeColumn);
            }
            
            public void SetcaportcodeNull() {
                this[this.tableOrderHeader.caportcodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscaportnameNull() {
                return this.IsNull(this.tableOrderHeader.caportnameColumn);
            }
            
            public void SetcaportnameNull() {
                this[this.tableOrderHeader.caportnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscsccodeNull() {
                return this.IsNull(this.tableOrderHeader.csccodeColumn);
            }
            
            public void SetcsccodeNull() {
                this[this.tableOrderHeader.csccodeColumn] = System.Convert.DBNull;
            }
            
            public bool IscscnameNull() {
                return this.IsNull(this.tableOrderHeader.cscnameColumn);
            }
            
            public void SetcscnameNull() {
                this[this.tableOrderHeader.cscnameColumn] = System.Convert.DBNull;
            }
            
            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableOrderHeader.carrivalplaceColumn);
            }
            
            public void SetcarrivalplaceNull() {
                this[this.tableOrderHeader.carrivalplaceColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The row version rule from IsguidNull applies: during an edit, the proposed value is
            /// the one tested.
            /// </summary>
            public bool IsdlastladedateNull() {
                return this.IsNull(this.tableOrderHeader.dlastladedateColumn);
            }
            
            public void SetdlastladedateNull() {
                this[this.tableOrderHeader.dlastladedateColumn] = System.Convert.DBNull;
            }
            
            public bool IsfgeneraloverflowrangeNull() {
                return this.IsNull(this.tableOrderHeader.fgeneraloverflowrangeColumn);
            }
            
            public void SetfgeneraloverflowrangeNull() {
                this[this.tableOrderHeader.fgeneraloverflowrangeColumn] = System.Convert.DBNull;
            }
            
            public bool IsdplanarrivaldateNull() {
                return this.IsNull(this.tableOrderHeader.dplanarrivaldateColumn);
            }
            
            public void SetdplanarrivaldateNull() {
                this[this.tableOrderHeader.dplanarrivaldateColumn] = System.Convert.DBNull;
            }
            
            public bool IscmemoNull() {
                return this.IsNull(this.tableOrderHeader.cmemoColumn);
            }
            
            public void SetcmemoNull() {
                this[this.tableOrderHeader.cmemoColumn] = System.Convert.DBNull;
            }
            
            public bool IscinvgeneraldescNull() {
                return this.IsNull(this.tableOrderHeader.cinvgeneraldescColumn);
            }
            
            public void SetcinvgeneraldescNull() {
                this[this.tableOrderHeader.cinvgeneraldescColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards fsummoney. A true result means the cell is empty, which is different from a
            /// zero amount.
            /// </summary>
            public bool IsfsummoneyNull() {
                return this.IsNull(this.tableOrderHeader.fsummoneyColumn);
            }
            
            public void SetfsummoneyNull() {
                this[this.tableOrderHeader.fsummoneyColumn] = System.Convert.DBNull;
            }
            
            public bool IscchinesesummoneyNull() {
                return this.IsNull(this.tableOrderHeader.cchinesesummoneyColumn);
            }
            
            public void SetcchinesesummoneyNull() {
                this[this.tableOrderHeader.cchinesesummoneyColumn] = System.Convert.DBNull;
            }
            
            public bool IscenglishsummoneyNull() {
                return this.IsNull(this.tableOrderHeader.cenglishsummoneyColumn);
            }
            
            public void SetcenglishsummoneyNull() {
                this[this.tableOrderHeader.cenglishsummoneyColumn] = System.Convert.DBNull;
            }
            
            public bool IsfnatsummoneyNull() {
                return this.IsNull(this.tableOrderHeader.fnatsummoneyColumn);
            }
            
            public void SetfnatsummoneyNull() {
                this[this.tableOrderHeader.fnatsummoneyColumn] = System.Convert.DBNull;
            }
            
            public bool IscmakerNull() {
                return this.IsNull(this.tableOrderHeader.cmakerColumn);
            }
            
            public void SetcmakerNull() {
                this[this.tableOrderHeader.cmakerColumn] = System.Convert.DBNull;
            }
            
            public bool IscalterNull() {
                return this.IsNull(this.tableOrderHeader.calterColumn);
            }
            
            public void SetcalterNull() {
                this[this.tableOrderHeader.calterColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like every check here, it depends on tableOrderHeader being assigned; if it isn't,
            /// the field access throws NullReferenceException before IsNull runs.
            /// </summary>
            public bool IsdalterdateNull() {
                return this.IsNull(this.tableOrderHeader.dalterdateColumn);
            }
            
            public void SetdalterdateNull() {
                this[this.tableOrderHeader.dalterdateColumn] = System.Convert.DBNull;
            }
            
            public bool IscverifierNull() {
                return this.IsNull(this.tableOrderHeader.cverifierColumn);
            }
            
            public void SetcverifierNull() {
                this[this.tableOrderHeader.cverifierColumn] = System.Convert.DBNull;
            }
            
            public bool IsdverifydateNull() {
                return this.IsNull(this.tableOrderHeader.dverifydateColumn);
            }
            
            public void SetdverifydateNull() {
                this[this.tableOrderHeader.dverifydateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// A false result does not validate the stored value; it only rules out DBNull.
            /// </summary>
            public bool IsiverifystateNull() {
                return this.IsNull(this.tableOrderHeader.iverifystateColumn);
            }
            
            public void SetiverifystateNull() {
                this[this.tableOrderHeader.iverifystateColumn] = System.Convert.DBNull;
            }
            
            public bool IsiflowstateNull() {
                return this.IsNull(this.tableOrderHeader.iflowstateColumn);
            }
            
            public void SetiflowstateNull() {
                this[this.tableOrderHeader.iflowstateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// For a counting cell, this distinguishes an empty cell from a count of 0.
            /// </summary>
            public bool IsireturncountNull() {
                return this.IsNull(this.tableOrderHeader.ireturncountColumn);
            }
            
            public void SetireturncountNull() {
                this[this.tableOrderHeader.ireturncountColumn] = System.Convert.DBNull;
            }
            
            public bool IscverifystateNull() {
                return this.IsNull(this.tableOrderHeader.cverifystateColumn);
            }
            
            public void SetcverifystateNull() {
                this[this.tableOrderHeader.cverifystateColumn] = System.Convert.DBNull;
            }
            
            public bool IscprinterNull() {
                return this.IsNull(this.tableOrderHeader.cprinterColumn);
            }
            
            public void SetcprinterNull() {
                this[this.tableOrderHeader.cprinterColumn] = System.Convert.DBNull;
            }
            
            public bool IsdprintdateNull() {
                return this.IsNull(this.tableOrderHeader.dprintdateColumn);
            }
            
            public void SetdprintdateNull() {
                this[this.tableOrderHeader.dprintdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The check reads the cell and never changes it, so it raises no change events and
            /// leaves RowState untouched.
            /// </summary>
            public bool IsiprinttimeNull() {
                return this.IsNull(this.tableOrderHeader.iprinttimeColumn);
            }
            
            public void SetiprinttimeNull() {
                this[this.tableOrderHeader.iprinttimeColumn] = System.Convert.DBNull;
            }
            
            public bool IsccloserNull() {
                return this.IsNull(this.tableOrderHeader.ccloserColumn);
            }
            
            public void SetccloserNull() {
                this[this.tableOrderHeader.ccloserColumn] = System.Convert.DBNull;
            }
            
            public bool IsdclosedateNull() {
                return this.IsNull(this.tableOrderHeader.dclosedateColumn);
            }
            
            public void SetdclosedateNull() {
                this[this.tableOrderHeader.dclosedateColumn] = System.Convert.DBNull;
            }
            
            public bool IsclockerNull() {
                return this.IsNull(this.tableOrderHeader.clockerColumn);
            }
            
            public void SetclockerNull() {
                this[this.tableOrderHeader.clockerColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the first of sixteen numbered cdefine pairs. The last one, cdefine16, is the
            /// only cdefine column with a typed property in this class, the decimal property at the
            /// top.
            /// </summary>
            public bool Iscdefine1Null() {
                return this.IsNull(this.tableOrderHeader.cdefine1Column);
            }
            
            public void Setcdefine1Null() {
                this[this.tableOrderHeader.cdefine1Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine2Null() {
                return this.IsNull(this.tableOrderHeader.cdefine2Column);
            }
            
            public void Setcdefine2Null() {
                this[this.tableOrderHeader.cdefine2Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableOrderHeader.cdefine3Column);
            }
            
            public void Setcdefine3Null() {
                this[this.tableOrderHeader.cdefine3Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine4Null() {
                return this.IsNull(this.tableOrderHeader.cdefine4Column);
            }
            
            public void Setcdefine4Null() {
                this[this.tableOrderHeader.cdefine4Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine5Null() {
                return this.IsNull(this.tableOrderHeader.cdefine5Column);
            }
            
            public void Setcdefine5Null() {
                this[this.tableOrderHeader.cdefine5Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine6Null() {
                return this.IsNull(this.tableOrderHeader.cdefine6Column);
            }
            
            public void Setcdefine6Null() {
                this[this.tableOrderHeader.cdefine6Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine7Null() {
                return this.IsNull(this.tableOrderHeader.cdefine7Column);
            }
            
            public void Setcdefine7Null() {
                this[this.tableOrderHeader.cdefine7Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine8Null() {
                return this.IsNull(this.tableOrderHeader.cdefine8Column);
            }
            
            public void Setcdefine8Null() {
                this[this.tableOrderHeader.cdefine8Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine9Null() {
                return this.IsNull(this.tableOrderHeader.cdefine9Column);
            }
            
            public void Setcdefine9Null() {
                this[this.tableOrderHeader.cdefine9Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine10Null() {
                return this.IsNull(this.tableOrderHeader.cdefine10Column);
            }
            
            public void Setcdefine10Null() {
                this[this.tableOrderHeader.cdefine10Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine11Null() {
                return this.IsNull(this.tableOrderHeader.cdefine11Column);
            }
            
            public void Setcdefine11Null() {
                this[this.tableOrderHeader.cdefine11Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine12Null() {
                return this.IsNull(this.tableOrderHeader.cdefine12Column);
            }
            
            public void Setcdefine12Null() {
                this[this.tableOrderHeader.cdefine12Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine13Null() {
                return this.IsNull(this.tableOrderHeader.cdefine13Column);
            }
            
            public void Setcdefine13Null() {
                this[this.tableOrderHeader.cdefine13Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine14Null() {
                return this.IsNull(this.tableOrderHeader.cdefine14Column);
            }
            
            public void Setcdefine14Null() {
                this[this.tableOrderHeader.cdefine14Column] = System.Convert.DBNull;
            }
            
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableOrderHeader.cdefine15Column);
            }
            
            public void Setcdefine15Null() {
                this[this.tableOrderHeader.cdefine15Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the cdefine16 property: when this returns true, reading cdefine16 throws
            /// StrongTypingException.
            /// </summary>
            public bool Iscdefine16Null() {
                return this.IsNull(this.tableOrderHeader.cdefine16Column);
            }
            
            /// <summary>
            /// After this call, the cdefine16 getter throws until a decimal is written again.
            /// </summary>
            public void Setcdefine16Null() {
                this[this.tableOrderHeader.cdefine16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the byte property cstate. Only this method can tell an empty cell from a
            /// stored 0.
            /// </summary>
            public bool IscstateNull() {
                return this.IsNull(this.tableOrderHeader.cstateColumn);
            }
            
            /// <summary>
            /// Clears cstate; until a byte is assigned again, reading the cstate property throws
            /// StrongTypingException.
            /// </summary>
            public void SetcstateNull() {
                this[this.tableOrderHeader.cstateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the ivtid int property. Check it before reading, because the getter
            /// cannot return a value for an empty cell.
            /// </summary>
            public bool IsivtidNull() {
                return this.IsNull(this.tableOrderHeader.ivtidColumn);
            }
            
            /// <summary>
            /// Replaces any stored int with DBNull, so a later ivtid read throws instead of
            /// returning the previous number.
            /// </summary>
            public void SetivtidNull() {
                this[this.tableOrderHeader.ivtidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the ufts string property. A true result means the getter will throw
            /// rather than return null.
            /// </summary>
            public bool IsuftsNull() {
                return this.IsNull(this.tableOrderHeader.uftsColumn);
            }
            
            /// <summary>
            /// After this call, IsuftsNull is true and reading ufts throws until a string is
            /// assigned.
            /// </summary>
            public void SetuftsNull() {
                this[this.tableOrderHeader.uftsColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the DateTime property dmodifydate; check it before reading.
            /// </summary>
            public bool IsdmodifydateNull() {
                return this.IsNull(this.tableOrderHeader.dmodifydateColumn);
            }
            
            public void SetdmodifydateNull() {
                this[this.tableOrderHeader.dmodifydateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the cmodifier string property, which throws on DBNull.
            /// </summary>
            public bool IscmodifierNull() {
                return this.IsNull(this.tableOrderHeader.cmodifierColumn);
            }
            
            public void SetcmodifierNull() {
                this[this.tableOrderHeader.cmodifierColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with dverifysystime. A true result means the DateTime getter would throw.
            /// </summary>
            public bool IsdverifysystimeNull() {
                return this.IsNull(this.tableOrderHeader.dverifysystimeColumn);
            }
            
            public void SetdverifysystimeNull() {
                this[this.tableOrderHeader.dverifysystimeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with dcreatesystime. Check it before reading that DateTime property.
            /// </summary>
            public bool IsdcreatesystimeNull() {
                return this.IsNull(this.tableOrderHeader.dcreatesystimeColumn);
            }
            
            public void SetdcreatesystimeNull() {
                this[this.tableOrderHeader.dcreatesystimeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with dmodifysystime, the last of the typed DateTime properties above.
            /// </summary>
            public bool IsdmodifysystimeNull() {
                return this.IsNull(this.tableOrderHeader.dmodifysystimeColumn);
            }
            
            /// <summary>
            /// Clears dmodifysystime; its getter throws until a DateTime is written again.
            /// </summary>
            public void SetdmodifysystimeNull() {
                this[this.tableOrderHeader.dmodifysystimeColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these simple members rather than into
        /// them. It has no effect at run time.
        /// </summary>
        [DebuggerStepThroughAttribute()]
        public class OrderHeaderRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Assigned only by the constructor and read only through Row, so the row reference
            /// stays fixed for the event's lifetime.
            /// </summary>
            private OrderHeaderRow eventRow;

            /// <summary>
            /// The DataRowAction passed at construction, for example Add, Change or Delete, which
            /// tells handlers what happened to Row.
            /// </summary>
            private DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments as given, with no null checks; a null row is accepted, and Row
            /// then returns null.
            /// </summary>
            public OrderHeaderRowChangeEvent(OrderHeaderRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Read-only with no setter, so a handler cannot point the event at another row. It can
            /// still change the row's cells through the reference returned here.
            /// </summary>
            public OrderHeaderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Read-only counterpart of Row. Together they let one handler serve additions, changes
            /// and deletions by branching on this value.
            /// </summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
