namespace SelsaRo.U8.Variation.History.EX {
    
    public partial class HistoryEX : global::System.Data.DataSet {

    /// <summary>
    ///表示强类型数据行。
    ///</summary>
    public partial class ex_order_historyRow : global::System.Data.DataRow {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fnatfreightsum {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fnatfreightsumColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fnatfreightsum”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fnatfreightsumColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int bfreighttofare {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.bfreighttofareColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“bfreighttofare”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.bfreighttofareColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal finsurancesum {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.finsurancesumColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“finsurancesum”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.finsurancesumColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fnatinsurancesum {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fnatinsurancesumColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fnatinsurancesum”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fnatinsurancesumColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cinsurancevencode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cinsurancevencodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cinsurancevencode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cinsurancevencodeColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int binsurancetofare {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.binsurancetofareColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“binsurancetofare”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.binsurancetofareColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int bcommisiontype {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.bcommisiontypeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“bcommisiontype”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.bcommisiontypeColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int bcommisiontofare {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.bcommisiontofareColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“bcommisiontofare”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.bcommisiontofareColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long HistoryId {
            get {
                return ((long)(this[this.tableex_order_history.HistoryIdColumn]));
            }
            set {
                this[this.tableex_order_history.HistoryIdColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public byte VariationAction {
            get {
                try {
                    return ((byte)(this[this.tableex_order_history.VariationActionColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“VariationAction”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.VariationActionColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int VariationLogId {
            get {
                return ((int)(this[this.tableex_order_history.VariationLogIdColumn]));
            }
            set {
                this[this.tableex_order_history.VariationLogIdColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public byte SubVariationAction {
            get {
                try {
                    return ((byte)(this[this.tableex_order_history.SubVariationActionColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“SubVariationAction”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.SubVariationActionColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccomvencodeNull() {
            return this.IsNull(this.tableex_order_history.ccomvencodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccomvencodeNull() {
            this[this.tableex_order_history.ccomvencodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsguidNull() {
            return this.IsNull(this.tableex_order_history.guidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetguidNull() {
            this[this.tableex_order_history.guidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccodeNull() {
            return this.IsNull(this.tableex_order_history.ccodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccodeNull() {
            this[this.tableex_order_history.ccodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccusordercodeNull() {
            return this.IsNull(this.tableex_order_history.ccusordercodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccusordercodeNull() {
            this[this.tableex_order_history.ccusordercodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsddateNull() {
            return this.IsNull(this.tableex_order_history.ddateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetddateNull() {
            this[this.tableex_order_history.ddateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscdepcodeNull() {
            return this.IsNull(this.tableex_order_history.cdepcodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcdepcodeNull() {
            this[this.tableex_order_history.cdepcodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscpersoncodeNull() {
            return this.IsNull(this.tableex_order_history.cpersoncodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcpersoncodeNull() {
            this[this.tableex_order_history.cpersoncodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsitmidNull() {
            return this.IsNull(this.tableex_order_history.itmidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetitmidNull() {
            this[this.tableex_order_history.itmidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsibustypeidNull() {
            return this.IsNull(this.tableex_order_history.ibustypeidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetibustypeidNull() {
            this[this.tableex_order_history.ibustypeidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscstcodeNull() {
            return this.IsNull(this.tableex_order_history.cstcodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcstcodeNull() {
            this[this.tableex_order_history.cstcodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccuscodeNull() {
            return this.IsNull(this.tableex_order_history.ccuscodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccuscodeNull() {
            this[this.tableex_order_history.ccuscodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsiincotermidNull() {
            return this.IsNull(this.tableex_order_history.iincotermidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetiincotermidNull() {
            this[this.tableex_order_history.iincotermidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscincotermremarkNull() {
            return this.IsNull(this.tableex_order_history.cincotermremarkColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcincotermremarkNull() {
            this[this.tableex_order_history.cincotermremarkColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscexch_nameNull() {
            return this.IsNull(this.tableex_order_history.cexch_nameColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcexch_nameNull() {
            this[this.tableex_order_history.cexch_nameColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfexchrateNull() {
            return this.IsNull(this.tableex_order_history.fexchrateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfexchrateNull() {
            this[this.tableex_order_history.fexchrateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsidecNull() {
            return this.IsNull(this.tableex_order_history.idecColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetidecNull() {
            this[this.tableex_order_history.idecColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsbcalNull() {
            return this.IsNull(this.tableex_order_history.bcalColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetbcalNull() {
            this[this.tableex_order_history.bcalColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscsscodeNull() {
            return this.IsNull(this.tableex_order_history.csscodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcsscodeNull() {
            this[this.tableex_order_history.csscodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscpaycodeNull() {
            return this.IsNull(this.tableex_order_history.cpaycodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcpaycodeNull() {
            this[this.tableex_order_history.cpaycodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsiprearrivedayNull() {
            return this.IsNull(this.tableex_order_history.iprearrivedayColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetiprearrivedayNull() {
            this[this.tableex_order_history.iprearrivedayColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscsccodeNull() {
            return this.IsNull(this.tableex_order_history.csccodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcsccodeNull() {
            this[this.tableex_order_history.csccodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsibatchshippingidNull() {
            return this.IsNull(this.tableex_order_history.ibatchshippingidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetibatchshippingidNull() {
            this[this.tableex_order_history.ibatchshippingidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsitransportidNull() {
            return this.IsNull(this.tableex_order_history.itransportidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetitransportidNull() {
            this[this.tableex_order_history.itransportidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccusaddressNull() {
            return this.IsNull(this.tableex_order_history.ccusaddressColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccusaddressNull() {
            this[this.tableex_order_history.ccusaddressColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Isccusenaddr1Null() {
            return this.IsNull(this.tableex_order_history.ccusenaddr1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setccusenaddr1Null() {
            this[this.tableex_order_history.ccusenaddr1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Isccusenaddr2Null() {
            return this.IsNull(this.tableex_order_history.ccusenaddr2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setccusenaddr2Null() {
            this[this.tableex_order_history.ccusenaddr2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Isccusenaddr3Null() {
            return this.IsNull(this.tableex_order_history.ccusenaddr3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setccusenaddr3Null() {
            this[this.tableex_order_history.ccusenaddr3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Isccusenaddr4Null() {
            return this.IsNull(this.tableex_order_history.ccusenaddr4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setccusenaddr4Null() {
            this[this.tableex_order_history.ccusenaddr4Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccusoaddressNull() {
            return this.IsNull(this.tableex_order_history.ccusoaddressColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccusoaddressNull() {
            this[this.tableex_order_history.ccusoaddressColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsisportidNull() {
            return this.IsNull(this.tableex_order_history.isportidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetisportidNull() {
            this[this.tableex_order_history.isportidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsiaportidNull() {
            return this.IsNull(this.tableex_order_history.iaportidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetiaportidNull() {
            this[this.tableex_order_history.iaportidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsitportidNull() {
            return this.IsNull(this.tableex_order_history.itportidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetitportidNull() {
            this[this.tableex_order_history.itportidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscsvencodeNull() {
            return this.IsNull(this.tableex_order_history.csvencodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcsvencodeNull() {
            this[this.tableex_order_history.csvencodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscmemosNull() {
            return this.IsNull(this.tableex_order_history.cmemosColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcmemosNull() {
            this[this.tableex_order_history.cmemosColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccuspersonNull() {
            return this.IsNull(this.tableex_order_history.ccuspersonColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccuspersonNull() {
            this[this.tableex_order_history.ccuspersonColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscshipvencodeNull() {
            return this.IsNull(this.tableex_order_history.cshipvencodeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcshipvencodeNull() {
            this[this.tableex_order_history.cshipvencodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccontainersizeNull() {
            return this.IsNull(this.tableex_order_history.ccontainersizeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccontainersizeNull() {
            this[this.tableex_order_history.ccontainersizeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfcontainerqtyNull() {
            return this.IsNull(this.tableex_order_history.fcontainerqtyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfcontainerqtyNull() {
            this[this.tableex_order_history.fcontainerqtyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneraloverflowitemNull() {
            return this.IsNull(this.tableex_order_history.fgeneraloverflowitemColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneraloverflowitemNull() {
            this[this.tableex_order_history.fgeneraloverflowitemColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneraloverflowrangeNull() {
            return this.IsNull(this.tableex_order_history.fgeneraloverflowrangeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneraloverflowrangeNull() {
            this[this.tableex_order_history.fgeneraloverflowrangeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscinvgeneraldescNull() {
            return this.IsNull(this.tableex_order_history.cinvgeneraldescColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcinvgeneraldescNull() {
            this[this.tableex_order_history.cinvgeneraldescColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfsummoneyNull() {
            return this.IsNull(this.tableex_order_history.fsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfsummoneyNull() {
            this[this.tableex_order_history.fsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscchinesesummoneyNull() {
            return this.IsNull(this.tableex_order_history.cchinesesummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcchinesesummoneyNull() {
            this[this.tableex_order_history.cchinesesummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscenglishsummoneyNull() {
            return this.IsNull(this.tableex_order_history.cenglishsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcenglishsummoneyNull() {
            this[this.tableex_order_history.cenglishsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfnatsummoneyNull() {
            return this.IsNull(this.tableex_order_history.fnatsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfnatsummoneyNull() {
            this[this.tableex_order_history.fnatsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneralcomremarkNull() {
            return this.IsNull(this.tableex_order_history.fgeneralcomremarkColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneralcomremarkNull() {
            this[this.tableex_order_history.fgeneralcomremarkColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneralcomrateNull() {
            return this.IsNull(this.tableex_order_history.fgeneralcomrateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneralcomrateNull() {
            this[this.tableex_order_history.fgeneralcomrateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneralcommoneyNull() {
            return this.IsNull(this.tableex_order_history.fgeneralcommoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneralcommoneyNull() {
            this[this.tableex_order_history.fgeneralcommoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfnatgeneralcommoneyNull() {
            return this.IsNull(this.tableex_order_history.fnatgeneralcommoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfnatgeneralcommoneyNull() {
            this[this.tableex_order_history.fnatgeneralcommoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsffobsummoneyNull() {
            return this.IsNull(this.tableex_order_history.ffobsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetffobsummoneyNull() {
            this[this.tableex_order_history.ffobsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfnatfobsummoneyNull() {
            return this.IsNull(this.tableex_order_history.fnatfobsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfnatfobsummoneyNull() {
            this[this.tableex_order_history.fnatfobsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscstatexch_nameNull() {
            return this.IsNull(this.tableex_order_history.cstatexch_nameColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcstatexch_nameNull() {
            this[this.tableex_order_history.cstatexch_nameColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfstatsummoneyNull() {
            return this.IsNull(this.tableex_order_history.fstatsummoneyColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfstatsummoneyNull() {
            this[this.tableex_order_history.fstatsummoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgeneraltaxrateNull() {
            return this.IsNull(this.tableex_order_history.fgeneraltaxrateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgeneraltaxrateNull() {
            this[this.tableex_order_history.fgeneraltaxrateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscunitnameNull() {
            return this.IsNull(this.tableex_order_history.cunitnameColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcunitnameNull() {
            this[this.tableex_order_history.cunitnameColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscunitenglishNull() {
            return this.IsNull(this.tableex_order_history.cunitenglishColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcunitenglishNull() {
            this[this.tableex_order_history.cunitenglishColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscengaddress1Null() {
            return this.IsNull(this.tableex_order_history.cengaddress1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcengaddress1Null() {
            this[this.tableex_order_history.cengaddress1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscengaddress2Null() {
            return this.IsNull(this.tableex_order_history.cengaddress2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcengaddress2Null() {
            this[this.tableex_order_history.cengaddress2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscengaddress3Null() {
            return this.IsNull(this.tableex_order_history.cengaddress3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcengaddress3Null() {
            this[this.tableex_order_history.cengaddress3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Iscengaddress4Null() {
            return this.IsNull(this.tableex_order_history.cengaddress4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Setcengaddress4Null() {
            this[this.tableex_order_history.cengaddress4Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscunittelNull() {
            return this.IsNull(this.tableex_order_history.cunittelColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcunittelNull() {
            this[this.tableex_order_history.cunittelColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsicanchangepriceidNull() {
            return this.IsNull(this.tableex_order_history.icanchangepriceidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SeticanchangepriceidNull() {
            this[this.tableex_order_history.icanchangepriceidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsioutaftercreditidNull() {
            return this.IsNull(this.tableex_order_history.ioutaftercreditidColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetioutaftercreditidNull() {
            this[this.tableex_order_history.ioutaftercreditidColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsdlastedshippingdateNull() {
            return this.IsNull(this.tableex_order_history.dlastedshippingdateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetdlastedshippingdateNull() {
            this[this.tableex_order_history.dlastedshippingdateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscmakerNull() {
            return this.IsNull(this.tableex_order_history.cmakerColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcmakerNull() {
            this[this.tableex_order_history.cmakerColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscverifierNull() {
            return this.IsNull(this.tableex_order_history.cverifierColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcverifierNull() {
            this[this.tableex_order_history.cverifierColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsdverifierdateNull() {
            return this.IsNull(this.tableex_order_history.dverifierdateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetdverifierdateNull() {
            this[this.tableex_order_history.dverifierdateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscprinterNull() {
            return this.IsNull(this.tableex_order_history.cprinterColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcprinterNull() {
            this[this.tableex_order_history.cprinterColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsdprintdateNull() {
            return this.IsNull(this.tableex_order_history.dprintdateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetdprintdateNull() {
            this[this.tableex_order_history.dprintdateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsiprinttimeNull() {
            return this.IsNull(this.tableex_order_history.iprinttimeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetiprinttimeNull() {
            this[this.tableex_order_history.iprinttimeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsccloserNull() {
            return this.IsNull(this.tableex_order_history.ccloserColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetccloserNull() {
            this[this.tableex_order_history.ccloserColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsdclosedateNull() {
            return this.IsNull(this.tableex_order_history.dclosedateColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetdclosedateNull() {
            this[this.tableex_order_history.dclosedateColumn] = global::System.Convert.DBNull;
        }
    }
    }
}
