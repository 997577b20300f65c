namespace SelsaRo.U8.Variation.History.MOM {
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class HistoryMOM : global::System.Data.DataSet {
        
        #region mom_orderdetailhistoryRow
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class mom_orderdetailhistoryRow : global::System.Data.DataRow {
            
            private mom_orderdetailhistoryDataTable tablemom_orderdetailhistory;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderdetailhistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_orderdetailhistory = ((mom_orderdetailhistoryDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HistoryId {
                get {
                    return ((int)(this[this.tablemom_orderdetailhistory.HistoryIdColumn]));
                }
                set {
                    this[this.tablemom_orderdetailhistory.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.VariationLogIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“VariationLogId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.VariationLogIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    return ((string)(this[this.tablemom_orderdetailhistory.MoCodeColumn]));
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_orderdetailhistory.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    return ((int)(this[this.tablemom_orderdetailhistory.MoIdColumn]));
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablemom_orderdetailhistory.SortSeqColumn]));
                }
                set {
                    this[this.tablemom_orderdetailhistory.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HistorySeq {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.HistorySeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“HistorySeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.HistorySeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte HistoryMode {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.HistoryModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“HistoryMode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.HistoryModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte HistoryType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.HistoryTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“HistoryType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.HistoryTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoClass {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoTypeId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.MoTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“MoTypeId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetailhistory.FUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“FUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.FUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetailhistory.FUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“FUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.FUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetailhistory.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“LUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.LUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetailhistory.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“LUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.LUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.MrpQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.ChangeRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.MDeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrderType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.OrderTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“OrderType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.OrderTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.OrderDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“OrderDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.OrderDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.OrderCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“OrderCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.OrderCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderSeq {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.OrderSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“OrderSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.OrderSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_orderdetailhistory.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.QualifiedInQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetailhistory.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.RoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“RoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.RoutingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustBomId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.CustBomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“CustBomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.CustBomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetailhistory.DemandIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“DemandId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.DemandIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.PlanCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetailhistory.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetailhistory”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetailhistory.Free10Column] = value;
                }
            }
        }
        #endregion
        
        #region mom_moallocatehistoryRow
        public partial class mom_moallocatehistoryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_moallocatehistory.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_moallocatehistory.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_moallocatehistory.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_moallocatehistory.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_moallocatehistory.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablemom_moallocatehistory.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablemom_moallocatehistory.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablemom_moallocatehistory.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablemom_moallocatehistory.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablemom_moallocatehistory.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablemom_moallocatehistory.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablemom_moallocatehistory.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablemom_moallocatehistory.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablemom_moallocatehistory.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablemom_moallocatehistory.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablemom_moallocatehistory.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablemom_moallocatehistory.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablemom_moallocatehistory.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablemom_moallocatehistory.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablemom_moallocatehistory.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tablemom_moallocatehistory.AuxBaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tablemom_moallocatehistory.AuxBaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablemom_moallocatehistory.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablemom_moallocatehistory.AuxQtyColumn] = global::System.Convert.DBNull;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
