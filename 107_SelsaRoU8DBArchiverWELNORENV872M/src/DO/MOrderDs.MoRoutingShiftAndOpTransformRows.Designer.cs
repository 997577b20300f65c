namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class sfc_moroutingshiftRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetCompletedQtyNull() {
                this[this.tablesfc_moroutingshift.CompletedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsEmployCodeNull() {
                return this.IsNull(this.tablesfc_moroutingshift.EmployCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetEmployCodeNull() {
                this[this.tablesfc_moroutingshift.EmployCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsEQIdNull() {
                return this.IsNull(this.tablesfc_moroutingshift.EQIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetEQIdNull() {
                this[this.tablesfc_moroutingshift.EQIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_moroutingshift.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_moroutingshift.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablesfc_moroutingshift.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablesfc_moroutingshift.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_moroutingshift.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_moroutingshift.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_moroutingshift.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_moroutingshift.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_moroutingshift.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_moroutingshift.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_moroutingshift.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_moroutingshift.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_moroutingshift.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_moroutingshift.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_moroutingshift.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_moroutingshift.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_moroutingshift.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_moroutingshift.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_moroutingshift.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_moroutingshift.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_moroutingshift.Define37Column] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_optransformRow : global::System.Data.DataRow {
            private sfc_optransformDataTable tablesfc_optransform;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            internal sfc_optransformRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_optransform = ((sfc_optransformDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int TransformId {
                get {
                    return ((int)(this[this.tablesfc_optransform.TransformIdColumn]));
                }
                set {
                    this[this.tablesfc_optransform.TransformIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string DocCode {
                get {
                    return ((string)(this[this.tablesfc_optransform.DocCodeColumn]));
                }
                set {
                    this[this.tablesfc_optransform.DocCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public System.DateTime DocDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.DocDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“DocDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.DocDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int MoDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.MoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int MoRoutingId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.MoRoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MoRoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MoRoutingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int MoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.MoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public byte TransformType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_optransform.TransformTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“TransformType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.TransformTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public short OpStatus {
                get {
                    try {
                        return ((short)(this[this.tablesfc_optransform.OpStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“OpStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.OpStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal TransOutQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.TransOutQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“TransOutQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.TransOutQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int InMoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.InMoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InMoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InMoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal DeclareQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.DeclareQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“DeclareQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.DeclareQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal MachiningQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.MachiningQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MachiningQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MachiningQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_optransform.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_optransform.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool QcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_optransform.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool OutQcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_optransform.OutQcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“OutQcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.OutQcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string InAuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.InAuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InAuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InAuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public decimal InChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.InChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string QualifiedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.QualifiedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QualifiedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QualifiedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string RefusedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.RefusedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RefusedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ScrapReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ScrapReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public byte QcType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_optransform.QcTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QcType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QcTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int CheckId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.CheckIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CheckId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CheckIdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
