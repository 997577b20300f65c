namespace SelsaRo.U8.WELNOREN.DOSchema.SF {


    /// <summary>
    ///表示类型化的 DataSet。
    ///</summary>
    public partial class PRoutingDs : global::System.Data.DataSet {
        
        public delegate void ProutingDInspRowChangeEventHandler(object sender, ProutingDInspRowChangeEvent e);
        
        public delegate void ProutingDResRowChangeEventHandler(object sender, ProutingDResRowChangeEvent e);
        
        public delegate void ProutingDetailRowChangeEventHandler(object sender, ProutingDetailRowChangeEvent e);
        
        public delegate void ProutingPartRowChangeEventHandler(object sender, ProutingPartRowChangeEvent e);
        
        public delegate void ProutingRowChangeEventHandler(object sender, ProutingRowChangeEvent e);
        
        /// <summary>
        ///表示 ProutingDRes DataTable 的强类型 DataRow。
        ///</summary>
        public partial class ProutingDResRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDRes.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte PlanFlag {
                get {
                    try {
                        return ((byte)(this[this.tableProutingDRes.PlanFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“PlanFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.PlanFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResActivity {
                get {
                    try {
                        return ((string)(this[this.tableProutingDRes.ResActivityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“ResActivity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.ResActivityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableProutingDRes.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    return ((int)(this[this.tableProutingDRes.VTidColumn]));
                }
                set {
                    this[this.tableProutingDRes.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ResQty {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDRes.ResQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“ResQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.ResQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EffRate {
                get {
                    try {
                        return ((decimal)(this[this.tableProutingDRes.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.EffRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FeeType {
                get {
                    try {
                        return ((byte)(this[this.tableProutingDRes.FeeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ProutingDRes”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableProutingDRes.FeeTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow ProutingDetailRow {
                get {
                    return ((ProutingDetailRow)(this.GetParentRow(this.Table.ParentRelations["ProutingDetailProutingDRes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProutingDetailProutingDRes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResIdNull() {
                return this.IsNull(this.tableProutingDRes.ResIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResIdNull() {
                this[this.tableProutingDRes.ResIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableProutingDRes.BaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tableProutingDRes.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableProutingDRes.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tableProutingDRes.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableProutingDRes.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tableProutingDRes.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanFlagNull() {
                return this.IsNull(this.tableProutingDRes.PlanFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanFlagNull() {
                this[this.tableProutingDRes.PlanFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResActivityNull() {
                return this.IsNull(this.tableProutingDRes.ResActivityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResActivityNull() {
                this[this.tableProutingDRes.ResActivityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableProutingDRes.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableProutingDRes.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResQtyNull() {
                return this.IsNull(this.tableProutingDRes.ResQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResQtyNull() {
                this[this.tableProutingDRes.ResQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tableProutingDRes.EffRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffRateNull() {
                this[this.tableProutingDRes.EffRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tableProutingDRes.FeeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeTypeNull() {
                this[this.tableProutingDRes.FeeTypeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///为强类型 DataTable 行更改事件提供数据。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingRowChangeEvent : global::System.EventArgs {
            
            private ProutingRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingRowChangeEvent(ProutingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingRow Row {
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
        ///为强类型 DataTable 行更改事件提供数据。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingPartRowChangeEvent : global::System.EventArgs {
            
            private ProutingPartRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingPartRowChangeEvent(ProutingPartRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingPartRow Row {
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
        ///为强类型 DataTable 行更改事件提供数据。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingDetailRowChangeEvent : global::System.EventArgs {
            
            private ProutingDetailRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRowChangeEvent(ProutingDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow Row {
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
        ///为强类型 DataTable 行更改事件提供数据。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingDInspRowChangeEvent : global::System.EventArgs {
            
            private ProutingDInspRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspRowChangeEvent(ProutingDInspRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspRow Row {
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
        ///为强类型 DataTable 行更改事件提供数据。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProutingDResRowChangeEvent : global::System.EventArgs {
            
            private ProutingDResRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResRowChangeEvent(ProutingDResRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResRow Row {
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
    }
}
#pragma warning restore 1591
