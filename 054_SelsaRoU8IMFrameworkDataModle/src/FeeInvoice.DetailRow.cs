/*
 * Supplies the strongly typed row class for the fee invoice detail table of the FeeInvoice data
 * set, plus the table members that create, type, remove and report on those rows. Rows come into
 * being through NewFeeInvoiceDetailRow, which goes through NewRow and lands in NewRowFromBuilder,
 * so every row the table builds is a FeeInvoiceDetailRow whose constructor caches its owning
 * table. Each row property then reads or writes one column through that cached table and turns a
 * failed cast into StrongTypingException. Writes to a row already in the table pass through the
 * OnRowChanging and OnRowChanged overrides, which re-raise the base notifications as the typed row
 * events.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FeeInvoice : IMDataSet {
        public partial class FeeInvoiceDetailDataTable : IMDataTable, global::System.Collections.IEnumerable {
            /// <summary>
            ///Creates a new FeeInvoiceDetailRow object.
            ///</summary>
            public FeeInvoiceDetailRow NewFeeInvoiceDetailRow() {
                // NewRow obtains its row from NewRowFromBuilder, so this cast cannot fail. The
                // returned row carries the column defaults but stays detached: it is not counted
                // in Rows and is invisible to Select until it is added to Rows.
                return ((FeeInvoiceDetailRow)(this.NewRow()));
            }

            /// <summary>
            ///Creates a new row from a DataRowBuilder object
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataTable calls this whenever it builds a row object. This override is what
                // makes every row in the table the typed class, and the casts in
                // NewFeeInvoiceDetailRow and in the event overrides rely on it.
                return new FeeInvoiceDetailRow(builder);
            }

            /// <summary>
            ///Gets the Type instance expected by this DataTable object
            ///</summary>
            protected override global::System.Type GetRowType() {
                // Reports the typed row class so DataTable can allocate typed row arrays, such as
                // the one Select returns, which can then be cast to FeeInvoiceDetailRow[]. It must
                // name the same class that NewRowFromBuilder creates.
                return typeof(FeeInvoiceDetailRow);
            }

            /// <summary>
            ///Raises the RowChanged event
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first, so handlers of the plain RowChanged event run before
                // the typed event below. Both see the row after the change has been applied.
                base.OnRowChanged(e);
                // The event field is null when nothing has subscribed, and this check avoids a
                // NullReferenceException when a row changes with no typed listeners.
                if ((this.FeeInvoiceDetailRowChanged != null)) {
                    // The cast holds because NewRowFromBuilder builds every row of this table.
                    // e.Action passes through unchanged, for example Add when a row joins Rows or
                    // Change after a property setter commits.
                    this.FeeInvoiceDetailRowChanged(this, new FeeInvoiceDetailRowChangeEvent(((FeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowChanging event
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // Changing fires before the new value is committed, so a handler of either the
                // base or the typed event can throw to stop the change. Base handlers run first.
                base.OnRowChanging(e);
                // With no typed subscribers, only the base RowChanging handlers run.
                if ((this.FeeInvoiceDetailRowChanging != null)) {
                    // The typed event receives the same row and action as the base event, with the
                    // row already cast to FeeInvoiceDetailRow.
                    this.FeeInvoiceDetailRowChanging(this, new FeeInvoiceDetailRowChangeEvent(((FeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleted event
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // Deleted fires after the row's state has changed. The typed properties read the
                // default version, so they may no longer be readable from a handler; inspect the
                // row in a Deleting handler instead.
                base.OnRowDeleted(e);
                // This is the same null guard as in the other three overrides; without typed
                // subscribers, only the base RowDeleted handlers run.
                if ((this.FeeInvoiceDetailRowDeleted != null)) {
                    this.FeeInvoiceDetailRowDeleted(this, new FeeInvoiceDetailRowChangeEvent(((FeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleting event
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // Deleting runs while the row is still readable, so a handler here can inspect the
                // typed properties before Delete takes effect.
                base.OnRowDeleting(e);
                if ((this.FeeInvoiceDetailRowDeleting != null)) {
                    // An exception thrown by a typed Deleting handler propagates out of Delete
                    // before the row's state changes.
                    this.FeeInvoiceDetailRowDeleting(this, new FeeInvoiceDetailRowChangeEvent(((FeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Removes a FeeInvoiceDetailRow from the table.
            ///</summary>
            public void RemoveFeeInvoiceDetailRow(FeeInvoiceDetailRow row) {
                // Rows.Remove deletes the row and accepts that change at once. The row becomes
                // detached and leaves no Deleted entry for GetChanges or an adapter update; call
                // Delete on the row instead when the removal has to be recorded as a change.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class FeeInvoiceDetailRow : IMDataRow {
            
            /// <summary>
            /// The typed table that owns this row, cached once in the constructor so each property
            /// can index its column object directly instead of looking the column up by name on
            /// every access.
            /// </summary>
            private FeeInvoiceDetailDataTable _tableFeeInvoiceDetail;
            
            /// <summary>
            /// Internal, so rows are built only inside the assembly, as NewRowFromBuilder does. The
            /// builder ties the row to its table and record.
            /// </summary>
            internal FeeInvoiceDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already set Table from the builder. This cast succeeds
                // only when the builder came from a FeeInvoiceDetailDataTable, and nothing else in
                // this class assigns the field afterwards.
                _tableFeeInvoiceDetail = ((FeeInvoiceDetailDataTable)(this.Table));
            }
            
            /// <summary>
            ///存货自定义项2
            ///</summary>
            public string cinvdefine2 {
                // Every getter in this class reads the default row version. That is Current
                // normally, and Proposed while the row is between BeginEdit and EndEdit.
                get {
                    try {
                        // A DBNull value is not a string, so this cast throws InvalidCastException
                        // for an unset column. An empty string is a real value and is returned as
                        // is.
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The wrapper keeps the cast failure as InnerException. To avoid the
                        // throw, test the column with DataRow.IsNull before reading.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Outside BeginEdit the write commits at once. On a row already in Rows it
                    // raises RowChanging and then RowChanged with Action Change, which reach the
                    // typed events through the overrides above.
                    this[this._tableFeeInvoiceDetail.cinvdefine2Column] = value;
                }
            }
            
            /// <summary>
            ///存货自定义项1
            ///</summary>
            public string cinvdefine1 {
                get {
                    try {
                        // A row fresh from NewFeeInvoiceDetailRow holds DBNull here unless the
                        // column defines a default, so reading before writing takes the throw path
                        // below.
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Throws ReadOnlyException if the column is marked read-only. Otherwise an
                    // Unchanged row becomes Modified, while an Added row stays Added.
                    this[this._tableFeeInvoiceDetail.cinvdefine1Column] = value;
                }
            }
            
            /// <summary>
            ///非合理损耗数量
            ///</summary>
            public decimal inlostquan {
                get {
                    try {
                        // Unboxing requires exactly a boxed decimal. DBNull, and equally a boxed
                        // double or int, makes this throw InvalidCastException rather than
                        // convert.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.inlostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The boxed decimal is handed to the column, which converts it when the
                    // column's DataType differs. A value the column cannot store raises
                    // ArgumentException from the indexer.
                    this[this._tableFeeInvoiceDetail.inlostquanColumn] = value;
                }
            }
            
            /// <summary>
            ///非合理损耗金额
            ///</summary>
            public decimal inlostMoney {
                get {
                    try {
                        // Zero and unset stay distinct: a stored 0 reads back as 0m, while DBNull
                        // throws, so this getter never reports a missing amount as zero.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.inlostMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // This setter recomputes neither inlostquan nor mnlosttax; each loss column is
                    // written on its own.
                    this[this._tableFeeInvoiceDetail.inlostMoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///来源源单标识
            ///</summary>
            public string objectid_source {
                get {
                    try {
                        // Returned as stored text; nothing here parses or checks its format.
                        return ((string)(this[this._tableFeeInvoiceDetail.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The string goes in unchanged, with no trimming. If the column has a
                    // MaxLength, a longer string raises ArgumentException.
                    this[this._tableFeeInvoiceDetail.objectid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///上游单据行标识
            ///</summary>
            public int autoid_source {
                get {
                    try {
                        // Unboxes to int, so the column must hold Int32 values. A boxed long or
                        // decimal also throws InvalidCastException and reaches the same catch and
                        // message as DBNull.
                        return ((int)(this[this._tableFeeInvoiceDetail.autoid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // An int cannot be null, so this setter can never put DBNull back into the
                    // column. A value of 0 is stored as a genuine value.
                    this[this._tableFeeInvoiceDetail.autoid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///来源单据时间戳
            ///</summary>
            public string ufts_source {
                get {
                    try {
                        // Kept as text, so whatever representation was stored is returned
                        // untouched; no comparison or conversion happens in the row.
                        return ((string)(this[this._tableFeeInvoiceDetail.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing here touches none of objectid_source, autoid_source or
                    // irowno_source; the source columns are set one at a time.
                    this[this._tableFeeInvoiceDetail.ufts_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///来源单据行号
            ///</summary>
            public int irowno_source {
                get {
                    try {
                        // On a row whose state is Deleted, the indexer throws
                        // DeletedRowInaccessibleException before any cast. The catch below handles
                        // only InvalidCastException, so that exception propagates.
                        return ((int)(this[this._tableFeeInvoiceDetail.irowno_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // A write to a Deleted row is refused the same way, with
                    // DeletedRowInaccessibleException from the indexer.
                    this[this._tableFeeInvoiceDetail.irowno_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///计价日期
            ///</summary>
            public System.DateTime dcalcdate {
                get {
                    try {
                        // DateTime has no null, so an unset date cannot be returned. DBNull makes
                        // the unbox throw rather than yield default(DateTime).
                        return ((global::System.DateTime)(this[this._tableFeeInvoiceDetail.dcalcdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The full DateTime is stored, time of day included; nothing here truncates it
                    // to a date.
                    this[this._tableFeeInvoiceDetail.dcalcdateColumn] = value;
                }
            }
            
            /// <summary>
            ///自定义项22
            ///</summary>
            public string cdefine22 {
                get {
                    try {
                        // Each define column has its own column object on the table, so this
                        // getter differs from its neighbours only in the column it indexes, and
                        // reading costs no name lookup.
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Inside BeginEdit the value stays proposed until EndEdit, which fires
                    // RowChanging and RowChanged; CancelEdit discards it.
                    this[this._tableFeeInvoiceDetail.cdefine22Column] = value;
                }
            }
            
            /// <summary>
            ///项目档案编码
            ///</summary>
            public string citemcode {
                get {
                    try {
                        // Read on its own: no lookup fills or checks citemname, so the code and
                        // the name can hold unrelated values.
                        return ((string)(this[this._tableFeeInvoiceDetail.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Setting the code leaves citemname as it was.
                    this[this._tableFeeInvoiceDetail.citemcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///项目档案名称
            ///</summary>
            public string citemname {
                get {
                    try {
                        // After a change and before AcceptChanges, this returns the new value. The
                        // earlier value remains only in the Original row version, which no
                        // property here reads.
                        return ((string)(this[this._tableFeeInvoiceDetail.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.citemnameColumn] = value;
                }
            }
            
            /// <summary>
            ///定单超额量
            ///</summary>
            public decimal foverflowrange {
                get {
                    try {
                        // The decimal comes back with the scale it was stored with; for example,
                        // 1.50m reads as 1.50m, not 1.5m.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // No sign or size check runs here, so a negative value is stored like any
                    // other.
                    this[this._tableFeeInvoiceDetail.foverflowrangeColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商存货编码
            ///</summary>
            public string cveninvcode {
                get {
                    try {
                        // Read independently of cinvcode; the row maps neither column onto the
                        // other.
                        return ((string)(this[this._tableFeeInvoiceDetail.cveninvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cveninvcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商存货名称
            ///</summary>
            public string cveninvname {
                get {
                    try {
                        // DBNull is never turned into null or an empty string here; the getter
                        // throws instead.
                        return ((string)(this[this._tableFeeInvoiceDetail.cveninvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cveninvnameColumn] = value;
                }
            }
            
            /// <summary>
            ///损耗类型编码
            ///</summary>
            public string cnlostcode {
                get {
                    try {
                        // Read without checking it against ilostquan or inlostquan; the column
                        // stands alone.
                        return ((string)(this[this._tableFeeInvoiceDetail.cnlostcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cnlostcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///合理损耗数量
            ///</summary>
            public decimal ilostquan {
                get {
                    try {
                        // Follows the same unboxing rule as the other decimal columns: the cell
                        // must hold a decimal, or the getter throws.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.ilostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Setting this quantity changes none of inlostquan, inlostMoney or mnlosttax.
                    this[this._tableFeeInvoiceDetail.ilostquanColumn] = value;
                }
            }
            
            /// <summary>
            ///非合理损耗税额
            ///</summary>
            public decimal mnlosttax {
                get {
                    try {
                        // A tax amount of 0m is a stored value; only DBNull takes the throw path
                        // below.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.mnlosttaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.mnlosttaxColumn] = value;
                }
            }
            
            /// <summary>
            ///存货编码
            ///</summary>
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Any string is accepted. A duplicate of another row's code is stored unless
                    // the table declares a unique constraint on this column, in which case the
                    // write throws ConstraintException.
                    this[this._tableFeeInvoiceDetail.cinvcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///存货名称
            ///</summary>
            public string cinvname {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Independent of cinvcode: writing one never updates the other.
                    this[this._tableFeeInvoiceDetail.cinvnameColumn] = value;
                }
            }
            
            /// <summary>
            ///英文名
            ///</summary>
            public string cenglishname {
                get {
                    try {
                        // An empty string is a valid stored value; only DBNull, not emptiness,
                        // triggers the exception below.
                        return ((string)(this[this._tableFeeInvoiceDetail.cenglishnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cenglishnameColumn] = value;
                }
            }
            
            /// <summary>
            ///存货代码
            ///</summary>
            public string cinvaddcode {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Stored exactly as given, with no case folding or padding.
                    this[this._tableFeeInvoiceDetail.cinvaddcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///规格型号
            ///</summary>
            public string cinvstd {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cinvstdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cinvstdColumn] = value;
                }
            }
            
            /// <summary>
            ///计量单位组编码
            ///</summary>
            public string ccomunitcode {
                get {
                    try {
                        // This column and ccomunitname are read separately; the row keeps no link
                        // between them.
                        return ((string)(this[this._tableFeeInvoiceDetail.ccomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.ccomunitcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///计量单位组名称
            ///</summary>
            public string ccomunitname {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.ccomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.ccomunitnameColumn] = value;
                }
            }
            
            /// <summary>
            ///主计量单位编码
            ///</summary>
            public string cpucomunitcode {
                get {
                    try {
                        // Independent of ccomunitcode; nothing here checks the two against each
                        // other.
                        return ((string)(this[this._tableFeeInvoiceDetail.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cpucomunitcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///主计量单位名称
            ///</summary>
            public string cpucomunitname {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cpucomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cpucomunitnameColumn] = value;
                }
            }
            
            /// <summary>
            ///开票换算率
            ///</summary>
            public decimal fchangrate {
                get {
                    try {
                        // Read as stored. This row never uses the rate to derive fquantity, fnum,
                        // finqty or finnum, so the rate and the quantities stay as written.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // A rate of 0 is accepted and stored; nothing in this class divides by it.
                    this[this._tableFeeInvoiceDetail.fchangrateColumn] = value;
                }
            }
            
            /// <summary>
            ///开票数量
            ///</summary>
            public decimal fquantity {
                get {
                    try {
                        // Returns the stored quantity; fmoney and the tax amounts are not
                        // recomputed from it on read.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // This setter writes only the quantity cell. fmoney, fnatmoney, ftaxmoney and
                    // the tax columns are left as they were, so each one has to be set separately
                    // to keep them consistent.
                    this[this._tableFeeInvoiceDetail.fquantityColumn] = value;
                }
            }
            
            /// <summary>
            ///开票件数
            ///</summary>
            public decimal fnum {
                get {
                    try {
                        // A DBNull count throws even when fquantity is set; each numeric column
                        // has to be filled before it is read.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnumColumn] = value;
                }
            }
            
            /// <summary>
            ///辅计量数量
            ///</summary>
            public decimal finqty {
                get {
                    try {
                        // Unboxed directly from the cell; no conversion through fchangrate happens
                        // here.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.finqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.finqtyColumn] = value;
                }
            }
            
            /// <summary>
            ///辅计量件数
            ///</summary>
            public decimal finnum {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.finnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.finnumColumn] = value;
                }
            }
            
            /// <summary>
            ///核算单价
            ///</summary>
            public decimal fprice {
                get {
                    try {
                        // Read as stored; the getter does not multiply by any quantity.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // This setter writes only the fprice cell. For example, with fquantity at 3
                    // and fprice changed from 10 to 12, it does not itself write 36 into fmoney.
                    this[this._tableFeeInvoiceDetail.fpriceColumn] = value;
                }
            }
            
            /// <summary>
            ///核算金额
            ///</summary>
            public decimal fmoney {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writes only fmoney; the matching price and quantity cells are not adjusted.
                    this[this._tableFeeInvoiceDetail.fmoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///无税单价
            ///</summary>
            public decimal fnatprice {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnatpriceColumn] = value;
                }
            }
            
            /// <summary>
            ///无税金额
            ///</summary>
            public decimal fnatmoney {
                get {
                    try {
                        // No currency conversion runs in the row; this getter returns whatever
                        // value was written.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnatmoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///含税单价
            ///</summary>
            public decimal ftaxprice {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.ftaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Stored independently of fprice; the row does not derive one from the other
                    // with a tax rate.
                    this[this._tableFeeInvoiceDetail.ftaxpriceColumn] = value;
                }
            }
            
            /// <summary>
            ///含税金额
            ///</summary>
            public decimal ftaxmoney {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.ftaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing this amount leaves ftax and ftaxprice untouched; this setter writes
                    // only its own cell.
                    this[this._tableFeeInvoiceDetail.ftaxmoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///含税单价(本位币)
            ///</summary>
            public decimal fnattaxprice {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnattaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnattaxpriceColumn] = value;
                }
            }
            
            /// <summary>
            ///含税金额(本位币)
            ///</summary>
            public decimal fnattaxmoney {
                get {
                    try {
                        // Kept apart from ftaxmoney; the row holds both and converts neither into
                        // the other.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnattaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnattaxmoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///税额
            ///</summary>
            public decimal ftax {
                get {
                    try {
                        // A tax of 0m reads back as 0m; only an unset cell throws.
                        return ((decimal)(this[this._tableFeeInvoiceDetail.ftaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.ftaxColumn] = value;
                }
            }
            
            /// <summary>
            ///税额(本位币)
            ///</summary>
            public decimal fnattax {
                get {
                    try {
                        return ((decimal)(this[this._tableFeeInvoiceDetail.fnattaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.fnattaxColumn] = value;
                }
            }
            
            /// <summary>
            ///项目大类编码
            ///</summary>
            public string citem_class {
                get {
                    try {
                        // Read separately from citemcode and citem_cname; the row enforces no link
                        // among them.
                        return ((string)(this[this._tableFeeInvoiceDetail.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.citem_classColumn] = value;
                }
            }
            
            /// <summary>
            ///项目大类名称
            ///</summary>
            public string citem_cname {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.citem_cnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.citem_cnameColumn] = value;
                }
            }
            
            /// <summary>
            ///自动编号
            ///</summary>
            public int autoid {
                get {
                    try {
                        // Unboxed as Int32. On a new row this throws unless the column has a
                        // default or is auto-incrementing, so read it only after a value is in
                        // place.
                        return ((int)(this[this._tableFeeInvoiceDetail.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing a value that duplicates another row's throws ConstraintException
                    // only if the table declares a primary key or unique constraint on this
                    // column.
                    this[this._tableFeeInvoiceDetail.autoidColumn] = value;
                }
            }
            
            /// <summary>
            ///主表编号
            ///</summary>
            public int id {
                get {
                    try {
                        // Read as a plain int; the row does not follow any relation from this
                        // value to a parent record.
                        return ((int)(this[this._tableFeeInvoiceDetail.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Changing this value changes only this cell. If a data relation uses the
                    // column, that relation's constraint rules, not this setter, decide what
                    // follows.
                    this[this._tableFeeInvoiceDetail.idColumn] = value;
                }
            }
            
            /// <summary>
            ///guids
            ///</summary>
            public string guids {
                get {
                    try {
                        // Returned as text and not parsed into a Guid, so whatever string was
                        // stored comes back, whether or not it is well formed.
                        return ((string)(this[this._tableFeeInvoiceDetail.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Accepts any string; no Guid format check runs.
                    this[this._tableFeeInvoiceDetail.guidsColumn] = value;
                }
            }
            
            /// <summary>
            ///自由项1
            ///</summary>
            public string cfree1 {
                get {
                    try {
                        // The ten cfree columns follow one pattern, each bound to its own column
                        // object; the number in the name only selects the column.
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree1Column] = value;
                }
            }
            
            /// <summary>
            ///自由项2
            ///</summary>
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree2Column] = value;
                }
            }
            
            /// <summary>
            ///自由项3
            ///</summary>
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree3Column] = value;
                }
            }
            
            /// <summary>
            ///自由项4
            ///</summary>
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree4Column] = value;
                }
            }
            
            /// <summary>
            ///自由项5
            ///</summary>
            public string cfree5 {
                get {
                    try {
                        // Reading cfree5 still throws if this cell alone is DBNull, even when the
                        // other cfree cells are filled; cells are checked one at a time.
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree5Column] = value;
                }
            }
            
            /// <summary>
            ///自由项6
            ///</summary>
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree6Column] = value;
                }
            }
            
            /// <summary>
            ///自由项7
            ///</summary>
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree7Column] = value;
                }
            }
            
            /// <summary>
            ///自由项8
            ///</summary>
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree8Column] = value;
                }
            }
            
            /// <summary>
            ///自由项9
            ///</summary>
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree9Column] = value;
                }
            }
            
            /// <summary>
            ///自由项10
            ///</summary>
            public string cfree10 {
                get {
                    try {
                        // Nothing iterates over the cfree columns; each one is reached only
                        // through its own property.
                        return ((string)(this[this._tableFeeInvoiceDetail.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cfree10Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项23
            ///</summary>
            public string cdefine23 {
                get {
                    try {
                        // Define columns 22 through 35 are strings read under the same DBNull
                        // rule; 36 and 37 below are DateTime.
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine23Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项24
            ///</summary>
            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine24Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项25
            ///</summary>
            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine25Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项26
            ///</summary>
            public string cdefine26 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine26Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项27
            ///</summary>
            public string cdefine27 {
                get {
                    try {
                        // Because the getter returns the proposed value during an edit, a caller
                        // can check a pending write here before EndEdit commits it.
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine27Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项28
            ///</summary>
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine28Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项29
            ///</summary>
            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine29Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项30
            ///</summary>
            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine30Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项31
            ///</summary>
            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine31Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项32
            ///</summary>
            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine32Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项33
            ///</summary>
            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine33Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项34
            ///</summary>
            public string cdefine34 {
                get {
                    try {
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine34Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项35
            ///</summary>
            public string cdefine35 {
                get {
                    try {
                        // This is the last string define column; the next two are DateTime and
                        // cannot hold an empty value at all.
                        return ((string)(this[this._tableFeeInvoiceDetail.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this._tableFeeInvoiceDetail.cdefine35Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项36
            ///</summary>
            public System.DateTime cdefine36 {
                get {
                    try {
                        // Unlike the string define columns, this one unboxes to DateTime. DBNull
                        // is the only way it can be unset, and reading it then throws.
                        return ((global::System.DateTime)(this[this._tableFeeInvoiceDetail.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Any DateTime, including DateTime.MinValue, is stored as a real date; this
                    // setter cannot clear the column.
                    this[this._tableFeeInvoiceDetail.cdefine36Column] = value;
                }
            }
            
            /// <summary>
            ///自定义项37
            ///</summary>
            public System.DateTime cdefine37 {
                get {
                    try {
                        // Follows the same DateTime rule as cdefine36, against its own column.
                        return ((global::System.DateTime)(this[this._tableFeeInvoiceDetail.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // As with every setter here, a write to an attached row that is not in an edit
                    // commits right away and raises the typed change events.
                    this[this._tableFeeInvoiceDetail.cdefine37Column] = value;
                }
            }
        }

    }
}
