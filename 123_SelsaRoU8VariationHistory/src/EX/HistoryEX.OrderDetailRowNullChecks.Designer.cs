namespace SelsaRo.U8.Variation.History.EX {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryEX : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ex_orderdetail_historyRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cfree10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cfree10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ballpurchase {
                get {
                    try {
                        return ((bool)(this[this.tableex_orderdetail_history.ballpurchaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“ballpurchase”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ballpurchaseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fprekeepprtnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fprekeepprtnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fprekeepprtnum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fprekeepprtnumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fprekeepprtqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fprekeepprtqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fprekeepprtqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fprekeepprtqtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fprekeepchdqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fprekeepchdqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fprekeepchdqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fprekeepchdqtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fprekeepchdnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fprekeepchdnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fprekeepchdnum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fprekeepchdnumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fimqty {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fimqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fimqty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fimqtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal flength {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.flengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“flength”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.flengthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fwidth {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fwidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fwidth”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fwidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fheight {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fheightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fheight”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fheightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcost {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fcostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fcost”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fcostColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fgrossrate {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fgrossrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fgrossrate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fgrossrateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“cvencode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cvencodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string centerprise {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.centerpriseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“centerprise”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.centerpriseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcompensatemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fcompensatemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fcompensatemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fcompensatemoneyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnatcompensatemoney {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnatcompensatemoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“fnatcompensatemoney”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnatcompensatemoneyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tableex_orderdetail_history.HistoryIdColumn]));
                }
                set {
                    this[this.tableex_orderdetail_history.HistoryIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableex_orderdetail_history.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.VariationActionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    return ((int)(this[this.tableex_orderdetail_history.VariationLogIdColumn]));
                }
                set {
                    this[this.tableex_orderdetail_history.VariationLogIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableex_orderdetail_history.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderdetail_history”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.SubVariationActionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsguidsNull() {
                return this.IsNull(this.tableex_orderdetail_history.guidsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetguidsNull() {
                this[this.tableex_orderdetail_history.guidsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccusinvcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.ccusinvcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccusinvcodeNull() {
                this[this.tableex_orderdetail_history.ccusinvcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccusinvnameNull() {
                return this.IsNull(this.tableex_orderdetail_history.ccusinvnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccusinvnameNull() {
                this[this.tableex_orderdetail_history.ccusinvnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cinvcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcinvcodeNull() {
                this[this.tableex_orderdetail_history.cinvcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscsacomunitcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.csacomunitcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcsacomunitcodeNull() {
                this[this.tableex_orderdetail_history.csacomunitcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfquantityNull() {
                return this.IsNull(this.tableex_orderdetail_history.fquantityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfquantityNull() {
                this[this.tableex_orderdetail_history.fquantityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableex_orderdetail_history.fchangrateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfchangrateNull() {
                this[this.tableex_orderdetail_history.fchangrateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnumNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnumNull() {
                this[this.tableex_orderdetail_history.fnumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfoverflowrangeNull() {
                return this.IsNull(this.tableex_orderdetail_history.foverflowrangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfoverflowrangeNull() {
                this[this.tableex_orderdetail_history.foverflowrangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscpackinfoNull() {
                return this.IsNull(this.tableex_orderdetail_history.cpackinfoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcpackinfoNull() {
                this[this.tableex_orderdetail_history.cpackinfoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpackqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpackqtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpackqtyNull() {
                this[this.tableex_orderdetail_history.fpackqtyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscwcomunitcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cwcomunitcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcwcomunitcodeNull() {
                this[this.tableex_orderdetail_history.cwcomunitcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnweightNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnweightColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnweightNull() {
                this[this.tableex_orderdetail_history.fnweightColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfgweightNull() {
                return this.IsNull(this.tableex_orderdetail_history.fgweightColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfgweightNull() {
                this[this.tableex_orderdetail_history.fgweightColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnweightsNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnweightsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnweightsNull() {
                this[this.tableex_orderdetail_history.fnweightsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfgweightsNull() {
                return this.IsNull(this.tableex_orderdetail_history.fgweightsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfgweightsNull() {
                this[this.tableex_orderdetail_history.fgweightsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscvcomunitcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cvcomunitcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcvcomunitcodeNull() {
                this[this.tableex_orderdetail_history.cvcomunitcodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfvolumeNull() {
                return this.IsNull(this.tableex_orderdetail_history.fvolumeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfvolumeNull() {
                this[this.tableex_orderdetail_history.fvolumeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscvolumesNull() {
                return this.IsNull(this.tableex_orderdetail_history.cvolumesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcvolumesNull() {
                this[this.tableex_orderdetail_history.cvolumesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscpacksizeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cpacksizeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcpacksizeNull() {
                this[this.tableex_orderdetail_history.cpacksizeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscmaterialsizeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cmaterialsizeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcmaterialsizeNull() {
                this[this.tableex_orderdetail_history.cmaterialsizeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfquotedpriceNull() {
                return this.IsNull(this.tableex_orderdetail_history.fquotedpriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfquotedpriceNull() {
                this[this.tableex_orderdetail_history.fquotedpriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsftaxpriceNull() {
                return this.IsNull(this.tableex_orderdetail_history.ftaxpriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetftaxpriceNull() {
                this[this.tableex_orderdetail_history.ftaxpriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsftaxmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.ftaxmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetftaxmoneyNull() {
                this[this.tableex_orderdetail_history.ftaxmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpriceNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpriceNull() {
                this[this.tableex_orderdetail_history.fpriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfmoneyNull() {
                this[this.tableex_orderdetail_history.fmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsftaxNull() {
                return this.IsNull(this.tableex_orderdetail_history.ftaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetftaxNull() {
                this[this.tableex_orderdetail_history.ftaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnattaxpriceNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnattaxpriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnattaxpriceNull() {
                this[this.tableex_orderdetail_history.fnattaxpriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnattaxmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnattaxmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnattaxmoneyNull() {
                this[this.tableex_orderdetail_history.fnattaxmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatpriceNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatpriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatpriceNull() {
                this[this.tableex_orderdetail_history.fnatpriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatmoneyNull() {
                this[this.tableex_orderdetail_history.fnatmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnattaxNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnattaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnattaxNull() {
                this[this.tableex_orderdetail_history.fnattaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsftaxrateNull() {
                return this.IsNull(this.tableex_orderdetail_history.ftaxrateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetftaxrateNull() {
                this[this.tableex_orderdetail_history.ftaxrateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsklNull() {
                return this.IsNull(this.tableex_orderdetail_history.klColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetklNull() {
                this[this.tableex_orderdetail_history.klColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iskl2Null() {
                return this.IsNull(this.tableex_orderdetail_history.kl2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setkl2Null() {
                this[this.tableex_orderdetail_history.kl2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdkNull() {
                return this.IsNull(this.tableex_orderdetail_history.dkColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdkNull() {
                this[this.tableex_orderdetail_history.dkColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isdk2Null() {
                return this.IsNull(this.tableex_orderdetail_history.dk2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setdk2Null() {
                this[this.tableex_orderdetail_history.dk2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfdiscountNull() {
                return this.IsNull(this.tableex_orderdetail_history.fdiscountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfdiscountNull() {
                this[this.tableex_orderdetail_history.fdiscountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatdiscountNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatdiscountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatdiscountNull() {
                this[this.tableex_orderdetail_history.fnatdiscountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsicomcriterionidNull() {
                return this.IsNull(this.tableex_orderdetail_history.icomcriterionidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SeticomcriterionidNull() {
                this[this.tableex_orderdetail_history.icomcriterionidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsicomruleidNull() {
                return this.IsNull(this.tableex_orderdetail_history.icomruleidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SeticomruleidNull() {
                this[this.tableex_orderdetail_history.icomruleidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfcomrateNull() {
                return this.IsNull(this.tableex_orderdetail_history.fcomrateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfcomrateNull() {
                this[this.tableex_orderdetail_history.fcomrateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfcomcoefficientNull() {
                return this.IsNull(this.tableex_orderdetail_history.fcomcoefficientColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfcomcoefficientNull() {
                this[this.tableex_orderdetail_history.fcomcoefficientColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfcommoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fcommoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfcommoneyNull() {
                this[this.tableex_orderdetail_history.fcommoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatcommoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatcommoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatcommoneyNull() {
                this[this.tableex_orderdetail_history.fnatcommoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsffreightNull() {
                return this.IsNull(this.tableex_orderdetail_history.ffreightColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetffreightNull() {
                this[this.tableex_orderdetail_history.ffreightColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatfreightNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatfreightColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatfreightNull() {
                this[this.tableex_orderdetail_history.fnatfreightColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinsuranceNull() {
                return this.IsNull(this.tableex_orderdetail_history.finsuranceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinsuranceNull() {
                this[this.tableex_orderdetail_history.finsuranceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatinsuranceNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatinsuranceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatinsuranceNull() {
                this[this.tableex_orderdetail_history.fnatinsuranceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsffobmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.ffobmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetffobmoneyNull() {
                this[this.tableex_orderdetail_history.ffobmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatfobmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatfobmoneyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatfobmoneyNull() {
                this[this.tableex_orderdetail_history.fnatfobmoneyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableex_orderdetail_history.citem_classColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcitem_classNull() {
                this[this.tableex_orderdetail_history.citem_classColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscitem_cnameNull() {
                return this.IsNull(this.tableex_orderdetail_history.citem_cnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcitem_cnameNull() {
                this[this.tableex_orderdetail_history.citem_cnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.citemcodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcitemcodeNull() {
                this[this.tableex_orderdetail_history.citemcodeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
