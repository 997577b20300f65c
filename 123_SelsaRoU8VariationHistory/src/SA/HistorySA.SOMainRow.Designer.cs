#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.SA {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {

	    public partial class SO_SOMainHistoryRow : System.Data.DataRow
	    {
	        public global::System.DateTime dDate {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((global::System.DateTime)(this[this.tableSO_SOMainHistory.dDateColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.dDateColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 销售订单编码
	        /// </summary>
	        public string cOrderCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cOrderCodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cOrderCode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cOrderCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 客户编码
	        /// </summary>
	        public string cCusCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cCusCodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cCusCode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cCusCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 销售部门
	        /// </summary>
	        public string cDepCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((string)(this[this.tableSO_SOMainHistory.cDepCodeColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDepCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 销售员
	        /// </summary>
	        public string cPersonCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cPersonCodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cPersonCode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cPersonCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 发运方式
	        /// </summary>
	        public string cSCCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cSCCodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cSCCode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cSCCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 发货地址
	        /// </summary>
	        public string cCusOAddress {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cCusOAddressColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cCusOAddress”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cCusOAddressColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 付款条件
	        /// </summary>
	        public string cPayCode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cPayCodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cPayCode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cPayCodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 币名称
	        /// </summary>
	        public string cexch_name {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((string)(this[this.tableSO_SOMainHistory.cexch_nameColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cexch_nameColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 汇率
	        /// </summary>
	        public double iExchRate {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((double)(this[this.tableSO_SOMainHistory.iExchRateColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“iExchRate”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.iExchRateColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 税率
	        /// </summary>
	        public double iTaxRate {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((double)(this[this.tableSO_SOMainHistory.iTaxRateColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“iTaxRate”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.iTaxRateColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 订单金额
	        /// </summary>
	        public decimal iMoney {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((decimal)(this[this.tableSO_SOMainHistory.iMoneyColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“iMoney”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.iMoneyColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 备注
	        /// </summary>
	        public string cMemo {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cMemoColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cMemo”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cMemoColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 状态
	        /// </summary>
	        public byte iStatus {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((byte)(this[this.tableSO_SOMainHistory.iStatusColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“iStatus”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.iStatusColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 制单人
	        /// </summary>
	        public string cMaker {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cMakerColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cMaker”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cMakerColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 审核人
	        /// </summary>
	        public string cVerifier {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cVerifierColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cVerifier”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cVerifierColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 订单关闭人
	        /// </summary>
	        public string cCloser {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cCloserColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cCloser”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cCloserColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 已经生成发货单
	        /// </summary>
	        public bool bDisFlag {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((bool)(this[this.tableSO_SOMainHistory.bDisFlagColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“bDisFlag”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.bDisFlagColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项1
	        /// </summary>
	        public string cDefine1 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine1Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine1”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine1Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项2
	        /// </summary>
	        public string cDefine2 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine2Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine2”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine2Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项3
	        /// </summary>
	        public string cDefine3 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine3Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine3”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine3Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项4
	        /// </summary>
	        public System.DateTime cDefine4 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((global::System.DateTime)(this[this.tableSO_SOMainHistory.cDefine4Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine4”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine4Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项5
	        /// </summary>
	        public int cDefine5 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((int)(this[this.tableSO_SOMainHistory.cDefine5Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine5”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine5Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项6
	        /// </summary>
	        public System.DateTime cDefine6 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((global::System.DateTime)(this[this.tableSO_SOMainHistory.cDefine6Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine6”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine6Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项7
	        /// </summary>
	        public double cDefine7 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((double)(this[this.tableSO_SOMainHistory.cDefine7Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine7”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine7Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项8
	        /// </summary>
	        public string cDefine8 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine8Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine8”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine8Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项9
	        /// </summary>
	        public string cDefine9 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine9Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine9”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine9Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项10
	        /// </summary>
	        public string cDefine10 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine10Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine10”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine10Column] = value;
	            }
	        }
	        /// <summary>
	        /// 是否退货单
	        /// </summary>
	        public bool bReturnFlag {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((bool)(this[this.tableSO_SOMainHistory.bReturnFlagColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.bReturnFlagColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 客户名称
	        /// </summary>
	        public string cCusName {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cCusNameColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cCusName”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cCusNameColumn] = value;
	            }
	        }
	        public bool bOrder {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((bool)(this[this.tableSO_SOMainHistory.bOrderColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“bOrder”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.bOrderColumn] = value;
	            }
	        }
	        public int ID {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((int)(this[this.tableSO_SOMainHistory.IDColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.IDColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 模版号
	        /// </summary>
	        public int iVTid {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((int)(this[this.tableSO_SOMainHistory.iVTidColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.iVTidColumn] = value;
	            }
	        }
	        public byte[] ufts {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((byte[])(this[this.tableSO_SOMainHistory.uftsColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“ufts”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.uftsColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 修改人
	        /// </summary>
	        public string cChanger {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cChangerColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cChanger”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cChangerColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 订单类型
	        /// </summary>
	        public string cBusType {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((string)(this[this.tableSO_SOMainHistory.cBusTypeColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cBusTypeColumn] = value;
	            }
	        }
	        public string cCreChpName {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cCreChpNameColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cCreChpName”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cCreChpNameColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项11
	        /// </summary>
	        public string cDefine11 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine11Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine11”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine11Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项12
	        /// </summary>
	        public string cDefine12 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine12Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine12”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine12Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项13
	        /// </summary>
	        public string cDefine13 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine13Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine13”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine13Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项14
	        /// </summary>
	        public string cDefine14 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cDefine14Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine14”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine14Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项15
	        /// </summary>
	        public int cDefine15 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((int)(this[this.tableSO_SOMainHistory.cDefine15Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine15”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine15Column] = value;
	            }
	        }
	        /// <summary>
	        /// 自定义项16
	        /// </summary>
	        public double cDefine16 {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((double)(this[this.tableSO_SOMainHistory.cDefine16Column]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cDefine16”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cDefine16Column] = value;
	            }
	        }
	        public string coppcode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.coppcodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“coppcode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.coppcodeColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 锁定人
	        /// </summary>
	        public string cLocker {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cLockerColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cLocker”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cLockerColumn] = value;
	            }
	        }
	        public System.DateTime dPreMoDateBT {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((global::System.DateTime)(this[this.tableSO_SOMainHistory.dPreMoDateBTColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“dPreMoDateBT”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.dPreMoDateBTColumn] = value;
	            }
	        }
	        public System.DateTime dPreDateBT {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((global::System.DateTime)(this[this.tableSO_SOMainHistory.dPreDateBTColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“dPreDateBT”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.dPreDateBTColumn] = value;
	            }
	        }
	        public string cgatheringplan {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.cgatheringplanColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“cgatheringplan”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.cgatheringplanColumn] = value;
	            }
	        }
	        public string caddcode {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((string)(this[this.tableSO_SOMainHistory.caddcodeColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“caddcode”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.caddcodeColumn] = value;
	            }
	        }
	        public long HistoryId {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((long)(this[this.tableSO_SOMainHistory.HistoryIdColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.HistoryIdColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 变更操作
	        /// </summary>
	        public byte VariationAction {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((byte)(this[this.tableSO_SOMainHistory.VariationActionColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“VariationAction”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.VariationActionColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 变更日志ID
	        /// </summary>
	        public int VariationLogId {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                return ((int)(this[this.tableSO_SOMainHistory.VariationLogIdColumn]));
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.VariationLogIdColumn] = value;
	            }
	        }
	        /// <summary>
	        /// 子表变更操作
	        /// </summary>
	        public byte SubVariationAction {
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            get {
	                try {
	                    return ((byte)(this[this.tableSO_SOMainHistory.SubVariationActionColumn]));
	                }
	                catch (global::System.InvalidCastException e) {
	                    throw new global::System.Data.StrongTypingException("表“SO_SOMainHistory”中列“SubVariationAction”的值为 DBNull。", e);
	                }
	            }
	            [global::System.Diagnostics.DebuggerNonUserCode()]
	            set {
	                this[this.tableSO_SOMainHistory.SubVariationActionColumn] = value;
	            }
	        }

	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscOrderCodeNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cOrderCodeColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcOrderCodeNull() {
	            this[this.tableSO_SOMainHistory.cOrderCodeColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscCusCodeNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cCusCodeColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcCusCodeNull() {
	            this[this.tableSO_SOMainHistory.cCusCodeColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscPersonCodeNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cPersonCodeColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcPersonCodeNull() {
	            this[this.tableSO_SOMainHistory.cPersonCodeColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscSCCodeNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cSCCodeColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcSCCodeNull() {
	            this[this.tableSO_SOMainHistory.cSCCodeColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscCusOAddressNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cCusOAddressColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcCusOAddressNull() {
	            this[this.tableSO_SOMainHistory.cCusOAddressColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscPayCodeNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cPayCodeColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcPayCodeNull() {
	            this[this.tableSO_SOMainHistory.cPayCodeColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IsiExchRateNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.iExchRateColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetiExchRateNull() {
	            this[this.tableSO_SOMainHistory.iExchRateColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IsiTaxRateNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.iTaxRateColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetiTaxRateNull() {
	            this[this.tableSO_SOMainHistory.iTaxRateColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IsiMoneyNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.iMoneyColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetiMoneyNull() {
	            this[this.tableSO_SOMainHistory.iMoneyColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscMemoNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cMemoColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcMemoNull() {
	            this[this.tableSO_SOMainHistory.cMemoColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IsiStatusNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.iStatusColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetiStatusNull() {
	            this[this.tableSO_SOMainHistory.iStatusColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscMakerNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cMakerColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcMakerNull() {
	            this[this.tableSO_SOMainHistory.cMakerColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscVerifierNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cVerifierColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcVerifierNull() {
	            this[this.tableSO_SOMainHistory.cVerifierColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscCloserNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.cCloserColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcCloserNull() {
	            this[this.tableSO_SOMainHistory.cCloserColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IsbDisFlagNull() {
	            return this.IsNull(this.tableSO_SOMainHistory.bDisFlagColumn);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetbDisFlagNull() {
	            this[this.tableSO_SOMainHistory.bDisFlagColumn] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscDefine1Null() {
	            return this.IsNull(this.tableSO_SOMainHistory.cDefine1Column);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcDefine1Null() {
	            this[this.tableSO_SOMainHistory.cDefine1Column] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscDefine2Null() {
	            return this.IsNull(this.tableSO_SOMainHistory.cDefine2Column);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcDefine2Null() {
	            this[this.tableSO_SOMainHistory.cDefine2Column] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscDefine3Null() {
	            return this.IsNull(this.tableSO_SOMainHistory.cDefine3Column);
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public void SetcDefine3Null() {
	            this[this.tableSO_SOMainHistory.cDefine3Column] = global::System.Convert.DBNull;
	        }
	        
	        [global::System.Diagnostics.DebuggerNonUserCode()]
	        public bool IscDefine4Null() {
	            return this.IsNull(this.tableSO_SOMainHistory.cDefine4Column);
	        }
	    }
    }
}

#pragma warning restore 1591
