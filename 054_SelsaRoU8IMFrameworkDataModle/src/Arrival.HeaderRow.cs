/*
 * Gives typed access to the columns of one Arrival header row, layered over the untyped DataRow
 * indexer. Each property getter reads the row's value for a column object taken from
 * tableArrivalHeader and casts it to a fixed CLR type. Any InvalidCastException, including the one
 * a DBNull value causes, is rethrown as a StrongTypingException whose Chinese message says the
 * value is DBNull. Setters write straight back through the indexer. Paired IsXNull and SetXNull
 * methods test for and store DBNull per column, so callers check IsXNull before a typed read and
 * use SetXNull to empty value-typed columns.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System.Data;
    public partial class Arrival : IMDataSet {
        public partial class ArrivalHeaderRow : IMDataRow {
            /// <summary>
            /// The getter reads the row's default version through the indexer: the proposed value
            /// while an edit opened by BeginEdit is pending, otherwise the current value. Casting a
            /// DBNull object to string throws InvalidCastException, so an empty cdefine3 is
            /// reported by an exception and never by returning null.
            /// </summary>
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        // The caught exception becomes the inner exception, which keeps the
                        // original cast failure and its stack trace. Code that only needs to know
                        // whether cdefine3 is empty should call Iscdefine3Null first rather than
                        // catch this.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing through the indexer lets the DataRow check the value against the
                    // column definition and raise its ColumnChanging and ColumnChanged events. On
                    // an attached, unchanged row outside an edit, it also moves RowState to
                    // Modified.
                    this[this.tableArrivalHeader.cdefine3Column] = value;
                }
            }

            /// <summary>
            /// Unboxing to DateTime needs the stored object to be a boxed DateTime. The value comes
            /// back exactly as stored, time of day included, while DBNull makes the unbox throw and
            /// the catch below rewrap it.
            /// </summary>
            public System.DateTime cdefine4 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.cdefine4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // DateTime is a value type, so this setter cannot leave the column empty; clearing
                // cdefine4 takes Setcdefine4Null.
                set {
                    this[this.tableArrivalHeader.cdefine4Column] = value;
                }
            }

            /// <summary>
            /// Unboxing to int needs the stored object to be exactly a boxed Int32. A stored 42
            /// returns 42, while a boxed Int16 or Int64 throws InvalidCastException just as DBNull
            /// does, and both leave through the same StrongTypingException and message.
            /// </summary>
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.cdefine5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The int is boxed on assignment. If the column's DataType is another type, the
                // DataRow converts the value as it stores it, and the indexer throws when it
                // cannot.
                set {
                    this[this.tableArrivalHeader.cdefine5Column] = value;
                }
            }

            /// <summary>
            /// cdefine6 follows the cdefine4 pattern. Test Iscdefine6Null before reading, since an
            /// empty DateTime column has no value this getter can return.
            /// </summary>
            public System.DateTime cdefine6 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.cdefine6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine6Column] = value;
                }
            }

            /// <summary>
            /// Unboxing to double: a stored 2.5 returns 2.5, but a boxed Single or Decimal holding
            /// the same number fails the unbox and surfaces as the StrongTypingException below.
            /// </summary>
            public double cdefine7 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalHeader.cdefine7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Assigning 2.5 boxes a Double and stores it; an empty value can only be written
                // through Setcdefine7Null.
                set {
                    this[this.tableArrivalHeader.cdefine7Column] = value;
                }
            }

            /// <summary>
            /// A string cast succeeds for any string object, so for cdefine8 the catch only fires
            /// when the stored object is not a string, DBNull among them.
            /// </summary>
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine8Column] = value;
                }
            }

            /// <summary>
            /// Each read casts anew from the row and nothing is cached, so a change made through
            /// the untyped indexer shows up on the next read.
            /// </summary>
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine9Column] = value;
                }
            }

            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // While an edit opened with BeginEdit is pending, the assignment goes into the
                // proposed version. EndEdit commits it and CancelEdit throws it away, and until
                // then the getter above returns the proposed text.
                set {
                    this[this.tableArrivalHeader.cdefine10Column] = value;
                }
            }

            /// <summary>
            /// On a row whose RowState is Deleted, the indexer itself throws before the cast runs.
            /// That exception is not an InvalidCastException, so it passes through the catch
            /// unchanged.
            /// </summary>
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine11Column] = value;
                }
            }

            /// <summary>
            /// The string cast does no conversion: a boxed number stored in this column would fail
            /// here rather than be turned into text.
            /// </summary>
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // If the column sets MaxLength, the indexer rejects a longer string instead of
                // trimming it.
                set {
                    this[this.tableArrivalHeader.cdefine12Column] = value;
                }
            }

            /// <summary>
            /// Reads and writes go straight to the row storage without locking, so concurrent
            /// writers on the same row or table need outside synchronization.
            /// </summary>
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine13Column] = value;
                }
            }

            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The setter does no checks of its own. Any constraint the table enforces on this
                // column, such as a unique constraint, is checked by the DataRow and raises its
                // own exception.
                set {
                    this[this.tableArrivalHeader.cdefine14Column] = value;
                }
            }

            /// <summary>
            /// The int type fixes the range both ways: reads return -2147483648 to 2147483647, and
            /// a wider number has to be narrowed by the caller before this setter accepts it.
            /// </summary>
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.cdefine15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdefine15Column] = value;
                }
            }

            /// <summary>
            /// cdefine16 needs exactly a boxed Double. Check Iscdefine16Null first, since an empty
            /// column raises the StrongTypingException.
            /// </summary>
            public double cdefine16 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalHeader.cdefine16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Reading cdefine16 and assigning the result back writes the same value through
                // the same column object, so the round trip leaves the number unchanged.
                set {
                    this[this.tableArrivalHeader.cdefine16Column] = value;
                }
            }

            /// <summary>
            /// The column object comes from a member of tableArrivalHeader rather than from a
            /// column name, so each access skips a by-name lookup in the table's column collection.
            /// </summary>
            public string cvendefine1 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine1Column] = value;
                }
            }

            /// <summary>
            /// After RejectChanges on the row, this getter returns the original value again, since
            /// the indexer's default version then points back at it.
            /// </summary>
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine2Column] = value;
                }
            }

            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine3Column] = value;
                }
            }

            /// <summary>
            /// After AcceptChanges, the value read here also becomes the row's original version, so
            /// a later RejectChanges no longer restores what was there before.
            /// </summary>
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine4Column] = value;
                }
            }

            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The row raises ColumnChanging before it stores the value. If a handler for that
                // event throws, cvendefine5 keeps its previous content.
                set {
                    this[this.tableArrivalHeader.cvendefine5Column] = value;
                }
            }

            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine6Column] = value;
                }
            }

            /// <summary>
            /// Strings are returned as stored, with no trimming or padding applied by this getter.
            /// </summary>
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine7Column] = value;
                }
            }

            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine8Column] = value;
                }
            }

            public string cvendefine9 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine9Column] = value;
                }
            }

            /// <summary>
            /// A caller reading an optional column such as cvendefine10 can guard the read with
            /// Iscvendefine10Null instead of catching the exception property by property.
            /// </summary>
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvendefine10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine10Column] = value;
                }
            }

            /// <summary>
            /// cvendefine11 unboxes to int, so a boxed Byte or Int16 holding 7 would fail here even
            /// though the number fits.
            /// </summary>
            public int cvendefine11 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.cvendefine11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine11Column] = value;
                }
            }

            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.cvendefine12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Assigning 0 stores the number zero, which IsNull does not treat as empty; only
                // Setcvendefine12Null makes Iscvendefine12Null return true.
                set {
                    this[this.tableArrivalHeader.cvendefine12Column] = value;
                }
            }

            /// <summary>
            /// A boxed Double such as 0.1 comes back bit for bit, with no rounding done here.
            /// </summary>
            public double cvendefine13 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalHeader.cvendefine13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine13Column] = value;
                }
            }

            /// <summary>
            /// A stored -0.5 returns -0.5. Only the boxed type matters to the unbox, not the sign
            /// or size of the number.
            /// </summary>
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableArrivalHeader.cvendefine14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Setting NaN or an infinity boxes it like any other double, because this setter
                // does no range check of its own.
                set {
                    this[this.tableArrivalHeader.cvendefine14Column] = value;
                }
            }

            /// <summary>
            /// cvendefine15 returns the stored DateTime. An empty column throws, so test
            /// Iscvendefine15Null before reading.
            /// </summary>
            public System.DateTime cvendefine15 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.cvendefine15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine15Column] = value;
                }
            }

            /// <summary>
            /// A DateTime.MinValue read here is a stored value and differs from an empty column,
            /// which throws instead.
            /// </summary>
            public System.DateTime cvendefine16 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.cvendefine16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvendefine16Column] = value;
                }
            }

            /// <summary>
            /// bnegative is typed int, so only a boxed Int32 unboxes; a stored Boolean or Byte
            /// fails and is reported with the DBNull message.
            /// </summary>
            public int bnegative {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.bnegativeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.bnegativeColumn] = value;
                }
            }

            /// <summary>
            /// A stored 5 returns 5, while DBNull or any box other than an Int32 ends in
            /// StrongTypingException.
            /// </summary>
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.ivtidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ivtidColumn] = value;
                }
            }

            /// <summary>
            /// ufts is exposed as a string, so only a stored string object reads back; any other
            /// stored type fails the cast here.
            /// </summary>
            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.uftsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.uftsColumn] = value;
                }
            }

            /// <summary>
            /// ibilltype unboxes to byte, so the stored object must be a boxed Byte: a stored Byte
            /// 3 returns 3, but the same 3 boxed as Int32 throws. The byte type also limits writes
            /// to 0 through 255.
            /// </summary>
            public byte ibilltype {
                get {
                    try {
                        return ((byte)(this[this.tableArrivalHeader.ibilltypeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ibilltypeColumn] = value;
                }
            }

            /// <summary>
            /// An empty dmodifydate throws here instead of yielding DateTime.MinValue or any other
            /// default date.
            /// </summary>
            public System.DateTime dmodifydate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.dmodifydateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The assignment is recorded in the row's current version. On an unchanged
                    // attached row, that makes the row appear in GetChanges.
                    this[this.tableArrivalHeader.dmodifydateColumn] = value;
                }
            }

            /// <summary>
            /// cmodifier is read with a plain string cast; DBNull fails it and the catch rewraps
            /// it.
            /// </summary>
            public string cmodifier {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cmodifierColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cmodifierColumn] = value;
                }
            }

            /// <summary>
            /// dcreatesystime and dmodifysystime return the DateTime exactly as stored, and this
            /// getter does not convert between local and universal time.
            /// </summary>
            public System.DateTime dcreatesystime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.dcreatesystimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.dcreatesystimeColumn] = value;
                }
            }

            public System.DateTime dmodifysystime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalHeader.dmodifysystimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Nothing here sets dmodifysystime when other columns change, so it holds only
                // what a caller assigns.
                set {
                    this[this.tableArrivalHeader.dmodifysystimeColumn] = value;
                }
            }

            /// <summary>
            /// DataRow.IsNull checks the default version for DBNull without casting, so it never
            /// raises the StrongTypingException that the typed getters use.
            /// </summary>
            public bool IsguidNull() {
                return this.IsNull(this.tableArrivalHeader.guidColumn);
            }

            /// <summary>
            /// Convert.DBNull is the DBNull.Value singleton. Storing it goes through the same
            /// indexer path as a setter, so column events fire, and a column with AllowDBNull false
            /// rejects it.
            /// </summary>
            public void SetguidNull() {
                this[this.tableArrivalHeader.guidColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// IsidNull reports an empty id; a row holding 0 or any other value returns false.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableArrivalHeader.idColumn);
            }

            public void SetidNull() {
                this[this.tableArrivalHeader.idColumn] = System.Convert.DBNull;
            }

            public bool IsccodeNull() {
                return this.IsNull(this.tableArrivalHeader.ccodeColumn);
            }

            /// <summary>
            /// Clearing ccode on an unchanged attached row moves it to Modified, and RejectChanges
            /// puts the old code back.
            /// </summary>
            public void SetccodeNull() {
                this[this.tableArrivalHeader.ccodeColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// The result reflects the moment of the call; a later write or RejectChanges can
            /// change it.
            /// </summary>
            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableArrivalHeader.cgeneralordercodeColumn);
            }

            public void SetcgeneralordercodeNull() {
                this[this.tableArrivalHeader.cgeneralordercodeColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Guard any cast read of ddate with this check, because reading an empty date column
            /// by cast throws.
            /// </summary>
            public bool IsddateNull() {
                return this.IsNull(this.tableArrivalHeader.ddateColumn);
            }

            public void SetddateNull() {
                this[this.tableArrivalHeader.ddateColumn] = System.Convert.DBNull;
            }

            public bool IscvouchtypeNull() {
                return this.IsNull(this.tableArrivalHeader.cvouchtypeColumn);
            }

            /// <summary>
            /// Calling this on a column that already holds DBNull stores DBNull again and still
            /// raises the column change events.
            /// </summary>
            public void SetcvouchtypeNull() {
                this[this.tableArrivalHeader.cvouchtypeColumn] = System.Convert.DBNull;
            }

            public bool IscvencodeNull() {
                return this.IsNull(this.tableArrivalHeader.cvencodeColumn);
            }

            public void SetcvencodeNull() {
                this[this.tableArrivalHeader.cvencodeColumn] = System.Convert.DBNull;
            }

            public bool IscvennameNull() {
                return this.IsNull(this.tableArrivalHeader.cvennameColumn);
            }

            public void SetcvennameNull() {
                this[this.tableArrivalHeader.cvennameColumn] = System.Convert.DBNull;
            }

            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableArrivalHeader.cvenabbnameColumn);
            }

            public void SetcvenabbnameNull() {
                this[this.tableArrivalHeader.cvenabbnameColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// IsivenauthidNull only tests the value and changes neither the row nor its RowState.
            /// </summary>
            public bool IsivenauthidNull() {
                return this.IsNull(this.tableArrivalHeader.ivenauthidColumn);
            }

            public void SetivenauthidNull() {
                this[this.tableArrivalHeader.ivenauthidColumn] = System.Convert.DBNull;
            }

            public bool IscdepcodeNull() {
                return this.IsNull(this.tableArrivalHeader.cdepcodeColumn);
            }

            /// <summary>
            /// Inside an open edit, the DBNull lands in the proposed version, so IscdepcodeNull
            /// already returns true before EndEdit.
            /// </summary>
            public void SetcdepcodeNull() {
                this[this.tableArrivalHeader.cdepcodeColumn] = System.Convert.DBNull;
            }

            public bool IscdepnameNull() {
                return this.IsNull(this.tableArrivalHeader.cdepnameColumn);
            }

            public void SetcdepnameNull() {
                this[this.tableArrivalHeader.cdepnameColumn] = System.Convert.DBNull;
            }

            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableArrivalHeader.cpersoncodeColumn);
            }

            public void SetcpersoncodeNull() {
                this[this.tableArrivalHeader.cpersoncodeColumn] = System.Convert.DBNull;
            }

            public bool IscpersonnameNull() {
                return this.IsNull(this.tableArrivalHeader.cpersonnameColumn);
            }

            public void SetcpersonnameNull() {
                this[this.tableArrivalHeader.cpersonnameColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// IscbustypeNull compares with DBNull only, so a string of spaces counts as a value.
            /// </summary>
            public bool IscbustypeNull() {
                return this.IsNull(this.tableArrivalHeader.cbustypeColumn);
            }

            public void SetcbustypeNull() {
                this[this.tableArrivalHeader.cbustypeColumn] = System.Convert.DBNull;
            }

            public bool IscptcodeNull() {
                return this.IsNull(this.tableArrivalHeader.cptcodeColumn);
            }

            /// <summary>
            /// Setting DBNull does not cascade: other columns of the row, such as cptname, keep
            /// their values.
            /// </summary>
            public void SetcptcodeNull() {
                this[this.tableArrivalHeader.cptcodeColumn] = System.Convert.DBNull;
            }

            public bool IscptnameNull() {
                return this.IsNull(this.tableArrivalHeader.cptnameColumn);
            }

            public void SetcptnameNull() {
                this[this.tableArrivalHeader.cptnameColumn] = System.Convert.DBNull;
            }

            public bool IsctmcodeNull() {
                return this.IsNull(this.tableArrivalHeader.ctmcodeColumn);
            }

            public void SetctmcodeNull() {
                this[this.tableArrivalHeader.ctmcodeColumn] = System.Convert.DBNull;
            }

            public bool IsctmnameNull() {
                return this.IsNull(this.tableArrivalHeader.ctmnameColumn);
            }

            public void SetctmnameNull() {
                this[this.tableArrivalHeader.ctmnameColumn] = System.Convert.DBNull;
            }

            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableArrivalHeader.cincotermcodeColumn);
            }

            public void SetcincotermcodeNull() {
                this[this.tableArrivalHeader.cincotermcodeColumn] = System.Convert.DBNull;
            }

            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableArrivalHeader.cexch_nameColumn);
            }

            /// <summary>
            /// Setcexch_nameNull and Setcexch_codeNull are independent, so clearing one leaves the
            /// other as it was.
            /// </summary>
            public void Setcexch_nameNull() {
                this[this.tableArrivalHeader.cexch_nameColumn] = System.Convert.DBNull;
            }

            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableArrivalHeader.cexch_codeColumn);
            }

            public void Setcexch_codeNull() {
                this[this.tableArrivalHeader.cexch_codeColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// IsfexchrateNull tells an empty rate apart from a stored 0, which a cast read cannot
            /// do because the empty case throws.
            /// </summary>
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableArrivalHeader.fexchrateColumn);
            }

            public void SetfexchrateNull() {
                this[this.tableArrivalHeader.fexchrateColumn] = System.Convert.DBNull;
            }

            public bool IsidecNull() {
                return this.IsNull(this.tableArrivalHeader.idecColumn);
            }

            public void SetidecNull() {
                this[this.tableArrivalHeader.idecColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// IsbcalNull reports DBNull only; a stored false or 0 is a value and returns false.
            /// </summary>
            public bool IsbcalNull() {
                return this.IsNull(this.tableArrivalHeader.bcalColumn);
            }

            public void SetbcalNull() {
                this[this.tableArrivalHeader.bcalColumn] = System.Convert.DBNull;
            }

            public bool IsctransordercodeNull() {
                return this.IsNull(this.tableArrivalHeader.ctransordercodeColumn);
            }

            public void SetctransordercodeNull() {
                this[this.tableArrivalHeader.ctransordercodeColumn] = System.Convert.DBNull;
            }

            public bool IsdportdateNull() {
                return this.IsNull(this.tableArrivalHeader.dportdateColumn);
            }

            /// <summary>
            /// This is the way to empty a date column, since a DateTime value always holds some
            /// date.
            /// </summary>
            public void SetdportdateNull() {
                this[this.tableArrivalHeader.dportdateColumn] = System.Convert.DBNull;
            }

            public bool IscsportcodeNull() {
                return this.IsNull(this.tableArrivalHeader.csportcodeColumn);
            }

            public void SetcsportcodeNull() {
                this[this.tableArrivalHeader.csportcodeColumn] = System.Convert.DBNull;
            }

            public bool IscsportnameNull() {
                return this.IsNull(this.tableArrivalHeader.csportnameColumn);
            }

            public void SetcsportnameNull() {
                this[this.tableArrivalHeader.csportnameColumn] = System.Convert.DBNull;
            }

            public bool IscaportcodeNull() {
                return this.IsNull(this.tableArrivalHeader.caportcodeColumn);
            }

            public void SetcaportcodeNull() {
                this[this.tableArrivalHeader.caportcodeColumn] = System.Convert.DBNull;
            }

            public bool IscaportnameNull() {
                return this.IsNull(this.tableArrivalHeader.caportnameColumn);
            }

            public void SetcaportnameNull() {
                this[this.tableArrivalHeader.caportnameColumn] = System.Convert.DBNull;
            }

            public bool IscsvencodeNull() {
                return this.IsNull(this.tableArrivalHeader.csvencodeColumn);
            }

            public void SetcsvencodeNull() {
                this[this.tableArrivalHeader.csvencodeColumn] = System.Convert.DBNull;
            }

            public bool IscsvennameNull() {
                return this.IsNull(this.tableArrivalHeader.csvennameColumn);
            }

            public void SetcsvennameNull() {
                this[this.tableArrivalHeader.csvennameColumn] = System.Convert.DBNull;
            }

            public bool IscsccodeNull() {
                return this.IsNull(this.tableArrivalHeader.csccodeColumn);
            }

            public void SetcsccodeNull() {
                this[this.tableArrivalHeader.csccodeColumn] = System.Convert.DBNull;
            }

            public bool IscscnameNull() {
                return this.IsNull(this.tableArrivalHeader.cscnameColumn);
            }

            public void SetcscnameNull() {
                this[this.tableArrivalHeader.cscnameColumn] = System.Convert.DBNull;
            }

            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableArrivalHeader.carrivalplaceColumn);
            }

            public void SetcarrivalplaceNull() {
                this[this.tableArrivalHeader.carrivalplaceColumn] = System.Convert.DBNull;
            }

            public bool IscmemoNull() {
                return this.IsNull(this.tableArrivalHeader.cmemoColumn);
            }

            public void SetcmemoNull() {
                this[this.tableArrivalHeader.cmemoColumn] = System.Convert.DBNull;
            }

            public bool IscmakerNull() {
                return this.IsNull(this.tableArrivalHeader.cmakerColumn);
            }

            public void SetcmakerNull() {
                this[this.tableArrivalHeader.cmakerColumn] = System.Convert.DBNull;
            }

            public bool IsccloserNull() {
                return this.IsNull(this.tableArrivalHeader.ccloserColumn);
            }

            public void SetccloserNull() {
                this[this.tableArrivalHeader.ccloserColumn] = System.Convert.DBNull;
            }

            public bool IsdclosedateNull() {
                return this.IsNull(this.tableArrivalHeader.dclosedateColumn);
            }

            /// <summary>
            /// Emptying dclosedate writes DBNull into the current version, or the proposed version
            /// during an edit. The original version keeps the earlier date until AcceptChanges.
            /// </summary>
            public void SetdclosedateNull() {
                this[this.tableArrivalHeader.dclosedateColumn] = System.Convert.DBNull;
            }

            public bool Iscdefine1Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine1Column);
            }

            public void Setcdefine1Null() {
                this[this.tableArrivalHeader.cdefine1Column] = System.Convert.DBNull;
            }

            public bool Iscdefine2Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine2Column);
            }

            public void Setcdefine2Null() {
                this[this.tableArrivalHeader.cdefine2Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Iscdefine3Null is the check to run before reading cdefine3, whose getter throws on
            /// the same DBNull this method detects.
            /// </summary>
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine3Column);
            }

            public void Setcdefine3Null() {
                this[this.tableArrivalHeader.cdefine3Column] = System.Convert.DBNull;
            }

            public bool Iscdefine4Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine4Column);
            }

            /// <summary>
            /// After Setcdefine4Null, reading cdefine4 throws StrongTypingException until a date is
            /// assigned again.
            /// </summary>
            public void Setcdefine4Null() {
                this[this.tableArrivalHeader.cdefine4Column] = System.Convert.DBNull;
            }

            public bool Iscdefine5Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine5Column);
            }

            public void Setcdefine5Null() {
                this[this.tableArrivalHeader.cdefine5Column] = System.Convert.DBNull;
            }

            public bool Iscdefine6Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine6Column);
            }

            public void Setcdefine6Null() {
                this[this.tableArrivalHeader.cdefine6Column] = System.Convert.DBNull;
            }

            public bool Iscdefine7Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine7Column);
            }

            /// <summary>
            /// After Setcdefine7Null, Iscdefine7Null returns true and cdefine7 throws. Assigning
            /// any double, 0.0 included, makes it readable again.
            /// </summary>
            public void Setcdefine7Null() {
                this[this.tableArrivalHeader.cdefine7Column] = System.Convert.DBNull;
            }

            public bool Iscdefine8Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine8Column);
            }

            public void Setcdefine8Null() {
                this[this.tableArrivalHeader.cdefine8Column] = System.Convert.DBNull;
            }

            public bool Iscdefine9Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine9Column);
            }

            public void Setcdefine9Null() {
                this[this.tableArrivalHeader.cdefine9Column] = System.Convert.DBNull;
            }

            public bool Iscdefine10Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine10Column);
            }

            public void Setcdefine10Null() {
                this[this.tableArrivalHeader.cdefine10Column] = System.Convert.DBNull;
            }

            public bool Iscdefine11Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine11Column);
            }

            public void Setcdefine11Null() {
                this[this.tableArrivalHeader.cdefine11Column] = System.Convert.DBNull;
            }

            public bool Iscdefine12Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine12Column);
            }

            public void Setcdefine12Null() {
                this[this.tableArrivalHeader.cdefine12Column] = System.Convert.DBNull;
            }

            public bool Iscdefine13Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine13Column);
            }

            public void Setcdefine13Null() {
                this[this.tableArrivalHeader.cdefine13Column] = System.Convert.DBNull;
            }

            public bool Iscdefine14Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine14Column);
            }

            public void Setcdefine14Null() {
                this[this.tableArrivalHeader.cdefine14Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Iscdefine15Null lets a caller read cdefine15 only when it holds a number; for
            /// example, it returns false for a stored -1.
            /// </summary>
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine15Column);
            }

            public void Setcdefine15Null() {
                this[this.tableArrivalHeader.cdefine15Column] = System.Convert.DBNull;
            }

            public bool Iscdefine16Null() {
                return this.IsNull(this.tableArrivalHeader.cdefine16Column);
            }

            /// <summary>
            /// Setcdefine16Null is the way to empty cdefine16, since a double setter has no empty
            /// value to pass.
            /// </summary>
            public void Setcdefine16Null() {
                this[this.tableArrivalHeader.cdefine16Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine1Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine1Column);
            }

            public void Setcvendefine1Null() {
                this[this.tableArrivalHeader.cvendefine1Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine2Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine2Column);
            }

            public void Setcvendefine2Null() {
                this[this.tableArrivalHeader.cvendefine2Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine3Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine3Column);
            }

            public void Setcvendefine3Null() {
                this[this.tableArrivalHeader.cvendefine3Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine4Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine4Column);
            }

            public void Setcvendefine4Null() {
                this[this.tableArrivalHeader.cvendefine4Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine5Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine5Column);
            }

            public void Setcvendefine5Null() {
                this[this.tableArrivalHeader.cvendefine5Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine6Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine6Column);
            }

            public void Setcvendefine6Null() {
                this[this.tableArrivalHeader.cvendefine6Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine7Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine7Column);
            }

            public void Setcvendefine7Null() {
                this[this.tableArrivalHeader.cvendefine7Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine8Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine8Column);
            }

            public void Setcvendefine8Null() {
                this[this.tableArrivalHeader.cvendefine8Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine9Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine9Column);
            }

            public void Setcvendefine9Null() {
                this[this.tableArrivalHeader.cvendefine9Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine10Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine10Column);
            }

            public void Setcvendefine10Null() {
                this[this.tableArrivalHeader.cvendefine10Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Iscvendefine11Null checks the int column cvendefine11 ahead of its unbox, which
            /// fails on DBNull.
            /// </summary>
            public bool Iscvendefine11Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine11Column);
            }

            public void Setcvendefine11Null() {
                this[this.tableArrivalHeader.cvendefine11Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine12Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine12Column);
            }

            public void Setcvendefine12Null() {
                this[this.tableArrivalHeader.cvendefine12Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine13Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine13Column);
            }

            /// <summary>
            /// Clearing cvendefine13 and then calling RejectChanges restores the double that was
            /// there when the row was last accepted.
            /// </summary>
            public void Setcvendefine13Null() {
                this[this.tableArrivalHeader.cvendefine13Column] = System.Convert.DBNull;
            }

            public bool Iscvendefine14Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine14Column);
            }

            public void Setcvendefine14Null() {
                this[this.tableArrivalHeader.cvendefine14Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Iscvendefine15Null guards cvendefine15, whose DateTime getter cannot represent an
            /// empty column.
            /// </summary>
            public bool Iscvendefine15Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine15Column);
            }

            /// <summary>
            /// After this call, cvendefine15 stays empty until a DateTime is assigned through its
            /// setter.
            /// </summary>
            public void Setcvendefine15Null() {
                this[this.tableArrivalHeader.cvendefine15Column] = System.Convert.DBNull;
            }
        }
    }
}
