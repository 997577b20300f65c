/*
 * Gives typed access to single rows of three tables held in the MOrderDs data set:
 * sfc_moroutinginsp, sfc_moroutingres and sfc_moroutingshift. Every property reads or writes one
 * column through the row's reference to its own typed table, so the caller gets a CLR value
 * instead of an object. Most of these getters turn a DBNull value into a StrongTypingException, so
 * callers should call the matching Is…Null method before reading any column that may be empty. The
 * Set…Null methods are the only way shown to clear such a column. The resource and shift rows
 * reach their parent sfc_moroutingdetail row through named parent relations, and the inspection
 * row reaches its child detail rows through a named child relation.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        

        /// <summary>
        ///表示 sfc_moroutinginsp 中的单个行的类型化行。
        ///</summary>
        public partial class sfc_moroutinginspRow : global::System.Data.DataRow {
            

            /// <summary>
            /// Reads VTid by unboxing the stored object to int through
            /// tablesfc_moroutinginsp.VTidColumn. If the column holds DBNull, the unboxing cast
            /// throws InvalidCastException, and the getter rethrows it as a StrongTypingException.
            /// Callers that accept an empty value should call IsVTidNull before reading, and
            /// SetVTidNull to clear it, because the int setter cannot carry a null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        // The unboxing requires the stored object to be exactly a boxed int. A
                        // value of any other boxed type also raises InvalidCastException and is
                        // reported with the same DBNull message below.
                        return ((int)(this[this.tablesfc_moroutinginsp.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The caught exception is passed on as the inner exception, so the cast
                        // failure stays visible when this StrongTypingException is logged or
                        // inspected.
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“VTid”的值为 DBNull。", e);
                    }
                }
                // Writing through the DataRow indexer applies the column's type conversion and
                // constraints and raises the table's column-change events, just as an untyped
                // assignment would.
                set {
                    this[this.tablesfc_moroutinginsp.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// string is a reference type, but DBNull is not a string, so an empty CruleCode still
            /// fails the cast and throws instead of returning null. Check IsCruleCodeNull first
            /// when the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CruleCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutinginsp.CruleCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“CruleCode”的值为 DBNull。", e);
                    }
                }
                set {
                    // To mark CruleCode as empty, use SetCruleCodeNull. That stores DBNull, which
                    // the getter then reports by throwing.
                    this[this.tablesfc_moroutinginsp.CruleCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The byte type limits ItestRule to 0–255 at compile time. For example, after
            /// ItestRule = 3 the getter returns 3; after SetItestRuleNull, IsItestRuleNull returns
            /// true and this getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ItestRule {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutinginsp.ItestRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“ItestRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.ItestRuleColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same read, throw-on-DBNull and write pattern as ItestRule. OpTransType
            /// and its IsOpTransTypeNull/SetOpTransTypeNull pair further down belong together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpTransType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutinginsp.OpTransTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“OpTransType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.OpTransTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull(DataColumn) is true when the QtMethod column of this row holds DBNull.
            /// Testing it before a typed read avoids the StrongTypingException that the typed
            /// getters in this class throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtMethodNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QtMethodColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value, so after this call IsQtMethodNull
            /// returns true. If the column disallows nulls, the DataColumn rejects the assignment
            /// with NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtMethodNull() {
                this[this.tablesfc_moroutinginsp.QtMethodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DtMethod; pairs with SetDtMethodNull just below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtMethodNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtMethodColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DtMethod. The row then holds an empty value rather than any default
            /// number or text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtMethodNull() {
                this[this.tablesfc_moroutinginsp.DtMethodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DtRate. Use it to tell an empty rate apart from a stored zero, which
            /// this method reports as not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtRateNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtRateColumn);
            }
            
            /// <summary>
            /// Clears DtRate to DBNull. A later IsDtRateNull call returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtRateNull() {
                this[this.tablesfc_moroutinginsp.DtRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DtNum, following the same IsNull pattern on the cached table
            /// reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtNumNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtNumColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DtNum. This is different from storing 0, which IsDtNumNull reports
            /// as not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtNumNull() {
                this[this.tablesfc_moroutinginsp.DtNumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DtStyle.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtStyleNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtStyleColumn);
            }
            
            /// <summary>
            /// Clears DtStyle. Because DataRow assignments go through the indexer, column-change
            /// events fire here just as they do for ordinary writes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtStyleNull() {
                this[this.tablesfc_moroutinginsp.DtStyleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DtUnit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtUnitNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtUnitColumn);
            }
            
            /// <summary>
            /// Clears DtUnit to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtUnitNull() {
                this[this.tablesfc_moroutinginsp.DtUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for QcProjectId. An id of 0 and an empty id are distinct states, and only
            /// the empty one makes this return true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcProjectIdNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QcProjectIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in QcProjectId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcProjectIdNull() {
                this[this.tablesfc_moroutinginsp.QcProjectIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for QtLevel.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtLevelNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QtLevelColumn);
            }
            
            /// <summary>
            /// Clears QtLevel to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtLevelNull() {
                this[this.tablesfc_moroutinginsp.QtLevelColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for AqlVal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAqlValNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.AqlValColumn);
            }
            
            /// <summary>
            /// Clears AqlVal to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAqlValNull() {
                this[this.tablesfc_moroutinginsp.AqlValColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the inspection row's MoRoutingDId column. It reads the same
            /// tablesfc_moroutinginsp reference as every other accessor in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.MoRoutingDIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in MoRoutingDId for this inspection row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDIdNull() {
                this[this.tablesfc_moroutinginsp.MoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the VTid getter above: when this returns true, reading VTid throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.VTidColumn);
            }
            
            /// <summary>
            /// Clears VTid. This is the only way to empty the column, because the VTid setter takes
            /// a non-nullable int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablesfc_moroutinginsp.VTidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for CruleCode. It returns true for DBNull but false for an empty string, which
            /// the getter returns normally.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCruleCodeNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.CruleCodeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CruleCode. Assigning null through the string setter is a separate
            /// path and is not what this method does.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCruleCodeNull() {
                this[this.tablesfc_moroutinginsp.CruleCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ItestRule. Call it before reading, because the byte getter cannot
            /// represent an empty value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItestRuleNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.ItestRuleColumn);
            }
            
            /// <summary>
            /// Clears ItestRule to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItestRuleNull() {
                this[this.tablesfc_moroutinginsp.ItestRuleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for OpTransType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpTransTypeNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.OpTransTypeColumn);
            }
            
            /// <summary>
            /// Clears OpTransType to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpTransTypeNull() {
                this[this.tablesfc_moroutinginsp.OpTransTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the detail rows linked to this inspection row through the relation named
            /// "sfc_moroutinginsp_sfc_moroutingdetail" in the owning table's ChildRelations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow[] Getsfc_moroutingdetailRows() {
                // The string indexer of DataRelationCollection returns null when no relation has
                // that name. In that case the method returns an empty array instead of throwing.
                if ((this.Table.ChildRelations["sfc_moroutinginsp_sfc_moroutingdetail"] == null)) {
                    // A new empty array is built on each call. An empty result can mean the
                    // relation is absent, or, through the else branch, that no child rows match
                    // this row.
                    return new sfc_moroutingdetailRow[0];
                }
                else {
                    // GetChildRows selects rows in the child table whose relation columns equal
                    // this row's key values. The array cast succeeds only when the returned
                    // array's element type is sfc_moroutingdetailRow.
                    return ((sfc_moroutingdetailRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_moroutinginsp_sfc_moroutingdetail"])));
                }
            }
        }
        

        /// <summary>
        ///表示 sfc_moroutingres 中的单个行的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutingresRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's table, cast once at construction. Each accessor reaches its DataColumn
            /// through this field without casting Table again.
            /// </summary>
            private sfc_moroutingresDataTable tablesfc_moroutingres;

            /// <summary>
            /// The constructor is internal and needs a DataRowBuilder, so rows come from the owning
            /// table rather than from outside code. The cast throws InvalidCastException if the
            /// row's Table is not a sfc_moroutingresDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingresRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_moroutingres = ((sfc_moroutingresDataTable)(this.Table));
            }
            
            /// <summary>
            /// MoRoutingResId, MoRoutingDId and ResSeq have no try/catch and no Is…Null pair in
            /// this class. A DBNull in any of them surfaces as a plain InvalidCastException rather
            /// than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingResId {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.MoRoutingResIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.MoRoutingResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes this resource row's MoRoutingDId through tablesfc_moroutingres,
            /// unboxing straight to int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.MoRoutingDIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.MoRoutingDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// ResSeq is a plain int with no null handling. A write goes straight into the column
            /// through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResSeq {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.ResSeqColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.ResSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// ResId may be empty: the getter throws StrongTypingException on DBNull, so check
            /// IsResIdNull first, and use SetResIdNull to clear it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingres.ResIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte column limited to 0–255 by the property type. It throws StrongTypingException
            /// when empty; IsBaseTypeNull tells the two cases apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BaseType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.BaseTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal keeps the exact value and scale it was given. For example, WorkHour = 7.50m
            /// reads back as 7.50m with no rounding in this accessor. An empty value throws instead
            /// of returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHour {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.WorkHourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“WorkHour”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.WorkHourColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte flag read by unboxing. DBNull gives StrongTypingException, so test
            /// IsPlanFlagNull when the flag may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte PlanFlag {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.PlanFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“PlanFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.PlanFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. As with other string columns here, DBNull is not turned into null:
            /// the getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResActivity {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingres.ResActivityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResActivity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResActivityColumn] = value;
                }
            }
            
            /// <summary>
            /// This VTid belongs to the resource table. Its error message names sfc_moroutingres,
            /// so failures can be told apart from the inspection row's VTid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingres.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// ResQty is a decimal. An empty quantity and a quantity of 0 are different: the former
            /// throws here and makes IsResQtyNull return true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ResQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.ResQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// EffRate is stored and returned as given. For example, 0.85m reads back as 0.85m, and
            /// this accessor does no scaling or range check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EffRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.EffRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte column with the same DBNull handling as BaseType and PlanFlag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FeeType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.FeeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.FeeTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the parent detail row through the relation named
            /// "sfc_moroutingdetail_sfc_moroutingres" in this table's ParentRelations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow sfc_moroutingdetailRow {
                get {
                    // GetParentRow looks for the row in the parent table whose key equals this
                    // row's relation column values. It returns null when there is no such row.
                    return ((sfc_moroutingdetailRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutingres"])));
                }
                set {
                    // SetParentRow copies the given parent's key values into this row's columns of
                    // that relation, which is how the link is changed.
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutingres"]);
                }
            }
            
            /// <summary>
            /// Guard for ResId before calling its throwing getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResIdNull() {
                return this.IsNull(this.tablesfc_moroutingres.ResIdColumn);
            }
            
            /// <summary>
            /// Clears ResId to DBNull. The DataColumn rejects this with NoNullAllowedException if
            /// the column disallows nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResIdNull() {
                this[this.tablesfc_moroutingres.ResIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for BaseType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tablesfc_moroutingres.BaseTypeColumn);
            }
            
            /// <summary>
            /// Clears BaseType to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tablesfc_moroutingres.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for WorkHour, so an empty work hour can be told apart from 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHourNull() {
                return this.IsNull(this.tablesfc_moroutingres.WorkHourColumn);
            }
            
            /// <summary>
            /// Clears WorkHour to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHourNull() {
                this[this.tablesfc_moroutingres.WorkHourColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for PlanFlag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanFlagNull() {
                return this.IsNull(this.tablesfc_moroutingres.PlanFlagColumn);
            }
            
            /// <summary>
            /// Clears PlanFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanFlagNull() {
                this[this.tablesfc_moroutingres.PlanFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ResActivity. It returns false for an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResActivityNull() {
                return this.IsNull(this.tablesfc_moroutingres.ResActivityColumn);
            }
            
            /// <summary>
            /// Clears ResActivity to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResActivityNull() {
                this[this.tablesfc_moroutingres.ResActivityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for this resource row's VTid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablesfc_moroutingres.VTidColumn);
            }
            
            /// <summary>
            /// Clears the resource row's VTid. The inspection row's VTid is a separate column and
            /// is not affected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablesfc_moroutingres.VTidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ResQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResQtyNull() {
                return this.IsNull(this.tablesfc_moroutingres.ResQtyColumn);
            }
            
            /// <summary>
            /// Clears ResQty to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResQtyNull() {
                this[this.tablesfc_moroutingres.ResQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for EffRate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tablesfc_moroutingres.EffRateColumn);
            }
            
            /// <summary>
            /// Clears EffRate to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffRateNull() {
                this[this.tablesfc_moroutingres.EffRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for FeeType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tablesfc_moroutingres.FeeTypeColumn);
            }
            
            /// <summary>
            /// Clears FeeType to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeTypeNull() {
                this[this.tablesfc_moroutingres.FeeTypeColumn] = global::System.Convert.DBNull;
            }
        }
        

        /// <summary>
        ///表示 sfc_moroutingshift 中的单个行的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutingshiftRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table for shift rows, set once in the constructor and used by every
            /// accessor in this class.
            /// </summary>
            private sfc_moroutingshiftDataTable tablesfc_moroutingshift;

            /// <summary>
            /// Internal constructor used when the shift table builds a row. The cast fails if Table
            /// is not a sfc_moroutingshiftDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingshiftRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_moroutingshift = ((sfc_moroutingshiftDataTable)(this.Table));
            }
            
            /// <summary>
            /// MoRoutingShiftId, MoRoutingDId and SortSeq unbox directly without a try/catch.
            /// DBNull in them raises a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingShiftId {
                get {
                    return ((int)(this[this.tablesfc_moroutingshift.MoRoutingShiftIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingshift.MoRoutingShiftIdColumn] = value;
                }
            }
            
            /// <summary>
            /// This shift row's MoRoutingDId, read and written through tablesfc_moroutingshift.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    return ((int)(this[this.tablesfc_moroutingshift.MoRoutingDIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingshift.MoRoutingDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// SortSeq is a plain int with no null pair, so the getter assumes the column is always
            /// filled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablesfc_moroutingshift.SortSeqColumn]));
                }
                set {
                    this[this.tablesfc_moroutingshift.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable column: call IsWorkShiftIdNull before reading, and SetWorkShiftIdNull to
            /// clear it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkShiftId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingshift.WorkShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“WorkShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.WorkShiftIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Qty and CompletedQty are independent decimal columns, each separately nullable.
            /// These accessors enforce no relation between the two values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingshift.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.QtyColumn] = value;
                }
            }
            
            /// <summary>
            /// CompletedQty throws StrongTypingException when empty. IsCompletedQtyNull is its
            /// guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompletedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingshift.CompletedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“CompletedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.CompletedQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. DBNull makes the getter throw instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmployCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.EmployCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“EmployCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.EmployCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column with the same DBNull-to-StrongTypingException handling as WorkShiftId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EQId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingshift.EQIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“EQId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.EQIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Free-text string, handled like EmployCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// AuxQty is a decimal column separate from Qty; the accessors do no conversion between
            /// the two.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingshift.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 through Define25 are string columns with identical throw-on-DBNull getters
            /// and direct setters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 and Define27 use double, not decimal. Binary floating point can make a
            /// value such as 0.1 read back as the nearest double rather than exactly 0.1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_moroutingshift.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Double column with the same handling as Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_moroutingshift.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define28Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define30Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define32Column] = value;
                }
            }
            
            /// <summary>
            /// String column, same pattern as Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingshift.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 and Define35 are int columns. DBNull in either throws StrongTypingException
            /// from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingshift.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingshift.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Define36 and Define37 return DateTime by unboxing. An empty column cannot be shown
            /// as a DateTime value, so the getter throws rather than returning DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingshift.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define36Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime column with the same handling as Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingshift.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingshift”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingshift.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Parent detail row through the relation named
            /// "sfc_moroutingdetail_sfc_moroutingshift". It returns null when no parent row matches
            /// this row's relation columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow sfc_moroutingdetailRow {
                get {
                    return ((sfc_moroutingdetailRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutingshift"])));
                }
                set {
                    // Assigning a parent copies that parent's key values into this shift row's
                    // relation columns.
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutingshift"]);
                }
            }
            
            /// <summary>
            /// Guard for WorkShiftId before calling its throwing getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkShiftIdNull() {
                return this.IsNull(this.tablesfc_moroutingshift.WorkShiftIdColumn);
            }
            
            /// <summary>
            /// Clears WorkShiftId to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkShiftIdNull() {
                this[this.tablesfc_moroutingshift.WorkShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Qty. It returns true only for DBNull, not for a stored 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablesfc_moroutingshift.QtyColumn);
            }
            
            /// <summary>
            /// Clears Qty to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tablesfc_moroutingshift.QtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for CompletedQty, checked the same way through the cached shift table
            /// reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompletedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingshift.CompletedQtyColumn);
            }
        }
    }
}
#pragma warning restore 1591
