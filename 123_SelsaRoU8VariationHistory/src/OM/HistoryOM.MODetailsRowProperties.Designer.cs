namespace SelsaRo.U8.Variation.History.OM {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryOM : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OM_MODetailsHistoryRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatInvMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatInvMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatInvMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatInvMoneyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iOriTotal {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iOriTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iOriTotal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iOriTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iTotal {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iTotal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPerTaxRate {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iPerTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iPerTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iPerTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine22 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine23 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine24 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine25 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine26 {
                get {
                    try {
                        return ((double)(this[this.tableOM_MODetailsHistory.cDefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine27 {
                get {
                    try {
                        return ((double)(this[this.tableOM_MODetailsHistory.cDefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte iflag {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MODetailsHistory.iflagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iflag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iflagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOM_MODetailsHistory.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.uftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItemCode {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cItemCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cItemCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cItemCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItem_class {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cItem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cItem_class”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cItem_classColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cItemName {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cItemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cItemName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cItemNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree3 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree4 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree5 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree6 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree7 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree8 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree9 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree10 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cFree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cFree10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cFree10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte bGsp {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MODetailsHistory.bGspColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“bGsp”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.bGspColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cUnitID {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cUnitIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cUnitID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cUnitIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iTaxPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iTaxPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iTaxPrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iTaxPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iArrQTY {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iArrQTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iArrQTY”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iArrQTYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iArrNum {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iArrNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iArrNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iArrNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iArrMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iArrMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iArrMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iArrMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iNatArrMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iNatArrMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iNatArrMoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iNatArrMoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine28 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine29 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine30 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine31 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine32 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine33 {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cDefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine34 {
                get {
                    try {
                        return ((int)(this[this.tableOM_MODetailsHistory.cDefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine35 {
                get {
                    try {
                        return ((int)(this[this.tableOM_MODetailsHistory.cDefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOM_MODetailsHistory.cDefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOM_MODetailsHistory.cDefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cDefine37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cDefine37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bTaxCost {
                get {
                    try {
                        return ((bool)(this[this.tableOM_MODetailsHistory.bTaxCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“bTaxCost”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.bTaxCostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cSource {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cSourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cSource”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cSourceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cbCloser {
                get {
                    try {
                        return ((string)(this[this.tableOM_MODetailsHistory.cbCloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“cbCloser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.cbCloserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrderType {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MODetailsHistory.OrderTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“OrderType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.OrderTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderDId {
                get {
                    try {
                        return ((int)(this[this.tableOM_MODetailsHistory.OrderDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“OrderDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.OrderDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomID {
                get {
                    try {
                        return ((int)(this[this.tableOM_MODetailsHistory.BomIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“BomID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.BomIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int mrpdetailsID {
                get {
                    try {
                        return ((int)(this[this.tableOM_MODetailsHistory.mrpdetailsIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“mrpdetailsID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.mrpdetailsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fParentScrp {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.fParentScrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“fParentScrp”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.fParentScrpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iMaterialSendQty {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.iMaterialSendQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“iMaterialSendQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.iMaterialSendQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Tbaseqtyd {
                get {
                    try {
                        return ((decimal)(this[this.tableOM_MODetailsHistory.TbaseqtydColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“Tbaseqtyd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.TbaseqtydColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tableOM_MODetailsHistory.HistoryIdColumn]));
                }
                set {
                    this[this.tableOM_MODetailsHistory.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MODetailsHistory.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    return ((int)(this[this.tableOM_MODetailsHistory.VariationLogIdColumn]));
                }
                set {
                    this[this.tableOM_MODetailsHistory.VariationLogIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableOM_MODetailsHistory.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OM_MODetailsHistory”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOM_MODetailsHistory.SubVariationActionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuantityNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuantityNull() {
                this[this.tableOM_MODetailsHistory.iQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNumNull() {
                this[this.tableOM_MODetailsHistory.iNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuotedPriceNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iQuotedPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuotedPriceNull() {
                this[this.tableOM_MODetailsHistory.iQuotedPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiUnitPriceNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iUnitPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiUnitPriceNull() {
                this[this.tableOM_MODetailsHistory.iUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiMoneyNull() {
                this[this.tableOM_MODetailsHistory.iMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxNull() {
                this[this.tableOM_MODetailsHistory.iTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiSumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiSumNull() {
                this[this.tableOM_MODetailsHistory.iSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiDisCountNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iDisCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiDisCountNull() {
                this[this.tableOM_MODetailsHistory.iDisCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatUnitPriceNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatUnitPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatUnitPriceNull() {
                this[this.tableOM_MODetailsHistory.iNatUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatMoneyNull() {
                this[this.tableOM_MODetailsHistory.iNatMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatTaxNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatTaxNull() {
                this[this.tableOM_MODetailsHistory.iNatTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatSumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatSumColumn);
            }
        }
    }
}

#pragma warning restore 1591
