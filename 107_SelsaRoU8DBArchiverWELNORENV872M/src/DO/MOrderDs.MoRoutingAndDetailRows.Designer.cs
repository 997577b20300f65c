#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class sfc_moroutingRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tablesfc_morouting.Define5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tablesfc_morouting.Define6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tablesfc_morouting.Define6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tablesfc_morouting.Define7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tablesfc_morouting.Define7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tablesfc_morouting.Define8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tablesfc_morouting.Define8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tablesfc_morouting.Define9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tablesfc_morouting.Define9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tablesfc_morouting.Define10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tablesfc_morouting.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tablesfc_morouting.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tablesfc_morouting.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tablesfc_morouting.Define12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tablesfc_morouting.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tablesfc_morouting.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tablesfc_morouting.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tablesfc_morouting.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tablesfc_morouting.Define14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tablesfc_morouting.Define15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tablesfc_morouting.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tablesfc_morouting.Define16Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tablesfc_morouting.Define16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablesfc_morouting.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tablesfc_morouting.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablesfc_morouting.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tablesfc_morouting.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tablesfc_morouting.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tablesfc_morouting.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tablesfc_morouting.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tablesfc_morouting.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow[] Getsfc_moroutingdetailRows() {
                if ((this.Table.ChildRelations["sfc_morouting_sfc_moroutingdetail"] == null)) {
                    return new sfc_moroutingdetailRow[0];
                }
                else {
                    return ((sfc_moroutingdetailRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_morouting_sfc_moroutingdetail"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow[] Getsfc_workhrnoteRows() {
                if ((this.Table.ChildRelations["sfc_morouting_sfc_workhrnote"] == null)) {
                    return new sfc_workhrnoteRow[0];
                }
                else {
                    return ((sfc_workhrnoteRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_morouting_sfc_workhrnote"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutingdetailRow : global::System.Data.DataRow {
            
            private sfc_moroutingdetailDataTable tablesfc_moroutingdetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingdetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_moroutingdetail = ((sfc_moroutingdetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    return ((int)(this[this.tablesfc_moroutingdetail.MoRoutingDIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingdetail.MoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingId {
                get {
                    return ((int)(this[this.tablesfc_moroutingdetail.MoRoutingIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingdetail.MoRoutingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.OperationIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“OperationId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.OperationIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.WcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingdetail.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingdetail.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SubFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.SubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“SubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.SubFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SVendorCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.SVendorCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“SVendorCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.SVendorCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal LtRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.LtRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“LtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.LtRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalQualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.BalQualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BalQualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BalQualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalRefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.BalRefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BalRefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BalRefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.BalScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BalScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BalScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalDeclareQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.BalDeclareQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BalDeclareQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BalDeclareQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalMachiningQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.BalMachiningQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BalMachiningQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BalMachiningQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LastFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.LastFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“LastFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.LastFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingInspId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.MoRoutingInspIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“MoRoutingInspId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.MoRoutingInspIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_moroutingdetail.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_moroutingdetail.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingdetail.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_moroutingdetail.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReportFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.ReportFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“ReportFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.ReportFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BFFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.BFFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“BFFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.BFFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FeeFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.FeeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“FeeFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.FeeFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PlanSubFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.PlanSubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“PlanSubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.PlanSubFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeliveryDays {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.DeliveryDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“DeliveryDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.DeliveryDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingdetail.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingdetail.MoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“MoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SubQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.SubQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“SubQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.SubQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FirstFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_moroutingdetail.FirstFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“FirstFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.FirstFlagColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
