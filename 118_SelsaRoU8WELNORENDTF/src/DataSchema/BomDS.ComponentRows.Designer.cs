#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BomDS : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class VersionRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_2 {
                get {
                    return ((string)(this[this.tableVersion.Define_2Column]));
                }
                set {
                    this[this.tableVersion.Define_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_3 {
                get {
                    return ((string)(this[this.tableVersion.Define_3Column]));
                }
                set {
                    this[this.tableVersion.Define_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_4 {
                get {
                    return ((string)(this[this.tableVersion.Define_4Column]));
                }
                set {
                    this[this.tableVersion.Define_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_5 {
                get {
                    return ((string)(this[this.tableVersion.Define_5Column]));
                }
                set {
                    this[this.tableVersion.Define_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_6 {
                get {
                    return ((string)(this[this.tableVersion.Define_6Column]));
                }
                set {
                    this[this.tableVersion.Define_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_7 {
                get {
                    return ((string)(this[this.tableVersion.Define_7Column]));
                }
                set {
                    this[this.tableVersion.Define_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_8 {
                get {
                    return ((string)(this[this.tableVersion.Define_8Column]));
                }
                set {
                    this[this.tableVersion.Define_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_9 {
                get {
                    return ((string)(this[this.tableVersion.Define_9Column]));
                }
                set {
                    this[this.tableVersion.Define_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_10 {
                get {
                    return ((string)(this[this.tableVersion.Define_10Column]));
                }
                set {
                    this[this.tableVersion.Define_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_11 {
                get {
                    return ((string)(this[this.tableVersion.Define_11Column]));
                }
                set {
                    this[this.tableVersion.Define_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_12 {
                get {
                    return ((string)(this[this.tableVersion.Define_12Column]));
                }
                set {
                    this[this.tableVersion.Define_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                get {
                    return ((string)(this[this.tableVersion.Define_13Column]));
                }
                set {
                    this[this.tableVersion.Define_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                get {
                    return ((string)(this[this.tableVersion.Define_14Column]));
                }
                set {
                    this[this.tableVersion.Define_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_15 {
                get {
                    return ((string)(this[this.tableVersion.Define_15Column]));
                }
                set {
                    this[this.tableVersion.Define_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_16 {
                get {
                    return ((string)(this[this.tableVersion.Define_16Column]));
                }
                set {
                    this[this.tableVersion.Define_16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplyCode {
                get {
                    try {
                        return ((string)(this[this.tableVersion.ApplyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ApplyCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.ApplyCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApplySeq {
                get {
                    try {
                        return ((string)(this[this.tableVersion.ApplySeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ApplySeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.ApplySeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableVersion.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrgStatus {
                get {
                    try {
                        return ((string)(this[this.tableVersion.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplyCodeNull() {
                return this.IsNull(this.tableVersion.ApplyCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplyCodeNull() {
                this[this.tableVersion.ApplyCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplySeqNull() {
                return this.IsNull(this.tableVersion.ApplySeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplySeqNull() {
                this[this.tableVersion.ApplySeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableVersion.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableVersion.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tableVersion.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tableVersion.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow[] GetComponentRows() {
                return ((ComponentRow[])(this.GetChildRows(this.Table.ChildRelations["VersionComponent"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow[] GetParentRows() {
                return ((ParentRow[])(this.GetChildRows(this.Table.ChildRelations["VersionParent"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParentRow : global::System.Data.DataRow {
            
            private ParentDataTable tableParent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ParentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableParent = ((ParentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    return ((int)(this[this.tableParent.BomIdColumn]));
                }
                set {
                    this[this.tableParent.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    return ((string)(this[this.tableParent.InvCodeColumn]));
                }
                set {
                    this[this.tableParent.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    return ((string)(this[this.tableParent.InvFree_1Column]));
                }
                set {
                    this[this.tableParent.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    return ((string)(this[this.tableParent.InvFree_2Column]));
                }
                set {
                    this[this.tableParent.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    return ((string)(this[this.tableParent.InvFree_3Column]));
                }
                set {
                    this[this.tableParent.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    return ((string)(this[this.tableParent.InvFree_4Column]));
                }
                set {
                    this[this.tableParent.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    return ((string)(this[this.tableParent.InvFree_5Column]));
                }
                set {
                    this[this.tableParent.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    return ((string)(this[this.tableParent.InvFree_6Column]));
                }
                set {
                    this[this.tableParent.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    return ((string)(this[this.tableParent.InvFree_7Column]));
                }
                set {
                    this[this.tableParent.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    return ((string)(this[this.tableParent.InvFree_8Column]));
                }
                set {
                    this[this.tableParent.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    return ((string)(this[this.tableParent.InvFree_9Column]));
                }
                set {
                    this[this.tableParent.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    return ((string)(this[this.tableParent.InvFree_10Column]));
                }
                set {
                    this[this.tableParent.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParentScrap {
                get {
                    return ((string)(this[this.tableParent.ParentScrapColumn]));
                }
                set {
                    this[this.tableParent.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableParent.EngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“EngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.EngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow VersionRow {
                get {
                    return ((VersionRow)(this.GetParentRow(this.Table.ParentRelations["VersionParent"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VersionParent"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEngineerFigNoNull() {
                return this.IsNull(this.tableParent.EngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEngineerFigNoNull() {
                this[this.tableParent.EngineerFigNoColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentRow : global::System.Data.DataRow {
            
            private ComponentDataTable tableComponent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponent = ((ComponentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    return ((int)(this[this.tableComponent.OpComponentIdColumn]));
                }
                set {
                    this[this.tableComponent.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    return ((int)(this[this.tableComponent.BomIdColumn]));
                }
                set {
                    this[this.tableComponent.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tableComponent.SortSeqColumn]));
                }
                set {
                    this[this.tableComponent.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    return ((string)(this[this.tableComponent.OpSeqColumn]));
                }
                set {
                    this[this.tableComponent.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    return ((string)(this[this.tableComponent.InvCodeColumn]));
                }
                set {
                    this[this.tableComponent.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_1Column]));
                }
                set {
                    this[this.tableComponent.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_2Column]));
                }
                set {
                    this[this.tableComponent.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_3Column]));
                }
                set {
                    this[this.tableComponent.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_4Column]));
                }
                set {
                    this[this.tableComponent.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_5Column]));
                }
                set {
                    this[this.tableComponent.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_6Column]));
                }
                set {
                    this[this.tableComponent.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_7Column]));
                }
                set {
                    this[this.tableComponent.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_8Column]));
                }
                set {
                    this[this.tableComponent.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_9Column]));
                }
                set {
                    this[this.tableComponent.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    return ((string)(this[this.tableComponent.InvFree_10Column]));
                }
                set {
                    this[this.tableComponent.InvFree_10Column] = value;
                }
            }            
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffBegDate {
                get {
                    
                    return ((string)(this[this.tableComponent.EffBegDateColumn]));
                }
                set {
                    this[this.tableComponent.EffBegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffEndDate {
                get {
                    
                    return ((string)(this[this.tableComponent.EffEndDateColumn]));
                }
                set {
                    this[this.tableComponent.EffEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FVFlag {
                get {
                    
                    return ((string)(this[this.tableComponent.FVFlagColumn]));
                }
                set {
                    this[this.tableComponent.FVFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyN {
                get {
                    
                    return ((string)(this[this.tableComponent.BaseQtyNColumn]));
                }
                set {
                    this[this.tableComponent.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyD {
                get {
                    
                    return ((string)(this[this.tableComponent.BaseQtyDColumn]));
                }
                set {
                    this[this.tableComponent.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompScrap {
                get {
                    return ((string)(this[this.tableComponent.CompScrapColumn]));
                }
                set {
                    this[this.tableComponent.CompScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ByproductFlag {
                get {
                    return ((string)(this[this.tableComponent.ByproductFlagColumn]));
                }
                set {
                    this[this.tableComponent.ByproductFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OptionsId {
                get {
                        return ((string)(this[this.tableComponent.OptionsIdColumn]));
                }
                set {
                    this[this.tableComponent.OptionsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    return ((string)(this[this.tableComponent.AuxUnitCodeColumn]));
                }
                set {
                    this[this.tableComponent.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChangeRate {
                get {
                    return ((string)(this[this.tableComponent.ChangeRateColumn]));
                }
                set {
                    this[this.tableComponent.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxBaseQtyN {
                get {
                    
                    return ((string)(this[this.tableComponent.AuxBaseQtyNColumn]));
                }
                set {
                    this[this.tableComponent.AuxBaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductType {
                get {
                    return ((string)(this[this.tableComponent.ProductTypeColumn]));
                }
                set {
                    this[this.tableComponent.ProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    
                    return ((string)(this[this.tableComponent.Define_22Column]));
                }
                set {
                    this[this.tableComponent.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    return ((string)(this[this.tableComponent.Define_23Column]));
                }
                set {
                    this[this.tableComponent.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    return ((string)(this[this.tableComponent.Define_24Column]));
                }
                set {
                    this[this.tableComponent.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    return ((string)(this[this.tableComponent.Define_25Column]));
                }
                set {
                    this[this.tableComponent.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    return ((string)(this[this.tableComponent.Define_26Column]));
                }
                set {
                    this[this.tableComponent.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    return ((string)(this[this.tableComponent.Define_27Column]));
                }
                set {
                    this[this.tableComponent.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    return ((string)(this[this.tableComponent.Define_28Column]));
                }
                set {
                    this[this.tableComponent.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    return ((string)(this[this.tableComponent.Define_29Column]));
                }
                set {
                    this[this.tableComponent.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    return ((string)(this[this.tableComponent.Define_30Column]));
                }
                set {
                    this[this.tableComponent.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    return ((string)(this[this.tableComponent.Define_31Column]));
                }
                set {
                    this[this.tableComponent.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    return ((string)(this[this.tableComponent.Define_32Column]));
                }
                set {
                    this[this.tableComponent.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    return ((string)(this[this.tableComponent.Define_33Column]));
                }
                set {
                    this[this.tableComponent.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    return ((string)(this[this.tableComponent.Define_34Column]));
                }
                set {
                    this[this.tableComponent.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    return ((string)(this[this.tableComponent.Define_35Column]));
                }
                set {
                    this[this.tableComponent.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    return ((string)(this[this.tableComponent.Define_36Column]));
                }
                set {
                    this[this.tableComponent.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    return ((string)(this[this.tableComponent.Define_37Column]));
                }
                set {
                    this[this.tableComponent.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableComponent.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableComponent.EngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“EngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.EngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow VersionRow {
                get {
                    return ((VersionRow)(this.GetParentRow(this.Table.ParentRelations["VersionComponent"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VersionComponent"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableComponent.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableComponent.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEngineerFigNoNull() {
                return this.IsNull(this.tableComponent.EngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEngineerFigNoNull() {
                this[this.tableComponent.EngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow[] GetComponentLocRows() {
                return ((ComponentLocRow[])(this.GetChildRows(this.Table.ChildRelations["ComponentComponentLoc"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow[] GetComponentSubRows() {
                return ((ComponentSubRow[])(this.GetChildRows(this.Table.ChildRelations["ComponentComponentSub"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentOptRow : global::System.Data.DataRow {
            
            private ComponentOptDataTable tableComponentOpt;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentOptRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentOpt = ((ComponentOptDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OptionsId {
                get {
                    
                    return ((string)(this[this.tableComponentOpt.OptionsIdColumn]));
                }
                set {
                    this[this.tableComponentOpt.OptionsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Offset {
                get {
                    return ((string)(this[this.tableComponentOpt.OffsetColumn]));
                }
                set {
                    this[this.tableComponentOpt.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WIPType {
                get {
                    return ((string)(this[this.tableComponentOpt.WIPTypeColumn]));
                }
                set {
                    this[this.tableComponentOpt.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccuCostFlag {
                get {
                    
                    return ((string)(this[this.tableComponentOpt.AccuCostFlagColumn]));
                }
                set {
                    this[this.tableComponentOpt.AccuCostFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptCode {
                get {
                    return ((string)(this[this.tableComponentOpt.DeptCodeColumn]));
                }
                set {
                    this[this.tableComponentOpt.DeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    return ((string)(this[this.tableComponentOpt.WhCodeColumn]));
                }
                set {
                    this[this.tableComponentOpt.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OptionalFlag {
                get {
                    
                    return ((string)(this[this.tableComponentOpt.OptionalFlagColumn]));
                }
                set {
                    this[this.tableComponentOpt.OptionalFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MutexRule {
                get {
                    return ((string)(this[this.tableComponentOpt.MutexRuleColumn]));
                }
                set {
                    this[this.tableComponentOpt.MutexRuleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanRate {
                get {
                    return ((string)(this[this.tableComponentOpt.PlanRateColumn]));
                }
                set {
                    this[this.tableComponentOpt.PlanRateColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentSubRow : global::System.Data.DataRow {
            
            private ComponentSubDataTable tableComponentSub;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentSubRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentSub = ((ComponentSubDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentSubId {
                get {
                    return ((int)(this[this.tableComponentSub.ComponentSubIdColumn]));
                }
                set {
                    this[this.tableComponentSub.ComponentSubIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    return ((int)(this[this.tableComponentSub.OpComponentIdColumn]));
                }
                set {
                    this[this.tableComponentSub.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableComponentSub.SequenceColumn]));
                }
                set {
                    this[this.tableComponentSub.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    return ((string)(this[this.tableComponentSub.InvCodeColumn]));
                }
                set {
                    this[this.tableComponentSub.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_1Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_2Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_3Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_4Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_5Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_6Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_6Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
