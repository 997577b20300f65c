namespace SelsaRo.U8.Variation.History.PU {
    
    
    /// <summary>
    ///表示强类型的数据集。
    ///</summary>
    public partial class HistoryPU : global::System.Data.DataSet {
        
        /// <summary>
        ///表示强类型的 DataRow。
        ///</summary>
        public partial class PO_PodetailsHistoryRow : global::System.Data.DataRow {
            
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iPPartId {
                get {
                    try {
                        return ((int)(this[this.tablePO_PodetailsHistory.iPPartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iPPartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iPPartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPQuantity {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iPQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iPQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iPQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iPTOSeq {
                get {
                    try {
                        return ((int)(this[this.tablePO_PodetailsHistory.iPTOSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iPTOSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iPTOSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrderType {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PodetailsHistory.OrderTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“OrderType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.OrderTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderDId {
                get {
                    try {
                        return ((int)(this[this.tablePO_PodetailsHistory.OrderDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“OrderDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.OrderDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid ContractRowGUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tablePO_PodetailsHistory.ContractRowGUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“ContractRowGUID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.ContractRowGUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cupOrderCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PodetailsHistory.cupOrderCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cupOrderCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.cupOrderCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iInvMPCost {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PodetailsHistory.iInvMPCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iInvMPCost”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.iInvMPCostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tablePO_PodetailsHistory.HistoryIdColumn]));
                }
                set {
                    this[this.tablePO_PodetailsHistory.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PodetailsHistory.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    try {
                        return ((int)(this[this.tablePO_PodetailsHistory.VariationLogIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“VariationLogId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.VariationLogIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PodetailsHistory.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.SubVariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContractCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PodetailsHistory.ContractCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“ContractCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.ContractCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContractRowNo {
                get {
                    try {
                        return ((string)(this[this.tablePO_PodetailsHistory.ContractRowNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“ContractRowNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PodetailsHistory.ContractRowNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscPOIDNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cPOIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcPOIDNull() {
                this[this.tablePO_PodetailsHistory.cPOIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscInvCodeNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cInvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcInvCodeNull() {
                this[this.tablePO_PodetailsHistory.cInvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuantityNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuantityNull() {
                this[this.tablePO_PodetailsHistory.iQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNumNull() {
                this[this.tablePO_PodetailsHistory.iNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuotedPriceNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iQuotedPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuotedPriceNull() {
                this[this.tablePO_PodetailsHistory.iQuotedPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiUnitPriceNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iUnitPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiUnitPriceNull() {
                this[this.tablePO_PodetailsHistory.iUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiMoneyNull() {
                this[this.tablePO_PodetailsHistory.iMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxNull() {
                this[this.tablePO_PodetailsHistory.iTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiSumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiSumNull() {
                this[this.tablePO_PodetailsHistory.iSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiDisCountNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iDisCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiDisCountNull() {
                this[this.tablePO_PodetailsHistory.iDisCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatUnitPriceNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatUnitPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatUnitPriceNull() {
                this[this.tablePO_PodetailsHistory.iNatUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatMoneyNull() {
                this[this.tablePO_PodetailsHistory.iNatMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatTaxNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatTaxNull() {
                this[this.tablePO_PodetailsHistory.iNatTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatSumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatSumNull() {
                this[this.tablePO_PodetailsHistory.iNatSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatDisCountNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatDisCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatDisCountNull() {
                this[this.tablePO_PodetailsHistory.iNatDisCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdArriveDateNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.dArriveDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdArriveDateNull() {
                this[this.tablePO_PodetailsHistory.dArriveDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedQTYNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iReceivedQTYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedQTYNull() {
                this[this.tablePO_PodetailsHistory.iReceivedQTYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedNumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iReceivedNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedNumNull() {
                this[this.tablePO_PodetailsHistory.iReceivedNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iReceivedMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedMoneyNull() {
                this[this.tablePO_PodetailsHistory.iReceivedMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvQTYNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iInvQTYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvQTYNull() {
                this[this.tablePO_PodetailsHistory.iInvQTYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvNumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iInvNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvNumNull() {
                this[this.tablePO_PodetailsHistory.iInvNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iInvMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvMoneyNull() {
                this[this.tablePO_PodetailsHistory.iInvMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree1Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree1Null() {
                this[this.tablePO_PodetailsHistory.cFree1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree2Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree2Null() {
                this[this.tablePO_PodetailsHistory.cFree2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatInvMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatInvMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatInvMoneyNull() {
                this[this.tablePO_PodetailsHistory.iNatInvMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiOriTotalNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iOriTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiOriTotalNull() {
                this[this.tablePO_PodetailsHistory.iOriTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTotalNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iTotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTotalNull() {
                this[this.tablePO_PodetailsHistory.iTotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPerTaxRateNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iPerTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPerTaxRateNull() {
                this[this.tablePO_PodetailsHistory.iPerTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine22Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine22Null() {
                this[this.tablePO_PodetailsHistory.cDefine22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine23Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine23Null() {
                this[this.tablePO_PodetailsHistory.cDefine23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine24Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine24Null() {
                this[this.tablePO_PodetailsHistory.cDefine24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine25Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine25Null() {
                this[this.tablePO_PodetailsHistory.cDefine25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine26Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine26Null() {
                this[this.tablePO_PodetailsHistory.cDefine26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine27Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine27Null() {
                this[this.tablePO_PodetailsHistory.cDefine27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiflagNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iflagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiflagNull() {
                this[this.tablePO_PodetailsHistory.iflagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.uftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tablePO_PodetailsHistory.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemCodeNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cItemCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemCodeNull() {
                this[this.tablePO_PodetailsHistory.cItemCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItem_classNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cItem_classColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItem_classNull() {
                this[this.tablePO_PodetailsHistory.cItem_classColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPPCIdsNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.PPCIdsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPPCIdsNull() {
                this[this.tablePO_PodetailsHistory.PPCIdsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemNameNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cItemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemNameNull() {
                this[this.tablePO_PodetailsHistory.cItemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree3Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree3Null() {
                this[this.tablePO_PodetailsHistory.cFree3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree4Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree4Null() {
                this[this.tablePO_PodetailsHistory.cFree4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree5Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree5Null() {
                this[this.tablePO_PodetailsHistory.cFree5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree6Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree6Null() {
                this[this.tablePO_PodetailsHistory.cFree6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree7Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree7Null() {
                this[this.tablePO_PodetailsHistory.cFree7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree8Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree8Null() {
                this[this.tablePO_PodetailsHistory.cFree8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree9Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree9Null() {
                this[this.tablePO_PodetailsHistory.cFree9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree10Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cFree10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree10Null() {
                this[this.tablePO_PodetailsHistory.cFree10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbGspNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.bGspColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbGspNull() {
                this[this.tablePO_PodetailsHistory.bGspColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPOIDNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.POIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPOIDNull() {
                this[this.tablePO_PodetailsHistory.POIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscUnitIDNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.cUnitIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcUnitIDNull() {
                this[this.tablePO_PodetailsHistory.cUnitIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxPriceNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iTaxPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxPriceNull() {
                this[this.tablePO_PodetailsHistory.iTaxPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrQTYNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iArrQTYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrQTYNull() {
                this[this.tablePO_PodetailsHistory.iArrQTYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrNumNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iArrNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrNumNull() {
                this[this.tablePO_PodetailsHistory.iArrNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iArrMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrMoneyNull() {
                this[this.tablePO_PodetailsHistory.iArrMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatArrMoneyNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iNatArrMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatArrMoneyNull() {
                this[this.tablePO_PodetailsHistory.iNatArrMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiAppIdsNull() {
                return this.IsNull(this.tablePO_PodetailsHistory.iAppIdsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiAppIdsNull() {
                this[this.tablePO_PodetailsHistory.iAppIdsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine28Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine28Null() {
                this[this.tablePO_PodetailsHistory.cDefine28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine29Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine29Null() {
                this[this.tablePO_PodetailsHistory.cDefine29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine30Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine30Null() {
                this[this.tablePO_PodetailsHistory.cDefine30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine31Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine31Null() {
                this[this.tablePO_PodetailsHistory.cDefine31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine32Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine32Null() {
                this[this.tablePO_PodetailsHistory.cDefine32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine33Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine33Null() {
                this[this.tablePO_PodetailsHistory.cDefine33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine34Null() {
                return this.IsNull(this.tablePO_PodetailsHistory.cDefine34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine34Null() {
                this[this.tablePO_PodetailsHistory.cDefine34Column] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
