namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RoutingDS : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RoutingResDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPRoutingResId;
            
            private global::System.Data.DataColumn columnPRoutingDId;
            
            private global::System.Data.DataColumn columnResSeq;
            
            private global::System.Data.DataColumn columnResCode;
            
            private global::System.Data.DataColumn columnBaseType;
            
            private global::System.Data.DataColumn columnBaseQtyN;
            
            private global::System.Data.DataColumn columnBaseQtyD;
            
            private global::System.Data.DataColumn columnPlanFlag;
            
            private global::System.Data.DataColumn columnResActivity;
            
            private global::System.Data.DataColumn columnResQty;
            
            private global::System.Data.DataColumn columnEffRate;
            
            private global::System.Data.DataColumn columnFeeType;
            
            private RoutingResRowChangeEventHandler RoutingResRowChangingEvent;
            
            private RoutingResRowChangeEventHandler RoutingResRowChangedEvent;
            
            private RoutingResRowChangeEventHandler RoutingResRowDeletingEvent;
            
            private RoutingResRowChangeEventHandler RoutingResRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingResDataTable() {
                this.TableName = "RoutingRes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RoutingResDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RoutingResDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingResIdColumn {
                get {
                    return this.columnPRoutingResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingDIdColumn {
                get {
                    return this.columnPRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResSeqColumn {
                get {
                    return this.columnResSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResCodeColumn {
                get {
                    return this.columnResCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseTypeColumn {
                get {
                    return this.columnBaseType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseQtyNColumn {
                get {
                    return this.columnBaseQtyN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseQtyDColumn {
                get {
                    return this.columnBaseQtyD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanFlagColumn {
                get {
                    return this.columnPlanFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResActivityColumn {
                get {
                    return this.columnResActivity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResQtyColumn {
                get {
                    return this.columnResQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffRateColumn {
                get {
                    return this.columnEffRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeTypeColumn {
                get {
                    return this.columnFeeType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingResRow this[int index] {
                get {
                    return ((RoutingResRow)(this.Rows[index]));
                }
            }
            
            public event RoutingResRowChangeEventHandler RoutingResRowChanging {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.RoutingResRowChangingEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Combine(this.RoutingResRowChangingEvent, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.RoutingResRowChangingEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Remove(this.RoutingResRowChangingEvent, value)));
                }
            }
            
            public event RoutingResRowChangeEventHandler RoutingResRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.RoutingResRowChangedEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Combine(this.RoutingResRowChangedEvent, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.RoutingResRowChangedEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Remove(this.RoutingResRowChangedEvent, value)));
                }
            }
            
            public event RoutingResRowChangeEventHandler RoutingResRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.RoutingResRowDeletingEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Combine(this.RoutingResRowDeletingEvent, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.RoutingResRowDeletingEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Remove(this.RoutingResRowDeletingEvent, value)));
                }
            }
            
            public event RoutingResRowChangeEventHandler RoutingResRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.RoutingResRowDeletedEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Combine(this.RoutingResRowDeletedEvent, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.RoutingResRowDeletedEvent = ((RoutingResRowChangeEventHandler)(global::System.Delegate.Remove(this.RoutingResRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRoutingResRow(RoutingResRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingResRow AddRoutingResRow(int PRoutingResId, int PRoutingDId, int ResSeq, string ResCode, string BaseType, string BaseQtyN, string BaseQtyD, string PlanFlag, string ResActivity, string ResQty, string EffRate, string FeeType) {
                RoutingResRow rowRoutingResRow = ((RoutingResRow)(this.NewRow()));
                rowRoutingResRow.ItemArray = new object[] {
                        PRoutingResId,
                        PRoutingDId,
                        ResSeq,
                        ResCode,
                        BaseType,
                        BaseQtyN,
                        BaseQtyD,
                        PlanFlag,
                        ResActivity,
                        ResQty,
                        EffRate,
                        FeeType};
                this.Rows.Add(rowRoutingResRow);
                return rowRoutingResRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RoutingResDataTable cln = ((RoutingResDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RoutingResDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPRoutingResId = base.Columns["PRoutingResId"];
                this.columnPRoutingDId = base.Columns["PRoutingDId"];
                this.columnResSeq = base.Columns["ResSeq"];
                this.columnResCode = base.Columns["ResCode"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnPlanFlag = base.Columns["PlanFlag"];
                this.columnResActivity = base.Columns["ResActivity"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFeeType = base.Columns["FeeType"];
            }
        }
        
        public partial class RoutingDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_23Column {
                get {
                    return this.columnDefine_23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_24Column {
                get {
                    return this.columnDefine_24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_25Column {
                get {
                    return this.columnDefine_25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_26Column {
                get {
                    return this.columnDefine_26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_27Column {
                get {
                    return this.columnDefine_27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_28Column {
                get {
                    return this.columnDefine_28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_29Column {
                get {
                    return this.columnDefine_29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_30Column {
                get {
                    return this.columnDefine_30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_31Column {
                get {
                    return this.columnDefine_31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_32Column {
                get {
                    return this.columnDefine_32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_33Column {
                get {
                    return this.columnDefine_33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_34Column {
                get {
                    return this.columnDefine_34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_35Column {
                get {
                    return this.columnDefine_35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_36Column {
                get {
                    return this.columnDefine_36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_37Column {
                get {
                    return this.columnDefine_37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportFlagColumn {
                get {
                    return this.columnReportFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BFFlagColumn {
                get {
                    return this.columnBFFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeFlagColumn {
                get {
                    return this.columnFeeFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanSubFlagColumn {
                get {
                    return this.columnPlanSubFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeliveryDaysColumn {
                get {
                    return this.columnDeliveryDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingDetailRow this[int index] {
                get {
                    return ((RoutingDetailRow)(this.Rows[index]));
                }
            }
            
            public event RoutingDetailRowChangeEventHandler RoutingDetailRowChanging {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.routingDetailRowChanging = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Combine(this.routingDetailRowChanging, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.routingDetailRowChanging = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Remove(this.routingDetailRowChanging, value)));
                }
            }
            
            public event RoutingDetailRowChangeEventHandler RoutingDetailRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.routingDetailRowChanged = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Combine(this.routingDetailRowChanged, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.routingDetailRowChanged = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Remove(this.routingDetailRowChanged, value)));
                }
            }
            
            public event RoutingDetailRowChangeEventHandler RoutingDetailRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.routingDetailRowDeleting = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Combine(this.routingDetailRowDeleting, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.routingDetailRowDeleting = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Remove(this.routingDetailRowDeleting, value)));
                }
            }
            
            public event RoutingDetailRowChangeEventHandler RoutingDetailRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.routingDetailRowDeleted = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Combine(this.routingDetailRowDeleted, value)));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.routingDetailRowDeleted = ((RoutingDetailRowChangeEventHandler)(global::System.Delegate.Remove(this.routingDetailRowDeleted, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRoutingDetailRow(RoutingDetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingDetailRow AddRoutingDetailRow(
                        int PRoutingDId, 
                        int PRoutingId, 
                        string OpSeq, 
                        string OpCode, 
                        string Description, 
                        string WcCode, 
                        string EffBegDate, 
                        string EffEndDate, 
                        string SubFlag, 
                        string SVendorCode, 
                        string RltOptionFlag, 
                        string LtPercent, 
                        string Remark, 
                        string PRoutingInspId, 
                        string Define_22, 
                        string Define_23, 
                        string Define_24, 
                        string Define_25, 
                        string Define_26, 
                        string Define_27, 
                        string Define_28, 
                        string Define_29, 
                        string Define_30, 
                        string Define_31, 
                        string Define_32, 
                        string Define_33, 
                        string Define_34, 
                        string Define_35, 
                        string Define_36, 
                        string Define_37, 
                        string ReportFlag, 
                        string BFFlag, 
                        string FeeFlag, 
                        string PlanSubFlag, 
                        string AuxUnitCode, 
                        string ChangeRate, 
                        string DeliveryDays) {
                RoutingDetailRow rowRoutingDetailRow = ((RoutingDetailRow)(this.NewRow()));
                rowRoutingDetailRow.ItemArray = new object[] {
                        PRoutingDId,
                        PRoutingId,
                        OpSeq,
                        OpCode,
                        Description,
                        WcCode,
                        EffBegDate,
                        EffEndDate,
                        SubFlag,
                        SVendorCode,
                        RltOptionFlag,
                        LtPercent,
                        Remark,
                        PRoutingInspId,
                        Define_22,
                        Define_23,
                        Define_24,
                        Define_25,
                        Define_26,
                        Define_27,
                        Define_28,
                        Define_29,
                        Define_30,
                        Define_31,
                        Define_32,
                        Define_33,
                        Define_34,
                        Define_35,
                        Define_36,
                        Define_37,
                        ReportFlag,
                        BFFlag,
                        FeeFlag,
                        PlanSubFlag,
                        AuxUnitCode,
                        ChangeRate,
                        DeliveryDays};
                this.Rows.Add(rowRoutingDetailRow);
                return rowRoutingDetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RoutingDetailDataTable cln = ((RoutingDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RoutingDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPRoutingDId = base.Columns["PRoutingDId"];
                this.columnPRoutingId = base.Columns["PRoutingId"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnOpCode = base.Columns["OpCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnSubFlag = base.Columns["SubFlag"];
                this.columnSVendorCode = base.Columns["SVendorCode"];
                this.columnRltOptionFlag = base.Columns["RltOptionFlag"];
                this.columnLtPercent = base.Columns["LtPercent"];
                this.columnRemark = base.Columns["Remark"];
                this.columnPRoutingInspId = base.Columns["PRoutingInspId"];
                this.columnDefine_22 = base.Columns["Define_22"];
                this.columnDefine_23 = base.Columns["Define_23"];
                this.columnDefine_24 = base.Columns["Define_24"];
                this.columnDefine_25 = base.Columns["Define_25"];
                this.columnDefine_26 = base.Columns["Define_26"];
                this.columnDefine_27 = base.Columns["Define_27"];
                this.columnDefine_28 = base.Columns["Define_28"];
                this.columnDefine_29 = base.Columns["Define_29"];
                this.columnDefine_30 = base.Columns["Define_30"];
                this.columnDefine_31 = base.Columns["Define_31"];
                this.columnDefine_32 = base.Columns["Define_32"];
                this.columnDefine_33 = base.Columns["Define_33"];
                this.columnDefine_34 = base.Columns["Define_34"];
                this.columnDefine_35 = base.Columns["Define_35"];
                this.columnDefine_36 = base.Columns["Define_36"];
                this.columnDefine_37 = base.Columns["Define_37"];
                this.columnReportFlag = base.Columns["ReportFlag"];
                this.columnBFFlag = base.Columns["BFFlag"];
                this.columnFeeFlag = base.Columns["FeeFlag"];
                this.columnPlanSubFlag = base.Columns["PlanSubFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnDeliveryDays = base.Columns["DeliveryDays"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPRoutingDId = new global::System.Data.DataColumn("PRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingDId);
                this.columnPRoutingId = new global::System.Data.DataColumn("PRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingId);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnOpCode = new global::System.Data.DataColumn("OpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
                this.columnSVendorCode = new global::System.Data.DataColumn("SVendorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSVendorCode);
                this.columnRltOptionFlag = new global::System.Data.DataColumn("RltOptionFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRltOptionFlag);
                this.columnLtPercent = new global::System.Data.DataColumn("LtPercent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLtPercent);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnPRoutingInspId = new global::System.Data.DataColumn("PRoutingInspId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingInspId);
                this.columnDefine_22 = new global::System.Data.DataColumn("Define_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new global::System.Data.DataColumn("Define_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new global::System.Data.DataColumn("Define_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new global::System.Data.DataColumn("Define_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new global::System.Data.DataColumn("Define_26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new global::System.Data.DataColumn("Define_27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_27);
                this.columnDefine_28 = new global::System.Data.DataColumn("Define_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_28);
                this.columnDefine_29 = new global::System.Data.DataColumn("Define_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_29);
                this.columnDefine_30 = new global::System.Data.DataColumn("Define_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_30);
                this.columnDefine_31 = new global::System.Data.DataColumn("Define_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_31);
                this.columnDefine_32 = new global::System.Data.DataColumn("Define_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_32);
                this.columnDefine_33 = new global::System.Data.DataColumn("Define_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_33);
                this.columnDefine_34 = new global::System.Data.DataColumn("Define_34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new global::System.Data.DataColumn("Define_35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.columnReportFlag = new global::System.Data.DataColumn("ReportFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportFlag);
                this.columnBFFlag = new global::System.Data.DataColumn("BFFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFFlag);
                this.columnFeeFlag = new global::System.Data.DataColumn("FeeFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeFlag);
                this.columnPlanSubFlag = new global::System.Data.DataColumn("PlanSubFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanSubFlag);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnDeliveryDays = new global::System.Data.DataColumn("DeliveryDays", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDays);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoutingDetailRow NewRoutingDetailRow() {
                return ((RoutingDetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RoutingDetailRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RoutingDetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.routingDetailRowChanged != null)) {
                    this.routingDetailRowChanged(this, new RoutingDetailRowChangeEvent(((RoutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.routingDetailRowChanging != null)) {
                    this.routingDetailRowChanging(this, new RoutingDetailRowChangeEvent(((RoutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.routingDetailRowDeleted != null)) {
                    this.routingDetailRowDeleted(this, new RoutingDetailRowChangeEvent(((RoutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.routingDetailRowDeleting != null)) {
                    this.routingDetailRowDeleting(this, new RoutingDetailRowChangeEvent(((RoutingDetailRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRoutingDetailRow(RoutingDetailRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RoutingDS ds = new RoutingDS();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "RoutingDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
    }
}
