namespace SelsaRo.U8.Variation.History.SA {
    using System;
    
    
    /// <summary>
    ///表示 HistorySA 的强类型数据集。 
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {
        
        /// <summary>
        ///代表“SO_SOMainHistory”表中的强类型行。
        ///</summary>
        public partial class SO_SOMainHistoryRow : global::System.Data.DataRow {

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine4Null() {
                this[this.tableSO_SOMainHistory.cDefine4Column] = global::System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine5Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine5Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine5Null() {
                this[this.tableSO_SOMainHistory.cDefine5Column] = global::System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine6Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine6Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine6Null() {
                this[this.tableSO_SOMainHistory.cDefine6Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine7Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine7Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine7Null() {
                this[this.tableSO_SOMainHistory.cDefine7Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine8Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine8Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine8Null() {
                this[this.tableSO_SOMainHistory.cDefine8Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine9Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine9Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine9Null() {
                this[this.tableSO_SOMainHistory.cDefine9Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine10Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine10Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine10Null() {
                this[this.tableSO_SOMainHistory.cDefine10Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCusNameNull() {
                return this.IsNull(this.tableSO_SOMainHistory.cCusNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCusNameNull() {
                this[this.tableSO_SOMainHistory.cCusNameColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbOrderNull() {
                return this.IsNull(this.tableSO_SOMainHistory.bOrderColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbOrderNull() {
                this[this.tableSO_SOMainHistory.bOrderColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tableSO_SOMainHistory.uftsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tableSO_SOMainHistory.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscChangerNull() {
                return this.IsNull(this.tableSO_SOMainHistory.cChangerColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcChangerNull() {
                this[this.tableSO_SOMainHistory.cChangerColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCreChpNameNull() {
                return this.IsNull(this.tableSO_SOMainHistory.cCreChpNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCreChpNameNull() {
                this[this.tableSO_SOMainHistory.cCreChpNameColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine11Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine11Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine11Null() {
                this[this.tableSO_SOMainHistory.cDefine11Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine12Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine12Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine12Null() {
                this[this.tableSO_SOMainHistory.cDefine12Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine13Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine13Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine13Null() {
                this[this.tableSO_SOMainHistory.cDefine13Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine14Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine14Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine14Null() {
                this[this.tableSO_SOMainHistory.cDefine14Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine15Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine15Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine15Null() {
                this[this.tableSO_SOMainHistory.cDefine15Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine16Null() {
                return this.IsNull(this.tableSO_SOMainHistory.cDefine16Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine16Null() {
                this[this.tableSO_SOMainHistory.cDefine16Column] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscoppcodeNull() {
                return this.IsNull(this.tableSO_SOMainHistory.coppcodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcoppcodeNull() {
                this[this.tableSO_SOMainHistory.coppcodeColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscLockerNull() {
                return this.IsNull(this.tableSO_SOMainHistory.cLockerColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcLockerNull() {
                this[this.tableSO_SOMainHistory.cLockerColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdPreMoDateBTNull() {
                return this.IsNull(this.tableSO_SOMainHistory.dPreMoDateBTColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdPreMoDateBTNull() {
                this[this.tableSO_SOMainHistory.dPreMoDateBTColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdPreDateBTNull() {
                return this.IsNull(this.tableSO_SOMainHistory.dPreDateBTColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdPreDateBTNull() {
                this[this.tableSO_SOMainHistory.dPreDateBTColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableSO_SOMainHistory.cgatheringplanColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcgatheringplanNull() {
                this[this.tableSO_SOMainHistory.cgatheringplanColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscaddcodeNull() {
                return this.IsNull(this.tableSO_SOMainHistory.caddcodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcaddcodeNull() {
                this[this.tableSO_SOMainHistory.caddcodeColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableSO_SOMainHistory.VariationActionColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableSO_SOMainHistory.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableSO_SOMainHistory.SubVariationActionColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableSO_SOMainHistory.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///代表“SO_SODetailsHistory”表中的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class SO_SODetailsHistoryRow : global::System.Data.DataRow {
            
            private SO_SODetailsHistoryDataTable tableSO_SODetailsHistory;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SO_SODetailsHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSO_SODetailsHistory = ((SO_SODetailsHistoryDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AutoID {
                get {
                    return ((int)(this[this.tableSO_SODetailsHistory.AutoIDColumn]));
                }
                set {
                    this[this.tableSO_SODetailsHistory.AutoIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cOrderCode {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cOrderCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cOrderCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cOrderCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cInvCode {
                get {
                    return ((string)(this[this.tableSO_SODetailsHistory.cInvCodeColumn]));
                }
                set {
                    this[this.tableSO_SODetailsHistory.cInvCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dPreDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSO_SODetailsHistory.dPreDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“dPreDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.dPreDateColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iQuantity {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iQuantityColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iNum {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNumColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iQuotedPrice {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iQuotedPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iQuotedPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iQuotedPriceColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iUnitPrice {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iUnitPriceColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iTaxUnitPrice {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iTaxUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iTaxUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iTaxUnitPriceColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iMoneyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iTax {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iTax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iTaxColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iSum {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iSumColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iDisCount {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iDisCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iDisCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iDisCountColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iNatUnitPrice {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iNatUnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNatUnitPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNatUnitPriceColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iNatMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNatMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNatMoneyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatTax {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iNatTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNatTax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNatTaxColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatSum {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iNatSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNatSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNatSumColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatDisCount {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iNatDisCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iNatDisCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iNatDisCountColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iFHNum {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iFHNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iFHNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iFHNumColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iFHQuantity {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iFHQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iFHQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iFHQuantityColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iFHMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iFHMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iFHMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iFHMoneyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iKPQuantity {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iKPQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iKPQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iKPQuantityColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iKPNum {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iKPNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iKPNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iKPNumColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iKPMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iKPMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iKPMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iKPMoneyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cMemo {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cMemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cMemo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cMemoColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree1 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree1Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree2 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree2Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int bFH {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.bFHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“bFH”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.bFHColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iSOsID {
                get {
                    return ((int)(this[this.tableSO_SODetailsHistory.iSOsIDColumn]));
                }
                set {
                    this[this.tableSO_SODetailsHistory.iSOsIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double KL {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.KLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“KL”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.KLColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double KL2 {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.KL2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“KL2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.KL2Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cInvName {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cInvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cInvName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cInvNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.iTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iTaxRateColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine22 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine22Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine23 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine23Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine24 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine24Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine25 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine25Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine26 {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.cDefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine26Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine27 {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.cDefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine27Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItemCode {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cItemCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cItemCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cItemCodeColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItem_class {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cItem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cItem_class”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cItem_classColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItemName {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cItemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cItemName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cItemNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItem_CName {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cItem_CNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cItem_CName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cItem_CNameColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
