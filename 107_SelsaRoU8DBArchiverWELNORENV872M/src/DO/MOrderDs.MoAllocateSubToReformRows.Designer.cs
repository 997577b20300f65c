namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    
    
    /// <summary>
    ///表示强类型 DataSet。
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MOrderDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///表示 mom_moallocatesub 表的强类型 DataRow。
        ///</summary>
        public partial class mom_moallocatesubRow : global::System.Data.DataRow {
            
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_moallocatesub.ReplaceFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.ReplaceFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablemom_moallocatesub.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablemom_moallocatesub.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocatesub.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocatesub.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocatesub.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatesub.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatesub.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRow mom_moallocateRow {
                get {
                    return ((mom_moallocateRow)(this.GetParentRow(this.Table.ParentRelations["mom_moallocate_mom_moallocatesub"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_moallocate_mom_moallocatesub"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFactorNull() {
                return this.IsNull(this.tablemom_moallocatesub.FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFactorNull() {
                this[this.tablemom_moallocatesub.FactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tablemom_moallocatesub.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tablemom_moallocatesub.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tablemom_moallocatesub.EffEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tablemom_moallocatesub.EffEndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceFlagNull() {
                return this.IsNull(this.tablemom_moallocatesub.ReplaceFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceFlagNull() {
                this[this.tablemom_moallocatesub.ReplaceFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablemom_moallocatesub.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_moallocatesub.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_moallocatesub.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_moallocatesub.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_moallocatesub.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_moallocatesub.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablemom_moallocatesub.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablemom_moallocatesub.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablemom_moallocatesub.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablemom_moallocatesub.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablemom_moallocatesub.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablemom_moallocatesub.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablemom_moallocatesub.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablemom_moallocatesub.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablemom_moallocatesub.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablemom_moallocatesub.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablemom_moallocatesub.Define37Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 mom_boo 表的强类型 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_booRow : global::System.Data.DataRow {
            
            private mom_booDataTable tablemom_boo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_booRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_boo = ((mom_booDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_boo.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_boo.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentDId {
                get {
                    return ((int)(this[this.tablemom_boo.ParentDIdColumn]));
                }
                set {
                    this[this.tablemom_boo.ParentDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RootDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_boo.RootDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_boo”中列“RootDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_boo.RootDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Level {
                get {
                    try {
                        return ((int)(this[this.tablemom_boo.LevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_boo”中列“Level”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_boo.LevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["mom_orderdetail_mom_boo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_orderdetail_mom_boo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRootDIdNull() {
                return this.IsNull(this.tablemom_boo.RootDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRootDIdNull() {
                this[this.tablemom_boo.RootDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLevelNull() {
                return this.IsNull(this.tablemom_boo.LevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLevelNull() {
                this[this.tablemom_boo.LevelColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 mom_reform 表的强类型 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_reformRow : global::System.Data.DataRow {
            
            private mom_reformDataTable tablemom_reform;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_reformRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_reform = ((mom_reformDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReformId {
                get {
                    return ((int)(this[this.tablemom_reform.ReformIdColumn]));
                }
                set {
                    this[this.tablemom_reform.ReformIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte RefType {
                get {
                    return ((byte)(this[this.tablemom_reform.RefTypeColumn]));
                }
                set {
                    this[this.tablemom_reform.RefTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DocCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.DocCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“DocCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.DocCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DocDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.DocDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“DocDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.DocDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrgMoDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.OrgMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“OrgMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.OrgMoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrgMoCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.OrgMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“OrgMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.OrgMoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RefMoId {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.RefMoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RefMoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RefMoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RefMoDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.RefMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RefMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RefMoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefMoCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.RefMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“RefMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RefMoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.ModifyTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tablemom_reform.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_reform.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tablemom_reform.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tablemom_reform.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_reform”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_reform.Define11Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
