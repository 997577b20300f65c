namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        
        public partial class MoAllocateSubsRow : global::System.Data.DataRow, IMoAllocateSubsRow, IDataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFactorNull() {
                return this.IsNull(this.tableMoAllocateSubs.FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFactorNull() {
                this[this.tableMoAllocateSubs.FactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tableMoAllocateSubs.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tableMoAllocateSubs.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tableMoAllocateSubs.EffEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tableMoAllocateSubs.EffEndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceFlagNull() {
                return this.IsNull(this.tableMoAllocateSubs.ReplaceFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceFlagNull() {
                this[this.tableMoAllocateSubs.ReplaceFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableMoAllocateSubs.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableMoAllocateSubs.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableMoAllocateSubs.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableMoAllocateSubs.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableMoAllocateSubs.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableMoAllocateSubs.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableMoAllocateSubs.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableMoAllocateSubs.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableMoAllocateSubs.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableMoAllocateSubs.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableMoAllocateSubs.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableMoAllocateSubs.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableMoAllocateSubs.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableMoAllocateSubs.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableMoAllocateSubs.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableMoAllocateSubs.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableMoAllocateSubs.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableMoAllocateSubs.Define37Column] = global::System.Convert.DBNull;
            }
            
            global::System.Data.DataRowState IDataRow.RowState {
                get {
                    return base.RowState;
                }
            }

            global::System.Data.DataTable IDataRow.Table {
                get {
                    return base.Table;
                }
            }

            object[] IDataRow.ItemArray {
                get { return base.ItemArray; }
                set { base.ItemArray = value; }
            }

            void IDataRow.AcceptChanges() { base.AcceptChanges(); }

            void IDataRow.Delete() { base.Delete(); }

            bool IDataRow.HasVersion(global::System.Data.DataRowVersion e) { return base.HasVersion(e); }

            bool IDataRow.IsNull(global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as) { return base.IsNull(e, @as); }

            bool IDataRow.IsNull(string e) { return base.IsNull(e); }

            bool IDataRow.IsNull(global::System.Data.DataColumn e) { return base.IsNull(e); }

            bool IDataRow.IsNull(int e) { return base.IsNull(e); }

            void IDataRow.RejectChanges() { base.RejectChanges(); }

            void IDataRow.SetAdded() { base.SetAdded(); }

            void IDataRow.SetModified() { base.SetModified(); }

            object IDataRow.this[global::System.Data.DataColumn e, global::System.Data.DataRowVersion @as] { get { return this[e, @as]; } }

            object IDataRow.this[int e, global::System.Data.DataRowVersion @as] { get { return this[e, @as]; } }

            object IDataRow.this[string e] { get {return this[e];} set {this[e]=value;} }

            object IDataRow.this[string e, global::System.Data.DataRowVersion @as] { get { return this[e, @as]; } }

            object IDataRow.this[int e] { get {return this[e];} set {this[e]=value;} }

            object IDataRow.this[global::System.Data.DataColumn e] { get {return this[e];} set {this[e]=value;} }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderRowChangeEvent : global::System.EventArgs {
            
            private OrderRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRowChangeEvent(OrderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RemOrderDetailsRowChangeEvent : global::System.EventArgs {
            
            private RemOrderDetailsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsRowChangeEvent(RemOrderDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocatesRowChangeEvent : global::System.EventArgs {
            
            private MoAllocatesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRowChangeEvent(MoAllocatesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocateSubsRowChangeEvent : global::System.EventArgs {
            
            private MoAllocateSubsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRowChangeEvent(MoAllocateSubsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the method that will handle the <see cref="MoAllocateSubsRowChanging"/>, <see cref="MoAllocateSubsRowChanged"/>, <see cref="MoAllocateSubsRowDeleting"/>, or <see cref="MoAllocateSubsRowDeleted"/> event.
        ///</summary>
        public delegate void MoAllocateSubsRowChangeEventHandler(object sender, MoAllocateSubsRowChangeEvent e);
        
        /// <summary>
        ///Represents the method that will handle the <see cref="MoAllocatesRowChanging"/>, <see cref="MoAllocatesRowChanged"/>, <see cref="MoAllocatesRowDeleting"/>, or <see cref="MoAllocatesRowDeleted"/> event.
        ///</summary>
        public delegate void MoAllocatesRowChangeEventHandler(object sender, MoAllocatesRowChangeEvent e);

        /// <summary>
        ///Represents the method that will handle the <see cref="OrderRowChanging"/>, <see cref="OrderRowChanged"/>, <see cref="OrderRowDeleting"/>, or <see cref="OrderRowDeleted"/> event.
        ///</summary>
        public delegate void OrderRowChangeEventHandler(object sender, OrderRowChangeEvent e);
        
        /// <summary>
        ///Represents the method that will handle the <see cref="RemOrderDetailsRowChanging"/>, <see cref="RemOrderDetailsRowChanged"/>, <see cref="RemOrderDetailsRowDeleting"/>, or <see cref="RemOrderDetailsRowDeleted"/> event.
        ///</summary>
        public delegate void RemOrderDetailsRowChangeEventHandler(object sender, RemOrderDetailsRowChangeEvent e);
    }
}

#pragma warning restore 1591
