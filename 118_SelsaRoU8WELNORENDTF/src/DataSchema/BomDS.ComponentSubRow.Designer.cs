namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    public partial class BomDS : global::System.Data.DataSet {
        public delegate void ComponentLocRowChangeEventHandler(object sender, ComponentLocRowChangeEvent e);
        
        public delegate void ComponentOptRowChangeEventHandler(object sender, ComponentOptRowChangeEvent e);
        
        public delegate void ComponentRowChangeEventHandler(object sender, ComponentRowChangeEvent e);
        
        public delegate void ComponentSubRowChangeEventHandler(object sender, ComponentSubRowChangeEvent e);
        
        public delegate void ParentRowChangeEventHandler(object sender, ParentRowChangeEvent e);
        
        public delegate void VersionRowChangeEventHandler(object sender, VersionRowChangeEvent e);
        
        public partial class ComponentSubRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_7Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_8Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_9Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    return ((string)(this[this.tableComponentSub.InvFree_10Column]));
                }
                set {
                    this[this.tableComponentSub.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Factor {
                get {
                    return ((string)(this[this.tableComponentSub.FactorColumn]));
                }
                set {
                    this[this.tableComponentSub.FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffBegDate {
                get {
                    return ((string)(this[this.tableComponentSub.EffBegDateColumn]));
                }
                set {
                    this[this.tableComponentSub.EffBegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffEndDate {
                get {
                    return ((string)(this[this.tableComponentSub.EffEndDateColumn]));
                }
                set {
                    this[this.tableComponentSub.EffEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReplaceFlag {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.ReplaceFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.ReplaceFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.EngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“EngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.EngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSub.Define_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSub”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSub.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow ComponentRow {
                get {
                    return ((ComponentRow)(this.GetParentRow(this.Table.ParentRelations["ComponentComponentSub"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ComponentComponentSub"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceFlagNull() {
                return this.IsNull(this.tableComponentSub.ReplaceFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceFlagNull() {
                this[this.tableComponentSub.ReplaceFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEngineerFigNoNull() {
                return this.IsNull(this.tableComponentSub.EngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEngineerFigNoNull() {
                this[this.tableComponentSub.EngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableComponentSub.Define_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                this[this.tableComponentSub.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableComponentSub.Define_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableComponentSub.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableComponentSub.Define_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableComponentSub.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableComponentSub.Define_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableComponentSub.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableComponentSub.Define_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableComponentSub.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableComponentSub.Define_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableComponentSub.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableComponentSub.Define_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableComponentSub.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableComponentSub.Define_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableComponentSub.Define_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableComponentSub.Define_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableComponentSub.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableComponentSub.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableComponentSub.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableComponentSub.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableComponentSub.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableComponentSub.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableComponentSub.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableComponentSub.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableComponentSub.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableComponentSub.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableComponentSub.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableComponentSub.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableComponentSub.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableComponentSub.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableComponentSub.Define_37Column] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentLocRow : global::System.Data.DataRow {
            
            private ComponentLocDataTable tableComponentLoc;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentLocRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentLoc = ((ComponentLocDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationId {
                get {
                    return ((int)(this[this.tableComponentLoc.LocationIdColumn]));
                }
                set {
                    this[this.tableComponentLoc.LocationIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    return ((int)(this[this.tableComponentLoc.OpComponentIdColumn]));
                }
                set {
                    this[this.tableComponentLoc.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    return ((int)(this[this.tableComponentLoc.SortSeqColumn]));
                }
                set {
                    this[this.tableComponentLoc.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Loc {
                get {
                    return ((string)(this[this.tableComponentLoc.LocColumn]));
                }
                set {
                    this[this.tableComponentLoc.LocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow ComponentRow {
                get {
                    return ((ComponentRow)(this.GetParentRow(this.Table.ParentRelations["ComponentComponentLoc"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ComponentComponentLoc"]);
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VersionRowChangeEvent : global::System.EventArgs {
            private VersionRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRowChangeEvent(VersionRow row, global::System.Data.DataRowAction action) : 
                    base() {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public class ParentRowChangeEvent : global::System.EventArgs {
            
            private ParentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRowChangeEvent(ParentRow row, global::System.Data.DataRowAction action) : 
                    base() {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public class ComponentRowChangeEvent : global::System.EventArgs {
            
            private ComponentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRowChangeEvent(ComponentRow row, global::System.Data.DataRowAction action) : 
                    base() {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public class ComponentOptRowChangeEvent : global::System.EventArgs {
            
            private ComponentOptRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRowChangeEvent(ComponentOptRow row, global::System.Data.DataRowAction action) : 
                    base() {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public class ComponentSubRowChangeEvent : global::System.EventArgs {
            
            private ComponentSubRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRowChangeEvent(ComponentSubRow row, global::System.Data.DataRowAction action) : 
                    base() {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentLocRowChangeEvent : global::System.EventArgs {
            private ComponentLocRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRowChangeEvent(ComponentLocRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow Row {
                get {
                    return this.eventRow;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
