namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class RemOrderDs : System.Data.DataSet, IOrderDs {
        /// <summary>
        ///表示表示“MoAllocates”表的强类型行的类。
        ///</summary>
        public partial class MoAllocatesRow : System.Data.DataRow, IMoAllocatesRow, IDataRow {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableMoAllocates.WhCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableMoAllocates.WhCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotNoNull() {
                return this.IsNull(this.tableMoAllocates.LotNoColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotNoNull() {
                this[this.tableMoAllocates.LotNoColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableMoAllocates.WIPTypeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableMoAllocates.WIPTypeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsByproductNull() {
                return this.IsNull(this.tableMoAllocates.IsByproductColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsByproductNull() {
                this[this.tableMoAllocates.IsByproductColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsQcNull() {
                return this.IsNull(this.tableMoAllocates.IsQcColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsQcNull() {
                this[this.tableMoAllocates.IsQcColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableMoAllocates.OffsetColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                this[this.tableMoAllocates.OffsetColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableMoAllocates.InvCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableMoAllocates.InvCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableMoAllocates.Free1Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableMoAllocates.Free1Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableMoAllocates.Free2Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableMoAllocates.Free2Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableMoAllocates.Free3Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableMoAllocates.Free3Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableMoAllocates.Free4Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableMoAllocates.Free4Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableMoAllocates.Free5Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableMoAllocates.Free5Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableMoAllocates.Free6Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableMoAllocates.Free6Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableMoAllocates.Free7Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableMoAllocates.Free7Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableMoAllocates.Free8Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableMoAllocates.Free8Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableMoAllocates.Free9Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableMoAllocates.Free9Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableMoAllocates.Free10Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableMoAllocates.Free10Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableMoAllocates.Define22Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableMoAllocates.Define22Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableMoAllocates.Define23Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableMoAllocates.Define23Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableMoAllocates.Define24Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableMoAllocates.Define24Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableMoAllocates.Define25Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableMoAllocates.Define25Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableMoAllocates.Define26Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableMoAllocates.Define26Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableMoAllocates.Define27Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableMoAllocates.Define27Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableMoAllocates.Define28Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableMoAllocates.Define28Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableMoAllocates.Define29Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableMoAllocates.Define29Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableMoAllocates.Define30Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableMoAllocates.Define30Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableMoAllocates.Define31Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableMoAllocates.Define31Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableMoAllocates.Define32Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableMoAllocates.Define32Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableMoAllocates.Define33Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableMoAllocates.Define33Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableMoAllocates.Define34Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableMoAllocates.Define34Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableMoAllocates.Define35Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableMoAllocates.Define35Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableMoAllocates.Define36Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableMoAllocates.Define36Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableMoAllocates.Define37Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableMoAllocates.Define37Column] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableMoAllocates.UftsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableMoAllocates.UftsColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tableMoAllocates.OpComponentIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                this[this.tableMoAllocates.OpComponentIdColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDAllocateSubFlagNull() {
                return this.IsNull(this.tableMoAllocates.DAllocateSubFlagColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDAllocateSubFlagNull() {
                this[this.tableMoAllocates.DAllocateSubFlagColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableMoAllocates.AuxUnitCodeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableMoAllocates.AuxUnitCodeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableMoAllocates.ChangeRateColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableMoAllocates.ChangeRateColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tableMoAllocates.AuxBaseQtyNColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tableMoAllocates.AuxBaseQtyNColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableMoAllocates.AuxQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableMoAllocates.AuxQtyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplenishQtyNull() {
                return this.IsNull(this.tableMoAllocates.ReplenishQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplenishQtyNull() {
                this[this.tableMoAllocates.ReplenishQtyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableMoAllocates.RemarkColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableMoAllocates.RemarkColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransQtyNull() {
                return this.IsNull(this.tableMoAllocates.TransQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransQtyNull() {
                this[this.tableMoAllocates.TransQtyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductTypeNull() {
                return this.IsNull(this.tableMoAllocates.ProductTypeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductTypeNull() {
                this[this.tableMoAllocates.ProductTypeColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow[] GetMoAllocateSubsRows() {
                if ((this.Table.ChildRelations["MoAllocatesMoallocateSubs"] == null)) {
                    return new MoAllocateSubsRow[0];
                }
                else {
                    return ((MoAllocateSubsRow[])(base.GetChildRows(this.Table.ChildRelations["MoAllocatesMoallocateSubs"])));
                }
            }

            System.Data.DataRowState IDataRow.RowState {
                get { return RowState; }
            }
            System.Data.DataTable IDataRow.Table {
                get { return Table; }
            }
            object[] IDataRow.ItemArray {
                get { return ItemArray; }
                set { ItemArray = value; }
            }
            void IDataRow.AcceptChanges() { AcceptChanges(); }
            void IDataRow.Delete() { Delete(); }
            bool IDataRow.HasVersion(System.Data.DataRowVersion e) { return HasVersion(e); }
            bool IDataRow.IsNull(System.Data.DataColumn e, System.Data.DataRowVersion @as) { return IsNull(@e, @as); }
            bool IDataRow.IsNull(string e) { return IsNull(@e); }
            bool IDataRow.IsNull(System.Data.DataColumn e) { return IsNull(@e); }
            bool IDataRow.IsNull(int e) { return IsNull(@e); }
            void IDataRow.RejectChanges() { RejectChanges(); }
            void IDataRow.SetAdded() { SetAdded(); }
            void IDataRow.SetModified() { SetModified(); }
            object IDataRow.this[System.Data.DataColumn e, System.Data.DataRowVersion @as] {
                get { return this[@e, @as]; }
            }
            object IDataRow.this[int e, System.Data.DataRowVersion @as] {
                get { return this[@e, @as]; }
            }
            object IDataRow.this[string e] {
                get { return this[@e]; }
                set { this[@e] = value; }
            }
            object IDataRow.this[string e, System.Data.DataRowVersion @as] {
                get { return this[@e, @as]; }
            }
            object IDataRow.this[int e] {
                get { return this[@e]; }
                set { this[@e] = value; }
            }
            object IDataRow.this[System.Data.DataColumn e] {
                get { return this[@e]; }
                set { this[@e] = value; }
            }
        }
        
        /// <summary>
        ///表示表示“MoAllocateSubs”表的强类型行的类。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocateSubsRow : System.Data.DataRow, IMoAllocateSubsRow, IDataRow {
            
            private MoAllocateSubsDataTable tableMoAllocateSubs;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoAllocateSubsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMoAllocateSubs = ((MoAllocateSubsDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoallocateSubId {
                get {
                    return ((string)(this[this.tableMoAllocateSubs.MoallocateSubIdColumn]));
                }
                set {
                    this[this.tableMoAllocateSubs.MoallocateSubIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.AllocateIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“AllocateId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.AllocateIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.SequenceColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Sequence”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.SequenceColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.PartIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.PartIdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Factor {
                get {
                    try {
                        return ((decimal)(this[this.tableMoAllocateSubs.FactorColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Factor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.FactorColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocateSubs.EffBegDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.EffBegDateColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocateSubs.EffEndDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.EffEndDateColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMoAllocateSubs.ReplaceFlagColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“ReplaceFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.ReplaceFlagColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableMoAllocateSubs.UftsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.UftsColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define22Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define22Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define23Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define23Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define24Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define24Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define25Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define25Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocateSubs.Define27Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define27Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocateSubs.Define26Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define26Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define28Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define28Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define30Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define30Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define29Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define29Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define31Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define31Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define32Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define32Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define33Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define33Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.Define34Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define34Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.Define35Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define35Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocateSubs.Define36Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define36Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMoAllocateSubs.Define37Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define37Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow MoAllocatesRow {
                get {
                    return ((MoAllocatesRow)(this.GetParentRow(this.Table.ParentRelations["MoAllocatesMoallocateSubs"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MoAllocatesMoallocateSubs"]);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllocateIdNull() {
                return this.IsNull(this.tableMoAllocateSubs.AllocateIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllocateIdNull() {
                this[this.tableMoAllocateSubs.AllocateIdColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableMoAllocateSubs.SequenceColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableMoAllocateSubs.SequenceColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableMoAllocateSubs.PartIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableMoAllocateSubs.PartIdColumn] = System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
