/*
 * Wraps untyped ADO.NET rows in strongly typed classes for an order header row and its detail
 * rows, nested in the RemOrderDs DataSet. Each typed accessor gets its DataColumn from a table
 * reference kept by the row and reads or writes the row's column indexer. Most detail getters turn
 * the InvalidCastException caused by a DBNull value into a StrongTypingException. A header row
 * finds its detail rows through the child relation named OrderOrderDetail on its table. Both row
 * classes also implement IDataRow with explicit members that forward to the inherited DataRow API,
 * so code holding only the interface can read, edit and commit rows.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///表示一个强类型的 DataSet。
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RemOrderDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        

        /// <summary>
        ///表示一个DataRow中一组（类型化）值的强类型的 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderRow : global::System.Data.DataRow, IOrderRow, IDataRow
        {
            
            /// <summary>
            /// Table the header row belongs to, typed as OrderDataTable. Every Is...Null and
            /// Set...Null method below gets its DataColumn from this field, so it must refer to the
            /// table that holds this row before any of them run. If it is null the lookup fails
            /// with a NullReferenceException. If it is another table's column, the DataRow indexer
            /// throws ArgumentException.
            /// </summary>
            private OrderDataTable tableOrder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                // Returns true when Define16 holds DBNull in the row's current version.
                // DataRow.IsNull takes the column object directly, so no lookup by name happens.
                // Testing first lets a caller branch on a null field instead of catching an
                // exception from a typed read.
                return this.IsNull(this.tableOrder.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                // Stores Convert.DBNull, which is DBNull.Value, rather than a C# null, because
                // DataRow represents absent values with DBNull. If the column disallows nulls, the
                // indexer throws NoNullAllowedException.
                this[this.tableOrder.Define16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                // Same null test for VTid. Only the current version is checked, so a value nulled
                // but not yet accepted already counts as null here.
                return this.IsNull(this.tableOrder.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                // Clears VTid through the same indexer path, so the table's column-change events
                // fire and an Unchanged row becomes Modified.
                this[this.tableOrder.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                // Null test for CreateTime against the current version of the row.
                return this.IsNull(this.tableOrder.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                // Nulls CreateTime. A later AcceptChanges makes the null the committed value,
                // while RejectChanges brings back the earlier one.
                this[this.tableOrder.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                // Null test for ModifyTime, done the same way as for the other header columns.
                return this.IsNull(this.tableOrder.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                // Nulls ModifyTime. As with the other setters, this counts as an edit for change
                // tracking.
                this[this.tableOrder.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsRow[] GetRemOrderDetailsRows() {
                // Looks up the relation by name in the parent table's ChildRelations. The string
                // indexer of DataRelationCollection returns null rather than throwing when no
                // relation has that name, which is the case this branch catches.
                if ((this.Table.ChildRelations["OrderOrderDetail"] == null)) {
                    // An empty array instead of null lets callers loop over the result without a
                    // null check. For example, a table with no OrderOrderDetail relation yields a
                    // length-0 array.
                    return new RemOrderDetailsRow[0];
                }
                else {
                    // Repeats the name lookup, then asks DataRow.GetChildRows for the rows that
                    // the relation links to this row in the default version. The cast to
                    // RemOrderDetailsRow[] is an array reference conversion. It succeeds only when
                    // the returned array's runtime type is RemOrderDetailsRow[] or more derived; a
                    // plain DataRow[] would throw InvalidCastException.
                    return ((RemOrderDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderDetail"])));
                }
            }
            /// <summary>
            /// Explicit interface members from here to the end of the class forward each IDataRow
            /// member to the inherited DataRow member of the same name. They can be reached only
            /// through an IDataRow reference and add no behavior of their own.
            /// </summary>
            global::System.Data.DataRowState IDataRow.RowState {
                get {
                    // Reports the state the DataRow tracks: Added, Modified, Deleted, Unchanged or
                    // Detached.
                    return RowState;
                }
            }
            global::System.Data.DataTable IDataRow.Table {
                get {
                    // Gives the DataTable the row was created for. A row that was never added
                    // still reports that table.
                    return Table;
                }
            }
            object[] IDataRow.ItemArray {
                get {
                    // Values in column order, with DBNull for null fields.
                    return ItemArray;
                }
                set {
                    // Writes all columns at once in column order. An array longer than the column
                    // count makes DataRow throw ArgumentException.
                    ItemArray = value;
                }
            }
            void IDataRow.AcceptChanges() {
                // Commits the current values as the original ones and turns an Added or Modified
                // row into Unchanged. A Deleted row is removed from the table.
                AcceptChanges();
            }
            void IDataRow.Delete() {
                // An Added row is removed from the table at once. Any other attached row is only
                // marked Deleted until AcceptChanges runs.
                Delete();
            }
            bool IDataRow.HasVersion(global::System.Data.DataRowVersion e) {
                // Tells whether a version such as Original or Proposed exists; for example, it
                // returns false for Original on an Added row. Checking it first avoids the
                // VersionNotFoundException thrown by the versioned indexers below.
                return HasVersion(e);
            }
            bool IDataRow.IsNull(global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as) {
                // Versioned null test: checks the column in the requested version rather than the
                // current one.
                return IsNull(e, @as);
            }
            bool IDataRow.IsNull(string e) {
                // Looks the column up by name. An unknown name makes DataRow throw
                // ArgumentException.
                return IsNull(e);
            }
            bool IDataRow.IsNull(global::System.Data.DataColumn e) {
                // Uses the column object, which must belong to this row's table.
                return IsNull(e);
            }
            bool IDataRow.IsNull(int e) {
                // Looks the column up by ordinal. An index outside 0 to Columns.Count - 1 makes
                // the column collection throw IndexOutOfRangeException.
                return IsNull(e);
            }
            void IDataRow.RejectChanges() {
                // Restores the original values and cancels a pending Delete. An Added row is
                // removed instead.
                RejectChanges();
            }
            void IDataRow.SetAdded() {
                // SetAdded accepts only a row whose RowState is Unchanged. Any other state makes
                // DataRow throw InvalidOperationException.
                SetAdded();
            }
            void IDataRow.SetModified() {
                // Marks an Unchanged row Modified without changing any value, so change filters
                // such as DataTable.GetChanges include it. The same Unchanged-only rule applies.
                SetModified();
            }
            /// <summary>
            /// Read-only versioned access through the interface. It has no setter because only the
            /// current value of a DataRow can be written.
            /// </summary>
            object IDataRow.this[global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            /// <summary>
            /// Reads by ordinal plus version. For example, asking for Original on a row that has
            /// never been accepted throws VersionNotFoundException.
            /// </summary>
            object IDataRow.this[int e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            /// <summary>
            /// Reads and writes by name. The setter goes through the same conversion and change
            /// tracking as the typed properties.
            /// </summary>
            object IDataRow.this[string e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
            /// <summary>
            /// Reads by name plus version; the same version rules apply as for the ordinal form
            /// above.
            /// </summary>
            object IDataRow.this[string e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            /// <summary>
            /// Reads and writes by ordinal; the index must lie within the table's column count.
            /// </summary>
            object IDataRow.this[int e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
            /// <summary>
            /// Reads and writes by column object. The column must belong to this row's table,
            /// otherwise DataRow throws ArgumentException.
            /// </summary>
            object IDataRow.this[global::System.Data.DataColumn e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
        }

        /// <summary>
        ///表示一个DataRow中一组（类型化）值的强类型的 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RemOrderDetailsRow : global::System.Data.DataRow, IOrderDetailsRow, IDataRow
        {
            
            /// <summary>
            /// Detail table cached by the constructor. Every typed property uses it to get its
            /// DataColumn object instead of looking the column up by name on each access.
            /// </summary>
            private RemOrderDetailsDataTable tableRemOrderDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RemOrderDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // DataRowBuilder instances come only from DataTable internals, so outside code
                // creates these rows through the table. The cast throws InvalidCastException if
                // the builder's table is not a RemOrderDetailsDataTable.
                this.tableRemOrderDetails = ((RemOrderDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    // Unlike the other getters, MoDId has no try/catch. A DBNull value therefore
                    // surfaces as a raw InvalidCastException from the unboxing cast, not as a
                    // StrongTypingException.
                    return ((int)(this[this.tableRemOrderDetails.MoDIdColumn]));
                }
                set {
                    // Writes through the column indexer, which converts the value to the column's
                    // type, raises the column-change events and marks an Unchanged row Modified.
                    this[this.tableRemOrderDetails.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        // Unboxing to int needs the stored object to be exactly a boxed Int32.
                        // DBNull.Value fails the cast, and the catch below rethrows the failure as
                        // StrongTypingException with the original exception as its inner
                        // exception.
                        return ((int)(this[this.tableRemOrderDetails.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the table and the column and states that the value is
                        // DBNull. Keep it in step with the column if the property is renamed.
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed and stored, with the same change tracking as every other
                    // setter in this class.
                    this[this.tableRemOrderDetails.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        // Same pattern: a column holding 3 returns 3, while a DBNull field throws
                        // StrongTypingException instead of returning 0.
                        return ((int)(this[this.tableRemOrderDetails.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoClass {
                get {
                    try {
                        // Unboxes to byte, so the stored value must be a boxed Byte. A boxed Int32
                        // holding 1 would still fail the cast, even though 1 fits in a byte, and
                        // would end in StrongTypingException.
                        return ((byte)(this[this.tableRemOrderDetails.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    // The byte is boxed as Byte before the indexer stores it.
                    this[this.tableRemOrderDetails.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoTypeId {
                get {
                    try {
                        // Int unboxing, with DBNull wrapped in StrongTypingException as for MoId.
                        return ((int)(this[this.tableRemOrderDetails.MoTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MoTypeId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.MoTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        // Decimal unboxing keeps the exact stored quantity with its scale; for
                        // example, 12.500 comes back as 12.500. A DBNull field raises
                        // StrongTypingException rather than returning 0.
                        return ((decimal)(this[this.tableRemOrderDetails.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    // The decimal is stored as given; nothing here rounds it or checks its sign.
                    this[this.tableRemOrderDetails.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        // Read as decimal, independent of Qty. No relation between the two is
                        // computed here.
                        return ((decimal)(this[this.tableRemOrderDetails.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.MrpQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        // Casting DBNull.Value to string throws InvalidCastException rather than
                        // giving null, so a missing code ends in StrongTypingException and never
                        // in a null string.
                        return ((string)(this[this.tableRemOrderDetails.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        // Decimal read; a DBNull field ends in StrongTypingException.
                        return ((decimal)(this[this.tableRemOrderDetails.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        // ChangeRate is read and written as stored. This class neither computes
                        // nor enforces any relation between it, Qty and AuxQty, so a caller must
                        // keep them consistent.
                        return ((decimal)(this[this.tableRemOrderDetails.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        // String read. Null fields fail the same way as AuxUnitCode.
                        return ((string)(this[this.tableRemOrderDetails.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        // String read, with the DBNull rule of the other string columns.
                        return ((string)(this[this.tableRemOrderDetails.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        // String read; an empty string is returned as is, and only DBNull throws.
                        return ((string)(this[this.tableRemOrderDetails.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.MDeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        // Byte unboxing, so the stored object must be a boxed Byte.
                        return ((byte)(this[this.tableRemOrderDetails.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        // Int read; DBNull ends in StrongTypingException rather than 0.
                        return ((int)(this[this.tableRemOrderDetails.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        // String read with the same DBNull handling.
                        return ((string)(this[this.tableRemOrderDetails.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        // Int read. Like SortSeq, this property neither orders rows nor checks
                        // them for uniqueness.
                        return ((int)(this[this.tableRemOrderDetails.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        // Decimal read of a separate column. Nothing in this class compares
                        // DeclaredQty with Qty.
                        return ((decimal)(this[this.tableRemOrderDetails.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        // Independent decimal column; it is not checked against DeclaredQty or
                        // Qty.
                        return ((decimal)(this[this.tableRemOrderDetails.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.QualifiedInQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        // Byte read; only a boxed Byte unboxes successfully.
                        return ((byte)(this[this.tableRemOrderDetails.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        // OrgStatus is a separate column from Status, so writing one never touches
                        // the other.
                        return ((byte)(this[this.tableRemOrderDetails.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        // Int read, wrapped the same way as the other int columns.
                        return ((int)(this[this.tableRemOrderDetails.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingId {
                get {
                    try {
                        // Int read; DBNull becomes StrongTypingException.
                        return ((int)(this[this.tableRemOrderDetails.RoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“RoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.RoutingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustBomId {
                get {
                    try {
                        // Int read, independent of BomId.
                        return ((int)(this[this.tableRemOrderDetails.CustBomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CustBomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CustBomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    try {
                        // Int read with the shared DBNull handling.
                        return ((int)(this[this.tableRemOrderDetails.DemandIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“DemandId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.DemandIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        // String read; DBNull throws rather than returning null.
                        return ((string)(this[this.tableRemOrderDetails.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.PlanCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        // Int read, following the same pattern.
                        return ((int)(this[this.tableRemOrderDetails.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        // String read, following the same pattern.
                        return ((string)(this[this.tableRemOrderDetails.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        // Free1 through Free10 share one pattern: the getter casts to string, and
                        // any failed cast, DBNull included, becomes StrongTypingException.
                        return ((string)(this[this.tableRemOrderDetails.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    // The string is stored through the indexer, with the usual column-change
                    // events and row-state update.
                    this[this.tableRemOrderDetails.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        // Same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        // Last of the Free columns; same string pattern as Free1.
                        return ((string)(this[this.tableRemOrderDetails.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSfc {
                get {
                    try {
                        // Unboxing to bool needs a boxed Boolean. DBNull is not treated as false
                        // but raises StrongTypingException.
                        return ((bool)(this[this.tableRemOrderDetails.IsSfcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“IsSfc”的值为 DBNull。", e);
                    }
                }
                set {
                    // The flag is boxed as Boolean and stored.
                    this[this.tableRemOrderDetails.IsSfcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrp {
                get {
                    try {
                        // Bool read; a null field throws rather than reading as false.
                        return ((bool)(this[this.tableRemOrderDetails.IsCrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“IsCrp”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.IsCrpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQc {
                get {
                    try {
                        // Bool read, following the IsSfc pattern.
                        return ((bool)(this[this.tableRemOrderDetails.IsQcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“IsQc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.IsQcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseDate {
                get {
                    try {
                        // DateTime unboxing. DBNull is not mapped to DateTime.MinValue but ends in
                        // StrongTypingException.
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.CloseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Stores the DateTime value passed in; no date arithmetic or rounding happens
                    // here.
                    this[this.tableRemOrderDetails.CloseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts1 {
                get {
                    try {
                        // Casts to byte[], which is a reference conversion rather than unboxing.
                        // Any stored object that is not a byte array, DBNull included, fails the
                        // cast and is rethrown as StrongTypingException.
                        return ((byte[])(this[this.tableRemOrderDetails.Ufts1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Ufts1”的值为 DBNull。", e);
                    }
                }
                set {
                    // The array reference is handed to the indexer as is.
                    this[this.tableRemOrderDetails.Ufts1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        // Define22 through Define25 follow the string pattern: any failed cast,
                        // DBNull included, becomes StrongTypingException.
                        return ((string)(this[this.tableRemOrderDetails.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        // String read like Define22.
                        return ((string)(this[this.tableRemOrderDetails.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        // String read like Define22.
                        return ((string)(this[this.tableRemOrderDetails.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        // String read like Define22.
                        return ((string)(this[this.tableRemOrderDetails.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        // Unboxes to double, so a stored Single or Decimal fails the cast. For
                        // example, a boxed double 2.5 returns 2.5.
                        return ((double)(this[this.tableRemOrderDetails.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    // The double is boxed and stored. NaN or infinity are not filtered here.
                    this[this.tableRemOrderDetails.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        // Double read, with the same exact-type rule as Define26.
                        return ((double)(this[this.tableRemOrderDetails.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        // String read. Define28 through Define33 share the string pattern.
                        return ((string)(this[this.tableRemOrderDetails.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        // String read like Define28.
                        return ((string)(this[this.tableRemOrderDetails.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        // String read like Define28.
                        return ((string)(this[this.tableRemOrderDetails.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        // String read like Define28.
                        return ((string)(this[this.tableRemOrderDetails.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        // String read like Define28.
                        return ((string)(this[this.tableRemOrderDetails.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        // String read like Define28.
                        return ((string)(this[this.tableRemOrderDetails.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        // Int unboxing. DBNull gives StrongTypingException rather than 0.
                        return ((int)(this[this.tableRemOrderDetails.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    // The int is boxed and stored, with the usual change tracking.
                    this[this.tableRemOrderDetails.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        // Int read, following the Define34 pattern.
                        return ((int)(this[this.tableRemOrderDetails.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    // Last setter of the class. It stores the int through the same indexer path as
                    // all the others.
                    this[this.tableRemOrderDetails.Define35Column] = value;
                }
            }
        }
    }
    #pragma warning restore 1591
}
