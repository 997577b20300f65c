#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class mom_orderRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The debugger attribute makes the debugger step over this accessor when only user
            /// code is debugged, and the same holds for every member marked with it below. Define9
            /// reads and writes the Define9 column of the mom_order table held in the
            /// tablemom_order field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        // The cast unboxes the stored object and returns a stored string as is,
                        // with no trimming or conversion; a column holding DBNull.Value cannot be
                        // cast to string, so the cast throws InvalidCastException and control
                        // lands in the catch below.
                        return ((string)(this[this.tablemom_order.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows as StrongTypingException and keeps the original exception as
                        // the inner one; the message says that the value of column Define9 in
                        // table mom_order is DBNull. Any InvalidCastException from the cast is
                        // rethrown this way.
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing through the indexer stores the value in the row's current version;
                    // on a row whose state is Unchanged this makes it Modified, and the table
                    // raises its column-changing and column-changed events. Because this property
                    // only accepts a string, clearing the column goes through SetDefine9Null
                    // instead.
                    this[this.tablemom_order.Define9Column] = value;
                }
            }
            
            /// <summary>
            /// Define10 follows the same read and write pattern as Define9 on its own column;
            /// reading it on a row where Define10 holds DBNull throws StrongTypingException unless
            /// IsDefine10Null is checked first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define10Column] = value;
                }
            }
            
            /// <summary>
            /// Define11 to Define14 share the string pattern. A new row starts with each column's
            /// default value, which is DBNull unless the column sets another default, so reading
            /// one of these before any assignment can throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define14Column] = value;
                }
            }
            
            /// <summary>
            /// Define15 is typed int rather than string: the getter unboxes a boxed Int32 and the
            /// setter boxes the int back. Unboxing requires the stored object to be exactly an
            /// Int32; for example, a boxed Int16 holding 7 would fail the cast just as DBNull does.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tablemom_order.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define15Column] = value;
                }
            }
            
            /// <summary>
            /// Define16 holds a double, and the cast succeeds only for a boxed Double, so a stored
            /// 2.5 comes back as 2.5 while DBNull raises StrongTypingException. Use IsDefine16Null
            /// first on rows where the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tablemom_order.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define16Column] = value;
                }
            }
            
            /// <summary>
            /// VTid is an int column of mom_order with the same DBNull behaviour; IsVTidNull and
            /// SetVTidNull further down are its companions.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablemom_order.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_order.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when CreateDate holds DBNull. DataRow.IsNull is given the column object
            /// itself, so no lookup by column name takes place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tablemom_order.CreateDateColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is the same object as DBNull.Value, so afterwards
            /// IsCreateDateNull returns true and a typed read of the column fails until a real
            /// value is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tablemom_order.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The create and modify user and date columns and UpdCount each have the same
            /// test-and-clear pair. Through the typed members, these pairs are the way to store
            /// DBNull in a column whose property takes a non-nullable value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tablemom_order.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tablemom_order.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tablemom_order.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tablemom_order.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tablemom_order.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tablemom_order.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tablemom_order.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tablemom_order.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define1 through Define16 each have an Is and Set pair below, matching their typed
            /// properties, and each pair touches only its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tablemom_order.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tablemom_order.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tablemom_order.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tablemom_order.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tablemom_order.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tablemom_order.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tablemom_order.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tablemom_order.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tablemom_order.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tablemom_order.Define5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tablemom_order.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tablemom_order.Define6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tablemom_order.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tablemom_order.Define7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tablemom_order.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tablemom_order.Define8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Define9 pair mirrors the Define9 property above: check IsDefine9Null before
            /// reading Define9 to avoid StrongTypingException, and call SetDefine9Null rather than
            /// assigning through the property to clear it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tablemom_order.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tablemom_order.Define9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tablemom_order.Define10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tablemom_order.Define10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tablemom_order.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tablemom_order.Define11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tablemom_order.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tablemom_order.Define12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tablemom_order.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tablemom_order.Define13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tablemom_order.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tablemom_order.Define14Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For the int column Define15, this test separates a stored 0, which gives false, from
            /// DBNull, which gives true; the typed getter cannot make that distinction because it
            /// throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tablemom_order.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tablemom_order.Define15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tablemom_order.Define16Column);
            }
            
            /// <summary>
            /// After this call, reading Define16 throws StrongTypingException until a double is
            /// assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tablemom_order.Define16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// After SetVTidNull, reading VTid throws StrongTypingException until a new int is
            /// written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablemom_order.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablemom_order.VTidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the sfc_workhrnote rows related to this order through the relation named
            /// mom_ordersfc_workhrnote on this row's table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow[] Getsfc_workhrnoteRows() {
                // Looking up a relation by a name that the collection does not contain returns
                // null rather than throwing, so a data set without this relation gives an empty
                // array instead of an error.
                if ((this.Table.ChildRelations["mom_ordersfc_workhrnote"] == null)) {
                    // A zero-length array, rather than null, lets callers loop over the result
                    // without a null check.
                    return new sfc_workhrnoteRow[0];
                }
                else {
                    // GetChildRows follows the relation from this row's parent key to the child
                    // rows with matching key values, so a child whose key differs from this
                    // order's is not returned. The cast to sfc_workhrnoteRow[] succeeds only if
                    // the array returned is of that row type, otherwise it throws
                    // InvalidCastException. The relation is looked up twice, once for the test and
                    // once here.
                    return ((sfc_workhrnoteRow[])(base.GetChildRows(this.Table.ChildRelations["mom_ordersfc_workhrnote"])));
                }
            }
            
            /// <summary>
            /// Follows the same pattern for sfc_morouting rows through mom_ordersfc_morouting; for
            /// example, an order with three matching rows yields an array of length three, and one
            /// with none yields an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow[] Getsfc_moroutingRows() {
                if ((this.Table.ChildRelations["mom_ordersfc_morouting"] == null)) {
                    return new sfc_moroutingRow[0];
                }
                else {
                    return ((sfc_moroutingRow[])(base.GetChildRows(this.Table.ChildRelations["mom_ordersfc_morouting"])));
                }
            }
            
            /// <summary>
            /// Finds sfc_optransform rows through mom_ordersfc_optransform. Each call builds a new
            /// array, so changing the array leaves the table alone, but its elements are the
            /// table's own row objects and writes to them change the data.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_optransformRow[] Getsfc_optransformRows() {
                if ((this.Table.ChildRelations["mom_ordersfc_optransform"] == null)) {
                    return new sfc_optransformRow[0];
                }
                else {
                    return ((sfc_optransformRow[])(base.GetChildRows(this.Table.ChildRelations["mom_ordersfc_optransform"])));
                }
            }
            
            /// <summary>
            /// Links an order to its mom_orderdetail rows; each element is a mom_orderdetailRow
            /// with the accessors defined below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow[] Getmom_orderdetailRows() {
                if ((this.Table.ChildRelations["mom_ordermom_orderdetail"] == null)) {
                    return new mom_orderdetailRow[0];
                }
                else {
                    // Child rows are matched by key values when the call runs, so a detail row
                    // added to the table after this call only appears on the next call.
                    return ((mom_orderdetailRow[])(base.GetChildRows(this.Table.ChildRelations["mom_ordermom_orderdetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_orderdetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the row's own table, already cast to the typed table, so each accessor below
            /// reaches its column objects without recasting Table.
            /// </summary>
            private mom_orderdetailDataTable tablemom_orderdetail;
            
            /// <summary>
            /// Being internal, this constructor can only be called from within this assembly; the
            /// DataRowBuilder comes from the table as it creates a row, and base(rb) binds the row
            /// to that table before the body runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderdetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts this.Table once; if the row belongs to a table of another type, the cast
                // throws InvalidCastException and no row is created.
                this.tablemom_orderdetail = ((mom_orderdetailDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the nullable columns, MoDId has no try and catch, so a failed cast here
            /// surfaces as a plain InvalidCastException rather than StrongTypingException; MoId and
            /// SortSeq below behave the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_orderdetail.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_orderdetail.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    return ((int)(this[this.tablemom_orderdetail.MoIdColumn]));
                }
                set {
                    this[this.tablemom_orderdetail.MoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Like MoDId and MoId, this getter lets any cast failure escape without being rethrown
            /// as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablemom_orderdetail.SortSeqColumn]));
                }
                set {
                    this[this.tablemom_orderdetail.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// MoClass is a byte, so values run from 0 to 255; the setter only accepts a byte, so a
            /// caller holding an int such as 256 must cast it first, and in unchecked code that
            /// cast wraps to 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoClass {
                get {
                    try {
                        // The unboxing cast needs a boxed Byte exactly; a boxed Int32 holding 1
                        // would fail here even though the value fits in a byte.
                        return ((byte)(this[this.tablemom_orderdetail.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // This is the same rethrow as in mom_orderRow, but the message names table
                        // mom_orderdetail, so the table and column in a caught exception's message
                        // point to the accessor that failed.
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoTypeId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.MoTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoTypeId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MoTypeIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Qty is a decimal, and the cast keeps decimal's exact base-10 value, so a stored 0.1
            /// comes back as exactly 0.1, which a double could not represent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetail.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.QtyColumn] = value;
                }
            }
            
            /// <summary>
            /// MrpQty, AuxQty, DeclaredQty and QualifiedInQty follow the same decimal pattern; each
            /// throws StrongTypingException on DBNull, so code summing them across detail rows must
            /// first rule out DBNull, for example with DataRow.IsNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetail.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MrpQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxUnitCode is a string column of the detail table; reading it when it holds DBNull
            /// throws StrongTypingException naming table mom_orderdetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetail.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// ChangeRate is held as a decimal; nothing in this accessor ties it to Qty or AuxQty,
            /// so any relation between them must be kept by the code that writes them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// MoLotCode, WhCode and MDeptCode are plain string columns with the same DBNull
            /// behaviour as AuxUnitCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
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
            /// SoType is a byte like MoClass, and reading it requires the stored object to be a
            /// boxed Byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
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
            /// SoDId, SoCode and SoSeq are separate columns of the detail row; each is read and
            /// written on its own, and setting one does not update the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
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
            /// Writes take a decimal, so a caller holding a double must convert it first, for
            /// example (decimal)2.5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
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
            /// Status and OrgStatus are separate byte columns; nothing here copies one into the
            /// other, so writing Status leaves OrgStatus unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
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
            /// BomId, RoutingId, CustBomId, DemandId and PartId are int columns; on DBNull each
            /// getter throws StrongTypingException naming its own column, so the message shows
            /// which one was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingId {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustBomId {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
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
            /// Free1 through Free10 are ten string columns with matching accessors, and each must
            /// be tested for DBNull on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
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
            /// SfcFlag is a bool column; its getter needs a boxed Boolean, so DBNull is not read as
            /// false here and the getter throws instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SfcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_orderdetail.SfcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SfcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning true or false stores a boxed Boolean; this property offers no way
                    // to put the column back to DBNull.
                    this[this.tablemom_orderdetail.SfcFlagColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
