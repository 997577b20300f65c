using System;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelsaRo.U8.Variation.History.EX {
    /// <summary>
    ///表示强类型化 DataSet。
    ///</summary>
    public partial class HistoryEX : System.Data.DataSet {
    
    /// <summary>
    ///表示强类型化 DataRow。
    ///</summary>
    public partial class ex_orderdetail_historyRow : global::System.Data.DataRow {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfprekeepprtnumNull() {
            return this.IsNull(this.tableex_orderdetail_history.fprekeepprtnumColumn);
        }

        /// <summary>
        ///将 DBNull 中存储的 fprekeepprtnum 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfprekeepprtnumNull() {
            this[this.tableex_orderdetail_history.fprekeepprtnumColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfprekeepprtqtyNull() {
            return this.IsNull(this.tableex_orderdetail_history.fprekeepprtqtyColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fprekeepprtqty 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfprekeepprtqtyNull() {
            this[this.tableex_orderdetail_history.fprekeepprtqtyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfprekeepchdqtyNull() {
            return this.IsNull(this.tableex_orderdetail_history.fprekeepchdqtyColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fprekeepchdqty 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfprekeepchdqtyNull() {
            this[this.tableex_orderdetail_history.fprekeepchdqtyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfprekeepchdnumNull() {
            return this.IsNull(this.tableex_orderdetail_history.fprekeepchdnumColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fprekeepchdnum 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfprekeepchdnumNull() {
            this[this.tableex_orderdetail_history.fprekeepchdnumColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfimqtyNull() {
            return this.IsNull(this.tableex_orderdetail_history.fimqtyColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fimqty 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfimqtyNull() {
            this[this.tableex_orderdetail_history.fimqtyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsflengthNull() {
            return this.IsNull(this.tableex_orderdetail_history.flengthColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 flength 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetflengthNull() {
            this[this.tableex_orderdetail_history.flengthColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfwidthNull() {
            return this.IsNull(this.tableex_orderdetail_history.fwidthColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fwidth 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfwidthNull() {
            this[this.tableex_orderdetail_history.fwidthColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfheightNull() {
            return this.IsNull(this.tableex_orderdetail_history.fheightColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fheight 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfheightNull() {
            this[this.tableex_orderdetail_history.fheightColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfcostNull() {
            return this.IsNull(this.tableex_orderdetail_history.fcostColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fcost 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfcostNull() {
            this[this.tableex_orderdetail_history.fcostColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfgrossrateNull() {
            return this.IsNull(this.tableex_orderdetail_history.fgrossrateColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fgrossrate 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfgrossrateNull() {
            this[this.tableex_orderdetail_history.fgrossrateColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscvencodeNull() {
            return this.IsNull(this.tableex_orderdetail_history.cvencodeColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 cvencode 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcvencodeNull() {
            this[this.tableex_orderdetail_history.cvencodeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IscenterpriseNull() {
            return this.IsNull(this.tableex_orderdetail_history.centerpriseColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 centerprise 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetcenterpriseNull() {
            this[this.tableex_orderdetail_history.centerpriseColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfcompensatemoneyNull() {
            return this.IsNull(this.tableex_orderdetail_history.fcompensatemoneyColumn);
        }

        /// <summary>
        ///将 DBNull 中存储的 fcompensatemoney 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfcompensatemoneyNull() {
            this[this.tableex_orderdetail_history.fcompensatemoneyColumn] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsfnatcompensatemoneyNull() {
            return this.IsNull(this.tableex_orderdetail_history.fnatcompensatemoneyColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 fnatcompensatemoney 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetfnatcompensatemoneyNull() {
            this[this.tableex_orderdetail_history.fnatcompensatemoneyColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsVariationActionNull() {
            return this.IsNull(this.tableex_orderdetail_history.VariationActionColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 VariationAction 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetVariationActionNull() {
            this[this.tableex_orderdetail_history.VariationActionColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSubVariationActionNull() {
            return this.IsNull(this.tableex_orderdetail_history.SubVariationActionColumn);
        }
        
        /// <summary>
        ///将 DBNull 中存储的 SubVariationAction 设置为表示空值的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSubVariationActionNull() {
            this[this.tableex_orderdetail_history.SubVariationActionColumn] = global::System.Convert.DBNull;
        }
    }
    
    /// <summary>
    ///表示强类型化 DataRow。
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ex_order_historyRow : global::System.Data.DataRow {
        
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ex_order_historyRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableex_order_history = ((ex_order_historyDataTable)(this.Table));
        }
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccomvencode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccomvencodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccomvencode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccomvencodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string guid {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.guidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“guid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.guidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int id {
            get {
                return ((int)(this[this.tableex_order_history.idColumn]));
            }
            set {
                this[this.tableex_order_history.idColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusordercode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusordercodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusordercode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusordercodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime ddate {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableex_order_history.ddateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ddate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ddateColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cdepcode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cdepcodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cdepcode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cdepcodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cpersoncode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cpersoncodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cpersoncode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cpersoncodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short itmid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.itmidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“itmid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.itmidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short ibustypeid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.ibustypeidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ibustypeid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ibustypeidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cstcode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cstcodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cstcode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cstcodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccuscode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccuscodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccuscode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccuscodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short iincotermid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.iincotermidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iincotermid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.iincotermidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cincotermremark {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cincotermremarkColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cincotermremark”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cincotermremarkColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cexch_name {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cexch_nameColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cexch_name”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cexch_nameColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fexchrate {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fexchrateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fexchrate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fexchrateColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int idec {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.idecColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“idec”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.idecColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool bcal {
            get {
                try {
                    return ((bool)(this[this.tableex_order_history.bcalColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“bcal”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.bcalColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string csscode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.csscodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“csscode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.csscodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cpaycode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cpaycodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cpaycode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cpaycodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int iprearriveday {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.iprearrivedayColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iprearriveday”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.iprearrivedayColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string csccode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.csccodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“csccode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.csccodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short ibatchshippingid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.ibatchshippingidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ibatchshippingid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ibatchshippingidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short itransportid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.itransportidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“itransportid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.itransportidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusaddress {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusaddressColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusaddress”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusaddressColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusenaddr1 {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusenaddr1Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusenaddr1”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusenaddr1Column] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusenaddr2 {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusenaddr2Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusenaddr2”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusenaddr2Column] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusenaddr3 {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusenaddr3Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusenaddr3”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusenaddr3Column] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusenaddr4 {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusenaddr4Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusenaddr4”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusenaddr4Column] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusoaddress {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccusoaddressColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusoaddress”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccusoaddressColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short isportid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.isportidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“isportid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.isportidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short iaportid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.iaportidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“iaportid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.iaportidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short itportid {
            get {
                try {
                    return ((short)(this[this.tableex_order_history.itportidColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“itportid”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.itportidColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string csvencode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.csvencodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“csvencode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.csvencodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cmemos {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cmemosColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cmemos”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cmemosColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccusperson {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccuspersonColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccusperson”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccuspersonColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cshipvencode {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cshipvencodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cshipvencode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cshipvencodeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ccontainersize {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.ccontainersizeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ccontainersize”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ccontainersizeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int fcontainerqty {
            get {
                try {
                    return ((int)(this[this.tableex_order_history.fcontainerqtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fcontainerqty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fcontainerqtyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string fgeneraloverflowitem {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.fgeneraloverflowitemColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneraloverflowitem”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fgeneraloverflowitemColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fgeneraloverflowrange {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fgeneraloverflowrangeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneraloverflowrange”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fgeneraloverflowrangeColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cinvgeneraldesc {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cinvgeneraldescColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cinvgeneraldesc”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cinvgeneraldescColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fsummoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fsummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fsummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fsummoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cchinesesummoney {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cchinesesummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cchinesesummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cchinesesummoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string cenglishsummoney {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.cenglishsummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“cenglishsummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.cenglishsummoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fnatsummoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fnatsummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fnatsummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fnatsummoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string fgeneralcomremark {
            get {
                try {
                    return ((string)(this[this.tableex_order_history.fgeneralcomremarkColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneralcomremark”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fgeneralcomremarkColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fgeneralcomrate {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fgeneralcomrateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneralcomrate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fgeneralcomrateColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fgeneralcommoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fgeneralcommoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fgeneralcommoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fgeneralcommoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fnatgeneralcommoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fnatgeneralcommoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fnatgeneralcommoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fnatgeneralcommoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal ffobsummoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.ffobsummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“ffobsummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.ffobsummoneyColumn] = value;
            }
        }
        
        /// <summary>
        ///获取或设置此列中存储的值。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal fnatfobsummoney {
            get {
                try {
                    return ((decimal)(this[this.tableex_order_history.fnatfobsummoneyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“ex_order_history”中列“fnatfobsummoney”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableex_order_history.fnatfobsummoneyColumn] = value;
            }
        }
    }
}
}
