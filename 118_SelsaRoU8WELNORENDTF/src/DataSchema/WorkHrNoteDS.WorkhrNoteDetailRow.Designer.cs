namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    using System;

    public partial class WorkHrNoteDS : System.Data.DataSet {
        public partial class WorkhrNoteRow : System.Data.DataRow {

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNote.Define_13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNote”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNote.Define_13Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNote.Define_14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNote”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNote.Define_14Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_15 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNote.Define_15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNote”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNote.Define_15Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_16 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNote.Define_16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNote”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNote.Define_16Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNote.ReasonCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableWorkhrNote.ReasonCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableWorkhrNote.Define_1Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_1Null() {
                this[this.tableWorkhrNote.Define_1Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableWorkhrNote.Define_2Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_2Null() {
                this[this.tableWorkhrNote.Define_2Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableWorkhrNote.Define_3Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_3Null() {
                this[this.tableWorkhrNote.Define_3Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableWorkhrNote.Define_4Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_4Null() {
                this[this.tableWorkhrNote.Define_4Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableWorkhrNote.Define_5Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_5Null() {
                this[this.tableWorkhrNote.Define_5Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableWorkhrNote.Define_6Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_6Null() {
                this[this.tableWorkhrNote.Define_6Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableWorkhrNote.Define_7Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_7Null() {
                this[this.tableWorkhrNote.Define_7Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableWorkhrNote.Define_8Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_8Null() {
                this[this.tableWorkhrNote.Define_8Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableWorkhrNote.Define_9Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_9Null() {
                this[this.tableWorkhrNote.Define_9Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableWorkhrNote.Define_10Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_10Null() {
                this[this.tableWorkhrNote.Define_10Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableWorkhrNote.Define_11Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_11Null() {
                this[this.tableWorkhrNote.Define_11Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableWorkhrNote.Define_12Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_12Null() {
                this[this.tableWorkhrNote.Define_12Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableWorkhrNote.Define_13Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_13Null() {
                this[this.tableWorkhrNote.Define_13Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableWorkhrNote.Define_14Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_14Null() {
                this[this.tableWorkhrNote.Define_14Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableWorkhrNote.Define_15Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_15Null() {
                this[this.tableWorkhrNote.Define_15Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableWorkhrNote.Define_16Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_16Null() {
                this[this.tableWorkhrNote.Define_16Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumRow[] GetWorkhrNoteSumRows() {
                return ((WorkhrNoteSumRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteWorkhrNoteSum"])));
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkhrNoteDetailRow : System.Data.DataRow {
            
            private WorkhrNoteDetailDataTable tableWorkhrNoteDetail;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteDetailRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkhrNoteDetail = ((WorkhrNoteDetailDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrDId {
                get {
                    return ((int)(this[this.tableWorkhrNoteDetail.WorkHrDIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkHrDIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    return ((int)(this[this.tableWorkhrNoteDetail.WorkHrReasonDIdColumn]));
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkHrReasonDIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SortSeq {
                get {
                    return ((string)(this[this.tableWorkhrNoteDetail.SortSeqColumn]));
                }
                set {
                    this[this.tableWorkhrNoteDetail.SortSeqColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShiftCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ShiftCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ShiftCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ShiftCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.EQCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“EQCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.EQCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmployCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.EmployCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“EmployCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.EmployCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.QualifiedQtyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.QualifiedQtyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ScrapQtyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ScrapQtyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedQty {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.RefusedQtyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.RefusedQtyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorkHr {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.WorkHrColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.WorkHrColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ReasonCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ReasonCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“QualifiedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.RefusedReasonCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.RefusedReasonCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.ScrapReasonCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.ScrapReasonCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_22Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_22Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_23Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_23Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_24Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_24Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_25Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_25Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_26Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_26Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_27Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_27Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_28Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_28Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_29Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_29Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_30Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_30Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_31Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_31Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_32Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_32Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_33Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_33Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_34Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_34Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_35Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_35Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_36Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_36Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteDetail.Define_37Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“WorkhrNoteDetail”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteDetail.Define_37Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonRow WorkhrNoteReasonRow {
                get {
                    return ((WorkhrNoteReasonRow)(this.GetParentRow(this.Table.ParentRelations["WorkhrNoteReasonWorkhrNoteDetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WorkhrNoteReasonWorkhrNoteDetail"]);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShiftCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.ShiftCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShiftCodeNull() {
                this[this.tableWorkhrNoteDetail.ShiftCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.EQCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQCodeNull() {
                this[this.tableWorkhrNoteDetail.EQCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmployCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.EmployCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmployCodeNull() {
                this[this.tableWorkhrNoteDetail.EmployCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.QualifiedQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tableWorkhrNoteDetail.QualifiedQtyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.ScrapQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tableWorkhrNoteDetail.ScrapQtyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.RefusedQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tableWorkhrNoteDetail.RefusedQtyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.WorkHrColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tableWorkhrNoteDetail.WorkHrColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.ReasonCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableWorkhrNoteDetail.ReasonCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedReasonCodeNull() {
                this[this.tableWorkhrNoteDetail.QualifiedReasonCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.RefusedReasonCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedReasonCodeNull() {
                this[this.tableWorkhrNoteDetail.RefusedReasonCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteDetail.ScrapReasonCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapReasonCodeNull() {
                this[this.tableWorkhrNoteDetail.ScrapReasonCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_22Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                this[this.tableWorkhrNoteDetail.Define_22Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_23Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableWorkhrNoteDetail.Define_23Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_24Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableWorkhrNoteDetail.Define_24Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_25Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableWorkhrNoteDetail.Define_25Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_26Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableWorkhrNoteDetail.Define_26Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_27Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableWorkhrNoteDetail.Define_27Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_28Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableWorkhrNoteDetail.Define_28Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_29Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableWorkhrNoteDetail.Define_29Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableWorkhrNoteDetail.Define_30Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableWorkhrNoteDetail.Define_30Column] = System.Convert.DBNull;
            }
        }
    }
}
