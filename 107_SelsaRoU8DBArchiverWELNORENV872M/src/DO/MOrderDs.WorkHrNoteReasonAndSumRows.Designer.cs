#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_workhrnotereasonRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_workhrnotereason.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_workhrnotereason.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_workhrnotereason.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_workhrnotereason.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_workhrnotereason.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_workhrnotereason.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_workhrnotereason.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_workhrnotereason.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_workhrnotereason.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_workhrnotereason.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_workhrnotereason.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_workhrnotereason.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_workhrnotereason.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotereason.PWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPWorkHrNull() {
                this[this.tablesfc_workhrnotereason.PWorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRow[] Getsfc_workhrnotedetailRows() {
                if ((this.Table.ChildRelations["sfc_workhrnotereason_sfc_workhrnotedetail"] == null)) {
                    return new sfc_workhrnotedetailRow[0];
                }
                else {
                    return ((sfc_workhrnotedetailRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_workhrnotereason_sfc_workhrnotedetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_workhrnotesumRow : global::System.Data.DataRow {
            
            private sfc_workhrnotesumDataTable tablesfc_workhrnotesum;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotesumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_workhrnotesum = ((sfc_workhrnotesumDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrSumId {
                get {
                    return ((int)(this[this.tablesfc_workhrnotesum.WorkHrSumIdColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotesum.WorkHrSumIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.WorkHrIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“WorkHrId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.WorkHrIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tablesfc_workhrnotesum.SortSeqColumn]));
                }
                set {
                    this[this.tablesfc_workhrnotesum.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“MoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.WorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_workhrnotesum.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_workhrnotesum.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotesum.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotesum.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotesum.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PerWorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.PerWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“PerWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.PerWorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotesum.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PWorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_workhrnotesum.PWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotesum”中列“PWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotesum.PWorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow sfc_workhrnoteRow {
                get {
                    return ((sfc_workhrnoteRow)(this.GetParentRow(this.Table.ParentRelations["sfc_workhrnote_sfc_workhrnotesum"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_workhrnote_sfc_workhrnotesum"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrIdNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.WorkHrIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrIdNull() {
                this[this.tablesfc_workhrnotesum.WorkHrIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.MoRoutingDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDIdNull() {
                this[this.tablesfc_workhrnotesum.MoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_workhrnotesum.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_workhrnotesum.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_workhrnotesum.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tablesfc_workhrnotesum.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_workhrnotesum.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_workhrnotesum.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_workhrnotesum.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_workhrnotesum.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_workhrnotesum.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_workhrnotesum.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_workhrnotesum.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_workhrnotesum.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_workhrnotesum.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_workhrnotesum.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_workhrnotesum.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_workhrnotesum.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_workhrnotesum.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_workhrnotesum.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_workhrnotesum.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_workhrnotesum.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_workhrnotesum.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablesfc_workhrnotesum.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablesfc_workhrnotesum.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPerWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.PerWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPerWorkHrNull() {
                this[this.tablesfc_workhrnotesum.PerWorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_workhrnotesum.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotesum.PWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPWorkHrNull() {
                this[this.tablesfc_workhrnotesum.PWorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow[] Getsfc_workhrnotereasonRows() {
                if ((this.Table.ChildRelations["sfc_workhrnotesum_sfc_workhrnotereason"] == null)) {
                    return new sfc_workhrnotereasonRow[0];
                }
                else {
                    return ((sfc_workhrnotereasonRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_workhrnotesum_sfc_workhrnotereason"])));
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_orderRowChangeEvent : global::System.EventArgs {
            
            private mom_orderRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRowChangeEvent(mom_orderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}

#pragma warning restore 1591
