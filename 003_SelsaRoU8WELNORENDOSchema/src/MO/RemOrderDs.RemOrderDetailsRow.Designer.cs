namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RemOrderDs : System.Data.DataSet, IOrderDs {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RemOrderDetailsRow : System.Data.DataRow, IOrderDetailsRow, IDataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define36Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Define37Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LeadTime {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.LeadTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“LeadTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.LeadTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.PartProLineIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“PartProLineId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.PartProLineIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineDId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.PartProLineDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“PartProLineDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.PartProLineDIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tableRemOrderDetails.DailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“DailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.DailyQtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxDailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tableRemOrderDetails.AuxDailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“AuxDailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.AuxDailyQtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Days {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.DaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Days”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.DaysColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime FUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.FUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“FUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.FUSDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime FUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.FUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“FUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.FUCDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“LUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.LUSDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“LUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.LUCDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdFlag {
                get {
                    try {
                        return ((bool)(this[this.tableRemOrderDetails.OrdFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.OrdFlagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts2 {
                get {
                    try {
                        return ((byte[])(this[this.tableRemOrderDetails.Ufts2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Ufts2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.Ufts2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime RelsDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.RelsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.RelsDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.RelsUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.RelsUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OrgDays {
                get {
                    try {
                        return ((decimal)(this[this.tableRemOrderDetails.OrgDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“OrgDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.OrgDaysColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType {
                get {
                    try {
                        return ((byte)(this[this.tableRemOrderDetails.OpScheduleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.OpScheduleTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MpsUfts {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.MpsUftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“MpsUfts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.MpsUftsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.WcIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllocateIss {
                get {
                    try {
                        return ((bool)(this[this.tableRemOrderDetails.IsAllocateIssColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“IsAllocateIss”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.IsAllocateIssColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tableRemOrderDetails.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.WIPTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.SupplyWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SupplyWhCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.ReasonCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.RemarkColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyMoDId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.CopyMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CopyMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CopyMoDIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyBomId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.CopyBomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CopyBomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CopyBomIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyRoutingId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.CopyRoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CopyRoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CopyRoutingIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceMoCode {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.SourceMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceMoCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoSeq {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.SourceMoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceMoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceMoSeqColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.SourceMoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceMoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceMoIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoDId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.SourceMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceMoDIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCCode {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.SourceQCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceQCCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceQCCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.SourceQCIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceQCId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceQCIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCDId {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.SourceQCDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“SourceQCDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.SourceQCDIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime RelsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.RelsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“RelsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.RelsTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseUser {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.CloseUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CloseUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CloseUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CloseTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.CloseTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CloseTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CloseTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime OrgClsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRemOrderDetails.OrgClsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“OrgClsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.OrgClsTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemCode {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.CostItemCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CostItemCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CostItemCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemName {
                get {
                    try {
                        return ((string)(this[this.tableRemOrderDetails.CostItemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“CostItemName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.CostItemNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short AuditStatus {
                get {
                    try {
                        return ((short)(this[this.tableRemOrderDetails.AuditStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“AuditStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.AuditStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short IsWFControlled {
                get {
                    try {
                        return ((short)(this[this.tableRemOrderDetails.IsWFControlledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“IsWFControlled”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.IsWFControlledColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iVerifyState {
                get {
                    try {
                        return ((int)(this[this.tableRemOrderDetails.iVerifyStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“RemOrderDetails”中列“iVerifyState”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRemOrderDetails.iVerifyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow OrderRow {
                get {
                    return ((OrderRow)(this.GetParentRow(this.Table.ParentRelations["OrderOrderDetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderOrderDetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tableRemOrderDetails.MoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tableRemOrderDetails.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableRemOrderDetails.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableRemOrderDetails.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                return this.IsNull(this.tableRemOrderDetails.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                this[this.tableRemOrderDetails.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoTypeIdNull() {
                return this.IsNull(this.tableRemOrderDetails.MoTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoTypeIdNull() {
                this[this.tableRemOrderDetails.MoTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableRemOrderDetails.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMrpQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.MrpQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMrpQtyNull() {
                this[this.tableRemOrderDetails.MrpQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableRemOrderDetails.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableRemOrderDetails.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableRemOrderDetails.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableRemOrderDetails.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tableRemOrderDetails.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableRemOrderDetails.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tableRemOrderDetails.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableRemOrderDetails.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableRemOrderDetails.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableRemOrderDetails.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tableRemOrderDetails.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableRemOrderDetails.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableRemOrderDetails.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableRemOrderDetails.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableRemOrderDetails.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                this[this.tableRemOrderDetails.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableRemOrderDetails.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableRemOrderDetails.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tableRemOrderDetails.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tableRemOrderDetails.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tableRemOrderDetails.BomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tableRemOrderDetails.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoutingIdNull() {
                return this.IsNull(this.tableRemOrderDetails.RoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoutingIdNull() {
                this[this.tableRemOrderDetails.RoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustBomIdNull() {
                return this.IsNull(this.tableRemOrderDetails.CustBomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustBomIdNull() {
                this[this.tableRemOrderDetails.CustBomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIdNull() {
                return this.IsNull(this.tableRemOrderDetails.DemandIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIdNull() {
                this[this.tableRemOrderDetails.DemandIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tableRemOrderDetails.PlanCodeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
