namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class StandardBomDs : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StandardBomRow : global::System.Data.DataRow {
            
            private StandardBomDataTable tableStandardBom;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableStandardBom.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableStandardBom.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableStandardBom.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.Define16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApplyDId {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.ApplyDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“ApplyDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.ApplyDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableStandardBom.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        return ((byte)(this[this.tableStandardBom.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.ModifyTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseUser {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.CloseUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CloseUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CloseUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.CloseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CloseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.CloseTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CloseTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CloseTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.RelsUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.RelsDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.RelsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“RelsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.RelsTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomTypeNull() {
                return this.IsNull(this.tableStandardBom.BomTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomTypeNull() {
                this[this.tableStandardBom.BomTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableStandardBom.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableStandardBom.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionDescNull() {
                return this.IsNull(this.tableStandardBom.VersionDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionDescNull() {
                this[this.tableStandardBom.VersionDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEffDateNull() {
                return this.IsNull(this.tableStandardBom.VersionEffDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEffDateNull() {
                this[this.tableStandardBom.VersionEffDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEndDateNull() {
                return this.IsNull(this.tableStandardBom.VersionEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEndDateNull() {
                this[this.tableStandardBom.VersionEndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentCodeNull() {
                return this.IsNull(this.tableStandardBom.IdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentCodeNull() {
                this[this.tableStandardBom.IdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentDescNull() {
                return this.IsNull(this.tableStandardBom.IdentDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentDescNull() {
                this[this.tableStandardBom.IdentDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableStandardBom.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableStandardBom.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableStandardBom.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableStandardBom.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableStandardBom.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableStandardBom.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableStandardBom.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableStandardBom.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableStandardBom.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableStandardBom.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableStandardBom.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableStandardBom.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableStandardBom.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableStandardBom.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableStandardBom.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableStandardBom.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableStandardBom.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableStandardBom.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableStandardBom.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableStandardBom.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableStandardBom.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableStandardBom.Define5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableStandardBom.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableStandardBom.Define6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableStandardBom.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableStandardBom.Define7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableStandardBom.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableStandardBom.Define8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableStandardBom.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableStandardBom.Define9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableStandardBom.Define10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableStandardBom.Define10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableStandardBom.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableStandardBom.Define11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableStandardBom.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableStandardBom.Define12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableStandardBom.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableStandardBom.Define13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableStandardBom.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableStandardBom.Define14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableStandardBom.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableStandardBom.Define15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableStandardBom.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableStandardBom.Define16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableStandardBom.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableStandardBom.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplyDIdNull() {
                return this.IsNull(this.tableStandardBom.ApplyDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplyDIdNull() {
                this[this.tableStandardBom.ApplyDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableStandardBom.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableStandardBom.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tableStandardBom.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tableStandardBom.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableStandardBom.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableStandardBom.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableStandardBom.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableStandardBom.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseUserNull() {
                return this.IsNull(this.tableStandardBom.CloseUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseUserNull() {
                this[this.tableStandardBom.CloseUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseDateNull() {
                return this.IsNull(this.tableStandardBom.CloseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseDateNull() {
                this[this.tableStandardBom.CloseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseTimeNull() {
                return this.IsNull(this.tableStandardBom.CloseTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseTimeNull() {
                this[this.tableStandardBom.CloseTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tableStandardBom.RelsUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tableStandardBom.RelsUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tableStandardBom.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tableStandardBom.RelsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsTimeNull() {
                return this.IsNull(this.tableStandardBom.RelsTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsTimeNull() {
                this[this.tableStandardBom.RelsTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomComponentsRow[] GetBomComponentsRows() {
                return ((BomComponentsRow[])(this.GetChildRows(this.Table.ChildRelations["StandardBomBomComponents"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow[] GetBomParentRows() {
                return ((BomParentRow[])(this.GetChildRows(this.Table.ChildRelations["StandardBomBomParent"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BomParentRow : global::System.Data.DataRow {
            
            private BomParentDataTable tableBomParent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BomParentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBomParent = ((BomParentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoId {
                get {
                    return ((string)(this[this.tableBomParent.AutoIdColumn]));
                }
                set {
                    this[this.tableBomParent.AutoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        return ((int)(this[this.tableBomParent.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomParent”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomParent.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    try {
                        return ((int)(this[this.tableBomParent.ParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomParent”中列“ParentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomParent.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableBomParent.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomParent”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomParent.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SharingPartId {
                get {
                    try {
                        return ((int)(this[this.tableBomParent.SharingPartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomParent”中列“SharingPartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomParent.SharingPartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableBomParent.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomParent”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomParent.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow StandardBomRow {
                get {
                    return ((StandardBomRow)(this.GetParentRow(this.Table.ParentRelations["StandardBomBomParent"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["StandardBomBomParent"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
