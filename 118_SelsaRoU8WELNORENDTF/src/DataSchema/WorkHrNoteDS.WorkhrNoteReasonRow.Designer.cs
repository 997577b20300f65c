#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class WorkHrNoteDS : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class WorkhrNoteReasonRow : global::System.Data.DataRow {

            #region 扩展属性
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableWorkhrNoteReason.Define_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkhrNoteReason”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkhrNoteReason.Define_37Column] = value;
                }
            }
            #endregion

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteSumRow WorkhrNoteSumRow {
                get {
                    return ((WorkhrNoteSumRow)(this.GetParentRow(this.Table.ParentRelations["WorkhrNoteSumWorkhrNoteReason"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WorkhrNoteSumWorkhrNoteReason"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetQualifiedQtyNull() {
                this[this.tableWorkhrNoteReason.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetScrapQtyNull() {
                this[this.tableWorkhrNoteReason.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tableWorkhrNoteReason.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetRefusedQtyNull() {
                this[this.tableWorkhrNoteReason.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableWorkhrNoteReason.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetWorkHrNull() {
                this[this.tableWorkhrNoteReason.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableWorkhrNoteReason.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetReasonCodeNull() {
                this[this.tableWorkhrNoteReason.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_22Null() {
                this[this.tableWorkhrNoteReason.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_23Null() {
                this[this.tableWorkhrNoteReason.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_24Null() {
                this[this.tableWorkhrNoteReason.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_25Null() {
                this[this.tableWorkhrNoteReason.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_26Null() {
                this[this.tableWorkhrNoteReason.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_27Null() {
                this[this.tableWorkhrNoteReason.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_28Null() {
                this[this.tableWorkhrNoteReason.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_29Null() {
                this[this.tableWorkhrNoteReason.Define_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_30Null() {
                this[this.tableWorkhrNoteReason.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_31Null() {
                this[this.tableWorkhrNoteReason.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_32Null() {
                this[this.tableWorkhrNoteReason.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_33Null() {
                this[this.tableWorkhrNoteReason.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_34Null() {
                this[this.tableWorkhrNoteReason.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_35Null() {
                this[this.tableWorkhrNoteReason.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_36Null() {
                this[this.tableWorkhrNoteReason.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableWorkhrNoteReason.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDefine_37Null() {
                this[this.tableWorkhrNoteReason.Define_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteDetailRow[] GetWorkhrNoteDetailRows() {
                return ((WorkhrNoteDetailRow[])(this.GetChildRows(this.Table.ChildRelations["WorkhrNoteReasonWorkhrNoteDetail"])));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteRowChangeEvent : global::System.EventArgs {
            private WorkhrNoteRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteRowChangeEvent(WorkhrNoteRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteDetailRowChangeEvent : global::System.EventArgs {
            private WorkhrNoteDetailRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteDetailRowChangeEvent(WorkhrNoteDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteSumRowChangeEvent : global::System.EventArgs {
            private WorkhrNoteSumRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteSumRowChangeEvent(WorkhrNoteSumRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteSumRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkhrNoteReasonRowChangeEvent : global::System.EventArgs {
            private WorkhrNoteReasonRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteReasonRowChangeEvent(WorkhrNoteReasonRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public WorkhrNoteReasonRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void WorkhrNoteRowChangeEventHandler(object sender, WorkhrNoteRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void WorkhrNoteDetailRowChangeEventHandler(object sender, WorkhrNoteDetailRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void WorkhrNoteSumRowChangeEventHandler(object sender, WorkhrNoteSumRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void WorkhrNoteReasonRowChangeEventHandler(object sender, WorkhrNoteReasonRowChangeEvent e);
    }
}

#pragma warning restore 1591
