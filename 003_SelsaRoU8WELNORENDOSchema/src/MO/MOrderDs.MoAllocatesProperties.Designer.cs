namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    public partial class MOrderDs : System.Data.DataSet, IOrderDs {
        public partial class MOrderDetailsRow : System.Data.DataRow, IOrderDetailsRow, IDataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseTimeNull() {
                return this.IsNull(this.tableMOrderDetails.CloseTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseTimeNull() {
                this[this.tableMOrderDetails.CloseTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseUserNull() {
                return this.IsNull(this.tableMOrderDetails.CloseUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseUserNull() {
                this[this.tableMOrderDetails.CloseUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsTimeNull() {
                return this.IsNull(this.tableMOrderDetails.RelsTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsTimeNull() {
                this[this.tableMOrderDetails.RelsTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCDIdNull() {
                return this.IsNull(this.tableMOrderDetails.SourceQCDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCDIdNull() {
                this[this.tableMOrderDetails.SourceQCDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCIdNull() {
                return this.IsNull(this.tableMOrderDetails.SourceQCIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCIdNull() {
                this[this.tableMOrderDetails.SourceQCIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCCodeNull() {
                return this.IsNull(this.tableMOrderDetails.SourceQCCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCCodeNull() {
                this[this.tableMOrderDetails.SourceQCCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoDIdNull() {
                return this.IsNull(this.tableMOrderDetails.SourceMoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoDIdNull() {
                this[this.tableMOrderDetails.SourceMoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoIdNull() {
                return this.IsNull(this.tableMOrderDetails.SourceMoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoIdNull() {
                this[this.tableMOrderDetails.SourceMoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoCodeNull() {
                return this.IsNull(this.tableMOrderDetails.SourceMoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoCodeNull() {
                this[this.tableMOrderDetails.SourceMoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoSeqNull() {
                return this.IsNull(this.tableMOrderDetails.SourceMoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoSeqNull() {
                this[this.tableMOrderDetails.SourceMoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemCodeNull() {
                return this.IsNull(this.tableMOrderDetails.CostItemCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemCodeNull() {
                this[this.tableMOrderDetails.CostItemCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemNameNull() {
                return this.IsNull(this.tableMOrderDetails.CostItemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemNameNull() {
                this[this.tableMOrderDetails.CostItemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuditStatusNull() {
                return this.IsNull(this.tableMOrderDetails.AuditStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuditStatusNull() {
                this[this.tableMOrderDetails.AuditStatusColumn] = global::System.Convert.DBNull;
            }

            System.Data.DataRowState IDataRow.RowState {
                get { return this.RowState; }
            }

            System.Data.DataTable IDataRow.Table {
                get { return this.Table; }
            }

            object[] IDataRow.ItemArray {
                set { this.ItemArray = value; }
                get { return this.ItemArray; }
            }

            void IDataRow.AcceptChanges() {
                this.AcceptChanges();
            }

            void IDataRow.Delete() {
                this.Delete();
            }

            bool IDataRow.HasVersion(System.Data.DataRowVersion e) {
                return this.HasVersion(e);
            }

            bool IDataRow.IsNull(System.Data.DataColumn e, System.Data.DataRowVersion @as) {
                return this.IsNull(e, @as);
            }

            bool IDataRow.IsNull(string e) {
                return this.IsNull(e);
            }

            bool IDataRow.IsNull(System.Data.DataColumn e) {
                return this.IsNull(e);
            }

            bool IDataRow.IsNull(int e) {
                return this.IsNull(e);
            }

            void IDataRow.RejectChanges() {
                this.RejectChanges();
            }

            void IDataRow.SetAdded() {
                this.SetAdded();
            }

            void IDataRow.SetModified() {
                this.SetModified();
            }

            object IDataRow.this[System.Data.DataColumn e, System.Data.DataRowVersion @as] {
                get { return this[e, @as]; }
            }

            object IDataRow.this[int e, System.Data.DataRowVersion @as] {
                get { return this[e, @as]; }
            }

            object IDataRow.this[string e] {
                set { this[e] = value; }
                get { return this[e]; }
            }

            object IDataRow.this[string e, System.Data.DataRowVersion @as] {
                get { return this[e, @as]; }
            }

            object IDataRow.this[int e] {
                set { this[e] = value; }
                get { return this[e]; }
            }

            object IDataRow.this[System.Data.DataColumn e] {
                set { this[e] = value; }
                get { return this[e]; }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow[] GetMoAllocatesRows() {
                if ((this.Table.ChildRelations["OrderDetailMoallocate"] == null)) {
                    return new MoAllocatesRow[0];
                }
                else {
                    return ((MoAllocatesRow[])(base.GetChildRows(this.Table.ChildRelations["OrderDetailMoallocate"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocatesRow : System.Data.DataRow, IMoAllocatesRow, IDataRow {
            private MoAllocatesDataTable tableMoAllocates;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoAllocatesRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMoAllocates = ((MoAllocatesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    return ((int)(this[this.tableMoAllocates.AllocateIdColumn]));
                }
                set {
                    this[this.tableMoAllocates.AllocateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.MoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“MoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.ComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.ComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FVFlag {
                get {
                    try {
                        return ((byte)(this[this.tableMoAllocates.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.FVFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.ParentScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.CompScrapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal IssQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.IssQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IssQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.IssQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocates.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDemDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocates.StartDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“StartDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.StartDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDemDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocates.EndDemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“EndDemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.EndDemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LotNo {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.LotNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“LotNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.LotNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tableMoAllocates.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproduct {
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocates.IsByproductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IsByproduct”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.IsByproductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQc {
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocates.IsQcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“IsQc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.IsQcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Offset {
                get {
                    try {
                        return ((short)(this[this.tableMoAllocates.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Offset”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocates.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocates.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocates.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocates.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableMoAllocates.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.OpComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“OpComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.OpComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAllocateSubFlag {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocates.DAllocateSubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“DAllocateSubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.DAllocateSubFlagColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
