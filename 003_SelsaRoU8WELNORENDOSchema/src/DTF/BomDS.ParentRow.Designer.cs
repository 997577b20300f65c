namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    
    
    public partial class BomDS : global::System.Data.DataSet {
        public partial class VersionRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_12Null() {
                this[this.tableVersion.Define_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableVersion.Define_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_13Null() {
                this[this.tableVersion.Define_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableVersion.Define_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_14Null() {
                this[this.tableVersion.Define_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableVersion.Define_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_15Null() {
                this[this.tableVersion.Define_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableVersion.Define_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_16Null() {
                this[this.tableVersion.Define_16Column] = global::System.Convert.DBNull;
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
            public bool IsVTidNull() {
                return this.IsNull(this.tableVersion.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableVersion.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableVersion.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableVersion.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableVersion.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableVersion.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableVersion.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableVersion.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow[] GetComponentRows() {
                return ((ComponentRow[])(this.GetChildRows(this.Table.ChildRelations["PKComponent"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow[] GetParentRows() {
                return ((ParentRow[])(this.GetChildRows(this.Table.ChildRelations["RParent"])));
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
            public string AutoId {
                get {
                    return ((string)(this[this.tableParent.AutoIdColumn]));
                }
                set {
                    this[this.tableParent.AutoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        return ((int)(this[this.tableParent.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“BomId”的值为 DBNull。", e);
                    }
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
            public string InvAddCode {
                get {
                    if ((this.IsInvAddCodeNull() == true)) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableParent.InvAddCodeColumn]));
                    }
                }
                set {
                    this[this.tableParent.InvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    if ((this.IsInvNameNull() == true)) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableParent.InvNameColumn]));
                    }
                }
                set {
                    this[this.tableParent.InvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableParent.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableParent.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SharingPartId {
                get {
                    try {
                        return ((int)(this[this.tableParent.SharingPartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“SharingPartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.SharingPartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableParent.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parent”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParent.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow VersionRow {
                get {
                    return ((VersionRow)(this.GetParentRow(this.Table.ParentRelations["RParent"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RParent"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tableParent.BomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tableParent.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvAddCodeNull() {
                return this.IsNull(this.tableParent.InvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvAddCodeNull() {
                this[this.tableParent.InvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvNameNull() {
                return this.IsNull(this.tableParent.InvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvNameNull() {
                this[this.tableParent.InvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableParent.InvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableParent.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableParent.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableParent.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableParent.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableParent.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableParent.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableParent.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableParent.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableParent.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableParent.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableParent.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableParent.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableParent.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableParent.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableParent.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableParent.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableParent.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableParent.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableParent.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tableParent.ParentScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                this[this.tableParent.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSharingPartIdNull() {
                return this.IsNull(this.tableParent.SharingPartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSharingPartIdNull() {
                this[this.tableParent.SharingPartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableParent.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableParent.UftsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentRow : global::System.Data.DataRow {
            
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
                    try {
                        return ((int)(this[this.tableComponent.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableComponent.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableComponent.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“OpSeq”的值为 DBNull。", e);
                    }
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
            public string InvAddCode {
                get {
                    if ((this.IsInvAddCodeNull() == true)) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableComponent.InvAddCodeColumn]));
                    }
                }
                set {
                    this[this.tableComponent.InvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    if ((this.IsInvNameNull() == true)) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableComponent.InvNameColumn]));
                    }
                }
                set {
                    this[this.tableComponent.InvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponent.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.EffBegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponent.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.EffEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FVFlag {
                get {
                    try {
                        return ((byte)(this[this.tableComponent.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.FVFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableComponent.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tableComponent.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableComponent.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.CompScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ByproductFlag {
                get {
                    try {
                        return ((bool)(this[this.tableComponent.ByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“ByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.ByproductFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableComponent.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableComponent.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableComponent.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.AuxBaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ProductType {
                get {
                    try {
                        return ((byte)(this[this.tableComponent.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.ProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.Define_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.Define_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableComponent.Define_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Component”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableComponent.Define_24Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
