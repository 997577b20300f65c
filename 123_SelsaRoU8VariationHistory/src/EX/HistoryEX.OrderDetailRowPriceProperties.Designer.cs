namespace SelsaRo.U8.Variation.History.EX {
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class HistoryEX : global::System.Data.DataSet {
        
        /// <summary>
        ///表示类型化数据集中的一行。
        ///</summary>
        public partial class ex_orderdetail_historyRow : global::System.Data.DataRow {
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal foverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“foverflowrange”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.foverflowrangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cpackinfo {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cpackinfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cpackinfo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cpackinfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fpackqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpackqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fpackqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpackqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cwcomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cwcomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cwcomunitcode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cwcomunitcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnweight {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnweightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnweight”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnweightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgweight {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fgweightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fgweight”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fgweightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnweights {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnweightsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnweights”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnweightsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgweights {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fgweightsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fgweights”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fgweightsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cvcomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cvcomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cvcomunitcode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cvcomunitcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fvolume {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fvolumeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fvolume”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fvolumeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cvolumes {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cvolumesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cvolumes”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cvolumesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cpacksize {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cpacksizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cpacksize”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cpacksizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cmaterialsize {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cmaterialsizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cmaterialsize”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cmaterialsizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fquotedprice {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fquotedpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fquotedprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fquotedpriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ftaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ftaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ftaxprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ftaxpriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ftaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ftaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ftaxmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ftaxmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fprice {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ftax {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ftaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ftax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ftaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnattaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnattaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnattaxprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnattaxpriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnattaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnattaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnattaxmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnattaxmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatprice {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatpriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnattax {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnattaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnattax”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnattaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ftaxrate {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ftaxrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ftaxrate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ftaxrateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal kl {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.klColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“kl”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.klColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal kl2 {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.kl2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“kl2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.kl2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal dk {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.dkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“dk”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.dkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal dk2 {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.dk2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“dk2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.dk2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fdiscount {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fdiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fdiscount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fdiscountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatdiscount {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatdiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatdiscount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatdiscountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short icomcriterionid {
                get {
                    try {
                        return ((short)(this[this.tableex_orderdetail_history.icomcriterionidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“icomcriterionid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.icomcriterionidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short icomruleid {
                get {
                    try {
                        return ((short)(this[this.tableex_orderdetail_history.icomruleidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“icomruleid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.icomruleidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcomrate {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fcomrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fcomrate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fcomrateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcomcoefficient {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fcomcoefficientColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fcomcoefficient”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fcomcoefficientColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcommoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fcommoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fcommoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fcommoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatcommoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatcommoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatcommoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatcommoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ffreight {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ffreightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ffreight”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ffreightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatfreight {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatfreightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatfreight”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatfreightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal finsurance {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.finsuranceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“finsurance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.finsuranceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatinsurance {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatinsuranceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatinsurance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatinsuranceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ffobmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.ffobmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ffobmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ffobmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatfobmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatfobmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatfobmoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatfobmoneyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“citem_class”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.citem_classColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string citem_cname {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.citem_cnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“citem_cname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.citem_cnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string citemcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“citemcode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.citemcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“citemname”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.citemnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cmemo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cmemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dshippingdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_orderdetail_history.dshippingdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“dshippingdate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.dshippingdateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dcompletedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_orderdetail_history.dcompletedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“dcompletedate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.dcompletedateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int irowno {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.irownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“irowno”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.irownoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string clinecloser {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.clinecloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“clinecloser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.clinecloserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dlineclosedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableex_orderdetail_history.dlineclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“dlineclosedate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.dlineclosedateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fpuqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fpuqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fpuqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fpuqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fmoqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fmoqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fmoqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fmoqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fsaleqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fsaleqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fsaleqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fsaleqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funsaleqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funsaleqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funsaleqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funsaleqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fstockupqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fstockupqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fstockupqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fstockupqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal foutqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.foutqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“foutqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.foutqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funoutqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funoutqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funoutqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funoutqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal finvoiceqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.finvoiceqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“finvoiceqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.finvoiceqtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal funinvoiceqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.funinvoiceqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“funinvoiceqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.funinvoiceqtyColumn] = value;
                }
            }
        }
    }
}
namespace SelsaRo.U8.Variation.History.EX {
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    partial class HistoryEX {
    }
}
#pragma warning restore 1591
