namespace SelsaRo.U8.Variation.History.PU {
    
    
    public partial class HistoryPU : global::System.Data.DataSet {
        
        /// <summary>
        ///表示强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class PO_PodetailsHistoryRow : global::System.Data.DataRow {
            
            private PO_PodetailsHistoryDataTable tablePO_PodetailsHistory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PO_PodetailsHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePO_PodetailsHistory = ((PO_PodetailsHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tablePO_PodetailsHistory.IDColumn]));
                }
                set {
                    this[this.tablePO_PodetailsHistory.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPOID {
                get {
                    try {
                        return ((string)(this[this.tablePO_PodetailsHistory.cPOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cPOID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.cPOIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cInvCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PodetailsHistory.cInvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cInvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.cInvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iQuantity {
                get {
                    try {
                        return ((double)(this[this.tablePO_PodetailsHistory.iQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iNum {
                get {
                    try {
                        return ((double)(this[this.tablePO_PodetailsHistory.iNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iQuotedPrice {
                get {
                    try {
                        return ((double)(this[this.tablePO_PodetailsHistory.iQuotedPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iQuotedPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iQuotedPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iUnitPrice {
                get {
                    try {
                        return ((double)(this[this.tablePO_PodetailsHistory.iUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iUnitPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iMoney {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iTax {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iTax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iSum {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iDisCount {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iDisCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iDisCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iDisCountColumn] = value;
                }
            }
        }
        
        public partial class PO_PomainHistoryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iVTid {
                get {
                    return ((int)(this[this.tablePO_PomainHistory.iVTidColumn]));
                }
                set {
                    this[this.tablePO_PomainHistory.iVTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts {
                get {
                    try {
                        return ((byte[])(this[this.tablePO_PomainHistory.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.uftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cChanger {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cChangerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cChanger”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cChangerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cBusType {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cBusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cBusType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cBusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine11 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine12 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine13 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine14 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine15 {
                get {
                    try {
                        return ((int)(this[this.tablePO_PomainHistory.cDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine16 {
                get {
                    try {
                        return ((double)(this[this.tablePO_PomainHistory.cDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cLocker {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cLockerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cLocker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cLockerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte iDiscountTaxType {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PomainHistory.iDiscountTaxTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“iDiscountTaxType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.iDiscountTaxTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iverifystateex {
                get {
                    try {
                        return ((int)(this[this.tablePO_PomainHistory.iverifystateexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“iverifystateex”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.iverifystateexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ireturncount {
                get {
                    try {
                        return ((int)(this[this.tablePO_PomainHistory.ireturncountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“ireturncount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.ireturncountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWfControlled {
                get {
                    try {
                        return ((bool)(this[this.tablePO_PomainHistory.IsWfControlledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“IsWfControlled”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.IsWfControlledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tablePO_PomainHistory.HistoryIdColumn]));
                }
                set {
                    this[this.tablePO_PomainHistory.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PomainHistory.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    return ((int)(this[this.tablePO_PomainHistory.VariationLogIdColumn]));
                }
                set {
                    this[this.tablePO_PomainHistory.VariationLogIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PomainHistory.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.SubVariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPOIDNull() {
                return this.IsNull(this.tablePO_PomainHistory.cPOIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPOIDNull() {
                this[this.tablePO_PomainHistory.cPOIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscVenCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cVenCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcVenCodeNull() {
                this[this.tablePO_PomainHistory.cVenCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDepCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cDepCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDepCodeNull() {
                this[this.tablePO_PomainHistory.cDepCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPersonCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cPersonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPersonCodeNull() {
                this[this.tablePO_PomainHistory.cPersonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPTCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cPTCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPTCodeNull() {
                this[this.tablePO_PomainHistory.cPTCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscArrivalPlaceNull() {
                return this.IsNull(this.tablePO_PomainHistory.cArrivalPlaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcArrivalPlaceNull() {
                this[this.tablePO_PomainHistory.cArrivalPlaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscSCCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cSCCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcSCCodeNull() {
                this[this.tablePO_PomainHistory.cSCCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tablePO_PomainHistory.cexch_nameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcexch_nameNull() {
                this[this.tablePO_PomainHistory.cexch_nameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnflatNull() {
                return this.IsNull(this.tablePO_PomainHistory.nflatColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnflatNull() {
                this[this.tablePO_PomainHistory.nflatColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxRateNull() {
                return this.IsNull(this.tablePO_PomainHistory.iTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxRateNull() {
                this[this.tablePO_PomainHistory.iTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPayCodeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cPayCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPayCodeNull() {
                this[this.tablePO_PomainHistory.cPayCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiCostNull() {
                return this.IsNull(this.tablePO_PomainHistory.iCostColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiCostNull() {
                this[this.tablePO_PomainHistory.iCostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiBargainNull() {
                return this.IsNull(this.tablePO_PomainHistory.iBargainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiBargainNull() {
                this[this.tablePO_PomainHistory.iBargainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscMemoNull() {
                return this.IsNull(this.tablePO_PomainHistory.cMemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcMemoNull() {
                this[this.tablePO_PomainHistory.cMemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscStateNull() {
                return this.IsNull(this.tablePO_PomainHistory.cStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcStateNull() {
                this[this.tablePO_PomainHistory.cStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPeriodNull() {
                return this.IsNull(this.tablePO_PomainHistory.cPeriodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPeriodNull() {
                this[this.tablePO_PomainHistory.cPeriodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscMakerNull() {
                return this.IsNull(this.tablePO_PomainHistory.cMakerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcMakerNull() {
                this[this.tablePO_PomainHistory.cMakerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscVerifierNull() {
                return this.IsNull(this.tablePO_PomainHistory.cVerifierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcVerifierNull() {
                this[this.tablePO_PomainHistory.cVerifierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCloserNull() {
                return this.IsNull(this.tablePO_PomainHistory.cCloserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCloserNull() {
                this[this.tablePO_PomainHistory.cCloserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine1Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine1Null() {
                this[this.tablePO_PomainHistory.cDefine1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine2Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine2Null() {
                this[this.tablePO_PomainHistory.cDefine2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine3Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine3Null() {
                this[this.tablePO_PomainHistory.cDefine3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine4Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine4Null() {
                this[this.tablePO_PomainHistory.cDefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine5Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine5Null() {
                this[this.tablePO_PomainHistory.cDefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine6Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine6Null() {
                this[this.tablePO_PomainHistory.cDefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine7Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine7Null() {
                this[this.tablePO_PomainHistory.cDefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine8Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine8Null() {
                this[this.tablePO_PomainHistory.cDefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine9Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine9Null() {
                this[this.tablePO_PomainHistory.cDefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine10Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine10Null() {
                this[this.tablePO_PomainHistory.cDefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tablePO_PomainHistory.uftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tablePO_PomainHistory.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscChangerNull() {
                return this.IsNull(this.tablePO_PomainHistory.cChangerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcChangerNull() {
                this[this.tablePO_PomainHistory.cChangerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscBusTypeNull() {
                return this.IsNull(this.tablePO_PomainHistory.cBusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcBusTypeNull() {
                this[this.tablePO_PomainHistory.cBusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine11Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine11Null() {
                this[this.tablePO_PomainHistory.cDefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine12Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine12Null() {
                this[this.tablePO_PomainHistory.cDefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine13Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine13Null() {
                this[this.tablePO_PomainHistory.cDefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine14Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine14Null() {
                this[this.tablePO_PomainHistory.cDefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine15Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine15Null() {
                this[this.tablePO_PomainHistory.cDefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine16Null() {
                return this.IsNull(this.tablePO_PomainHistory.cDefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine16Null() {
                this[this.tablePO_PomainHistory.cDefine16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscLockerNull() {
                return this.IsNull(this.tablePO_PomainHistory.cLockerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcLockerNull() {
                this[this.tablePO_PomainHistory.cLockerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiDiscountTaxTypeNull() {
                return this.IsNull(this.tablePO_PomainHistory.iDiscountTaxTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiDiscountTaxTypeNull() {
                this[this.tablePO_PomainHistory.iDiscountTaxTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiverifystateexNull() {
                return this.IsNull(this.tablePO_PomainHistory.iverifystateexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiverifystateexNull() {
                this[this.tablePO_PomainHistory.iverifystateexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsireturncountNull() {
                return this.IsNull(this.tablePO_PomainHistory.ireturncountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetireturncountNull() {
                this[this.tablePO_PomainHistory.ireturncountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsWfControlledNull() {
                return this.IsNull(this.tablePO_PomainHistory.IsWfControlledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsWfControlledNull() {
                this[this.tablePO_PomainHistory.IsWfControlledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tablePO_PomainHistory.VariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tablePO_PomainHistory.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tablePO_PomainHistory.SubVariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tablePO_PomainHistory.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
