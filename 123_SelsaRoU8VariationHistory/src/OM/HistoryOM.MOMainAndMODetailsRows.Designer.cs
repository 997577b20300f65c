#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.OM {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("HistoryOM")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class HistoryOM : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OM_MOMainHistoryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine12 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MOMainHistory.cDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cDefine12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cDefine12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine13 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MOMainHistory.cDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cDefine13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cDefine13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine14 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MOMainHistory.cDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cDefine14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cDefine14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine15 {
                get {
                    try {
                        return ((int)(this[this.tableOM_MOMainHistory.cDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cDefine15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cDefine15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine16 {
                get {
                    try {
                        return ((double)(this[this.tableOM_MOMainHistory.cDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cDefine16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cDefine16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cLocker {
                get {
                    try {
                        return ((string)(this[this.tableOM_MOMainHistory.cLockerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“cLocker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.cLockerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte cState {
                get {
                    return ((byte)(this[this.tableOM_MOMainHistory.cStateColumn]));
                }
                set {
                    this[this.tableOM_MOMainHistory.cStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tableOM_MOMainHistory.HistoryIdColumn]));
                }
                set {
                    this[this.tableOM_MOMainHistory.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MOMainHistory.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    return ((int)(this[this.tableOM_MOMainHistory.VariationLogIdColumn]));
                }
                set {
                    this[this.tableOM_MOMainHistory.VariationLogIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MOMainHistory.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MOMainHistory”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MOMainHistory.SubVariationActionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDepCodeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cDepCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDepCodeNull() {
                this[this.tableOM_MOMainHistory.cDepCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPersonCodeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cPersonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPersonCodeNull() {
                this[this.tableOM_MOMainHistory.cPersonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPTCodeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cPTCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPTCodeNull() {
                this[this.tableOM_MOMainHistory.cPTCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscArrivalPlaceNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cArrivalPlaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcArrivalPlaceNull() {
                this[this.tableOM_MOMainHistory.cArrivalPlaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscSCCodeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cSCCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcSCCodeNull() {
                this[this.tableOM_MOMainHistory.cSCCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxRateNull() {
                return this.IsNull(this.tableOM_MOMainHistory.iTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxRateNull() {
                this[this.tableOM_MOMainHistory.iTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPayCodeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cPayCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPayCodeNull() {
                this[this.tableOM_MOMainHistory.cPayCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiCostNull() {
                return this.IsNull(this.tableOM_MOMainHistory.iCostColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiCostNull() {
                this[this.tableOM_MOMainHistory.iCostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiBargainNull() {
                return this.IsNull(this.tableOM_MOMainHistory.iBargainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiBargainNull() {
                this[this.tableOM_MOMainHistory.iBargainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscMemoNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cMemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcMemoNull() {
                this[this.tableOM_MOMainHistory.cMemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscMakerNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cMakerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcMakerNull() {
                this[this.tableOM_MOMainHistory.cMakerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscVerifierNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cVerifierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcVerifierNull() {
                this[this.tableOM_MOMainHistory.cVerifierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCloserNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cCloserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCloserNull() {
                this[this.tableOM_MOMainHistory.cCloserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine1Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine1Null() {
                this[this.tableOM_MOMainHistory.cDefine1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine2Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine2Null() {
                this[this.tableOM_MOMainHistory.cDefine2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine3Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine3Null() {
                this[this.tableOM_MOMainHistory.cDefine3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine4Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine4Null() {
                this[this.tableOM_MOMainHistory.cDefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine5Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine5Null() {
                this[this.tableOM_MOMainHistory.cDefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine6Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine6Null() {
                this[this.tableOM_MOMainHistory.cDefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine7Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine7Null() {
                this[this.tableOM_MOMainHistory.cDefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine8Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine8Null() {
                this[this.tableOM_MOMainHistory.cDefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine9Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine9Null() {
                this[this.tableOM_MOMainHistory.cDefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine10Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine10Null() {
                this[this.tableOM_MOMainHistory.cDefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tableOM_MOMainHistory.uftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tableOM_MOMainHistory.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscChangerNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cChangerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcChangerNull() {
                this[this.tableOM_MOMainHistory.cChangerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscBusTypeNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cBusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcBusTypeNull() {
                this[this.tableOM_MOMainHistory.cBusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine11Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine11Null() {
                this[this.tableOM_MOMainHistory.cDefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine12Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine12Null() {
                this[this.tableOM_MOMainHistory.cDefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine13Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine13Null() {
                this[this.tableOM_MOMainHistory.cDefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine14Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine14Null() {
                this[this.tableOM_MOMainHistory.cDefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine15Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine15Null() {
                this[this.tableOM_MOMainHistory.cDefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine16Null() {
                return this.IsNull(this.tableOM_MOMainHistory.cDefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine16Null() {
                this[this.tableOM_MOMainHistory.cDefine16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscLockerNull() {
                return this.IsNull(this.tableOM_MOMainHistory.cLockerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcLockerNull() {
                this[this.tableOM_MOMainHistory.cLockerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableOM_MOMainHistory.VariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableOM_MOMainHistory.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableOM_MOMainHistory.SubVariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableOM_MOMainHistory.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public partial class OM_MODetailsHistoryRow : global::System.Data.DataRow {
            private OM_MODetailsHistoryDataTable tableOM_MODetailsHistory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OM_MODetailsHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOM_MODetailsHistory = ((OM_MODetailsHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MODetailsID {
                get {
                    return ((int)(this[this.tableOM_MODetailsHistory.MODetailsIDColumn]));
                }
                set {
                    this[this.tableOM_MODetailsHistory.MODetailsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MOID {
                get {
                    return ((int)(this[this.tableOM_MODetailsHistory.MOIDColumn]));
                }
                set {
                    this[this.tableOM_MODetailsHistory.MOIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cInvCode {
                get {
                    return ((string)(this[this.tableOM_MODetailsHistory.cInvCodeColumn]));
                }
                set {
                    this[this.tableOM_MODetailsHistory.cInvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iQuantity {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iQuotedPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iQuotedPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iQuotedPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iQuotedPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iUnitPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iUnitPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iTax {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iTax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iSum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iDisCount {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iDisCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iDisCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iDisCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatUnitPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatUnitPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatTax {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatTax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatSum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatDisCount {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatDisCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatDisCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatDisCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOM_MODetailsHistory.dStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“dStartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.dStartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dArriveDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOM_MODetailsHistory.dArriveDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“dArriveDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.dArriveDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iReceivedQTY {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iReceivedQTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iReceivedQTY”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iReceivedQTYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iReceivedNum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iReceivedNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iReceivedNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iReceivedNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iReceivedMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iReceivedMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iReceivedMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iReceivedMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iInvQTY {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iInvQTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iInvQTY”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iInvQTYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iInvNum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iInvNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iInvNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iInvNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iInvMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iInvMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iInvMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iInvMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree1 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree2 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree2Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
