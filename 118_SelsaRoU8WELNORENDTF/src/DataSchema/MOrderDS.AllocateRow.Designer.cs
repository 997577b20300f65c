namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///代表某些数据在内存中的缓存
    ///</summary>
    public partial class MOrderDS : global::System.Data.DataSet {
        
        /// <summary>
        ///表示 MOrderDetail DataTable 的强类型行。
        ///</summary>
        public partial class MOrderDetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StartDate {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetail.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetail”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetail.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DueDate {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetail.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetail”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetail.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDS.OrderDetailRow OrderDetailRow {
                get {
                    return ((MOrderDS.OrderDetailRow)(this.GetParentRow(this.Table.ParentRelations["OrderDetailMOrderDetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderDetailMOrderDetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableMOrderDetail.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableMOrderDetail.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableMOrderDetail.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableMOrderDetail.DueDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 Allocate DataTable 的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class AllocateRow : global::System.Data.DataRow {
            
            private AllocateDataTable tableAllocate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AllocateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAllocate = ((AllocateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableAllocate.IDColumn]));
                }
                set {
                    this[this.tableAllocate.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DID {
                get {
                    try {
                        return ((int)(this[this.tableAllocate.DIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“DID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.DIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableAllocate.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FVFlag {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.FVFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyN {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyD {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParentScrap {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompScrap {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.CompScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Qty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IssQty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.IssQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“IssQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.IssQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeclaredQty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StartDemDate {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.StartDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“StartDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.StartDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EndDemDate {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.EndDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“EndDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.EndDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.LotNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WIPType {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ByproductFlag {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.ByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“ByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.ByproductFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Offset {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Offset”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChangeRate {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxBaseQtyN {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.AuxBaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxQty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReplenishQty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.ReplenishQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“ReplenishQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.ReplenishQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.Define_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransQty {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.TransQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“TransQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.TransQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductType {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.ProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoType {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.SoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoSeq {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemandCode {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.DemandCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“DemandCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.DemandCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoDId {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QmFlag {
                get {
                    try {
                        return ((string)(this[this.tableAllocate.QmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Allocate”中列“QmFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableAllocate.QmFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDS.OrderDetailRow OrderDetailRow {
                get {
                    return ((MOrderDS.OrderDetailRow)(this.GetParentRow(this.Table.ParentRelations["OrderDetailAllocate"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderDetailAllocate"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIDNull() {
                return this.IsNull(this.tableAllocate.DIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIDNull() {
                this[this.tableAllocate.DIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableAllocate.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableAllocate.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tableAllocate.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tableAllocate.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                return this.IsNull(this.tableAllocate.FVFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                this[this.tableAllocate.FVFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableAllocate.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tableAllocate.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
