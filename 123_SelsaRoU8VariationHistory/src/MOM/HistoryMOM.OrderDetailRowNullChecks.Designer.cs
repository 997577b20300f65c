namespace SelsaRo.U8.Variation.History.MOM {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryMOM : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class mom_orderdetailhistoryRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tablemom_orderdetailhistory.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tablemom_orderdetailhistory.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tablemom_orderdetailhistory.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tablemom_orderdetailhistory.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tablemom_orderdetailhistory.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tablemom_orderdetailhistory.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tablemom_orderdetailhistory.Free10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.QcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tablemom_orderdetailhistory.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tablemom_orderdetailhistory.RelsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.RelsUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tablemom_orderdetailhistory.RelsUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseDateNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.CloseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseDateNull() {
                this[this.tablemom_orderdetailhistory.CloseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgClsDateNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.OrgClsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgClsDateNull() {
                this[this.tablemom_orderdetailhistory.OrgClsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablemom_orderdetailhistory.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_orderdetailhistory.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_orderdetailhistory.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_orderdetailhistory.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_orderdetailhistory.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_orderdetailhistory.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablemom_orderdetailhistory.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablemom_orderdetailhistory.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablemom_orderdetailhistory.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablemom_orderdetailhistory.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablemom_orderdetailhistory.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablemom_orderdetailhistory.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablemom_orderdetailhistory.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablemom_orderdetailhistory.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablemom_orderdetailhistory.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablemom_orderdetailhistory.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablemom_orderdetailhistory.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLeadTimeNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.LeadTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLeadTimeNull() {
                this[this.tablemom_orderdetailhistory.LeadTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdFlagNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.OrdFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdFlagNull() {
                this[this.tablemom_orderdetailhistory.OrdFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpScheduleTypeNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.OpScheduleTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpScheduleTypeNull() {
                this[this.tablemom_orderdetailhistory.OpScheduleTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tablemom_orderdetailhistory.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplyWhCodeNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.SupplyWhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplyWhCodeNull() {
                this[this.tablemom_orderdetailhistory.SupplyWhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablemom_orderdetailhistory.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineIdNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.PartProLineIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineIdNull() {
                this[this.tablemom_orderdetailhistory.PartProLineIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineDIdNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.PartProLineDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineDIdNull() {
                this[this.tablemom_orderdetailhistory.PartProLineDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyQtyNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.DailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyQtyNull() {
                this[this.tablemom_orderdetailhistory.DailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxDailyQtyNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.AuxDailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxDailyQtyNull() {
                this[this.tablemom_orderdetailhistory.AuxDailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull() {
                this[this.tablemom_orderdetailhistory.DaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgDaysNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.OrgDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgDaysNull() {
                this[this.tablemom_orderdetailhistory.OrgDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tablemom_orderdetailhistory.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tablemom_orderdetailhistory.WcIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_moallocatehistoryRowChangeEvent : global::System.EventArgs {
            
            private mom_moallocatehistoryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatehistoryRowChangeEvent(mom_moallocatehistoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatehistoryRow Row {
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
        public class mom_orderdetailhistoryRowChangeEvent : global::System.EventArgs {
            
            private mom_orderdetailhistoryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailhistoryRowChangeEvent(mom_orderdetailhistoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailhistoryRow Row {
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

        public delegate void mom_moallocatehistoryRowChangeEventHandler(object sender, mom_moallocatehistoryRowChangeEvent e);

        public delegate void mom_orderdetailhistoryRowChangeEventHandler(object sender, mom_orderdetailhistoryRowChangeEvent e);
    }
}
