namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {



        public partial class mom_orderdetailRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.OpScheduleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OpScheduleTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_orderdetail.OrdFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrdFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.SupplyWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SupplyWhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte IsWFControlled {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.IsWFControlledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“IsWFControlled”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.IsWFControlledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iVerifyState {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.iVerifyStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“iVerifyState”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.iVerifyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iReturnCount {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.iReturnCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“iReturnCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.iReturnCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceMoCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.SourceMoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceMoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceMoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoSeq {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SourceMoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceMoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceMoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SourceMoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceMoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceMoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SourceMoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceMoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceMoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.SourceQCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceQCCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceQCCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SourceQCIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceQCId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceQCIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.SourceQCDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceQCDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceQCDIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.CostItemCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CostItemCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CostItemCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CostItemName {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.CostItemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CostItemName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CostItemNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.RelsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“RelsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.RelsTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.CloseUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CloseUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CloseUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.CloseTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CloseTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CloseTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrgClsTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_orderdetail.OrgClsTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrgClsTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrgClsTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte AuditStatus {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.AuditStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“AuditStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.AuditStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PAllocateId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.PAllocateIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“PAllocateId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.PAllocateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemandCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.DemandCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“DemandCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.DemandCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte CollectiveFlag {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.CollectiveFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“CollectiveFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.CollectiveFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrderType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.OrderTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrderType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrderTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.OrderDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrderDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrderDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.OrderCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrderCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrderCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderSeq {
                get {
                    try {
                        return ((int)(this[this.tablemom_orderdetail.OrderSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“OrderSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.OrderSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_orderdetail.ManualCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ManualCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ManualCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReformFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_orderdetail.ReformFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“ReformFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.ReformFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SourceQCVouchType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_orderdetail.SourceQCVouchTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“SourceQCVouchType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.SourceQCVouchTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FmFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_orderdetail.FmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_orderdetail”中列“FmFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_orderdetail.FmFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow mom_orderRow {
                get {
                    return ((mom_orderRow)(this.GetParentRow(this.Table.ParentRelations["mom_order_mom_orderdetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_order_mom_orderdetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                return this.IsNull(this.tablemom_orderdetail.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                this[this.tablemom_orderdetail.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoTypeIdNull() {
                return this.IsNull(this.tablemom_orderdetail.MoTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoTypeIdNull() {
                this[this.tablemom_orderdetail.MoTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tablemom_orderdetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMrpQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.MrpQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMrpQtyNull() {
                this[this.tablemom_orderdetail.MrpQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablemom_orderdetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablemom_orderdetail.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablemom_orderdetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablemom_orderdetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tablemom_orderdetail.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tablemom_orderdetail.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tablemom_orderdetail.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tablemom_orderdetail.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tablemom_orderdetail.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tablemom_orderdetail.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tablemom_orderdetail.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tablemom_orderdetail.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tablemom_orderdetail.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tablemom_orderdetail.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tablemom_orderdetail.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tablemom_orderdetail.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                this[this.tablemom_orderdetail.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tablemom_orderdetail.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tablemom_orderdetail.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tablemom_orderdetail.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tablemom_orderdetail.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tablemom_orderdetail.BomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tablemom_orderdetail.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoutingIdNull() {
                return this.IsNull(this.tablemom_orderdetail.RoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoutingIdNull() {
                this[this.tablemom_orderdetail.RoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustBomIdNull() {
                return this.IsNull(this.tablemom_orderdetail.CustBomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustBomIdNull() {
                this[this.tablemom_orderdetail.CustBomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIdNull() {
                return this.IsNull(this.tablemom_orderdetail.DemandIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIdNull() {
                this[this.tablemom_orderdetail.DemandIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tablemom_orderdetail.PlanCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tablemom_orderdetail.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tablemom_orderdetail.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tablemom_orderdetail.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tablemom_orderdetail.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tablemom_orderdetail.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tablemom_orderdetail.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tablemom_orderdetail.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tablemom_orderdetail.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tablemom_orderdetail.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tablemom_orderdetail.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tablemom_orderdetail.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tablemom_orderdetail.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tablemom_orderdetail.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tablemom_orderdetail.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tablemom_orderdetail.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tablemom_orderdetail.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tablemom_orderdetail.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tablemom_orderdetail.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tablemom_orderdetail.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tablemom_orderdetail.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tablemom_orderdetail.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tablemom_orderdetail.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tablemom_orderdetail.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tablemom_orderdetail.Free10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSfcFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.SfcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSfcFlagNull() {
                this[this.tablemom_orderdetail.SfcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrpFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.CrpFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrpFlagNull() {
                this[this.tablemom_orderdetail.CrpFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tablemom_orderdetail.QcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tablemom_orderdetail.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tablemom_orderdetail.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tablemom_orderdetail.RelsDateColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
