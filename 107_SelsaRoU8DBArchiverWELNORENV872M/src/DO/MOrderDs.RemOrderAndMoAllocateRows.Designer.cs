#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class mom_remorderRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“LUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.LUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“LUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.LUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OrgDays {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_remorder.OrgDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“OrgDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.OrgDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.WcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["FK_mom_orderdetail_mom_remorder"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_mom_orderdetail_mom_remorder"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow mom_orderRow {
                get {
                    return ((mom_orderRow)(this.GetParentRow(this.Table.ParentRelations["FK_mom_order_mom_remorder"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_mom_order_mom_remorder"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineIdNull() {
                return this.IsNull(this.tablemom_remorder.PartProLineIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineIdNull() {
                this[this.tablemom_remorder.PartProLineIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineDIdNull() {
                return this.IsNull(this.tablemom_remorder.PartProLineDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineDIdNull() {
                this[this.tablemom_remorder.PartProLineDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyQtyNull() {
                return this.IsNull(this.tablemom_remorder.DailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyQtyNull() {
                this[this.tablemom_remorder.DailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxDailyQtyNull() {
                return this.IsNull(this.tablemom_remorder.AuxDailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxDailyQtyNull() {
                this[this.tablemom_remorder.AuxDailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull() {
                return this.IsNull(this.tablemom_remorder.DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull() {
                this[this.tablemom_remorder.DaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUSDNull() {
                return this.IsNull(this.tablemom_remorder.FUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUSDNull() {
                this[this.tablemom_remorder.FUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUCDNull() {
                return this.IsNull(this.tablemom_remorder.FUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUCDNull() {
                this[this.tablemom_remorder.FUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUSDNull() {
                return this.IsNull(this.tablemom_remorder.LUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUSDNull() {
                this[this.tablemom_remorder.LUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUCDNull() {
                return this.IsNull(this.tablemom_remorder.LUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUCDNull() {
                this[this.tablemom_remorder.LUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgDaysNull() {
                return this.IsNull(this.tablemom_remorder.OrgDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgDaysNull() {
                this[this.tablemom_remorder.OrgDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tablemom_remorder.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tablemom_remorder.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tablemom_remorder.MoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tablemom_remorder.MoIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_moallocateRow : global::System.Data.DataRow {

            private mom_moallocateDataTable tablemom_moallocate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_moallocateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_moallocate = ((mom_moallocateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    return ((int)(this[this.tablemom_moallocate.AllocateIdColumn]));
                }
                set {
                    this[this.tablemom_moallocate.AllocateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_moallocate.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_moallocate.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablemom_moallocate.SortSeqColumn]));
                }
                set {
                    this[this.tablemom_moallocate.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentId {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocate.ComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FVFlag {
                get {
                    try {
                        return ((byte)(this[this.tablemom_moallocate.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.FVFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompScrap {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.CompScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal IssQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.IssQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“IssQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.IssQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDemDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocate.StartDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“StartDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.StartDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDemDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocate.EndDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“EndDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.EndDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.LotNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_moallocate.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ByproductFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_moallocate.ByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ByproductFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_moallocate.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.QcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Offset {
                get {
                    try {
                        return ((short)(this[this.tablemom_moallocate.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Offset”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocate.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablemom_moallocate.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablemom_moallocate.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocate.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocate.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocate.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocate.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ChangeRateColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
