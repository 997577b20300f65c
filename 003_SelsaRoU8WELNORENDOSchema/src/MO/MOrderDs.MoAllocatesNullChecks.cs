/*
 * Gives typed read and write access to rows of two related tables in an in-memory DataSet,
 * MoAllocates and MoAllocateSubs, on top of the untyped DataRow indexer. Most typed getters unbox
 * the stored column value and turn the InvalidCastException that a DBNull cell causes into a
 * StrongTypingException. Callers therefore test the matching IsXNull method before reading, and
 * use SetXNull to write DBNull back. A MoAllocates row reaches its parent through the
 * "OrderDetailMoallocate" relation and its MoAllocateSubs children through
 * "MoAllocatesMoallocateSubs". The IDataRow members forward unchanged to the base DataRow, so code
 * written against the interface can inspect, edit, commit and delete these rows.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet, IOrderDs {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MoAllocatesRow : global::System.Data.DataRow, IMoAllocatesRow, IDataRow {
                                    
            /// <summary>
            /// AuxUnitCode exposes its column as a string. Call IsAuxUnitCodeNull first, because
            /// the getter has no value to return for a DBNull cell and throws instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        // Casting DBNull.Value to string fails with InvalidCastException, which is
                        // the only exception caught here. A stored string is returned as it is.
                        return ((string)(this[this.tableMoAllocates.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast failure is kept as InnerException. The Chinese message
                        // names the table and the column and says the value is DBNull, so a log
                        // entry points at the exact cell.
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    // The write goes through the DataRow indexer, so the table's column-change
                    // events fire and the value is checked against the column's type. An Unchanged
                    // row that is not inside an edit becomes Modified.
                    this[this.tableMoAllocates.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ChangeRate is a decimal, so it cannot carry null. A DBNull rate and a rate of 0
            /// behave differently: the first throws on read, the second returns 0m.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        // This cast is an unboxing, so the stored object must be a boxed decimal.
                        // A DBNull cell, or an object of any other boxed type, ends in
                        // InvalidCastException and is reported through the catch below.
                        return ((decimal)(this[this.tableMoAllocates.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning boxes the decimal into the cell. To clear the cell, call
                    // SetChangeRateNull, because this property cannot take null.
                    this[this.tableMoAllocates.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxBaseQtyN follows the same pattern as ChangeRate. Test IsAuxBaseQtyNNull before
            /// reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                get {
                    try {
                        // For a cell holding 2.5 this returns 2.5m. For a DBNull cell the unboxing
                        // throws, and the catch rethrows the error as StrongTypingException.
                        return ((decimal)(this[this.tableMoAllocates.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    // Any decimal is accepted here, negative ones included. No range check runs in
                    // this setter, so any limit must come from the column or the caller.
                    this[this.tableMoAllocates.AuxBaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxQty reads and writes its column as a decimal. IsAuxQtyNull and SetAuxQtyNull
            /// handle the null case that this property cannot express.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        // As with the other decimal columns, the row's Current value is read here.
                        // For a row marked Deleted that read fails, because only the Original
                        // version remains.
                        return ((decimal)(this[this.tableMoAllocates.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// ReplenishQty is a decimal view of its column. A DBNull cell makes the getter throw
            /// rather than return zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReplenishQty {
                get {
                    try {
                        // The unboxing needs a boxed decimal in the cell. DBNull fails the cast
                        // and is converted below.
                        return ((decimal)(this[this.tableMoAllocates.ReplenishQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ReplenishQty”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writing a value here replaces any earlier DBNull in the cell. After the
                    // write, IsReplenishQtyNull returns false.
                    this[this.tableMoAllocates.ReplenishQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Remark is a string column. The getter throws for DBNull, so read it only after
            /// IsRemarkNull returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        // Only a DBNull cell makes this cast fail, and that failure is rethrown as
                        // StrongTypingException below.
                        return ((string)(this[this.tableMoAllocates.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    // The value passes to the indexer unchanged. Use SetRemarkNull to store DBNull
                    // explicitly.
                    this[this.tableMoAllocates.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// TransQty is a decimal column guarded the same way as the other quantities on this
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TransQty {
                get {
                    try {
                        // If the cell holds DBNull, this unboxing throws InvalidCastException. The
                        // catch turns it into StrongTypingException and keeps the cause.
                        return ((decimal)(this[this.tableMoAllocates.TransQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“TransQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.TransQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// ProductType reads its column as a single unsigned byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ProductType {
                get {
                    try {
                        // Unboxing to byte needs the stored object to be a byte, so the column
                        // must hold byte values for this cast to succeed. Any InvalidCastException
                        // here is reported with the DBNull message.
                        return ((byte)(this[this.tableMoAllocates.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    // The property type limits the value to 0 through 255. A caller holding an int
                    // such as 256 cannot pass it without an explicit cast.
                    this[this.tableMoAllocates.ProductTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// MOrderDetailsRow navigates from this allocation row to its parent row through the
            /// "OrderDetailMoallocate" relation, which is looked up by name in the table's
            /// ParentRelations on every access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow MOrderDetailsRow {
                get {
                    // GetParentRow finds the parent-table row whose key matches this row's child
                    // columns in the relation, and returns null when none matches, so check the
                    // result before use. The cast assumes the parent table creates
                    // MOrderDetailsRow instances.
                    return ((MOrderDetailsRow)(this.GetParentRow(this.Table.ParentRelations["OrderDetailMoallocate"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's child columns of
                    // the relation. Passing null writes DBNull into those columns, which detaches
                    // the row from any parent.
                    this.SetParentRow(value, this.Table.ParentRelations["OrderDetailMoallocate"]);
                }
            }
            
            /// <summary>
            /// Use this before reading the MoDId column through a typed accessor, because reading a
            /// DBNull cell through a cast throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDIdNull() {
                // IsNull reads the row's default version: the proposed value while inside
                // BeginEdit, otherwise the Current value. For a Deleted row it throws, because no
                // Current value exists.
                return this.IsNull(this.tableMoAllocates.MoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDIdNull() {
                // Convert.DBNull is the same object as DBNull.Value. The write fails if the column
                // disallows DBNull, and otherwise marks an Unchanged row as Modified.
                this[this.tableMoAllocates.MoDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SortSeq's null test works like the others. For a row already marked Deleted, use the
            /// IDataRow.IsNull overload that takes a DataRowVersion and ask for Original instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableMoAllocates.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                // After this call IsSortSeqNull returns true until a new value is written.
                this[this.tableMoAllocates.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// OpSeq has the same null test and reset pair. The check sees proposed values during
            /// an edit, so a SetOpSeqNull made in the same edit is already visible here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tableMoAllocates.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tableMoAllocates.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ComponentId's null test is read-only and does not change RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                return this.IsNull(this.tableMoAllocates.ComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                // Clearing ComponentId through the indexer raises the table's column-change
                // events, as any other write does.
                this[this.tableMoAllocates.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// FVFlag's null state is tested and reset the same way as the other columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                return this.IsNull(this.tableMoAllocates.FVFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                this[this.tableMoAllocates.FVFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// BaseQtyN and BaseQtyD each have their own null test. A caller needing both values
            /// must check both, because either can be DBNull on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableMoAllocates.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                // Writing DBNull is a real change, so RejectChanges on the row restores the
                // earlier value until AcceptChanges is called.
                this[this.tableMoAllocates.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableMoAllocates.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tableMoAllocates.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ParentScrap and CompScrap are tested for DBNull separately. A scrap value of 0 is
            /// not null, and this method returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tableMoAllocates.ParentScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                this[this.tableMoAllocates.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                return this.IsNull(this.tableMoAllocates.CompScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                this[this.tableMoAllocates.CompScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Qty, IssQty and DeclaredQty each have an independent null test. A true result means
            /// the cell holds DBNull, not zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableMoAllocates.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableMoAllocates.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIssQtyNull() {
                return this.IsNull(this.tableMoAllocates.IssQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIssQtyNull() {
                // Like every SetXNull here, this needs the column to allow DBNull; a column with
                // AllowDBNull set to false makes the write throw.
                this[this.tableMoAllocates.IssQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableMoAllocates.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableMoAllocates.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// StartDemDate and EndDemDate are tested separately, so a row can have one date set
            /// while the other is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDemDateNull() {
                return this.IsNull(this.tableMoAllocates.StartDemDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDemDateNull() {
                this[this.tableMoAllocates.StartDemDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDemDateNull() {
                return this.IsNull(this.tableMoAllocates.EndDemDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDemDateNull() {
                this[this.tableMoAllocates.EndDemDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// WhCode and LotNo have the same null test and reset as the columns above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableMoAllocates.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableMoAllocates.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotNoNull() {
                return this.IsNull(this.tableMoAllocates.LotNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotNoNull() {
                this[this.tableMoAllocates.LotNoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// WIPType, IsByproduct and IsQc each use the same null test. For a flag column, DBNull
            /// is a third state distinct from both true and false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableMoAllocates.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableMoAllocates.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsByproductNull() {
                return this.IsNull(this.tableMoAllocates.IsByproductColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsByproductNull() {
                this[this.tableMoAllocates.IsByproductColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsQcNull() {
                return this.IsNull(this.tableMoAllocates.IsQcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsQcNull() {
                this[this.tableMoAllocates.IsQcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Offset's DBNull state is distinct from an offset of zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableMoAllocates.OffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                this[this.tableMoAllocates.OffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableMoAllocates.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableMoAllocates.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Free1 through Free10 each repeat the same pair: an IsNull test on the default
            /// version and a DBNull write through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableMoAllocates.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableMoAllocates.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableMoAllocates.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableMoAllocates.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableMoAllocates.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableMoAllocates.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableMoAllocates.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableMoAllocates.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableMoAllocates.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                // Each SetFreeNNull writes a cell, so each call can move an Unchanged row to
                // Modified.
                this[this.tableMoAllocates.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableMoAllocates.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableMoAllocates.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableMoAllocates.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableMoAllocates.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableMoAllocates.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableMoAllocates.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableMoAllocates.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableMoAllocates.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableMoAllocates.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableMoAllocates.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define22 through Define37 follow the same null test and reset pattern, one pair per
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableMoAllocates.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableMoAllocates.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableMoAllocates.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableMoAllocates.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableMoAllocates.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableMoAllocates.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableMoAllocates.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableMoAllocates.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableMoAllocates.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableMoAllocates.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableMoAllocates.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                // The DBNull write goes through the indexer, so column constraints and change
                // events apply, as they do for every column.
                this[this.tableMoAllocates.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableMoAllocates.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableMoAllocates.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableMoAllocates.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableMoAllocates.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableMoAllocates.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableMoAllocates.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableMoAllocates.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableMoAllocates.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableMoAllocates.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableMoAllocates.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableMoAllocates.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableMoAllocates.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableMoAllocates.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableMoAllocates.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableMoAllocates.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableMoAllocates.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableMoAllocates.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableMoAllocates.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableMoAllocates.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableMoAllocates.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Ufts, OpComponentId and DAllocateSubFlag have the same null handling as the columns
            /// above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableMoAllocates.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableMoAllocates.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tableMoAllocates.OpComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                this[this.tableMoAllocates.OpComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDAllocateSubFlagNull() {
                return this.IsNull(this.tableMoAllocates.DAllocateSubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDAllocateSubFlagNull() {
                this[this.tableMoAllocates.DAllocateSubFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for the AuxUnitCode property. When it returns true, reading that
            /// property throws StrongTypingException, so callers should test here first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableMoAllocates.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                // Use this to clear AuxUnitCode. Afterwards the AuxUnitCode getter throws until a
                // new string is assigned.
                this[this.tableMoAllocates.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for ChangeRate. A stored rate of 0 returns false here and reads as
            /// 0m, while DBNull returns true and makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableMoAllocates.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableMoAllocates.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for AuxBaseQtyN; test it before the decimal getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tableMoAllocates.AuxBaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tableMoAllocates.AuxBaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for AuxQty. The AuxQty getter succeeds only when this returns
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableMoAllocates.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableMoAllocates.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for ReplenishQty, whose decimal getter cannot represent DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplenishQtyNull() {
                return this.IsNull(this.tableMoAllocates.ReplenishQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplenishQtyNull() {
                this[this.tableMoAllocates.ReplenishQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for Remark. Test it before reading the Remark string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableMoAllocates.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableMoAllocates.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for TransQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransQtyNull() {
                return this.IsNull(this.tableMoAllocates.TransQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransQtyNull() {
                this[this.tableMoAllocates.TransQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the guard for ProductType. The byte getter throws when this returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductTypeNull() {
                return this.IsNull(this.tableMoAllocates.ProductTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductTypeNull() {
                this[this.tableMoAllocates.ProductTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This returns the MoAllocateSubs rows linked to this allocation through the
            /// "MoAllocatesMoallocateSubs" relation, and returns an empty array rather than null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow[] GetMoAllocateSubsRows() {
                // The relation collection's string indexer returns null when no relation has that
                // name. This branch then yields an empty array, so callers can loop over the
                // result without a null check.
                if ((this.Table.ChildRelations["MoAllocatesMoallocateSubs"] == null)) {
                    return new MoAllocateSubsRow[0];
                }
                else {
                    // GetChildRows returns the child-table rows whose key columns match this row.
                    // The cast to MoAllocateSubsRow[] needs the child table to build arrays of
                    // that type. The relation name is looked up a second time here.
                    return ((MoAllocateSubsRow[])(base.GetChildRows(this.Table.ChildRelations["MoAllocatesMoallocateSubs"])));
                }
            }
            
            /// <summary>
            /// This explicit implementation lets IDataRow callers read RowState. Inside the class,
            /// this.RowState binds to the base DataRow member, so the call does not loop back into
            /// this implementation.
            /// </summary>
            global::System.Data.DataRowState IDataRow.RowState {
                get {
                    return this.RowState;
                }
            }
            
            /// <summary>
            /// The table is returned as a plain DataTable. Callers needing the typed table must
            /// cast it.
            /// </summary>
            global::System.Data.DataTable IDataRow.Table {
                get {
                    return this.Table;
                }
            }
            
            /// <summary>
            /// Reading returns one object per column, in column order. Setting replaces the column
            /// values in that order through the row's normal validation.
            /// </summary>
            object[] IDataRow.ItemArray {
                get {
                    return this.ItemArray;
                }
                set {
                    this.ItemArray = value;
                }
            }
            
            /// <summary>
            /// This commits the current values as the Original version and sets RowState to
            /// Unchanged. A row in the Deleted state is removed from its table by this call.
            /// </summary>
            void IDataRow.AcceptChanges() {
                this.AcceptChanges();
            }
            
            /// <summary>
            /// For an Added row, Delete removes the row at once. Any other row becomes Deleted and
            /// stays readable only through its Original version until AcceptChanges, and
            /// RejectChanges can still restore it.
            /// </summary>
            void IDataRow.Delete() {
                this.Delete();
            }
            
            /// <summary>
            /// Check this before a versioned read. For example, an Added row has no Original
            /// version, so HasVersion(Original) is false and reading that version would throw.
            /// </summary>
            bool IDataRow.HasVersion(global::System.Data.DataRowVersion e) {
                return this.HasVersion(e);
            }
            
            /// <summary>
            /// This tests the given column in the requested row version, which is the form to use
            /// on Deleted rows.
            /// </summary>
            bool IDataRow.IsNull(global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as) {
                return this.IsNull(e, @as);
            }
            
            /// <summary>
            /// The column is found by name. An unknown name throws ArgumentException.
            /// </summary>
            bool IDataRow.IsNull(string e) {
                return this.IsNull(e);
            }
            
            bool IDataRow.IsNull(global::System.Data.DataColumn e) {
                return this.IsNull(e);
            }
            
            /// <summary>
            /// The column is found by position. An index outside the column count throws
            /// IndexOutOfRangeException.
            /// </summary>
            bool IDataRow.IsNull(int e) {
                return this.IsNull(e);
            }
            
            /// <summary>
            /// RejectChanges restores the Original values. An Added row, having none, is removed
            /// from the table.
            /// </summary>
            void IDataRow.RejectChanges() {
                this.RejectChanges();
            }
            
            /// <summary>
            /// SetAdded is valid only on an Unchanged row. It throws InvalidOperationException for
            /// a row in any other state.
            /// </summary>
            void IDataRow.SetAdded() {
                this.SetAdded();
            }
            
            /// <summary>
            /// SetModified has the same rule: only an Unchanged row can be marked Modified this
            /// way.
            /// </summary>
            void IDataRow.SetModified() {
                this.SetModified();
            }
            
            /// <summary>
            /// The versioned indexers are read-only through the interface. Asking for a version the
            /// row lacks throws rather than returning null.
            /// </summary>
            object IDataRow.this[global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            
            object IDataRow.this[int e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            
            /// <summary>
            /// Name-based access. Both get and set throw ArgumentException if no column has that
            /// name.
            /// </summary>
            object IDataRow.this[string e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
            
            object IDataRow.this[string e, global::System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            
            /// <summary>
            /// Index-based access, with the same validation as the base indexer. Writing here can
            /// change RowState, as any other write does.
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
            /// Column-object access is the cheapest form, because the column needs no lookup by
            /// name or index.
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocateSubsRow : global::System.Data.DataRow, IMoAllocateSubsRow, IDataRow {
            
            /// <summary>
            /// This field holds the typed table, set once in the constructor, so each accessor
            /// reaches its DataColumn without casting Table again.
            /// </summary>
            private MoAllocateSubsDataTable tableMoAllocateSubs;
            
            /// <summary>
            /// DataRowBuilder instances are supplied only by DataTable, so these rows come from the
            /// table rather than from a direct constructor call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoAllocateSubsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the owning table to be a MoAllocateSubsDataTable. Any other
                // table makes construction fail with InvalidCastException.
                this.tableMoAllocateSubs = ((MoAllocateSubsDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no try/catch. A DBNull cell therefore surfaces as a plain
            /// InvalidCastException instead of StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoallocateSubId {
                get {
                    return ((string)(this[this.tableMoAllocateSubs.MoallocateSubIdColumn]));
                }
                set {
                    this[this.tableMoAllocateSubs.MoallocateSubIdColumn] = value;
                }
            }
            
            /// <summary>
            /// AllocateId is unboxed to int. A DBNull cell is reported as StrongTypingException,
            /// with the cast failure kept as its cause.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.AllocateIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“AllocateId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.AllocateIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Sequence is read as an int with the same DBNull-to-StrongTypingException conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Sequence”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// PartId is an int column with the same guarded getter and a plain setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.PartIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Factor is a decimal. A cell holding 1.5 returns 1.5m, while DBNull throws instead of
            /// returning 0m.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Factor {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocateSubs.FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Factor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.FactorColumn] = value;
                }
            }
            
            /// <summary>
            /// EffBegDate is unboxed to DateTime, so a DBNull cell throws rather than yielding
            /// DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocateSubs.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter stores the date as given, and nothing here compares it with
                    // EffEndDate.
                    this[this.tableMoAllocateSubs.EffBegDateColumn] = value;
                }
            }
            
            /// <summary>
            /// EffEndDate uses the same guarded DateTime read as EffBegDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocateSubs.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.EffEndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// ReplaceFlag is read as a bool. DBNull is not treated as false: the getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocateSubs.ReplaceFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning true or false replaces any DBNull stored in the cell.
                    this[this.tableMoAllocateSubs.ReplaceFlagColumn] = value;
                }
            }
        }
    }
}
