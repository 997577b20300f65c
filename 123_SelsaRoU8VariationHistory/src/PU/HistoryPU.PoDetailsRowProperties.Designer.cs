namespace SelsaRo.U8.Variation.History.PU {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryPU : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PO_PodetailsHistoryRow : global::System.Data.DataRow {

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double iNatUnitPrice {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.iNatUnitPriceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatUnitPrice”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatUnitPriceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatTax {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatTaxColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatTax”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatTaxColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatSum {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatSumColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatSum”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatSumColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatDisCount {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatDisCountColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatDisCount”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatDisCountColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime dArriveDate {
				get {
					try {
						return ((global::System.DateTime)(this[this.tablePO_PodetailsHistory.dArriveDateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“dArriveDate”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.dArriveDateColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double iReceivedQTY {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.iReceivedQTYColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iReceivedQTY”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iReceivedQTYColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double iReceivedNum {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.iReceivedNumColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iReceivedNum”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iReceivedNumColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iReceivedMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iReceivedMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iReceivedMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iReceivedMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double iInvQTY {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.iInvQTYColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iInvQTY”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iInvQTYColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double iInvNum {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.iInvNumColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iInvNum”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iInvNumColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iInvMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iInvMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iInvMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iInvMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree1 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree1Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree1”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree1Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree2 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree2Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree2”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree2Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatInvMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatInvMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatInvMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatInvMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iOriTotal {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iOriTotalColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iOriTotal”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iOriTotalColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iTotal {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iTotalColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iTotal”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iTotalColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iPerTaxRate {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iPerTaxRateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iPerTaxRate”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iPerTaxRateColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine22 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine22Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine22”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine22Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine23 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine23Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine23”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine23Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine24 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine24Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine24”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine24Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine25 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine25Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine25”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine25Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double cDefine26 {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.cDefine26Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine26”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine26Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double cDefine27 {
				get {
					try {
						return ((double)(this[this.tablePO_PodetailsHistory.cDefine27Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine27”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine27Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public byte iflag {
				get {
					try {
						return ((byte)(this[this.tablePO_PodetailsHistory.iflagColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iflag”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iflagColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public byte[] ufts {
				get {
					try {
						return ((byte[])(this[this.tablePO_PodetailsHistory.uftsColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“ufts”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.uftsColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cItemCode {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cItemCodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cItemCode”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cItemCodeColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cItem_class {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cItem_classColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cItem_class”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cItem_classColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int PPCIds {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.PPCIdsColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“PPCIds”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.PPCIdsColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cItemName {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cItemNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cItemName”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cItemNameColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree3 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree3Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree3”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree3Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree4 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree4Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree4”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree4Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree5 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree5Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree5”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree5Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree6 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree6Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree6”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree6Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree7 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree7Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree7”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree7Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree8 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree8Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree8”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree8Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree9 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree9Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree9”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree9Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cFree10 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cFree10Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cFree10”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cFree10Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public byte bGsp {
				get {
					try {
						return ((byte)(this[this.tablePO_PodetailsHistory.bGspColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“bGsp”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.bGspColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int POID {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.POIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“POID”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.POIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cUnitID {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cUnitIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cUnitID”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cUnitIDColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iTaxPrice {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iTaxPriceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iTaxPrice”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iTaxPriceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iArrQTY {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iArrQTYColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iArrQTY”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iArrQTYColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iArrNum {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iArrNumColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iArrNum”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iArrNumColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iArrMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iArrMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iArrMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iArrMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal iNatArrMoney {
				get {
					try {
						return ((decimal)(this[this.tablePO_PodetailsHistory.iNatArrMoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iNatArrMoney”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iNatArrMoneyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int iAppIds {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.iAppIdsColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iAppIds”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iAppIdsColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine28 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine28Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine28”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine28Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine29 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine29Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine29”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine29Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine30 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine30Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine30”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine30Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine31 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine31Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine31”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine31Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine32 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine32Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine32”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine32Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cDefine33 {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cDefine33Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine33”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine33Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int cDefine34 {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.cDefine34Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine34”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine34Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int cDefine35 {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.cDefine35Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine35”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine35Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime cDefine36 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tablePO_PodetailsHistory.cDefine36Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine36”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine36Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime cDefine37 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tablePO_PodetailsHistory.cDefine37Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cDefine37”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cDefine37Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int iSOsID {
				get {
					try {
						return ((int)(this[this.tablePO_PodetailsHistory.iSOsIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“iSOsID”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.iSOsIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool bTaxCost {
				get {
					try {
						return ((bool)(this[this.tablePO_PodetailsHistory.bTaxCostColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“bTaxCost”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.bTaxCostColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cSource {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cSourceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cSource”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cSourceColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string cbCloser {
				get {
					try {
						return ((string)(this[this.tablePO_PodetailsHistory.cbCloserColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("表“PO_PodetailsHistory”中列“cbCloser”的值为 DBNull。", e);
					}
				}
				set {
					this[this.tablePO_PodetailsHistory.cbCloserColumn] = value;
				}
			}

        }

    }
}

#pragma warning restore 1591
