/*
 * Typed row accessors for three tables of the PRoutingDs dataset: a routing detail row, an
 * inspection row and a resource row. Each property reads or writes one cell through a column
 * object held by the owning typed table, and casts the boxed cell to the property's CLR type. Most
 * getters catch the InvalidCastException that a DBNull cell causes and rethrow it as a
 * StrongTypingException. Paired Is...Null and Set...Null methods let callers test a nullable cell
 * before reading it, and clear it to DBNull. Named relations link the rows: an inspection row and
 * a routing row each parent detail rows, and detail rows parent resource rows.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PRoutingDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProutingDetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reads the detail row's FeeFlag cell as bool. The unboxing cast succeeds only when
            /// the stored object is a Boolean, so a DBNull cell fails the cast and reaches the
            /// catch below. A caller never gets false back for an empty cell; it gets an exception
            /// instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FeeFlag {
                get {
                    try {
                        return ((bool)(this[this.tableProutingDetail.FeeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The new exception keeps the original InvalidCastException as its inner
                        // exception. Its message names the ProutingDetail table and the FeeFlag
                        // column and says the value is DBNull, which makes the failing column
                        // visible in logs.
                        throw new global::System.Data.StrongTypingException("表“ProutingDetail”中列“FeeFlag”的值为 DBNull。", e);
                    }
                }
                // Writes through the DataRow indexer. The indexer checks the value against the
                // column's DataType and constraints, raises the table's column-changing and
                // column-changed events, and marks an Unchanged row as Modified.
                set {
                    this[this.tableProutingDetail.FeeFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same pattern as FeeFlag. A stored true returns true and a stored false
            /// returns false. An empty cell throws rather than reading as false, so false never
            /// stands for "not set".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PlanSubFlag {
                get {
                    try {
                        return ((bool)(this[this.tableProutingDetail.PlanSubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDetail”中列“PlanSubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDetail.PlanSubFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// A string property still needs the null test. Casting DBNull.Value to string is a
            /// reference conversion that fails, so an empty cell throws here instead of yielding a
            /// C# null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableProutingDetail.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDetail”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                // Stores the given string through the indexer. If a MaxLength is set on the
                // column, the indexer enforces it and rejects longer text with an exception.
                set {
                    this[this.tableProutingDetail.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to decimal requires a Decimal in the cell. For example, a stored 2.5m comes
            /// back as 2.5m, while DBNull goes to the catch and becomes a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDetail.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// An int getter has no value left over to mean "empty", so callers must check
            /// IsDeliveryDaysNull before reading. For example, a stored 7 returns 7, and DBNull
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeliveryDays {
                get {
                    try {
                        return ((int)(this[this.tableProutingDetail.DeliveryDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDetail”中列“DeliveryDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDetail.DeliveryDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// Walks the ProutingDetailProutingDInsp relation upward. The detail row is the child
            /// side, so this returns the inspection row whose key matches this row's child-key
            /// values, or null when no inspection row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspRow ProutingDInspRow {
                get {
                    // The relation is looked up by its string name on the detail table's
                    // ParentRelations. The typed cast succeeds only if the parent table of that
                    // relation holds ProutingDInspRow objects.
                    return ((ProutingDInspRow)(this.GetParentRow(this.Table.ParentRelations["ProutingDetailProutingDInsp"])));
                }
                // SetParentRow copies the chosen inspection row's key values into this row's
                // child-key columns for that relation. Passing null clears those columns to
                // DBNull, which detaches the link without deleting either row.
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProutingDetailProutingDInsp"]);
                }
            }
            
            /// <summary>
            /// Returns the routing header row that owns this detail through the
            /// ProutingProutingDetail relation, or null when the detail's child-key values match no
            /// header row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingRow ProutingRow {
                get {
                    return ((ProutingRow)(this.GetParentRow(this.Table.ParentRelations["ProutingProutingDetail"])));
                }
                // Assigning a header re-points this detail to it by overwriting the relation's
                // child-key columns, with the usual column-change events. Assigning null empties
                // those columns.
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProutingProutingDetail"]);
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true only for DBNull. Use it before reading a typed property,
            /// because those getters throw on an empty cell instead of returning a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tableProutingDetail.OpSeqColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value. If the column's AllowDBNull is
            /// false, the indexer throws NoNullAllowedException here instead of clearing the cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tableProutingDetail.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Clearing OperationId empties that single cell. The row stays in its table, and every
            /// other column keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationIdNull() {
                return this.IsNull(this.tableProutingDetail.OperationIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperationIdNull() {
                this[this.tableProutingDetail.OperationIdColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// A Description cell that holds an empty string is not null, so this test returns
            /// false for it. Only DBNull counts as empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableProutingDetail.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableProutingDetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Clearing WcId goes through the same indexer as an ordinary assignment. It raises the
            /// column events and moves an Unchanged row to Modified, so the change is included in
            /// the next GetChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tableProutingDetail.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tableProutingDetail.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A begin date that has been cleared reads back true here. This pair tests and empties
            /// only the begin-date column and does not compare it with EffEndDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tableProutingDetail.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tableProutingDetail.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// During a BeginEdit block, IsNull reads the proposed version of the row. So a cleared
            /// end date tests true at once, even before EndEdit commits the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tableProutingDetail.EffEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tableProutingDetail.EffEndDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// SubFlag and PlanSubFlag are separate columns. This pair reads and clears only
            /// SubFlag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubFlagNull() {
                return this.IsNull(this.tableProutingDetail.SubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubFlagNull() {
                this[this.tableProutingDetail.SubFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for SVendorCode. After SetSVendorCodeNull, this method returns true
            /// until a new value is written to the cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSVendorCodeNull() {
                return this.IsNull(this.tableProutingDetail.SVendorCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSVendorCodeNull() {
                this[this.tableProutingDetail.SVendorCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for RltOptionFlag, applied to this one cell in the current row
            /// version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRltOptionFlagNull() {
                return this.IsNull(this.tableProutingDetail.RltOptionFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRltOptionFlagNull() {
                this[this.tableProutingDetail.RltOptionFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Code that calculates with LtPercent should treat a true result here as "no value".
            /// It should not read the cell through a typed getter, because that getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLtPercentNull() {
                return this.IsNull(this.tableProutingDetail.LtPercentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLtPercentNull() {
                this[this.tableProutingDetail.LtPercentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for LastFlag. Clearing it does not touch any other detail row in the
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastFlagNull() {
                return this.IsNull(this.tableProutingDetail.LastFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastFlagNull() {
                this[this.tableProutingDetail.LastFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Remark can be emptied independently. A true result means DBNull, not an empty
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableProutingDetail.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableProutingDetail.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for the detail table's own PRoutinginspId cell, which is distinct
            /// from the column of the same name on the inspection table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRoutinginspIdNull() {
                return this.IsNull(this.tableProutingDetail.PRoutinginspIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRoutinginspIdNull() {
                this[this.tableProutingDetail.PRoutinginspIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the Ufts column on the detail table. The inspection row has its own Ufts
            /// column, with a separate test and clear pair further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableProutingDetail.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableProutingDetail.UftsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define22 through Define37 each get the same test and clear pair, each bound to its
            /// own column object. Clearing one of them never affects another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableProutingDetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableProutingDetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test for Define23 against the default row version: the proposed version during an
            /// edit, otherwise the current one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableProutingDetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableProutingDetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Clearing Define24 to DBNull is rejected with NoNullAllowedException if the column
            /// disallows nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableProutingDetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableProutingDetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableProutingDetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableProutingDetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableProutingDetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableProutingDetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define27.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableProutingDetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableProutingDetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define28.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableProutingDetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableProutingDetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define29.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableProutingDetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableProutingDetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableProutingDetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableProutingDetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define31.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableProutingDetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableProutingDetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define32.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableProutingDetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableProutingDetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define33.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableProutingDetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableProutingDetail.Define33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableProutingDetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableProutingDetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define35.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableProutingDetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableProutingDetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableProutingDetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableProutingDetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for Define37, the last of the numbered Define columns that get a pair
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableProutingDetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableProutingDetail.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for ReportFlag. A cleared flag reads as DBNull, not as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportFlagNull() {
                return this.IsNull(this.tableProutingDetail.ReportFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportFlagNull() {
                this[this.tableProutingDetail.ReportFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for BFFlag, limited to this row's single cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBFFlagNull() {
                return this.IsNull(this.tableProutingDetail.BFFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBFFlagNull() {
                this[this.tableProutingDetail.BFFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the FeeFlag property. For example, calling SetFeeFlagNull and then
            /// IsFeeFlagNull returns true until a bool is assigned again through FeeFlag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeFlagNull() {
                return this.IsNull(this.tableProutingDetail.FeeFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeFlagNull() {
                this[this.tableProutingDetail.FeeFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading PlanSubFlag. That getter throws StrongTypingException for
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanSubFlagNull() {
                return this.IsNull(this.tableProutingDetail.PlanSubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanSubFlagNull() {
                this[this.tableProutingDetail.PlanSubFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards AuxUnitCode. When this returns true, the string getter would throw rather
            /// than return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableProutingDetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableProutingDetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards ChangeRate. An empty rate cannot be read as 0 through the decimal property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableProutingDetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableProutingDetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DeliveryDays. When this returns true, the int getter throws instead of
            /// returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryDaysNull() {
                return this.IsNull(this.tableProutingDetail.DeliveryDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryDaysNull() {
                this[this.tableProutingDetail.DeliveryDaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the resource rows whose child-key values match this detail's key under the
            /// ProutingDetailProutingDRes relation. When none match, the result is an empty array,
            /// never null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResRow[] GetProutingDResRows() {
                return ((ProutingDResRow[])(this.GetChildRows(this.Table.ChildRelations["ProutingDetailProutingDRes"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingDInspRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's Table, cast once to the typed inspection table in the constructor. Every
            /// accessor uses it to reach column objects without casting again.
            /// </summary>
            private ProutingDInspDataTable tableProutingDInsp;
            
            /// <summary>
            /// This internal constructor is reached through a DataRowBuilder from the table's
            /// row-creation path. The cast in its body throws InvalidCastException if the row's
            /// table is not a ProutingDInspDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProutingDInspRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProutingDInsp = ((ProutingDInspDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike most getters in this class, this one has no catch. A DBNull cell surfaces as
            /// a plain InvalidCastException, and this class defines no IsPRoutinginspIdNull or
            /// SetPRoutinginspIdNull pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutinginspId {
                get {
                    return ((int)(this[this.tableProutingDInsp.PRoutinginspIdColumn]));
                }
                // Writes the inspection row's PRoutinginspId. If this column is the parent key of
                // a relation, the relation's constraint settings govern what happens to matching
                // child rows.
                set {
                    this[this.tableProutingDInsp.PRoutinginspIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to int requires an Int32 in the cell. A stored 3 returns 3, and DBNull is
            /// rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QtMethod {
                get {
                    try {
                        return ((int)(this[this.tableProutingDInsp.QtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“QtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.QtMethodColumn] = value;
                }
            }

            /// <summary>
            /// Unboxing to short requires an Int16. A boxed value of any other numeric type also
            /// fails the cast and ends up in the catch below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtMethod {
                get {
                    try {
                        return ((short)(this[this.tableProutingDInsp.DtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“DtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.DtMethodColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns DtRate as stored, with decimal precision kept. An empty cell throws rather
            /// than reading as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtRate {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDInsp.DtRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“DtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.DtRateColumn] = value;
                }
            }
            
            /// <summary>
            /// DtNum is a decimal, not an int, so a fractional value such as 2.5 is stored and read
            /// back unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtNum {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDInsp.DtNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“DtNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.DtNumColumn] = value;
                }
            }

            /// <summary>
            /// Short-typed DtStyle. Test it with IsDtStyleNull first when the cell may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtStyle {
                get {
                    try {
                        return ((short)(this[this.tableProutingDInsp.DtStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“DtStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.DtStyleColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns DtUnit text exactly as stored. An empty cell throws, because DBNull cannot
            /// be cast to string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DtUnit {
                get {
                    try {
                        return ((string)(this[this.tableProutingDInsp.DtUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“DtUnit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.DtUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// Short-typed QtLevel. As with DtMethod, the cell must hold an Int16 for the unboxing
            /// cast to succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QtLevel {
                get {
                    try {
                        return ((short)(this[this.tableProutingDInsp.QtLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“QtLevel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.QtLevelColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns QcProjectId as an int. A DBNull cell is rethrown with a message that names
            /// ProutingDInsp and QcProjectId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QcProjectId {
                get {
                    try {
                        return ((int)(this[this.tableProutingDInsp.QcProjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“QcProjectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.QcProjectIdColumn] = value;
                }
            }
            
            /// <summary>
            /// AqlVal is kept and returned as a string. No parsing happens here, so text that looks
            /// numeric stays text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AqlVal {
                get {
                    try {
                        return ((string)(this[this.tableProutingDInsp.AqlValColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“AqlVal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.AqlValColumn] = value;
                }
            }
            
            /// <summary>
            /// The binary Ufts column is returned as the stored byte array. A DBNull cell fails the
            /// array cast and is rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableProutingDInsp.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Like PRoutinginspId, VTid is read without a catch, and this class has no null test
            /// or clear pair for it. A DBNull cell throws a raw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    return ((int)(this[this.tableProutingDInsp.VTidColumn]));
                }
                set {
                    this[this.tableProutingDInsp.VTidColumn] = value;
                }
            }

            /// <summary>
            /// OpTransType is a single unsigned byte, so the C# type limits values assigned through
            /// this setter to the range 0 to 255.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpTransType {
                get {
                    try {
                        return ((byte)(this[this.tableProutingDInsp.OpTransTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“OpTransType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.OpTransTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns CruleCode text as stored. An empty cell throws rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CruleCode {
                get {
                    try {
                        return ((string)(this[this.tableProutingDInsp.CruleCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“CruleCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.CruleCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ItestRule is byte-typed like OpTransType. The cell must hold a Byte for the unboxing
            /// cast to succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ItestRule {
                get {
                    try {
                        return ((byte)(this[this.tableProutingDInsp.ItestRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDInsp”中列“ItestRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDInsp.ItestRuleColumn] = value;
                }
            }
            
            /// <summary>
            /// Test QtMethod before reading it, because the int getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtMethodNull() {
                return this.IsNull(this.tableProutingDInsp.QtMethodColumn);
            }
            
            /// <summary>
            /// Empties QtMethod. After this call, reading the QtMethod property throws until a
            /// value is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtMethodNull() {
                this[this.tableProutingDInsp.QtMethodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the short-typed DtMethod read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtMethodNull() {
                return this.IsNull(this.tableProutingDInsp.DtMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtMethodNull() {
                this[this.tableProutingDInsp.DtMethodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DtRate, so callers can tell an empty rate from a stored zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtRateNull() {
                return this.IsNull(this.tableProutingDInsp.DtRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtRateNull() {
                this[this.tableProutingDInsp.DtRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DtNum, so callers can tell an empty count from a stored 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtNumNull() {
                return this.IsNull(this.tableProutingDInsp.DtNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtNumNull() {
                this[this.tableProutingDInsp.DtNumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for DtStyle.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtStyleNull() {
                return this.IsNull(this.tableProutingDInsp.DtStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtStyleNull() {
                this[this.tableProutingDInsp.DtStyleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DtUnit. A true result means DBNull, while a stored empty string returns
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtUnitNull() {
                return this.IsNull(this.tableProutingDInsp.DtUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtUnitNull() {
                this[this.tableProutingDInsp.DtUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for QtLevel.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtLevelNull() {
                return this.IsNull(this.tableProutingDInsp.QtLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtLevelNull() {
                this[this.tableProutingDInsp.QtLevelColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards QcProjectId before the int getter is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcProjectIdNull() {
                return this.IsNull(this.tableProutingDInsp.QcProjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcProjectIdNull() {
                this[this.tableProutingDInsp.QcProjectIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards AqlVal before its string getter is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAqlValNull() {
                return this.IsNull(this.tableProutingDInsp.AqlValColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAqlValNull() {
                this[this.tableProutingDInsp.AqlValColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the inspection table's Ufts cell, which is separate from the detail table's
            /// Ufts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableProutingDInsp.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableProutingDInsp.UftsColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guards the byte read of OpTransType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpTransTypeNull() {
                return this.IsNull(this.tableProutingDInsp.OpTransTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpTransTypeNull() {
                this[this.tableProutingDInsp.OpTransTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for CruleCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCruleCodeNull() {
                return this.IsNull(this.tableProutingDInsp.CruleCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCruleCodeNull() {
                this[this.tableProutingDInsp.CruleCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test and clear for ItestRule, the last nullable column in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItestRuleNull() {
                return this.IsNull(this.tableProutingDInsp.ItestRuleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItestRuleNull() {
                this[this.tableProutingDInsp.ItestRuleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the reverse of ProutingDetailRow.ProutingDInspRow. It walks the same
            /// relation downward and returns every detail row that points at this inspection row,
            /// or an empty array when none do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow[] GetProutingDetailRows() {
                return ((ProutingDetailRow[])(this.GetChildRows(this.Table.ChildRelations["ProutingDetailProutingDInsp"])));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProutingDResRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's Table, cast once to the typed resource table so the accessors can reach
            /// its column objects directly.
            /// </summary>
            private ProutingDResDataTable tableProutingDRes;
            
            /// <summary>
            /// This internal constructor is reached through a DataRowBuilder. The cast in its body
            /// throws if the owning table is not a ProutingDResDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProutingDResRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProutingDRes = ((ProutingDResDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no catch, so a DBNull PRoutingResId throws a raw
            /// InvalidCastException rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutingResId {
                get {
                    return ((int)(this[this.tableProutingDRes.PRoutingResIdColumn]));
                }
                set {
                    this[this.tableProutingDRes.PRoutingResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Read without a catch, like PRoutingResId. A DBNull cell throws InvalidCastException
            /// directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PRoutingDId {
                get {
                    return ((int)(this[this.tableProutingDRes.PRoutingDIdColumn]));
                }
                set {
                    this[this.tableProutingDRes.PRoutingDIdColumn] = value;
                }
            }

            /// <summary>
            /// ResSeq is also read without a catch. For example, a stored 10 returns 10, and DBNull
            /// throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResSeq {
                get {
                    return ((int)(this[this.tableProutingDRes.ResSeqColumn]));
                }
                set {
                    this[this.tableProutingDRes.ResSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// ResId is wrapped. A DBNull cell is rethrown as StrongTypingException, with a message
            /// that names ProutingDRes and ResId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    try {
                        return ((int)(this[this.tableProutingDRes.ResIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“ResId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.ResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// The byte-typed BaseType cell must hold a Byte for the unboxing cast to succeed.
            /// DBNull and other types both reach the catch below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BaseType {
                get {
                    try {
                        return ((byte)(this[this.tableProutingDRes.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.BaseTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns BaseQtyN as a decimal with its fraction kept. An empty cell throws rather
            /// than reading as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDRes.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.BaseQtyNColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
