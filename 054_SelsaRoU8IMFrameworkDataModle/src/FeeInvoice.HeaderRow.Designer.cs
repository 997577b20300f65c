#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FeeInvoice : IMDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FeeInvoiceHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FeeInvoiceHeaderRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FeeInvoiceHeaderRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.feeInvoiceHeaderRowChanged != null)) {
                    this.feeInvoiceHeaderRowChanged(this, new FeeInvoiceHeaderRowChangeEvent(((FeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.feeInvoiceHeaderRowChanging != null)) {
                    this.feeInvoiceHeaderRowChanging(this, new FeeInvoiceHeaderRowChangeEvent(((FeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.feeInvoiceHeaderRowDeleted != null)) {
                    this.feeInvoiceHeaderRowDeleted(this, new FeeInvoiceHeaderRowChangeEvent(((FeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.feeInvoiceHeaderRowDeleting != null)) {
                    this.feeInvoiceHeaderRowDeleting(this, new FeeInvoiceHeaderRowChangeEvent(((FeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFeeInvoiceHeaderRow(FeeInvoiceHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class FeeInvoiceHeaderRow : IMDataRow {
            
            private FeeInvoiceHeaderDataTable tableFeeInvoiceHeader;
            
            internal FeeInvoiceHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFeeInvoiceHeader = ((FeeInvoiceHeaderDataTable)(this.Table));
            }
            
            /// <summary>
            ///收发存单据主表标识
            ///</summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.idColumn] = value;
                }
            }
            
            /// <summary>
            ///唯一标识
            ///</summary>
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.guidColumn] = value;
                }
            }

            /// <summary>
            ///收费单编号
            ///</summary>
            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ccodeColumn] = value;
                }
            }
            
            /// <summary>
            ///单据日期
            ///</summary>
            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ddateColumn] = value;
                }
            }
            
            /// <summary>
            ///原发票号
            ///</summary>
            public string coriinvno {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.coriinvnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.coriinvnoColumn] = value;
                }
            }
            
            /// <summary>
            ///总订单号
            ///</summary>
            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cgeneralordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cgeneralordercodeColumn] = value;
                }
            }
            
            /// <summary>
            ///制单时间
            ///</summary>
            public System.DateTime dcreatedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dcreatedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dcreatedateColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商编号
            ///</summary>
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvencodeColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商全称
            ///</summary>
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvennameColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商简称
            ///</summary>
            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvenabbnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvenabbnameColumn] = value;
                }
            }
            
            /// <summary>
            ///供应商英文名
            ///</summary>
            public string cVenEnName {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cVenEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cVenEnNameColumn] = value;
                }
            }
            
            /// <summary>
            ///国内代理人编码
            ///</summary>
            public string cinsteadcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cinsteadcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cinsteadcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///国内代理人名称
            ///</summary>
            public string cinsteadname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cinsteadnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cinsteadnameColumn] = value;
                }
            }
            
            /// <summary>
            ///部门编号
            ///</summary>
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdepcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///部门名称
            ///</summary>
            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cdepnameColumn] = value;
                }
            }
            
            /// <summary>
            ///业务员编号
            ///</summary>
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cpersoncodeColumn] = value;
                }
            }
            
            /// <summary>
            ///业务员名称
            ///</summary>
            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cpersonnameColumn] = value;
                }
            }
            
            /// <summary>
            ///收费单类型编码
            ///</summary>
            public int iimbustype {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.iimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.iimbustypeColumn] = value;
                }
            }
            
            /// <summary>
            ///收费单类型
            ///</summary>
            public string cimbustype {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cimbustypeColumn] = value;
                }
            }
            
            /// <summary>
            ///合作伙伴类型编码
            ///</summary>
            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cptcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cptcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///合作伙伴类型名称
            ///</summary>
            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cptnameColumn] = value;
                }
            }
            
            /// <summary>
            ///发票类型编码
            ///</summary>
            public string cinvoicetypecode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cinvoicetypecodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cinvoicetypecodeColumn] = value;
                }
            }
            
            /// <summary>
            ///发票类型名称
            ///</summary>
            public string cinvoicetypename {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cinvoicetypenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cinvoicetypenameColumn] = value;
                }
            }
            
            /// <summary>
            ///客户编码
            ///</summary>
            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ctmcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ctmcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///客户名称
            ///</summary>
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ctmnameColumn] = value;
                }
            }
            
            public string ctransordercode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ctransordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ctransordercodeColumn] = value;
                }
            }
            
            /// <summary>
            ///国际贸易术语编码
            ///</summary>
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cincotermcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cincotermcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///信用单编码
            ///</summary>
            public string ccreditcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ccreditcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ccreditcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///信用单开证日期
            ///</summary>
            public System.DateTime dcreditdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dcreditdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dcreditdateColumn] = value;
                }
            }
            
            /// <summary>
            ///客户银行账号
            ///</summary>
            public string ccreditbankaccount {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ccreditbankaccountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ccreditbankaccountColumn] = value;
                }
            }
            
            /// <summary>
            ///付款条件编码
            ///</summary>
            public string cpaycode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cpaycodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cpaycodeColumn] = value;
                }
            }
            
            /// <summary>
            ///付款条件名称
            ///</summary>
            public string cpayname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cpaynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cpaynameColumn] = value;
                }
            }
            
            /// <summary>
            ///收款计划说明
            ///</summary>
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cgatheringplanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cgatheringplanColumn] = value;
                }
            }
            
            /// <summary>
            ///信用天数
            ///</summary>
            public int icreditdays {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.icreditdaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.icreditdaysColumn] = value;
                }
            }
            
            /// <summary>
            ///信用起始日期
            ///</summary>
            public System.DateTime dcreditstart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dcreditstartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dcreditstartColumn] = value;
                }
            }
            
            /// <summary>
            ///预计收款日
            ///</summary>
            public System.DateTime dgatheringdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dgatheringdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dgatheringdateColumn] = value;
                }
            }
            
            public System.DateTime dportdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dportdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dportdateColumn] = value;
                }
            }
            
            /// <summary>
            ///币种编号
            ///</summary>
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cexch_codeColumn] = value;
                }
            }
            
            /// <summary>
            ///币种名称
            ///</summary>
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cexch_nameColumn] = value;
                }
            }

            /// <summary>
            ///与本位币汇率
            ///</summary>
            public decimal fexchrate {
                get {
                    try {
                        return ((decimal)(this[this.tableFeeInvoiceHeader.fexchrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.fexchrateColumn] = value;
                }
            }
            
            /// <summary>
            ///小数位
            ///</summary>
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.idecColumn] = value;
                }
            }
            
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableFeeInvoiceHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.bcalColumn] = value;
                }
            }
            
            public short bcostsettle {
                get {
                    try {
                        return ((short)(this[this.tableFeeInvoiceHeader.bcostsettleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.bcostsettleColumn] = value;
                }
            }
            
            public string ccostsettle {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.ccostsettleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ccostsettleColumn] = value;
                }
            }
            
            /// <summary>
            ///装运港编码
            ///</summary>
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.csportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.csportcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///装运港名称
            ///</summary>
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.csportnameColumn] = value;
                }
            }
            
            public int isportid {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.isportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.isportidColumn] = value;
                }
            }
            
            /// <summary>
            ///装运港英文名
            ///</summary>
            public string csportenglish {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.csportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.csportenglishColumn] = value;
                }
            }
            
            /// <summary>
            ///目的港编码
            ///</summary>
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.caportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.caportcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///目的港名称
            ///</summary>
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.caportnameColumn] = value;
                }
            }
            
            public int iaportid {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.iaportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.iaportidColumn] = value;
                }
            }
            
            /// <summary>
            ///目的港英文名
            ///</summary>
            public string caportenglish {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.caportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.caportenglishColumn] = value;
                }
            }
            
            /// <summary>
            ///目的地
            ///</summary>
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.carrivalplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.carrivalplaceColumn] = value;
                }
            }
            
            /// <summary>
            ///备注
            ///</summary>
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cmemoColumn] = value;
                }
            }
            
            /// <summary>
            ///付款日期
            ///</summary>
            public System.DateTime dpayment {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dpaymentColumn] = value;
                }
            }
            
            public System.DateTime dcalc {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dcalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dcalcColumn] = value;
                }
            }
            
            /// <summary>
            ///操作员编码
            ///</summary>
            public string coperatorcode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.coperatorcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.coperatorcodeColumn] = value;
                }
            }
            
            /// <summary>
            ///制单人
            ///</summary>
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cmakerColumn] = value;
                }
            }
            
            /// <summary>
            ///审核人
            ///</summary>
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cverifierColumn] = value;
                }
            }
            
            /// <summary>
            ///审核日期
            ///</summary>
            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFeeInvoiceHeader.dverifierdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.dverifierdateColumn] = value;
                }
            }
            
            /// <summary>
            ///审批状态
            ///</summary>
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.iverifystateColumn] = value;
                }
            }
            
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.ivtidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ivtidColumn] = value;
                }
            }
            
            /// <summary>
            ///uFTimeStamp
            ///</summary>
            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.uftsColumn] = value;
                }
            }
            
            /// <summary>
            ///单据类型
            ///</summary>
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cvouchtypeColumn] = value;
                }
            }
            
            public byte iCalcMark {
                get {
                    try {
                        return ((byte)(this[this.tableFeeInvoiceHeader.iCalcMarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.iCalcMarkColumn] = value;
                }
            }
            
            public bool biminit {
                get {
                    try {
                        return ((bool)(this[this.tableFeeInvoiceHeader.biminitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.biminitColumn] = value;
                }
            }
            
            public bool bapinit {
                get {
                    try {
                        return ((bool)(this[this.tableFeeInvoiceHeader.bapinitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.bapinitColumn] = value;
                }
            }
            
            public int iorderid {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.iorderidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.iorderidColumn] = value;
                }
            }
            
            public int ipayment {
                get {
                    try {
                        return ((int)(this[this.tableFeeInvoiceHeader.ipaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.ipaymentColumn] = value;
                }
            }
            
            public string cpayment {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cpaymentColumn] = value;
                }
            }
            
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.csccodeColumn] = value;
                }
            }
            
            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableFeeInvoiceHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFeeInvoiceHeader.cscnameColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
