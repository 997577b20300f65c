/*
 * Adds strongly typed access to two row types of the MOrderDs DataSet. For mom_orderRow it adds a
 * DBNull test and a DBNull setter for ModifyTime, plus three navigators that return related child
 * rows by relation name. For mom_orderdetailRow it defines the whole row class. The constructor
 * caches the owning typed table, and each property reads or writes its cell through that table's
 * column objects and the base DataRow indexer. Reads cast the boxed cell value to the property
 * type. Most getters turn a failed cast into a StrongTypingException that names the table and
 * column.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class mom_orderRow : global::System.Data.DataRow {

            /// <summary>
            /// Answers through DataRow.IsNull on the ModifyTime column object held by the cached
            /// typed table, so a cell holding DBNull gives true. Callers can test this before doing
            /// a typed read of ModifyTime, because a direct cast of DBNull fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                // IsNull reads the default row version: Proposed while an edit is open, otherwise
                // Current. It therefore reflects an uncommitted SetModifyTimeNull made inside
                // BeginEdit.
                return this.IsNull(this.tablemom_order.ModifyTimeColumn);
            }
            
            /// <summary>
            /// Clears ModifyTime by storing DBNull, not by removing anything. Because it writes
            /// through the DataRow indexer, column validation and change events run. An attached
            /// row that was Unchanged becomes Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                // Convert.DBNull is the same object as DBNull.Value. If the column's AllowDBNull
                // is false, the indexer rejects it with NoNullAllowedException.
                this[this.tablemom_order.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the remorder rows that belong to this order by following the relation named
            /// "FK_mom_order_mom_remorder" on the owning table. If that relation is missing it
            /// returns an empty array instead of throwing, so callers can loop over the result
            /// without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRow[] Getmom_remorderRows() {
                // The string indexer of DataRelationCollection returns null for an unknown name
                // rather than throwing. This test turns that null into a zero-length array.
                if ((this.Table.ChildRelations["FK_mom_order_mom_remorder"] == null)) {
                    // A fresh zero-length array is returned on each call. Callers may keep it, and
                    // a later call does not alias it.
                    return new mom_remorderRow[0];
                }
                else {
                    // GetChildRows finds the child rows whose key values match this row's parent
                    // key. The array cast succeeds only if the returned array really has
                    // mom_remorderRow elements; otherwise it throws InvalidCastException.
                    return ((mom_remorderRow[])(base.GetChildRows(this.Table.ChildRelations["FK_mom_order_mom_remorder"])));
                }
            }
            
            /// <summary>
            /// Same pattern as the remorder lookup, but it follows "FK_mom_order_mom_morder" and
            /// yields morder rows. If the relation is missing, the result is an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRow[] Getmom_morderRows() {
                // A null result here means the DataSet has no relation by that name.
                if ((this.Table.ChildRelations["FK_mom_order_mom_morder"] == null)) {
                    return new mom_morderRow[0];
                }
                else {
                    // The cast to mom_morderRow[] relies on the child table producing arrays of
                    // that element type.
                    return ((mom_morderRow[])(base.GetChildRows(this.Table.ChildRelations["FK_mom_order_mom_morder"])));
                }
            }
            
            /// <summary>
            /// Navigates to the detail rows of this order. The relation key
            /// "mom_order_mom_orderdetail" has no FK_ prefix, unlike the two lookups above, so a
            /// rename must keep this literal and the relation's actual name in step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow[] Getmom_orderdetailRows() {
                // An absent relation gives an empty mom_orderdetailRow array, so an order with no
                // such relation looks the same as an order with no details.
                if ((this.Table.ChildRelations["mom_order_mom_orderdetail"] == null)) {
                    return new mom_orderdetailRow[0];
                }
                else {
                    // Each returned element is a mom_orderdetailRow defined below, so callers can
                    // read typed detail properties straight away.
                    return ((mom_orderdetailRow[])(base.GetChildRows(this.Table.ChildRelations["mom_order_mom_orderdetail"])));
                }
            }
        }
    
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_orderdetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached reference to the owning table, narrowed to the typed table class so every
            /// accessor can reach its column object, such as QtyColumn, without casting Table
            /// again. It is assigned once in the constructor.
            /// </summary>
            private mom_orderdetailDataTable tablemom_orderdetail;
            
            /// <summary>
            /// The constructor is internal, so code outside this assembly cannot call it directly.
            /// The DataRowBuilder comes from DataTable's row-creation path, such as NewRow, which
            /// ties the row to its table before any cell is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderdetailRow(global::System.Data.DataRowBuilder rb) : 
            base(rb) {
                // If the builder's table is not a mom_orderdetailDataTable, this cast throws
                // InvalidCastException and the row is never built.
                this.tablemom_orderdetail = ((mom_orderdetailDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter has no try/catch, unlike most properties below. A DBNull cell therefore
            /// surfaces as a plain InvalidCastException, not a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    // Unboxing needs a boxed Int32. A value of any other boxed type, such as
                    // Int64, also fails the cast.
                    return ((int)(this[this.tablemom_orderdetail.MoDIdColumn]));
                }
                set {
                    // The int is boxed and written through the indexer. The column's own
                    // constraints, such as uniqueness if it is a key, are checked on assignment.
                    this[this.tablemom_orderdetail.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Like MoDId, this property reads with no DBNull handling, so callers should treat the
            /// cell as required. DataRow.IsNull on the column can be checked first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    // Reads the default version: the proposed value during an open edit, otherwise
                    // the current value.
                    return ((int)(this[this.tablemom_orderdetail.MoIdColumn]));
                }
                set {
                    // If a relation uses this column as a foreign key, writing it can move the row
                    // under a different parent. Constraint checks may then throw.
                    this[this.tablemom_orderdetail.MoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// The third property without a try/catch. A DBNull cell throws InvalidCastException
            /// directly from the unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    // For example, if a row holds 3, this returns 3. If the cell holds DBNull, the
                    // cast fails before any value is returned.
                    return ((int)(this[this.tablemom_orderdetail.SortSeqColumn]));
                }
                set {
                    // Stores the boxed int. An attached Unchanged row becomes Modified after this
                    // assignment.
                    this[this.tablemom_orderdetail.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable byte column. The getter wraps the unboxing cast so that any
            /// InvalidCastException becomes a StrongTypingException and keeps the original as the
            /// inner exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoClass {
                get {
                    try {
                        // Unboxing to byte works only on a boxed Byte. A boxed Int32 holding 1
                        // fails the same way DBNull does and gets the same DBNull message.
                        return ((byte)(this[this.tablemom_orderdetail.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message text names table mom_orderdetail and column MoClass and
                        // reports the value as DBNull. Passing e keeps the cast failure available
                        // as InnerException.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing a byte never produces DBNull. To clear the cell, assign DBNull.Value
                    // through the base indexer instead.
                    this[this.tablemom_orderdetail.MoClassColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column that follows the guarded pattern: the cast sits in a try, and a
            /// failure is rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoTypeId {
                get {
                    try {
                        // Succeeds only for a boxed Int32 in the default row version.
                        return ((int)(this[this.tablemom_orderdetail.MoTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrown with the column name MoTypeId so callers can tell which cell
                        // was empty.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoTypeId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MoTypeIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal quantity. The unboxing cast needs a boxed Decimal, so DBNull or a boxed
            /// double both end in the StrongTypingException below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        // For example, a cell holding 12.5m returns 12.5m. A cell holding DBNull
                        // throws instead of returning zero.
                        return ((decimal)(this[this.tablemom_orderdetail.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The wrapper adds the table and column names; the inner exception keeps
                        // the actual cast failure.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning the decimal raises the table's column-changing events before the
                    // value is stored.
                    this[this.tablemom_orderdetail.QtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Same guarded decimal read as Qty, against the MrpQty column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        // No default is returned for an empty cell. Code summing this field over
                        // many rows must check DataRow.IsNull first, or one empty cell aborts the
                        // whole loop.
                        return ((decimal)(this[this.tablemom_orderdetail.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The exception names MrpQty, which makes it possible to tell which of the
                        // several decimal columns was empty.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MrpQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. A reference cast of DBNull to string throws InvalidCastException,
            /// which is why even string properties can throw here instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        // An empty string stored in the cell is returned as is. Only DBNull, or a
                        // non-string value, takes the catch path.
                        return ((string)(this[this.tablemom_orderdetail.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The StrongTypingException keeps the cast failure as its inner exception.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal read guarded like Qty. Reading this together with ChangeRate means two
            /// separate casts, and each one can fail alone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        // Requires a boxed Decimal in the default version of the row.
                        return ((decimal)(this[this.tablemom_orderdetail.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The exception names AuxQty, so a caller can tell it apart from the Qty
                        // failure.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Another guarded decimal read. A DBNull here throws rather than being treated as a
            /// zero rate, so any calculation using it must check for null first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        // For example, a boxed 2m returns 2m. A boxed double 2.0 does not unbox to
                        // decimal and fails.
                        return ((decimal)(this[this.tablemom_orderdetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names ChangeRate; the cause stays in InnerException.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read; an empty cell throws StrongTypingException rather than yielding
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        // Reference cast: it succeeds for any string, including "", and fails for
                        // DBNull.
                        return ((string)(this[this.tablemom_orderdetail.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The exception names MoLotCode.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MoLotCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read with the same DBNull-to-StrongTypingException mapping as the
            /// other string properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        // Returns the value from the default row version. During an open edit that
                        // is the proposed value.
                        return ((string)(this[this.tablemom_orderdetail.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.WhCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read of MDeptCode. A missing value throws rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        // Fails only when the stored object is not a string, which in practice
                        // means DBNull.
                        return ((string)(this[this.tablemom_orderdetail.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MDeptCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte column read by exact unboxing. Only a boxed Byte succeeds; every failure is
            /// reported as a DBNull StrongTypingException naming SoType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        // The cast yields the byte as stored, for example 0, with no mapping to
                        // named values.
                        return ((byte)(this[this.tablemom_orderdetail.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SoTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// SoDId is typed as string here even though the other *Id properties are int. Values
            /// stored in it must be strings, or reads will fail the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoDId {
                get {
                    try {
                        // If an int were stored in this column, the reference cast to string would
                        // fail and be reported as DBNull.
                        return ((string)(this[this.tablemom_orderdetail.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read of SoCode, following the same exception mapping as the other
            /// string properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        // A non-empty or empty string returns normally; DBNull takes the catch
                        // path.
                        return ((string)(this[this.tablemom_orderdetail.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int sequence column. Unlike SortSeq it is guarded, so an empty cell gives
            /// StrongTypingException rather than a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        // Requires a boxed Int32.
                        return ((int)(this[this.tablemom_orderdetail.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SoSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded decimal read. Because an empty cell throws, a caller comparing DeclaredQty
            /// with Qty should check both cells for DBNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        // For example, declared 4m against a Qty of 10m returns 4m. No defaulting
                        // happens if the cell is DBNull.
                        return ((decimal)(this[this.tablemom_orderdetail.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.DeclaredQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal read with the same guard. An empty cell is not read as zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        // Unboxes the stored decimal from the default version of the row.
                        return ((decimal)(this[this.tablemom_orderdetail.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.QualifiedInQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte status column. Reads succeed only on a boxed Byte; anything else, including
            /// DBNull, becomes StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        // Returns the raw byte. This class gives the values no meaning.
                        return ((byte)(this[this.tablemom_orderdetail.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing goes through the indexer, so any handler on the table's
                    // ColumnChanging event sees the new status before it is stored.
                    this[this.tablemom_orderdetail.StatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Separate byte column read the same way as Status. Reading one never touches the
            /// other's cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        // Unboxing to byte; a failure is reported as DBNull for OrgStatus.
                        return ((byte)(this[this.tablemom_orderdetail.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrgStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int reference column read through the guarded int pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        // Returns the stored id. Nothing here checks that any row with that id
                        // exists.
                        return ((int)(this[this.tablemom_orderdetail.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.BomIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded int read of RoutingId; an empty cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingId {
                get {
                    try {
                        // Needs a boxed Int32 from the default version.
                        return ((int)(this[this.tablemom_orderdetail.RoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.RoutingIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded int read, same shape as BomId but against the CustBomId column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustBomId {
                get {
                    try {
                        // DBNull throws instead of yielding 0, so 0 and empty stay distinguishable
                        // only through DataRow.IsNull.
                        return ((int)(this[this.tablemom_orderdetail.CustBomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CustBomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CustBomIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded int read of DemandId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    try {
                        // Unboxing cast; a failure is rethrown below with the column name.
                        return ((int)(this[this.tablemom_orderdetail.DemandIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“DemandId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.DemandIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read with the DBNull mapping.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        // Returns the string as stored, with no trimming or normalisation.
                        return ((string)(this[this.tablemom_orderdetail.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.PlanCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded int read of PartId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        // Requires a boxed Int32; a DBNull or other boxed type fails into the
                        // catch.
                        return ((int)(this[this.tablemom_orderdetail.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.PartIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read through the shared guarded pattern. An empty cell raises
            /// StrongTypingException naming InvCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        // Reference cast; "" is returned as is.
                        return ((string)(this[this.tablemom_orderdetail.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The first of ten string columns, Free1 to Free10. All ten read and write
            /// identically, differing only in the column object used, so a change to one accessor
            /// usually belongs in all ten.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        // A DBNull in Free1 throws, so code that copies these ten columns should
                        // test each cell before reading it.
                        return ((string)(this[this.tablemom_orderdetail.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free1Column] = value;
                }
            }
            
            /// <summary>
            /// Same guarded string read as Free1, against Free2Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        // Returns the stored string from the default version.
                        return ((string)(this[this.tablemom_orderdetail.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free2Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free3Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        // Cast fails for DBNull; the catch adds the column name Free3.
                        return ((string)(this[this.tablemom_orderdetail.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free3Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free4Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free4Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free5Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free5Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free6Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free6Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free7Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free7Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free8Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free8Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Free9Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free9Column] = value;
                }
            }
            
            /// <summary>
            /// Last of the Free string columns, read the same way as Free1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        // DBNull here throws StrongTypingException naming Free10.
                        return ((string)(this[this.tablemom_orderdetail.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Free10Column] = value;
                }
            }
            
            /// <summary>
            /// Bool flag read by unboxing. A DBNull cell throws instead of reading as false, so an
            /// unset flag and false differ only through DataRow.IsNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SfcFlag {
                get {
                    try {
                        // Only a boxed Boolean unboxes. A boxed 0 or 1 integer also fails and is
                        // reported as DBNull.
                        return ((bool)(this[this.tablemom_orderdetail.SfcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SfcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // Stores a boxed bool. To make the flag unset again, assign DBNull.Value
                    // through the base indexer.
                    this[this.tablemom_orderdetail.SfcFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool flag with the same semantics as SfcFlag: there is no false default for an empty
            /// cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CrpFlag {
                get {
                    try {
                        // Unboxing to bool; a failure goes to the catch.
                        return ((bool)(this[this.tablemom_orderdetail.CrpFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CrpFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CrpFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Third bool flag, read the same way; an empty cell throws StrongTypingException
            /// naming QcFlag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        // Succeeds only for a boxed Boolean.
                        return ((bool)(this[this.tablemom_orderdetail.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.QcFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable date column read by unboxing DateTime. An empty date throws rather than
            /// returning DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsDate {
                get {
                    try {
                        // The DateTime is returned with whatever Kind it was stored with. No
                        // time-zone conversion happens here.
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Stores the DateTime as given, including its time part.
                    this[this.tablemom_orderdetail.RelsDateColumn] = value;
                }
            }
            
            /// <summary>
            /// String read of RelsUser through the guarded pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        // Returns the stored string; DBNull goes to the catch below.
                        return ((string)(this[this.tablemom_orderdetail.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.RelsUserColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded DateTime read. When the cell is empty it throws, so callers must test for
            /// DBNull before reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseDate {
                get {
                    try {
                        // Requires a boxed DateTime in the default row version.
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.CloseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CloseDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded DateTime read of OrgClsDate, independent of CloseDate. Setting one does not
            /// change the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrgClsDate {
                get {
                    try {
                        // Unboxing to DateTime; DBNull ends in StrongTypingException naming
                        // OrgClsDate.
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
            /// Define22 through Define37 have mixed types: string, double, int and DateTime. The
            /// property type must match the column's DataType, or every read fails the unboxing
            /// cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        // String cast; a non-string or DBNull cell is reported as DBNull for
                        // Define22.
                        return ((string)(this[this.tablemom_orderdetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read against Define23Column.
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
            /// Guarded string read against Define24Column.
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
            /// Guarded string read against Define25Column.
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
            /// Double column, not decimal like the quantity fields. Unboxing needs a boxed Double,
            /// so a stored decimal fails here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        // For example, a boxed 1.5 returns 1.5. A boxed 1.5m decimal fails the
                        // cast and is reported as DBNull.
                        return ((double)(this[this.tablemom_orderdetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Second double column, read the same way as Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        // Requires a boxed Double.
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
            /// Guarded string read against Define28Column.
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
            /// Guarded string read against Define29Column.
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
            
            /// <summary>
            /// Guarded string read against Define30Column.
            /// </summary>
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
            /// Guarded string read against Define31Column.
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
            
            /// <summary>
            /// Guarded string read against Define32Column.
            /// </summary>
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
            /// Guarded string read against Define33Column.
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
            /// Int column among the Define fields. A boxed Int32 is required, and DBNull raises
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        // Unboxing cast; other boxed numeric types fail as well.
                        return ((int)(this[this.tablemom_orderdetail.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Int column read like Define34, against Define35Column.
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
            /// DateTime column among the Define fields, read by unboxing with the same DBNull
            /// mapping as RelsDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        // Returns the stored DateTime with its original Kind.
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
            
            /// <summary>
            /// Second DateTime Define column, read the same way as Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        // Requires a boxed DateTime; DBNull throws StrongTypingException naming
                        // Define37.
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
            /// Guarded int read of LeadTime. An empty cell throws rather than counting as zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LeadTime {
                get {
                    try {
                        // For example, a boxed 5 returns 5. Nothing here interprets the unit.
                        return ((int)(this[this.tablemom_orderdetail.LeadTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“LeadTime”的值为 DBNull。", e);
                    }
                }
                set {
                    // Stores the boxed int through the indexer, which marks an attached Unchanged
                    // row as Modified.
                    this[this.tablemom_orderdetail.LeadTimeColumn] = value;
                }
            }

        }
    }
}
#pragma warning restore 1591
