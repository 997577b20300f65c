namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    /// <summary>
    ///表示类型化的数据集。
    ///</summary>
    public partial class MOProcessDCLData : global::System.Data.DataSet {

        /// <summary>
        ///表示类型化的 DataRow。
        ///</summary>
        public partial class MODCLDataRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_1 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_2 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_3 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_4 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_5 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_6 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_7 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_8 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_9 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_10 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvDefine_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_11 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.InvDefine_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_11Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_12 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.InvDefine_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_12Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_13 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.InvDefine_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_13Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_14 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.InvDefine_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_14Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.InvDefine_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_15Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.InvDefine_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvDefine_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvDefine_16Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define22Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define23Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define24Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define25Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define26Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define27Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define28Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define29Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define30Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define31Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define32Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define33Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define34Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define35Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define36Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define37Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Maker {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.MakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Maker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MakerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SfcFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.SfcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SfcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SfcFlagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoAllocateId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.MoAllocateIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MoAllocateId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MoAllocateIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableMODCLData.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.StatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableMODCLData.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.UftsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Selected {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.SelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Selected”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SelectedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.ProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Product”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ProductColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Urgent {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.UrgentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Urgent”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.UrgentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CSource {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.CSourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“CSource”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.CSourceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCheckTypeCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.CCheckTypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“CCheckTypeCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.CCheckTypeCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.DDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.OpSeqColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpDesc {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.OpDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“OpDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.OpDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QtMethod {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.QtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“QtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QtMethodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtMethod {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.DtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DtMethodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtRate {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.DtRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DtRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtNum {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.DtNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DtNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DtNumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtStyle {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.DtStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DtStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DtStyleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QcProjectId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.QcProjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“QcProjectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QcProjectIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QtLevel {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.QtLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“QtLevel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QtLevelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AqlVal {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.AqlValColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“AqlVal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.AqlValColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_1 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_2 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_3 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_4 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_5 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_6 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_7 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_8 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_8Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_9 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_9Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBStrFree_10 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBStrFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBStrFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBStrFree_10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_1 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBFree_1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DBFree_2 {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.DBFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DBFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DBFree_2Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
