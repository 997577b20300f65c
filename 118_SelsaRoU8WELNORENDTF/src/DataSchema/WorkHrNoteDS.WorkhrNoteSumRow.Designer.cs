namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    public partial class WorkHrNoteDS : global::System.Data.DataSet {
        
        /// <summary>
        ///表示强类型 DataRow。
        ///</summary>
        public partial class WorkhrNoteDetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableWorkhrNoteDetail.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableWorkhrNoteDetail.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableWorkhrNoteDetail.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableWorkhrNoteDetail.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableWorkhrNoteDetail.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableWorkhrNoteDetail.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableWorkhrNoteDetail.Define_37Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteSumRow : global::System.Data.DataRow {
            
            private WorkhrNoteSumDataTable tableWorkhrNoteSum;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteSumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkhrNoteSum = ((WorkhrNoteSumDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrSumId {
                get {
                    return ((int)(this[this.tableWorkhrNoteSum.WorkHrSumIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteSum.WorkHrSumIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrId {
                get {
                    return ((int)(this[this.tableWorkhrNoteSum.WorkHrIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteSum.WorkHrIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SortSeq {
                get {
                    return ((string)(this[this.tableWorkhrNoteSum.SortSeqColumn]));
                }
                set {
                    this[this.tableWorkhrNoteSum.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    return ((string)(this[this.tableWorkhrNoteSum.OpSeqColumn]));
                }
                set {
                    this[this.tableWorkhrNoteSum.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChangeRate {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PerWorkHr {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.PerWorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“PerWorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.PerWorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorkHr {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.WorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSum.Define_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSum”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSum.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteRow WorkhrNoteRow {
                get {
                    return ((WorkhrNoteRow)(this.GetParentRow(this.Table.ParentRelations["WorkhrNoteWorkhrNoteSum"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WorkhrNoteWorkhrNoteSum"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableWorkhrNoteSum.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableWorkhrNoteSum.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableWorkhrNoteSum.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableWorkhrNoteSum.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPerWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteSum.PerWorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPerWorkHrNull() {
                this[this.tableWorkhrNoteSum.PerWorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteSum.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tableWorkhrNoteSum.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tableWorkhrNoteSum.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tableWorkhrNoteSum.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteSum.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tableWorkhrNoteSum.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteSum.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tableWorkhrNoteSum.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableWorkhrNoteSum.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableWorkhrNoteSum.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                this[this.tableWorkhrNoteSum.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableWorkhrNoteSum.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableWorkhrNoteSum.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableWorkhrNoteSum.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableWorkhrNoteSum.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableWorkhrNoteSum.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableWorkhrNoteSum.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableWorkhrNoteSum.Define_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableWorkhrNoteSum.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableWorkhrNoteSum.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableWorkhrNoteSum.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableWorkhrNoteSum.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableWorkhrNoteSum.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableWorkhrNoteSum.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableWorkhrNoteSum.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableWorkhrNoteSum.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableWorkhrNoteSum.Define_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonRow[] GetWorkhrNoteReasonRows() {
                return ((WorkhrNoteReasonRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteSumWorkhrNoteReason"])));
            }
        }
        
        /// <summary>
        ///表示强类型 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkhrNoteReasonRow : global::System.Data.DataRow {
            
            private WorkhrNoteReasonDataTable tableWorkhrNoteReason;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteReasonRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkhrNoteReason = ((WorkhrNoteReasonDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    return ((int)(this[this.tableWorkhrNoteReason.WorkHrReasonDIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteReason.WorkHrReasonDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrSumId {
                get {
                    return ((int)(this[this.tableWorkhrNoteReason.WorkHrSumIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteReason.WorkHrSumIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SortSeq {
                get {
                    return ((string)(this[this.tableWorkhrNoteReason.SortSeqColumn]));
                }
                set {
                    this[this.tableWorkhrNoteReason.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorkHr {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.WorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_24Column] = value;
                }
            }
        }
    }
}
