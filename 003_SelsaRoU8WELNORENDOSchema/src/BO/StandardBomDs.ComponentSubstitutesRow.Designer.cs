#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    
    
    /// <summary>
    ///表示来自于数据库的强类型化数据集
    ///</summary>
    public partial class StandardBomDs : global::System.Data.DataSet {
        
        /// <summary>
        ///表示强类型化的数据行
        ///</summary>
        public partial class BomComponentsRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubstitutesRow[] GetComponentSubstitutesRows() {
                return ((ComponentSubstitutesRow[])(this.GetChildRows(this.Table.ChildRelations["RComponentSubtitutes"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocsRow[] GetComponentLocsRows() {
                return ((ComponentLocsRow[])(this.GetChildRows(this.Table.ChildRelations["RComponentLocs"])));
            }
        }
        
        /// <summary>
        ///表示强类型化的数据行
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentLocsRow : global::System.Data.DataRow {
            
            private ComponentLocsDataTable tableComponentLocs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentLocsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentLocs = ((ComponentLocsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationId {
                get {
                    return ((int)(this[this.tableComponentLocs.LocationIdColumn]));
                }
                set {
                    this[this.tableComponentLocs.LocationIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    try {
                        return ((int)(this[this.tableComponentLocs.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentLocs”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentLocs.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableComponentLocs.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentLocs”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentLocs.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Loc {
                get {
                    try {
                        return ((string)(this[this.tableComponentLocs.LocColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentLocs”中列“Loc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentLocs.LocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableComponentLocs.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentLocs”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentLocs.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomComponentsRow BomComponentsRow {
                get {
                    return ((BomComponentsRow)(this.GetParentRow(this.Table.ParentRelations["RComponentLocs"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RComponentLocs"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tableComponentLocs.OpComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                this[this.tableComponentLocs.OpComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableComponentLocs.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableComponentLocs.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocNull() {
                return this.IsNull(this.tableComponentLocs.LocColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocNull() {
                this[this.tableComponentLocs.LocColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableComponentLocs.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableComponentLocs.UftsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型化的数据行
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentSubstitutesRow : global::System.Data.DataRow {
            
            private ComponentSubstitutesDataTable tableComponentSubstitutes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentSubstitutesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentSubstitutes = ((ComponentSubstitutesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentSubId {
                get {
                    return ((int)(this[this.tableComponentSubstitutes.ComponentSubIdColumn]));
                }
                set {
                    this[this.tableComponentSubstitutes.ComponentSubIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    try {
                        return ((int)(this[this.tableComponentSubstitutes.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableComponentSubstitutes.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Sequence”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableComponentSubstitutes.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Factor {
                get {
                    try {
                        return ((decimal)(this[this.tableComponentSubstitutes.FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Factor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentSubstitutes.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.EffBegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentSubstitutes.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.EffEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableComponentSubstitutes.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceFlag {
                get {
                    try {
                        return ((bool)(this[this.tableComponentSubstitutes.ReplaceFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.ReplaceFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableComponentSubstitutes.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableComponentSubstitutes.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableComponentSubstitutes.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableComponentSubstitutes.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableComponentSubstitutes.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentSubstitutes.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentSubstitutes.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentSubstitutes”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentSubstitutes.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomComponentsRow BomComponentsRow {
                get {
                    return ((BomComponentsRow)(this.GetParentRow(this.Table.ParentRelations["RComponentSubtitutes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RComponentSubtitutes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tableComponentSubstitutes.OpComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                this[this.tableComponentSubstitutes.OpComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableComponentSubstitutes.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableComponentSubstitutes.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableComponentSubstitutes.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableComponentSubstitutes.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFactorNull() {
                return this.IsNull(this.tableComponentSubstitutes.FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFactorNull() {
                this[this.tableComponentSubstitutes.FactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tableComponentSubstitutes.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tableComponentSubstitutes.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tableComponentSubstitutes.EffEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tableComponentSubstitutes.EffEndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableComponentSubstitutes.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableComponentSubstitutes.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceFlagNull() {
                return this.IsNull(this.tableComponentSubstitutes.ReplaceFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceFlagNull() {
                this[this.tableComponentSubstitutes.ReplaceFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableComponentSubstitutes.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableComponentSubstitutes.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableComponentSubstitutes.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableComponentSubstitutes.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableComponentSubstitutes.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableComponentSubstitutes.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableComponentSubstitutes.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableComponentSubstitutes.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableComponentSubstitutes.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableComponentSubstitutes.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableComponentSubstitutes.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableComponentSubstitutes.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableComponentSubstitutes.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableComponentSubstitutes.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableComponentSubstitutes.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableComponentSubstitutes.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableComponentSubstitutes.Define37Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///表示强类型化的数据行
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentOptionRow : global::System.Data.DataRow {
            
            private ComponentOptionDataTable tableComponentOption;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentOptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentOption = ((ComponentOptionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OptionsId {
                get {
                    return ((int)(this[this.tableComponentOption.OptionsIdColumn]));
                }
                set {
                    this[this.tableComponentOption.OptionsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Offset {
                get {
                    try {
                        return ((short)(this[this.tableComponentOption.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“Offset”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tableComponentOption.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AccuCostFlag {
                get {
                    try {
                        return ((bool)(this[this.tableComponentOption.AccuCostFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“AccuCostFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.AccuCostFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DrawDeptCode {
                get {
                    try {
                        return ((string)(this[this.tableComponentOption.DrawDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“DrawDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.DrawDeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableComponentOption.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OptionalFlag {
                get {
                    try {
                        return ((bool)(this[this.tableComponentOption.OptionalFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“OptionalFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.OptionalFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MutexRule {
                get {
                    try {
                        return ((byte)(this[this.tableComponentOption.MutexRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“MutexRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.MutexRuleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PlanFactor {
                get {
                    try {
                        return ((decimal)(this[this.tableComponentOption.PlanFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“PlanFactor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.PlanFactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableComponentOption.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ComponentOption”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponentOption.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableComponentOption.OffsetColumn);
            }
        }
    }
}

#pragma warning restore 1591
