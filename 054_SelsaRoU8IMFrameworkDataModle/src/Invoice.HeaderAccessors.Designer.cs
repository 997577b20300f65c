namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Invoice : IMDataSet {
        
         /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InvoiceHeaderRow : IMDataRow {
            //客户名称
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ctmnameColumn] = value;
                }
            }
            //发运单号
            public string ctransordercode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ctransordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ctransordercodeColumn] = value;
                }
            }
            //iincoterm
            public int iincotermid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.iincotermidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iincotermidColumn] = value;
                }
            }
            //贸易条件
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cincotermcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cincotermcodeColumn] = value;
                }
            }
            //信用证号
            public string ccreditcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ccreditcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ccreditcodeColumn] = value;
                }
            }
            //信用证日期
            public System.DateTime dcreditdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dcreditdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dcreditdateColumn] = value;
                }
            }
            //信用证银行
            public string ccreditbank {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ccreditbankColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ccreditbankColumn] = value;
                }
            }
            //信用证银行账号
            public string ccreditbankaccount {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ccreditbankaccountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ccreditbankaccountColumn] = value;
                }
            }
            //结算方式编码
            public string cpaycode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cpaycodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cpaycodeColumn] = value;
                }
            }
            //结算方式名
            public string cpayname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cpaynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cpaynameColumn] = value;
                }
            }
            //溢短装数量上限
            public decimal fgeneraloverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceHeader.fgeneraloverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.fgeneraloverflowrangeColumn] = value;
                }
            }
            //收款计划编码
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cgatheringplanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cgatheringplanColumn] = value;
                }
            }
            //收款计划名称
            public string cgatheringplanname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cgatheringplannameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cgatheringplannameColumn] = value;
                }
            }
            //信用证有效天数
            public int icreditdays {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.icreditdaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.icreditdaysColumn] = value;
                }
            }
            //信用证起始日期
            public System.DateTime dcreditstart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dcreditstartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dcreditstartColumn] = value;
                }
            }
            //发票日期
            public System.DateTime dgatheringdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dgatheringdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dgatheringdateColumn] = value;
                }
            }
            //发票装船日期
            public System.DateTime dportdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dportdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dportdateColumn] = value;
                }
            }
            //收款券编码
            public string csvencode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csvencodeColumn] = value;
                }
            }
            //收款券名称
            public string csvenname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csvennameColumn] = value;
                }
            }
            //币种编码
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cexch_codeColumn] = value;
                }
            }
            //币种名
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cexch_nameColumn] = value;
                }
            }
            //汇率
            public decimal fexchrate {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceHeader.fexchrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.fexchrateColumn] = value;
                }
            }
            //小数位数
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.idecColumn] = value;
                }
            }
            //计算标志
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableInvoiceHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.bcalColumn] = value;
                }
            }
            // 起运地编码
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.caportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.caportcodeColumn] = value;
                }
            }
            //起运地名
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.caportnameColumn] = value;
                }
            }
            //起运地ID
            public int iaportid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.iaportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iaportidColumn] = value;
                }
            }
            //起运地英文名
            public string caportenglish {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.caportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.caportenglishColumn] = value;
                }
            }
            //目的地编码
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csportcodeColumn] = value;
                }
            }
            //目的地中文名
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csportnameColumn] = value;
                }
            }
            //目的地ID
            public int isportid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.isportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.isportidColumn] = value;
                }
            }
            //目的地英文名
            public string csportenglish {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csportenglishColumn] = value;
                }
            }
            //运达地点
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.carrivalplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.carrivalplaceColumn] = value;
                }
            }
            //备注
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cmemoColumn] = value;
                }
            }
            //结算日期
            public System.DateTime dpayment {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dpaymentColumn] = value;
                }
            }
            //计算
            public System.DateTime dcalc {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dcalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dcalcColumn] = value;
                }
            }
            //操作员编码
            public string coperatorcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.coperatorcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.coperatorcodeColumn] = value;
                }
            }
            //制单人
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cmakerColumn] = value;
                }
            }
            //审核人
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cverifierColumn] = value;
                }
            }
            //审核日期
            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dverifierdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dverifierdateColumn] = value;
                }
            }
            //审核标志
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iverifystateColumn] = value;
                }
            }
            //限制打印标志
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.ivtidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ivtidColumn] = value;
                }
            }
            //时间标志
            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.uftsColumn] = value;
                }
            }
            //表体单据类型
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvouchtypeColumn] = value;
                }
            }
            //计算标记
            public byte iCalcMark {
                get {
                    try {
                        return ((byte)(this[this.tableInvoiceHeader.iCalcMarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iCalcMarkColumn] = value;
                }
            }
            //IM 是否生成
            public bool biminit {
                get {
                    try {
                        return ((bool)(this[this.tableInvoiceHeader.biminitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.biminitColumn] = value;
                }
            }
            //AP 是否审核
            public bool bapinit {
                get {
                    try {
                        return ((bool)(this[this.tableInvoiceHeader.bapinitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.bapinitColumn] = value;
                }
            }
            //订单
            public int iorderid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.iorderidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iorderidColumn] = value;
                }
            }
            //付款银行
            public int ipayment {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.ipaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ipaymentColumn] = value;
                }
            }
            //付款银行编码
            public string cpayment {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cpaymentColumn] = value;
                }
            }
            //国别编码
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.csccodeColumn] = value;
                }
            }
            //国别中文名
            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cscnameColumn] = value;
                }
            }
            //国别英文名
            public string cscenname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cscennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cscennameColumn] = value;
                }
            }
            public string ccancelno {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ccancelnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ccancelnoColumn] = value;
                }
            }
            //表头自定义1
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine1Column] = value;
                }
            }
            //表头自定义2
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine2Column] = value;
                }
            }
            //表头自定义3
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine3Column] = value;
                }
            }
            //表头自定义4
            public System.DateTime cdefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.cdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine4Column] = value;
                }
            }
            //表头自定义5
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.cdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine5Column] = value;
                }
            }
            //表头自定义6
            public System.DateTime cdefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.cdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine6Column] = value;
                }
            }
            //表头自定义7
            public decimal cdefine7 {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceHeader.cdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine7Column] = value;
                }
            }
            //表头自定义8
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine8Column] = value;
                }
            }
            //表头自定义9
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine9Column] = value;
                }
            }
            //表头自定义10
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine10Column] = value;
                }
            }
            //表头自定义11
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine11Column] = value;
                }
            }
            //表头自定义12
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine12Column] = value;
                }
            }
            //表头自定义13
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine13Column] = value;
                }
            }
            //表头自定义14
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine14Column] = value;
                }
            }
            //表头自定义15
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.cdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine15Column] = value;
                }
            }
            //表头自定义16
            public decimal cdefine16 {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceHeader.cdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdefine16Column] = value;
                }
            }
            //bGeneFollowVoucher
            public bool bGeneFollowVoucher {
                get {
                    try {
                        return ((bool)(this[this.tableInvoiceHeader.bGeneFollowVoucherColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.bGeneFollowVoucherColumn] = value;
                }
            }
            //供应商自定义1
            public string cvendefine1 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine1Column] = value;
                }
            }
            //供应商自定义2
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine2Column] = value;
                }
            }
            //供应商自定义3
            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine3Column] = value;
                }
            }
            //供应商自定义4
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine4Column] = value;
                }
            }
            //供应商自定义5
            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine5Column] = value;
                }
            }
            //供应商自定义6
            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine6Column] = value;
                }
            }
            //供应商自定义7
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine7Column] = value;
                }
            }
            //供应商自定义8
            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine8Column] = value;
                }
            }
            //供应商自定义9
            public string cvendefine9 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine9Column] = value;
                }
            }
            //供应商自定义10
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvendefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine10Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
