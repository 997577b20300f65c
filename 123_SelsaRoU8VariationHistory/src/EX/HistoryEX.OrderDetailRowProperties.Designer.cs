namespace SelsaRo.U8.Variation.History.EX {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class HistoryEX : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ex_orderdetail_historyRow : global::System.Data.DataRow {
            
            private ex_orderdetail_historyDataTable tableex_orderdetail_history;
                        
		/// <summary>
		///Get or Set the cfree6 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree6Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cfree5 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree5Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cfree4 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree4Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cfree3 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree3Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cfree2 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree2Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cfree1 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree1Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatuninvoicemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatuninvoicemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatuninvoicemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatuninvoicemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatuninvoicemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the funinvoicemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funinvoicemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funinvoicemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funinvoicemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funinvoicemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the funinvoicenum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funinvoicenum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funinvoicenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funinvoicenum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funinvoicenumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatinvoicemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatinvoicemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatinvoicemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatinvoicemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatinvoicemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the finvoicemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal finvoicemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.finvoicemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“finvoicemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.finvoicemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the finvoicenum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal finvoicenum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.finvoicenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“finvoicenum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.finvoicenumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the funoutnum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funoutnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funoutnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funoutnum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funoutnumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the foutnum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal foutnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.foutnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“foutnum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.foutnumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatunsalemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatunsalemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatunsalemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatunsalemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatunsalemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the funsalemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funsalemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funsalemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funsalemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funsalemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the funsalenum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funsalenum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funsalenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funsalenum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funsalenumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fmonum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fmonum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fmonumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fmonum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fmonumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fpunum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fpunum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpunumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fpunum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpunumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fstockupnum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fstockupnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fstockupnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fstockupnum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fstockupnumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatsalemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatsalemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatsalemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatsalemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatsalemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fsalemoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fsalemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fsalemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fsalemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fsalemoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fsalenum value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fsalenum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fsalenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fsalenum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fsalenumColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the addversion value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int addversion {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.addversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“addversion”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.addversionColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the iexecutetime value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iexecutetime {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.iexecutetimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“iexecutetime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.iexecutetimeColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the ufts_source value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts_source {
                get {
                    try {
                        return ((byte[])(this[this.tableex_orderdetail_history.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ufts_source”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ufts_sourceColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the guid_source value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string guid_source {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.guid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“guid_source”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.guid_sourceColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the objectid_source value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string objectid_source {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“objectid_source”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.objectid_sourceColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the iversion value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iversion {
                get {
                    return ((int)(this[this.tableex_orderdetail_history.iversionColumn]));
                }
                set {
                    this[this.tableex_orderdetail_history.iversionColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bexecute value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bexecute {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bexecuteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bexecute”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bexecuteColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bchargeflg value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bchargeflg {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bchargeflgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bchargeflg”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bchargeflgColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bcreditflag value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bcreditflag {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bcreditflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bcreditflag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bcreditflagColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bsaleflag value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bsaleflag {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bsaleflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bsaleflag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bsaleflagColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bmoflag value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bmoflag {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bmoflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bmoflag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bmoflagColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bpuflag value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bpuflag {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bpuflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bpuflag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bpuflagColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the bpricecontailtax value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bpricecontailtax {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.bpricecontailtaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“bpricecontailtax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.bpricecontailtaxColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fppartqty value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fppartqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fppartqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fppartqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fppartqtyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the icusbomid value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int icusbomid {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.icusbomidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“icusbomid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.icusbomidColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the ippartseqid value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ippartseqid {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.ippartseqidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ippartseqid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ippartseqidColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the iconfigstatusid value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short iconfigstatusid {
                get {
                    try {
                        return ((short)(this[this.tableex_orderdetail_history.iconfigstatusidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“iconfigstatusid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.iconfigstatusidColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cquotationcode value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cquotationcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cquotationcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cquotationcode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cquotationcodeColumn] = value;
                }
            }

            
		/// <summary>
		///Get or Set the fpayqty value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fpayqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpayqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fpayqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpayqtyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fgatheringqty value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgatheringqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fgatheringqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fgatheringqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fgatheringqtyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fgatheringmoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgatheringmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fgatheringmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fgatheringmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fgatheringmoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatgatheringmoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatgatheringmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatgatheringmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatgatheringmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatgatheringmoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fpaymoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fpaymoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpaymoneyColumn] = value;
                }
            }
            
		/// <summary>
		///Get or Set the fnatpaymoney value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatpaymoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatpaymoneyColumn] = value;
                }
            }

            
		/// <summary>
		///Get or Set the cdefine22 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine22 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine22Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine23 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine23 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine23Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine24 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine24Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine25 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine25Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine26 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cdefine26 {
                get {
                    try {
                        return ((double)(this[this.tableex_orderdetail_history.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine26Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine27 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cdefine27 {
                get {
                    try {
                        return ((double)(this[this.tableex_orderdetail_history.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine27Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine28 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine28Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine29 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine29Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine30 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine30Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine31 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine31Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine32 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine32Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine33 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine33Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine34 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cdefine34 {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine34Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine35 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cdefine35 {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine35Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine36 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cdefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_orderdetail_history.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine36Column] = value;
                }
            }
            
		/// <summary>
		///Get or Set the cdefine37 value
		///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cdefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_orderdetail_history.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cdefine37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cdefine37Column] = value;
                }
            }
        }
    }
}
