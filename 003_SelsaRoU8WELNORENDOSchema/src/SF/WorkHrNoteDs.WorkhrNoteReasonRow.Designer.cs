#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class WorkHrNoteDs : global::System.Data.DataSet {
        public partial class WorkhrNoteSumRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkHrNoteDs.WorkhrNoteReasonRow[] GetWorkhrNoteReasonRows() {
                return ((WorkHrNoteDs.WorkhrNoteReasonRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteSumWorkhrNoteReason"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteReasonRow : global::System.Data.DataRow {
            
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
                    try {
                        return ((int)(this[this.tableWorkhrNoteReason.WorkHrSumIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“WorkHrSumId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.WorkHrSumIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteReason.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteReason.QualifiedQtyColumn]));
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
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteReason.ScrapQtyColumn]));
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
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteReason.RefusedQtyColumn]));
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
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteReason.WorkHrColumn]));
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
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteReason.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteReason.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteReason.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteReason.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableWorkhrNoteReason.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableWorkhrNoteReason.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableWorkhrNoteReason.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkHrNoteDs.WorkhrNoteSumRow WorkhrNoteSumRow {
                get {
                    return ((WorkHrNoteDs.WorkhrNoteSumRow)(this.GetParentRow(this.Table.ParentRelations["WorkhrNoteSumWorkhrNoteReason"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WorkhrNoteSumWorkhrNoteReason"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrSumIdNull() {
                return this.IsNull(this.tableWorkhrNoteReason.WorkHrSumIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrSumIdNull() {
                this[this.tableWorkhrNoteReason.WorkHrSumIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableWorkhrNoteReason.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableWorkhrNoteReason.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tableWorkhrNoteReason.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tableWorkhrNoteReason.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tableWorkhrNoteReason.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteReason.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tableWorkhrNoteReason.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteReason.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableWorkhrNoteReason.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableWorkhrNoteReason.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableWorkhrNoteReason.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableWorkhrNoteReason.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableWorkhrNoteReason.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableWorkhrNoteReason.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableWorkhrNoteReason.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableWorkhrNoteReason.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableWorkhrNoteReason.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableWorkhrNoteReason.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableWorkhrNoteReason.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableWorkhrNoteReason.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableWorkhrNoteReason.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableWorkhrNoteReason.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableWorkhrNoteReason.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableWorkhrNoteReason.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableWorkhrNoteReason.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableWorkhrNoteReason.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableWorkhrNoteReason.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkHrNoteDs.WorkhrNoteDetailRow[] GetWorkhrNoteDetailRows() {
                return ((WorkHrNoteDs.WorkhrNoteDetailRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteReasonWorkhrNoteDetail"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkhrNoteSumDetailRow : global::System.Data.DataRow {
            
            private WorkhrNoteSumDetailDataTable tableWorkhrNoteSumDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteSumDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkhrNoteSumDetail = ((WorkhrNoteSumDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrDId {
                get {
                    return ((int)(this[this.tableWorkhrNoteSumDetail.WorkHrDIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.WorkHrDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteSumDetail.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkShiftId {
                get {
                    try {
                        return ((int)(this[this.tableWorkhrNoteSumDetail.WorkShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“WorkShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.WorkShiftIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmployCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.EmployCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“EmployCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.EmployCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteSumDetail.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteSumDetail.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteSumDetail.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHr {
                get {
                    try {
                        return ((decimal)(this[this.tableWorkhrNoteSumDetail.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.WorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableWorkhrNoteSumDetail.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteSumDetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableWorkhrNoteSumDetail.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteSumDetail.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteSumDetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteSumDetail.Define28Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
