namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    public partial class MOrderDs : System.Data.DataSet {
        
        /// <summary>
        ///表示用 XML 架构中定义的类型化 DataRow。
        ///</summary>
        public partial class sfc_moroutingdetailRow : System.Data.DataRow {            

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
                        return ((System.DateTime)(this[this.tablesfc_moroutingdetail.StartDateColumn]));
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
                        return ((System.DateTime)(this[this.tablesfc_moroutingdetail.DueDateColumn]));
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
                        return ((System.DateTime)(this[this.tablesfc_moroutingdetail.Define36Column]));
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
                        return ((System.DateTime)(this[this.tablesfc_moroutingdetail.Define37Column]));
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
            public sfc_moroutingRow sfc_moroutingRow {
                get {
                    return ((sfc_moroutingRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingsfc_moroutingdetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingsfc_moroutingdetail"]);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tablesfc_moroutingdetail.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.OperationIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperationIdNull() {
                this[this.tablesfc_moroutingdetail.OperationIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tablesfc_moroutingdetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tablesfc_moroutingdetail.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tablesfc_moroutingdetail.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tablesfc_moroutingdetail.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.SubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubFlagNull() {
                this[this.tablesfc_moroutingdetail.SubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSVendorCodeNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.SVendorCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSVendorCodeNull() {
                this[this.tablesfc_moroutingdetail.SVendorCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLtRateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.LtRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLtRateNull() {
                this[this.tablesfc_moroutingdetail.LtRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_moroutingdetail.RemarkColumn] = global::System.Convert.DBNull;
            }
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalQualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalQualifiedQtyNull() {
                this[this.tablesfc_moroutingdetail.BalQualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalRefusedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalRefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalRefusedQtyNull() {
                this[this.tablesfc_moroutingdetail.BalRefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.BalScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalDeclareQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalDeclareQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalDeclareQtyNull() {
                this[this.tablesfc_moroutingdetail.BalDeclareQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalMachiningQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalMachiningQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalMachiningQtyNull() {
                this[this.tablesfc_moroutingdetail.BalMachiningQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.LastFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastFlagNull() {
                this[this.tablesfc_moroutingdetail.LastFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_moroutingdetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_moroutingdetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingInspIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.MoRoutingInspIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingInspIdNull() {
                this[this.tablesfc_moroutingdetail.MoRoutingInspIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_moroutingdetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_moroutingdetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_moroutingdetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_moroutingdetail.Define25Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
