// The parts of the typed DataSet Calc that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Calc {
        
        /// <summary>
        /// Holds the header table. InitClass creates it and adds it to Tables, and InitVars later
        /// reads it back from Tables by the name "CalcHeader". After either step, this field and
        /// that collection entry are the same object.
        /// </summary>
        private CalcHeaderDataTable tableCalcHeader;
        
        /// <summary>
        /// Holds the details table under the same rule as the header field, bound by the name
        /// "CalcDetails". The CalcDetails property returns this field as it is, without a lookup of
        /// its own.
        /// </summary>
        private CalcDetailsDataTable tableCalcDetails;
        
        /// <summary>
        /// The three calls must stay in this order. BeginInit puts the DataSet into its
        /// initialization state, InitClass sets the DataSet options and adds both typed tables, and
        /// EndInit closes that state. A new Calc therefore comes out holding both tables, each with
        /// no rows.
        /// </summary>
        public Calc() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) only hides the property from designer property grids; code can still
        /// read it. The getter returns the cached field rather than searching Tables, so repeated
        /// reads cost nothing and always give the same table object.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public CalcHeaderDataTable CalcHeader {
            get {
                return this.tableCalcHeader;
            }
        }
        
        /// <summary>
        /// Returns the cached details table. Like CalcHeader, it gives back whatever InitClass or
        /// the last InitVars stored, and that is null only when Tables held no entry named
        /// "CalcDetails" at that time.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public CalcDetailsDataTable CalcDetails {
            get {
                return this.tableCalcDetails;
            }
        }
        
        /// <summary>
        /// base.Clone builds a new Calc with the same schema and no rows. InitVars then runs on the
        /// copy, so its typed fields are re-read from the copy's own Tables collection. Without
        /// that step, the typed properties of the copy would not be tied to the tables the copy
        /// actually holds.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            Calc cln = ((Calc)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Binding by name is the link between the typed fields and the untyped Tables collection.
        /// The header table is bound first and the details table second. Each bound table then runs
        /// its own InitVars to re-bind its column fields in the same way.
        /// </summary>
        internal void InitVars() {
            this.tableCalcHeader = ((CalcHeaderDataTable)(base.Tables["CalcHeader"]));
            // Tables["CalcHeader"] yields null when no table has that name. The null test then
            // skips the column binding instead of throwing NullReferenceException, and the
            // CalcHeader property returns null.
            if ((this.tableCalcHeader != null)) {
                this.tableCalcHeader.InitVars();
            }
            this.tableCalcDetails = ((CalcDetailsDataTable)(base.Tables["CalcDetails"]));
            // Same guard for the details table. A missing "CalcDetails" entry leaves the field
            // null and the header binding above unaffected.
            if ((this.tableCalcDetails != null)) {
                this.tableCalcDetails.InitVars();
            }
        }
        
        /// <summary>
        /// The DataSet options are set before any table is added, so both tables join a set that
        /// already has its final settings. Each table is fully built by its own constructor before
        /// it is added. Adding a second table with an existing name would throw.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML. The empty
            // Prefix writes that element without a namespace prefix.
            this.DataSetName = "Calc";
            this.Prefix = "";
            // The zh-CN culture governs string comparison inside the tables, which covers sorting,
            // filter expressions and unique checks. A table that sets no Locale of its own takes
            // the DataSet's.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // With constraints enforced, a change that breaks a unique or foreign-key constraint
            // throws at the moment it is made. Such a row is never held until a later check.
            this.EnforceConstraints = true;
            this.tableCalcHeader = new CalcHeaderDataTable();
            // The header table goes into Tables before the details table. The indexes of the two
            // tables in the collection follow this order: header at 0, details at 1.
            base.Tables.Add(this.tableCalcHeader);
            this.tableCalcDetails = new CalcDetailsDataTable();
            base.Tables.Add(this.tableCalcDetails);
        }
        
        public partial class CalcHeaderDataTable {
            
            /// <summary>
            /// Each column field caches the DataColumn that InitVars finds by name. The row
            /// accessors can then use a reference instead of a string lookup on every read and
            /// write. A field stays null when no column has its name.
            /// </summary>
            private global::System.Data.DataColumn columnpsvid;
            
            private global::System.Data.DataColumn columnguid;
            
            /// <summary>
            /// cSettleType and the settletype field below are separate columns whose names differ
            /// only in letter case. Each has its own field, property and row accessor, so the two
            /// must not be merged.
            /// </summary>
            private global::System.Data.DataColumn columncSettleType;
            
            private global::System.Data.DataColumn columnsettletype;
            
            /// <summary>
            /// dsvdate is the only column of this table that the row class reads as DateTime. psvid
            /// is read as int, itaxrate as double, and the other eleven columns as string.
            /// </summary>
            private global::System.Data.DataColumn columndsvdate;
            
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columncvenname;
            
            private global::System.Data.DataColumn columncbustype;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columncptcode;
            
            private global::System.Data.DataColumn columncsvmemo;
            
            private global::System.Data.DataColumn columnitaxrate;
            
            /// <summary>
            /// Typed form of RowChanging. OnRowChanging raises it after the untyped
            /// DataTable.RowChanging handlers have run, passing the row already cast to
            /// CalcHeaderRow together with the same DataRowAction.
            /// </summary>
            public event CalcHeaderRowChangeEventHandler CalcHeaderRowChanging;
            
            /// <summary>
            /// Typed form of RowChanged, raised once a change has been applied, so handlers read
            /// the new values in the row.
            /// </summary>
            public event CalcHeaderRowChangeEventHandler CalcHeaderRowChanged;
            
            /// <summary>
            /// Typed form of RowDeleting, raised while the row's current values can still be read.
            /// </summary>
            public event CalcHeaderRowChangeEventHandler CalcHeaderRowDeleting;
            
            /// <summary>
            /// Typed form of RowDeleted, raised after the delete has taken effect. A handler that
            /// needs the old values must read them with DataRowVersion.Original, because the
            /// current version of a deleted row throws DeletedRowInaccessibleException.
            /// </summary>
            public event CalcHeaderRowChangeEventHandler CalcHeaderRowDeleted;
            
            /// <summary>
            /// The name is set first, so the table is already "CalcHeader" while its columns are
            /// built and when it joins a DataSet whose InitVars looks it up by that name. BeginInit
            /// and EndInit bracket the column setup as one initialization step.
            /// </summary>
            public CalcHeaderDataTable() {
                this.TableName = "CalcHeader";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the column that InitVars bound to the name "psvid". Each row accessor passes
            /// one of these column properties to the DataRow indexer, which throws
            /// ArgumentNullException if the property returns null.
            /// </summary>
            public global::System.Data.DataColumn psvidColumn {
                get {
                    return this.columnpsvid;
                }
            }
            
            public global::System.Data.DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            /// <summary>
            /// Bound to the exact name "cSettleType". settletypeColumn below is bound to
            /// "settletype", which is a different DataColumn.
            /// </summary>
            public global::System.Data.DataColumn cSettleTypeColumn {
                get {
                    return this.columncSettleType;
                }
            }
            
            public global::System.Data.DataColumn settletypeColumn {
                get {
                    return this.columnsettletype;
                }
            }
            
            /// <summary>
            /// Returns the dsvdate column, the one whose cells the row class unboxes as DateTime.
            /// </summary>
            public global::System.Data.DataColumn dsvdateColumn {
                get {
                    return this.columndsvdate;
                }
            }
            
            public global::System.Data.DataColumn cmakerColumn {
                get {
                    return this.columncmaker;
                }
            }
            
            public global::System.Data.DataColumn cvencodeColumn {
                get {
                    return this.columncvencode;
                }
            }
            
            public global::System.Data.DataColumn cvennameColumn {
                get {
                    return this.columncvenname;
                }
            }
            
            public global::System.Data.DataColumn cbustypeColumn {
                get {
                    return this.columncbustype;
                }
            }
            
            public global::System.Data.DataColumn cdepcodeColumn {
                get {
                    return this.columncdepcode;
                }
            }
            
            public global::System.Data.DataColumn cpersoncodeColumn {
                get {
                    return this.columncpersoncode;
                }
            }
            
            public global::System.Data.DataColumn cptcodeColumn {
                get {
                    return this.columncptcode;
                }
            }
            
            public global::System.Data.DataColumn csvmemoColumn {
                get {
                    return this.columncsvmemo;
                }
            }
            
            /// <summary>
            /// Returns the itaxrate column; the row class unboxes its cells as double.
            /// </summary>
            public global::System.Data.DataColumn itaxrateColumn {
                get {
                    return this.columnitaxrate;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted until AcceptChanges removes
            /// them. Count can therefore be larger than the number of rows whose current values can
            /// still be read.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes Rows in collection order. An index below 0, or at or past Count, throws
            /// IndexOutOfRangeException. The cast always holds because NewRowFromBuilder creates
            /// only CalcHeaderRow objects.
            /// </summary>
            public CalcHeaderRow this[int index] {
                get {
                    return ((CalcHeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The row must come from NewCalcHeaderRow on this table and must not be in Rows yet.
            /// Adding a row of another table, or the same row twice, throws ArgumentException. A
            /// row that breaks an enforced constraint is refused with an exception. After a
            /// successful call, the row's state is Added.
            /// </summary>
            public void AddCalcHeaderRow(CalcHeaderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, which is why this cast cannot fail. The new
            /// row is Detached and holds each column's default value. It appears in Rows only after
            /// AddCalcHeaderRow.
            /// </summary>
            public CalcHeaderRow NewCalcHeaderRow() {
                return ((CalcHeaderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Rows.Remove acts as Delete followed by AcceptChanges. The row leaves Rows at once,
            /// and no Deleted row remains for a later update to send. row.Delete() is the call that
            /// keeps a Deleted row in place instead.
            /// </summary>
            public void RemoveCalcHeaderRow(CalcHeaderRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Yields the rows as DataRow objects in Rows order. Each item is a CalcHeaderRow, so a
            /// foreach loop that declares CalcHeaderRow as its variable type casts every item
            /// without failing.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base call produces a schema-only copy through CreateInstance. InitVars then
            /// re-binds the copy's column fields by name, so the typed accessors on the copy's rows
            /// read the copy's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CalcHeaderDataTable cln = ((CalcHeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable.Clone and Copy create the new object through this method. Copies therefore
            /// stay CalcHeaderDataTable instead of becoming a plain DataTable, and their rows stay
            /// CalcHeaderRow.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CalcHeaderDataTable();
            }
            
            /// <summary>
            /// Binds all 14 column fields by name. The DataColumnCollection string indexer prefers
            /// an exact-case match, so "cSettleType" and "settletype" each resolve to their own
            /// column. A name that matches no column leaves its field null, and later row access
            /// through it throws.
            /// </summary>
            internal void InitVars() {
                this.columnpsvid = base.Columns["psvid"];
                this.columnguid = base.Columns["guid"];
                this.columncSettleType = base.Columns["cSettleType"];
                this.columnsettletype = base.Columns["settletype"];
                this.columndsvdate = base.Columns["dsvdate"];
                this.columncmaker = base.Columns["cmaker"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncvenname = base.Columns["cvenname"];
                this.columncbustype = base.Columns["cbustype"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncptcode = base.Columns["cptcode"];
                this.columncsvmemo = base.Columns["csvmemo"];
                this.columnitaxrate = base.Columns["itaxrate"];
            }
            
            /// <summary>
            /// The base class calls this for every new row, including rows created while data is
            /// loaded. Every row in the table is therefore a CalcHeaderRow, and all the casts in
            /// this class depend on it.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CalcHeaderRow(builder);
            }
            
            /// <summary>
            /// Tells the base class which row type to use when it builds row arrays, such as the
            /// result of Select. Those arrays can then be cast to CalcHeaderRow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(CalcHeaderRow);
            }
            
            /// <summary>
            /// base.OnRowChanged runs first and raises the untyped RowChanged event, so untyped
            /// handlers always see a change before the typed ones. The null test avoids building an
            /// event object when nobody has subscribed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CalcHeaderRowChanged != null)) {
                    this.CalcHeaderRowChanged(this, new CalcHeaderRowChangeEvent(((CalcHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the new value is applied to the row. An exception thrown by a handler of
            /// either the untyped or the typed event propagates to the code that made the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CalcHeaderRowChanging != null)) {
                    this.CalcHeaderRowChanging(this, new CalcHeaderRowChangeEvent(((CalcHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By this point the delete has taken effect, and the typed handlers receive the same
            /// row and DataRowAction as the untyped RowDeleted handlers that base.OnRowDeleted has
            /// just called.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CalcHeaderRowDeleted != null)) {
                    this.CalcHeaderRowDeleted(this, new CalcHeaderRowChangeEvent(((CalcHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete takes effect, so typed handlers can still read the row's
            /// current values. They run after the untyped RowDeleting handlers.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CalcHeaderRowDeleting != null)) {
                    this.CalcHeaderRowDeleting(this, new CalcHeaderRowChangeEvent(((CalcHeaderRow)(e.Row)), e.Action));
                }
            }
            
        }
        
        public partial class CalcHeaderRow {
            
            /// <summary>
            /// Typed view of the owning table, captured once in the constructor. A row never moves
            /// to another table, so this field stays valid for the row's whole life and spares a
            /// cast on every accessor call.
            /// </summary>
            private CalcHeaderDataTable tableCalcHeader;
            
            /// <summary>
            /// Internal, so rows can come only from the table's NewRowFromBuilder. The base
            /// constructor has already attached the row to the builder's table, which is why
            /// this.Table can be cast here.
            /// </summary>
            internal CalcHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCalcHeader = ((CalcHeaderDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter unboxes the cell as int. A DBNull cell makes that cast throw
            /// InvalidCastException, which is rethrown as StrongTypingException with a DBNull
            /// message and the original exception as inner. Call IspsvidNull first when the cell
            /// may be empty.
            /// </summary>
            public int psvid {
                get {
                    try {
                        return ((int)(this[this.tableCalcHeader.psvidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The int is boxed and stored through the DataRow indexer. The indexer checks the
                // value against the column's DataType and constraints and throws if it cannot
                // store it.
                set {
                    this[this.tableCalcHeader.psvidColumn] = value;
                }
            }
            
            /// <summary>
            /// Strings follow the same rule as numbers. Casting DBNull to string also throws
            /// InvalidCastException, so this getter never returns null for an empty cell; it throws
            /// StrongTypingException instead.
            /// </summary>
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.guidColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the "cSettleType" column. settletype below reads a different column whose name
            /// differs only in letter case, so setting one leaves the other unchanged.
            /// </summary>
            public string cSettleType {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cSettleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cSettleTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the "settletype" column, independent of cSettleType above. Each has its own
            /// Is/Set null pair.
            /// </summary>
            public string settletype {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.settletypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.settletypeColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime has no null form, so an empty date can be stored only with SetdsvdateNull
            /// and detected only with IsdsvdateNull. The getter throws StrongTypingException for
            /// such a cell.
            /// </summary>
            public global::System.DateTime dsvdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCalcHeader.dsvdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.dsvdateColumn] = value;
                }
            }
            
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cmakerColumn] = value;
                }
            }
            
            /// <summary>
            /// Like every string accessor in this class, the getter returns the stored string as it
            /// is. An empty string is a value, not DBNull, so IscvencodeNull returns false for it.
            /// </summary>
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cvencodeColumn] = value;
                }
            }
            
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cvennameColumn] = value;
                }
            }
            
            public string cbustype {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cbustypeColumn] = value;
                }
            }
            
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cdepcodeColumn] = value;
                }
            }
            
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cpersoncodeColumn] = value;
                }
            }
            
            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.cptcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.cptcodeColumn] = value;
                }
            }
            
            public string csvmemo {
                get {
                    try {
                        return ((string)(this[this.tableCalcHeader.csvmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.csvmemoColumn] = value;
                }
            }
            
            /// <summary>
            /// The unboxing requires the stored object to be a double. The setter stores a boxed
            /// double, so a value written here reads back with the same type.
            /// </summary>
            public double itaxrate {
                get {
                    try {
                        return ((double)(this[this.tableCalcHeader.itaxrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcHeader.itaxrateColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true when the cell holds DBNull. This is the check that tells
            /// whether reading psvid will succeed or throw StrongTypingException.
            /// </summary>
            public bool IspsvidNull() {
                return this.IsNull(this.tableCalcHeader.psvidColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value. After this call IspsvidNull returns true and the
            /// psvid getter throws. If the column disallows DBNull, this assignment throws
            /// NoNullAllowedException instead.
            /// </summary>
            public void SetpsvidNull() {
                this[this.tableCalcHeader.psvidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsguidNull() {
                return this.IsNull(this.tableCalcHeader.guidColumn);
            }
            
            public void SetguidNull() {
                this[this.tableCalcHeader.guidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscSettleTypeNull() {
                return this.IsNull(this.tableCalcHeader.cSettleTypeColumn);
            }
            
            public void SetcSettleTypeNull() {
                this[this.tableCalcHeader.cSettleTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IssettletypeNull() {
                return this.IsNull(this.tableCalcHeader.settletypeColumn);
            }
            
            public void SetsettletypeNull() {
                this[this.tableCalcHeader.settletypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Because dsvdate has no null DateTime, this pair is the only way to tell an empty
            /// date from a real one.
            /// </summary>
            public bool IsdsvdateNull() {
                return this.IsNull(this.tableCalcHeader.dsvdateColumn);
            }
            
            /// <summary>
            /// Empties the date cell; IsdsvdateNull returns true afterwards.
            /// </summary>
            public void SetdsvdateNull() {
                this[this.tableCalcHeader.dsvdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscmakerNull() {
                return this.IsNull(this.tableCalcHeader.cmakerColumn);
            }
            
            public void SetcmakerNull() {
                this[this.tableCalcHeader.cmakerColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvencodeNull() {
                return this.IsNull(this.tableCalcHeader.cvencodeColumn);
            }
            
            public void SetcvencodeNull() {
                this[this.tableCalcHeader.cvencodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvennameNull() {
                return this.IsNull(this.tableCalcHeader.cvennameColumn);
            }
            
            public void SetcvennameNull() {
                this[this.tableCalcHeader.cvennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscbustypeNull() {
                return this.IsNull(this.tableCalcHeader.cbustypeColumn);
            }
            
            public void SetcbustypeNull() {
                this[this.tableCalcHeader.cbustypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableCalcHeader.cdepcodeColumn);
            }
            
            public void SetcdepcodeNull() {
                this[this.tableCalcHeader.cdepcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableCalcHeader.cpersoncodeColumn);
            }
            
            public void SetcpersoncodeNull() {
                this[this.tableCalcHeader.cpersoncodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscptcodeNull() {
                return this.IsNull(this.tableCalcHeader.cptcodeColumn);
            }
            
            public void SetcptcodeNull() {
                this[this.tableCalcHeader.cptcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsvmemoNull() {
                return this.IsNull(this.tableCalcHeader.csvmemoColumn);
            }
            
            public void SetcsvmemoNull() {
                this[this.tableCalcHeader.csvmemoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Worked example: after SetitaxrateNull, IsitaxrateNull returns true and reading
            /// itaxrate throws. After itaxrate = 0.13, IsitaxrateNull returns false and the getter
            /// yields 0.13.
            /// </summary>
            public bool IsitaxrateNull() {
                return this.IsNull(this.tableCalcHeader.itaxrateColumn);
            }
            
            public void SetitaxrateNull() {
                this[this.tableCalcHeader.itaxrateColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Event argument for the typed header events. It pairs the typed row with the
        /// DataRowAction the base table reported. Both are fixed in the constructor and exposed
        /// read-only.
        /// </summary>
        public class CalcHeaderRowChangeEvent : global::System.EventArgs {
            
            private CalcHeaderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores exactly what the OnRow overrides pass: the row cast from e.Row, and e.Action
            /// unchanged.
            /// </summary>
            public CalcHeaderRowChangeEvent(CalcHeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CalcHeaderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction value lets one handler tell a new row (Add) from an edit (Change),
            /// a delete (Delete), an AcceptChanges (Commit) or a RejectChanges (Rollback).
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Handler signature shared by the four typed header events. The sender is the
        /// CalcHeaderDataTable that raised the event.
        /// </summary>
        public delegate void CalcHeaderRowChangeEventHandler(object sender, CalcHeaderRowChangeEvent e);
        
        public partial class CalcDetailsDataTable {
            
            /// <summary>
            /// Cached columns of the details table, bound by name in InitVars. The row class reads
            /// and writes every cell through them, and a field left null makes its accessors throw.
            /// </summary>
            private global::System.Data.DataColumn columnpsvid;
            
            private global::System.Data.DataColumn columnirdsid;
            
            /// <summary>
            /// id and guids have accessors but, unlike the other columns, no Is/Set null pair in
            /// the row class.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columnibsid;
            
            private global::System.Data.DataColumn columnrd_ufts;
            
            private global::System.Data.DataColumn columninvoice_ufts;
            
            private global::System.Data.DataColumn columncbillcode;
            
            private global::System.Data.DataColumn columncpivcode;
            
            private global::System.Data.DataColumn columncUpSoType;
            
            private global::System.Data.DataColumn columncbvcvencode;
            
            private global::System.Data.DataColumn columncrdcvencode;
            
            private global::System.Data.DataColumn columncrdcvenname;
            
            private global::System.Data.DataColumn columncwhcode;
            
            private global::System.Data.DataColumn columncinvcode;
            
            private global::System.Data.DataColumn columncinvname;
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncitemname;
            
            private global::System.Data.DataColumn columncordercode;
            
            private global::System.Data.DataColumn columniorderrowno;
            
            private global::System.Data.DataColumn columncnlostcode;
            
            /// <summary>
            /// cfree1 to cfree10 are ten string columns with identical handling. Each has its own
            /// field, column property, accessor and null pair, bound to its own name.
            /// </summary>
            private global::System.Data.DataColumn columncfree1;
            
            private global::System.Data.DataColumn columncfree2;
            
            private global::System.Data.DataColumn columncfree3;
            
            private global::System.Data.DataColumn columncfree4;
            
            private global::System.Data.DataColumn columncfree5;
            
            private global::System.Data.DataColumn columncfree6;
            
            private global::System.Data.DataColumn columncfree7;
            
            private global::System.Data.DataColumn columncfree8;
            
            private global::System.Data.DataColumn columncfree9;
            
            private global::System.Data.DataColumn columncfree10;
            
            /// <summary>
            /// From isvquantity on, the row class reads the columns with mixed types. isvquantity,
            /// isvcost, isvacost and isvexpense are read as double; isvprice, isvaprice, ilostquan,
            /// inlostquan, inlostMoney and mnlosttax as decimal.
            /// </summary>
            private global::System.Data.DataColumn columnisvquantity;
            
            private global::System.Data.DataColumn columnisvprice;
            
            private global::System.Data.DataColumn columnisvcost;
            
            private global::System.Data.DataColumn columnisvaprice;
            
            private global::System.Data.DataColumn columnisvacost;
            
            private global::System.Data.DataColumn columnisvexpense;
            
            private global::System.Data.DataColumn columnilostquan;
            
            private global::System.Data.DataColumn columninlostquan;
            
            private global::System.Data.DataColumn columninlostMoney;
            
            private global::System.Data.DataColumn columnmnlosttax;
            
            /// <summary>
            /// Typed form of RowChanging for details rows, raised after the untyped handlers with
            /// the row cast to CalcDetailsRow.
            /// </summary>
            public event CalcDetailsRowChangeEventHandler CalcDetailsRowChanging;
            
            /// <summary>
            /// Typed form of RowChanged for details rows, raised once the new values are in the
            /// row.
            /// </summary>
            public event CalcDetailsRowChangeEventHandler CalcDetailsRowChanged;
            
            /// <summary>
            /// Typed form of RowDeleting for details rows, raised while current values are still
            /// readable.
            /// </summary>
            public event CalcDetailsRowChangeEventHandler CalcDetailsRowDeleting;
            
            /// <summary>
            /// Typed form of RowDeleted for details rows. By then, current values can no longer be
            /// read, only DataRowVersion.Original.
            /// </summary>
            public event CalcDetailsRowChangeEventHandler CalcDetailsRowDeleted;
            
            /// <summary>
            /// The name "CalcDetails" is set before the columns are built, matching the name the
            /// DataSet's InitVars uses to find this table. BeginInit and EndInit bracket the column
            /// setup.
            /// </summary>
            public CalcDetailsDataTable() {
                this.TableName = "CalcDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Bound to "psvid" in this table; the header table's psvidColumn is a separate
            /// DataColumn object. Calc.InitClass adds no DataRelation between the two tables, so
            /// matching details to a header is left to code that compares the values.
            /// </summary>
            public global::System.Data.DataColumn psvidColumn {
                get {
                    return this.columnpsvid;
                }
            }
            
            public global::System.Data.DataColumn irdsidColumn {
                get {
                    return this.columnirdsid;
                }
            }
            
            /// <summary>
            /// Returns the id column. Since the row class has no IsidNull, callers test it with
            /// row.IsNull(idColumn) before reading id.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            /// <summary>
            /// Returns the guids column, which likewise has no null pair in the row class; use
            /// row.IsNull(guidsColumn) to test it.
            /// </summary>
            public global::System.Data.DataColumn guidsColumn {
                get {
                    return this.columnguids;
                }
            }
            
            public global::System.Data.DataColumn ibsidColumn {
                get {
                    return this.columnibsid;
                }
            }
            
            public global::System.Data.DataColumn rd_uftsColumn {
                get {
                    return this.columnrd_ufts;
                }
            }
            
            public global::System.Data.DataColumn invoice_uftsColumn {
                get {
                    return this.columninvoice_ufts;
                }
            }
            
            public global::System.Data.DataColumn cbillcodeColumn {
                get {
                    return this.columncbillcode;
                }
            }
            
            public global::System.Data.DataColumn cpivcodeColumn {
                get {
                    return this.columncpivcode;
                }
            }
            
            public global::System.Data.DataColumn cUpSoTypeColumn {
                get {
                    return this.columncUpSoType;
                }
            }
            
            public global::System.Data.DataColumn cbvcvencodeColumn {
                get {
                    return this.columncbvcvencode;
                }
            }
            
            public global::System.Data.DataColumn crdcvencodeColumn {
                get {
                    return this.columncrdcvencode;
                }
            }
            
            public global::System.Data.DataColumn crdcvennameColumn {
                get {
                    return this.columncrdcvenname;
                }
            }
            
            public global::System.Data.DataColumn cwhcodeColumn {
                get {
                    return this.columncwhcode;
                }
            }
            
            public global::System.Data.DataColumn cinvcodeColumn {
                get {
                    return this.columncinvcode;
                }
            }
            
            public global::System.Data.DataColumn cinvnameColumn {
                get {
                    return this.columncinvname;
                }
            }
            
            /// <summary>
            /// Bound to the name "citem_class"; the underscore is part of the column name that the
            /// lookup matches.
            /// </summary>
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            public global::System.Data.DataColumn citemnameColumn {
                get {
                    return this.columncitemname;
                }
            }
            
            public global::System.Data.DataColumn cordercodeColumn {
                get {
                    return this.columncordercode;
                }
            }
            
            public global::System.Data.DataColumn iorderrownoColumn {
                get {
                    return this.columniorderrowno;
                }
            }
            
            public global::System.Data.DataColumn cnlostcodeColumn {
                get {
                    return this.columncnlostcode;
                }
            }
            
            public global::System.Data.DataColumn cfree1Column {
                get {
                    return this.columncfree1;
                }
            }
            
            public global::System.Data.DataColumn cfree2Column {
                get {
                    return this.columncfree2;
                }
            }
            
            public global::System.Data.DataColumn cfree3Column {
                get {
                    return this.columncfree3;
                }
            }
            
            public global::System.Data.DataColumn cfree4Column {
                get {
                    return this.columncfree4;
                }
            }
            
            public global::System.Data.DataColumn cfree5Column {
                get {
                    return this.columncfree5;
                }
            }
            
            public global::System.Data.DataColumn cfree6Column {
                get {
                    return this.columncfree6;
                }
            }
            
            public global::System.Data.DataColumn cfree7Column {
                get {
                    return this.columncfree7;
                }
            }
            
            public global::System.Data.DataColumn cfree8Column {
                get {
                    return this.columncfree8;
                }
            }
            
            public global::System.Data.DataColumn cfree9Column {
                get {
                    return this.columncfree9;
                }
            }
            
            public global::System.Data.DataColumn cfree10Column {
                get {
                    return this.columncfree10;
                }
            }
            
            /// <summary>
            /// Returns the isvquantity column, whose cells the row class unboxes as double while
            /// the price columns beside it are decimal.
            /// </summary>
            public global::System.Data.DataColumn isvquantityColumn {
                get {
                    return this.columnisvquantity;
                }
            }
            
            public global::System.Data.DataColumn isvpriceColumn {
                get {
                    return this.columnisvprice;
                }
            }
            
            public global::System.Data.DataColumn isvcostColumn {
                get {
                    return this.columnisvcost;
                }
            }
            
            public global::System.Data.DataColumn isvapriceColumn {
                get {
                    return this.columnisvaprice;
                }
            }
            
            public global::System.Data.DataColumn isvacostColumn {
                get {
                    return this.columnisvacost;
                }
            }
            
            public global::System.Data.DataColumn isvexpenseColumn {
                get {
                    return this.columnisvexpense;
                }
            }
            
            public global::System.Data.DataColumn ilostquanColumn {
                get {
                    return this.columnilostquan;
                }
            }
            
            public global::System.Data.DataColumn inlostquanColumn {
                get {
                    return this.columninlostquan;
                }
            }
            
            public global::System.Data.DataColumn inlostMoneyColumn {
                get {
                    return this.columninlostMoney;
                }
            }
            
            public global::System.Data.DataColumn mnlosttaxColumn {
                get {
                    return this.columnmnlosttax;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted until AcceptChanges, like
            /// the header table's Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access into Rows; an index out of range throws IndexOutOfRangeException.
            /// The cast holds because this table creates only CalcDetailsRow objects.
            /// </summary>
            public CalcDetailsRow this[int index] {
                get {
                    return ((CalcDetailsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The row must come from NewCalcDetailsRow on this table and not be added yet. A
            /// foreign or repeated row throws ArgumentException, and a constraint violation is
            /// refused while constraints are enforced.
            /// </summary>
            public void AddCalcDetailsRow(CalcDetailsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Returns a Detached row filled with column defaults. The cast cannot fail because
            /// NewRow goes through NewRowFromBuilder below.
            /// </summary>
            public CalcDetailsRow NewCalcDetailsRow() {
                return ((CalcDetailsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Removes the row outright, the same as Delete followed by AcceptChanges, so no
            /// Deleted details row stays behind for a later update.
            /// </summary>
            public void RemoveCalcDetailsRow(CalcDetailsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Yields the rows in Rows order as DataRow objects, each of which is a CalcDetailsRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Produces a schema-only copy through CreateInstance, then re-binds the copy's 42
            /// column fields by name so its rows use the copy's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CalcDetailsDataTable cln = ((CalcDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes Clone and Copy return CalcDetailsDataTable objects instead of plain
            /// DataTables.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CalcDetailsDataTable();
            }
            
            /// <summary>
            /// Binds all 42 column fields by name. A column renamed in the schema but not here
            /// leaves its field null, so the first access through the matching row property throws
            /// ArgumentNullException from the DataRow indexer.
            /// </summary>
            internal void InitVars() {
                this.columnpsvid = base.Columns["psvid"];
                this.columnirdsid = base.Columns["irdsid"];
                this.columnid = base.Columns["id"];
                this.columnguids = base.Columns["guids"];
                this.columnibsid = base.Columns["ibsid"];
                this.columnrd_ufts = base.Columns["rd_ufts"];
                this.columninvoice_ufts = base.Columns["invoice_ufts"];
                this.columncbillcode = base.Columns["cbillcode"];
                this.columncpivcode = base.Columns["cpivcode"];
                this.columncUpSoType = base.Columns["cUpSoType"];
                this.columncbvcvencode = base.Columns["cbvcvencode"];
                this.columncrdcvencode = base.Columns["crdcvencode"];
                this.columncrdcvenname = base.Columns["crdcvenname"];
                this.columncwhcode = base.Columns["cwhcode"];
                this.columncinvcode = base.Columns["cinvcode"];
                this.columncinvname = base.Columns["cinvname"];
                this.columncitem_class = base.Columns["citem_class"];
                this.columncitemcode = base.Columns["citemcode"];
                this.columncitemname = base.Columns["citemname"];
                this.columncordercode = base.Columns["cordercode"];
                this.columniorderrowno = base.Columns["iorderrowno"];
                this.columncnlostcode = base.Columns["cnlostcode"];
                this.columncfree1 = base.Columns["cfree1"];
                this.columncfree2 = base.Columns["cfree2"];
                this.columncfree3 = base.Columns["cfree3"];
                this.columncfree4 = base.Columns["cfree4"];
                this.columncfree5 = base.Columns["cfree5"];
                this.columncfree6 = base.Columns["cfree6"];
                this.columncfree7 = base.Columns["cfree7"];
                this.columncfree8 = base.Columns["cfree8"];
                this.columncfree9 = base.Columns["cfree9"];
                this.columncfree10 = base.Columns["cfree10"];
                this.columnisvquantity = base.Columns["isvquantity"];
                this.columnisvprice = base.Columns["isvprice"];
                this.columnisvcost = base.Columns["isvcost"];
                this.columnisvaprice = base.Columns["isvaprice"];
                this.columnisvacost = base.Columns["isvacost"];
                this.columnisvexpense = base.Columns["isvexpense"];
                this.columnilostquan = base.Columns["ilostquan"];
                this.columninlostquan = base.Columns["inlostquan"];
                this.columninlostMoney = base.Columns["inlostMoney"];
                this.columnmnlosttax = base.Columns["mnlosttax"];
            }
            
            /// <summary>
            /// Every row this table creates, including rows made during loading, is built here.
            /// That guarantee backs each cast to CalcDetailsRow in this class.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CalcDetailsRow(builder);
            }
            
            /// <summary>
            /// Lets the base class build CalcDetailsRow arrays, for example for Select, so those
            /// results can be cast to CalcDetailsRow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(CalcDetailsRow);
            }
            
            /// <summary>
            /// Untyped RowChanged handlers run inside base.OnRowChanged before the typed event. The
            /// null test skips the event object when no typed handler is attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CalcDetailsRowChanged != null)) {
                    this.CalcDetailsRowChanged(this, new CalcDetailsRowChangeEvent(((CalcDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the value is applied; a handler exception from either event propagates
            /// to the code that made the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CalcDetailsRowChanging != null)) {
                    this.CalcDetailsRowChanging(this, new CalcDetailsRowChangeEvent(((CalcDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after the delete takes effect, with the same row and action the untyped
            /// RowDeleted handlers received.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CalcDetailsRowDeleted != null)) {
                    this.CalcDetailsRowDeleted(this, new CalcDetailsRowChangeEvent(((CalcDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete, so typed handlers can still read current values, after the
            /// untyped RowDeleting handlers.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CalcDetailsRowDeleting != null)) {
                    this.CalcDetailsRowDeleting(this, new CalcDetailsRowChangeEvent(((CalcDetailsRow)(e.Row)), e.Action));
                }
            }
            
        }
        
        public partial class CalcDetailsRow {
            
            /// <summary>
            /// Typed owner table, captured once from this.Table; it stays valid because a row never
            /// changes tables.
            /// </summary>
            private CalcDetailsDataTable tableCalcDetails;
            
            /// <summary>
            /// Internal, so only NewRowFromBuilder creates details rows. The base constructor has
            /// attached the row to its table before the cast runs.
            /// </summary>
            internal CalcDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCalcDetails = ((CalcDetailsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the cell as int. DBNull fails the cast, and the InvalidCastException is
            /// rethrown as StrongTypingException, so check IspsvidNull first where the cell may be
            /// empty.
            /// </summary>
            public int psvid {
                get {
                    try {
                        return ((int)(this[this.tableCalcDetails.psvidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.psvidColumn] = value;
                }
            }
            
            /// <summary>
            /// Same int pattern as psvid. IsirdsidNull and SetirdsidNull below handle the empty
            /// state.
            /// </summary>
            public int irdsid {
                get {
                    try {
                        return ((int)(this[this.tableCalcDetails.irdsidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.irdsidColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter throws StrongTypingException for DBNull like the others. Because this
            /// class has no IsidNull, the test is row.IsNull(table.idColumn).
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCalcDetails.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.idColumn] = value;
                }
            }
            
            /// <summary>
            /// A string accessor with no null pair in this class; test it with
            /// row.IsNull(table.guidsColumn) before reading.
            /// </summary>
            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.guidsColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor with the same DBNull rule; IsibsidNull guards reads.
            /// </summary>
            public int ibsid {
                get {
                    try {
                        return ((int)(this[this.tableCalcDetails.ibsidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.ibsidColumn] = value;
                }
            }
            
            /// <summary>
            /// Returned as string. An empty string is stored as a value and is not reported by
            /// Isrd_uftsNull.
            /// </summary>
            public string rd_ufts {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.rd_uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.rd_uftsColumn] = value;
                }
            }
            
            public string invoice_ufts {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.invoice_uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.invoice_uftsColumn] = value;
                }
            }
            
            public string cbillcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cbillcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cbillcodeColumn] = value;
                }
            }
            
            public string cpivcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cpivcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cpivcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the "cUpSoType" column. The lookup in InitVars matches this mixed-case name
            /// exactly.
            /// </summary>
            public string cUpSoType {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cUpSoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cUpSoTypeColumn] = value;
                }
            }
            
            public string cbvcvencode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cbvcvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cbvcvencodeColumn] = value;
                }
            }
            
            public string crdcvencode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.crdcvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.crdcvencodeColumn] = value;
                }
            }
            
            public string crdcvenname {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.crdcvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.crdcvennameColumn] = value;
                }
            }
            
            public string cwhcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cwhcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cwhcodeColumn] = value;
                }
            }
            
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cinvcodeColumn] = value;
                }
            }
            
            public string cinvname {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cinvnameColumn] = value;
                }
            }
            
            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.citem_classColumn] = value;
                }
            }
            
            public string citemcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.citemcodeColumn] = value;
                }
            }
            
            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.citemnameColumn] = value;
                }
            }
            
            public string cordercode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cordercodeColumn] = value;
                }
            }
            
            /// <summary>
            /// iorderrowno is read as int, unlike cordercode above, which is read as string.
            /// Assigning to it stores a boxed int.
            /// </summary>
            public int iorderrowno {
                get {
                    try {
                        return ((int)(this[this.tableCalcDetails.iorderrownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.iorderrownoColumn] = value;
                }
            }
            
            public string cnlostcode {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cnlostcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cnlostcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// cfree1 is the first of ten string accessors that share the same getter and setter
            /// shape, each bound to its own column field.
            /// </summary>
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree1Column] = value;
                }
            }
            
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree2Column] = value;
                }
            }
            
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree3Column] = value;
                }
            }
            
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree4Column] = value;
                }
            }
            
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree5Column] = value;
                }
            }
            
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree6Column] = value;
                }
            }
            
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree7Column] = value;
                }
            }
            
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree8Column] = value;
                }
            }
            
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree9Column] = value;
                }
            }
            
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableCalcDetails.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.cfree10Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxes as double, so arithmetic with the decimal accessors needs an explicit
            /// conversion. For isvquantity 2.0 and isvprice 3.5m, (decimal)row.isvquantity *
            /// row.isvprice gives 7.0m, while isvquantity * isvprice without a cast does not
            /// compile.
            /// </summary>
            public double isvquantity {
                get {
                    try {
                        return ((double)(this[this.tableCalcDetails.isvquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvquantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes as decimal. The setter stores a boxed decimal, so a value such as 3.5m reads
            /// back exactly.
            /// </summary>
            public decimal isvprice {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.isvpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvpriceColumn] = value;
                }
            }
            
            /// <summary>
            /// isvcost is read as double, although isvprice beside it is decimal. Mixing them needs
            /// a conversion such as (double)row.isvprice.
            /// </summary>
            public double isvcost {
                get {
                    try {
                        return ((double)(this[this.tableCalcDetails.isvcostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvcostColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal, like isvprice; isvacost below is double again.
            /// </summary>
            public decimal isvaprice {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.isvapriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvapriceColumn] = value;
                }
            }
            
            public double isvacost {
                get {
                    try {
                        return ((double)(this[this.tableCalcDetails.isvacostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvacostColumn] = value;
                }
            }
            
            public double isvexpense {
                get {
                    try {
                        return ((double)(this[this.tableCalcDetails.isvexpenseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.isvexpenseColumn] = value;
                }
            }
            
            /// <summary>
            /// ilostquan, inlostquan, inlostMoney and mnlosttax are all read as decimal, so
            /// arithmetic among these four needs no conversion.
            /// </summary>
            public decimal ilostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.ilostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.ilostquanColumn] = value;
                }
            }
            
            public decimal inlostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.inlostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.inlostquanColumn] = value;
                }
            }
            
            public decimal inlostMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.inlostMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.inlostMoneyColumn] = value;
                }
            }
            
            public decimal mnlosttax {
                get {
                    try {
                        return ((decimal)(this[this.tableCalcDetails.mnlosttaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalcDetails.mnlosttaxColumn] = value;
                }
            }
            
            /// <summary>
            /// True when the psvid cell holds DBNull, which is exactly when reading psvid would
            /// throw StrongTypingException.
            /// </summary>
            public bool IspsvidNull() {
                return this.IsNull(this.tableCalcDetails.psvidColumn);
            }
            
            /// <summary>
            /// Stores DBNull.Value through Convert.DBNull. A column that disallows DBNull throws
            /// NoNullAllowedException here.
            /// </summary>
            public void SetpsvidNull() {
                this[this.tableCalcDetails.psvidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsirdsidNull() {
                return this.IsNull(this.tableCalcDetails.irdsidColumn);
            }
            
            /// <summary>
            /// After this call IsirdsidNull returns true and the irdsid getter throws until an int
            /// is assigned again.
            /// </summary>
            public void SetirdsidNull() {
                this[this.tableCalcDetails.irdsidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsibsidNull() {
                return this.IsNull(this.tableCalcDetails.ibsidColumn);
            }
            
            public void SetibsidNull() {
                this[this.tableCalcDetails.ibsidColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isrd_uftsNull() {
                return this.IsNull(this.tableCalcDetails.rd_uftsColumn);
            }
            
            public void Setrd_uftsNull() {
                this[this.tableCalcDetails.rd_uftsColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isinvoice_uftsNull() {
                return this.IsNull(this.tableCalcDetails.invoice_uftsColumn);
            }
            
            public void Setinvoice_uftsNull() {
                this[this.tableCalcDetails.invoice_uftsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscbillcodeNull() {
                return this.IsNull(this.tableCalcDetails.cbillcodeColumn);
            }
            
            public void SetcbillcodeNull() {
                this[this.tableCalcDetails.cbillcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpivcodeNull() {
                return this.IsNull(this.tableCalcDetails.cpivcodeColumn);
            }
            
            public void SetcpivcodeNull() {
                this[this.tableCalcDetails.cpivcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscUpSoTypeNull() {
                return this.IsNull(this.tableCalcDetails.cUpSoTypeColumn);
            }
            
            public void SetcUpSoTypeNull() {
                this[this.tableCalcDetails.cUpSoTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscbvcvencodeNull() {
                return this.IsNull(this.tableCalcDetails.cbvcvencodeColumn);
            }
            
            public void SetcbvcvencodeNull() {
                this[this.tableCalcDetails.cbvcvencodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscrdcvencodeNull() {
                return this.IsNull(this.tableCalcDetails.crdcvencodeColumn);
            }
            
            public void SetcrdcvencodeNull() {
                this[this.tableCalcDetails.crdcvencodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscrdcvennameNull() {
                return this.IsNull(this.tableCalcDetails.crdcvennameColumn);
            }
            
            public void SetcrdcvennameNull() {
                this[this.tableCalcDetails.crdcvennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscwhcodeNull() {
                return this.IsNull(this.tableCalcDetails.cwhcodeColumn);
            }
            
            public void SetcwhcodeNull() {
                this[this.tableCalcDetails.cwhcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableCalcDetails.cinvcodeColumn);
            }
            
            public void SetcinvcodeNull() {
                this[this.tableCalcDetails.cinvcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvnameNull() {
                return this.IsNull(this.tableCalcDetails.cinvnameColumn);
            }
            
            public void SetcinvnameNull() {
                this[this.tableCalcDetails.cinvnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableCalcDetails.citem_classColumn);
            }
            
            public void Setcitem_classNull() {
                this[this.tableCalcDetails.citem_classColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableCalcDetails.citemcodeColumn);
            }
            
            public void SetcitemcodeNull() {
                this[this.tableCalcDetails.citemcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscitemnameNull() {
                return this.IsNull(this.tableCalcDetails.citemnameColumn);
            }
            
            public void SetcitemnameNull() {
                this[this.tableCalcDetails.citemnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscordercodeNull() {
                return this.IsNull(this.tableCalcDetails.cordercodeColumn);
            }
            
            public void SetcordercodeNull() {
                this[this.tableCalcDetails.cordercodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiorderrownoNull() {
                return this.IsNull(this.tableCalcDetails.iorderrownoColumn);
            }
            
            public void SetiorderrownoNull() {
                this[this.tableCalcDetails.iorderrownoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscnlostcodeNull() {
                return this.IsNull(this.tableCalcDetails.cnlostcodeColumn);
            }
            
            public void SetcnlostcodeNull() {
                this[this.tableCalcDetails.cnlostcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes an empty cfree1 cell from one holding an empty string; only DBNull
            /// makes this return true.
            /// </summary>
            public bool Iscfree1Null() {
                return this.IsNull(this.tableCalcDetails.cfree1Column);
            }
            
            public void Setcfree1Null() {
                this[this.tableCalcDetails.cfree1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree2Null() {
                return this.IsNull(this.tableCalcDetails.cfree2Column);
            }
            
            public void Setcfree2Null() {
                this[this.tableCalcDetails.cfree2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree3Null() {
                return this.IsNull(this.tableCalcDetails.cfree3Column);
            }
            
            public void Setcfree3Null() {
                this[this.tableCalcDetails.cfree3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree4Null() {
                return this.IsNull(this.tableCalcDetails.cfree4Column);
            }
            
            public void Setcfree4Null() {
                this[this.tableCalcDetails.cfree4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree5Null() {
                return this.IsNull(this.tableCalcDetails.cfree5Column);
            }
            
            public void Setcfree5Null() {
                this[this.tableCalcDetails.cfree5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree6Null() {
                return this.IsNull(this.tableCalcDetails.cfree6Column);
            }
            
            public void Setcfree6Null() {
                this[this.tableCalcDetails.cfree6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree7Null() {
                return this.IsNull(this.tableCalcDetails.cfree7Column);
            }
            
            public void Setcfree7Null() {
                this[this.tableCalcDetails.cfree7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree8Null() {
                return this.IsNull(this.tableCalcDetails.cfree8Column);
            }
            
            public void Setcfree8Null() {
                this[this.tableCalcDetails.cfree8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree9Null() {
                return this.IsNull(this.tableCalcDetails.cfree9Column);
            }
            
            public void Setcfree9Null() {
                this[this.tableCalcDetails.cfree9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree10Null() {
                return this.IsNull(this.tableCalcDetails.cfree10Column);
            }
            
            public void Setcfree10Null() {
                this[this.tableCalcDetails.cfree10Column] = global::System.Convert.DBNull;
            }
            
            public bool IsisvquantityNull() {
                return this.IsNull(this.tableCalcDetails.isvquantityColumn);
            }
            
            /// <summary>
            /// After this call IsisvquantityNull is true. Writing row.isvquantity = 0 afterwards
            /// makes it false, because zero is a value and not DBNull.
            /// </summary>
            public void SetisvquantityNull() {
                this[this.tableCalcDetails.isvquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Worked example: after SetisvpriceNull this returns true and row.isvprice throws.
            /// After row.isvprice = 3.5m it returns false and the getter returns 3.5m.
            /// </summary>
            public bool IsisvpriceNull() {
                return this.IsNull(this.tableCalcDetails.isvpriceColumn);
            }
            
            public void SetisvpriceNull() {
                this[this.tableCalcDetails.isvpriceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisvcostNull() {
                return this.IsNull(this.tableCalcDetails.isvcostColumn);
            }
            
            public void SetisvcostNull() {
                this[this.tableCalcDetails.isvcostColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisvapriceNull() {
                return this.IsNull(this.tableCalcDetails.isvapriceColumn);
            }
            
            public void SetisvapriceNull() {
                this[this.tableCalcDetails.isvapriceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisvacostNull() {
                return this.IsNull(this.tableCalcDetails.isvacostColumn);
            }
            
            public void SetisvacostNull() {
                this[this.tableCalcDetails.isvacostColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisvexpenseNull() {
                return this.IsNull(this.tableCalcDetails.isvexpenseColumn);
            }
            
            public void SetisvexpenseNull() {
                this[this.tableCalcDetails.isvexpenseColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsilostquanNull() {
                return this.IsNull(this.tableCalcDetails.ilostquanColumn);
            }
            
            public void SetilostquanNull() {
                this[this.tableCalcDetails.ilostquanColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsinlostquanNull() {
                return this.IsNull(this.tableCalcDetails.inlostquanColumn);
            }
            
            public void SetinlostquanNull() {
                this[this.tableCalcDetails.inlostquanColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsinlostMoneyNull() {
                return this.IsNull(this.tableCalcDetails.inlostMoneyColumn);
            }
            
            public void SetinlostMoneyNull() {
                this[this.tableCalcDetails.inlostMoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Last of the null tests; like the others, it only inspects the cell and never throws
            /// for DBNull.
            /// </summary>
            public bool IsmnlosttaxNull() {
                return this.IsNull(this.tableCalcDetails.mnlosttaxColumn);
            }
            
            /// <summary>
            /// Empties mnlosttax with DBNull.Value. A column that disallows DBNull rejects the
            /// assignment with NoNullAllowedException.
            /// </summary>
            public void SetmnlosttaxNull() {
                this[this.tableCalcDetails.mnlosttaxColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Event argument for the typed details events. It holds the CalcDetailsRow and the
        /// DataRowAction, both fixed at construction and read-only afterwards.
        /// </summary>
        public class CalcDetailsRowChangeEvent : global::System.EventArgs {
            
            private CalcDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Takes the row already cast by the OnRow overrides and the action exactly as the base
            /// table reported it.
            /// </summary>
            public CalcDetailsRowChangeEvent(CalcDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CalcDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Tells handlers whether the details row was added, changed, deleted, committed or
            /// rolled back.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Handler signature for the four typed details events. The sender is the
        /// CalcDetailsDataTable that raised the event.
        /// </summary>
        public delegate void CalcDetailsRowChangeEventHandler(object sender, CalcDetailsRowChangeEvent e);
        
    }
}
