namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDS : global::System.Data.DataSet {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderDetailRow : global::System.Data.DataRow {
            
            private OrderDetailDataTable tableOrderDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderDetail = ((OrderDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DID {
                get {
                    return ((int)(this[this.tableOrderDetail.DIDColumn]));
                }
                set {
                    this[this.tableOrderDetail.DIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“ID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoClass {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoTypeCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MoTypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“MoTypeCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoTypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Qty {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MrpQty {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MrpQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxQty {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChangeRate {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MDeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderType {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrderTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrderType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrderTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrderCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrderCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrderCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderSeq {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrderSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrderSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrderSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeclaredQty {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedInQty {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.QualifiedInQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrgStatus {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsDate {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.RelsDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.RelsUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseDate {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.CloseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.CloseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrgClsDate {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrgClsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrgClsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrgClsDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Define_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LeadTime {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.LeadTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“LeadTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.LeadTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrdFlag {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.OrdFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrdFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WIPType {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SupplyWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SupplyWhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceMoCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SourceMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SourceMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SourceMoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SourceQCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SourceQCCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SourceQCCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceMoSeq {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SourceMoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SourceMoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SourceMoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.CostItemCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“CostItemCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.CostItemCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemName {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.CostItemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“CostItemName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.CostItemNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuditStatus {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.AuditStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“AuditStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.AuditStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IsWFControlled {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.IsWFControlledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“IsWFControlled”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.IsWFControlledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string iVerifyState {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.iVerifyStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“iVerifyState”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.iVerifyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoType {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SoCodeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
