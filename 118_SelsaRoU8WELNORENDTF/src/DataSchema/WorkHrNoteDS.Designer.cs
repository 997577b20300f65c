namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class WorkHrNoteDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class WorkhrNoteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnDocCode = new global::System.Data.DataColumn("DocCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocCode);
                this.columnDocDate = new global::System.Data.DataColumn("DocDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocDate);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnMoSeq = new global::System.Data.DataColumn("MoSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoSeq);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnDefine_1 = new global::System.Data.DataColumn("Define_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_1);
                this.columnDefine_2 = new global::System.Data.DataColumn("Define_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_2);
                this.columnDefine_3 = new global::System.Data.DataColumn("Define_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_3);
                this.columnDefine_4 = new global::System.Data.DataColumn("Define_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_4);
                this.columnDefine_5 = new global::System.Data.DataColumn("Define_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_5);
                this.columnDefine_6 = new global::System.Data.DataColumn("Define_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_6);
                this.columnDefine_7 = new global::System.Data.DataColumn("Define_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_7);
                this.columnDefine_8 = new global::System.Data.DataColumn("Define_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_8);
                this.columnDefine_9 = new global::System.Data.DataColumn("Define_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_9);
                this.columnDefine_10 = new global::System.Data.DataColumn("Define_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_10);
                this.columnDefine_11 = new global::System.Data.DataColumn("Define_11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_11);
                this.columnDefine_12 = new global::System.Data.DataColumn("Define_12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_12);
                this.columnDefine_13 = new global::System.Data.DataColumn("Define_13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_13);
                this.columnDefine_14 = new global::System.Data.DataColumn("Define_14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_14);
                this.columnDefine_15 = new global::System.Data.DataColumn("Define_15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_15);
                this.columnDefine_16 = new global::System.Data.DataColumn("Define_16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_16);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("WorkHrNoteDsKey1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrId}, true));
                this.columnWorkHrId.AutoIncrement = true;
                this.columnWorkHrId.AllowDBNull = false;
                this.columnWorkHrId.Unique = true;
                this.columnDocCode.AllowDBNull = false;
                this.columnDocDate.AllowDBNull = false;
                this.columnMoCode.AllowDBNull = false;
                this.columnMoSeq.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteRow NewWorkhrNoteRow() {
                return ((WorkhrNoteRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.workhrNoteRowChangedHandler != null)) {
                    this.workhrNoteRowChangedHandler(this, new WorkhrNoteRowChangeEvent(((WorkhrNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.workhrNoteRowChangingHandler != null)) {
                    this.workhrNoteRowChangingHandler(this, new WorkhrNoteRowChangeEvent(((WorkhrNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.workhrNoteRowDeletedHandler != null)) {
                    this.workhrNoteRowDeletedHandler(this, new WorkhrNoteRowChangeEvent(((WorkhrNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.workhrNoteRowDeletingHandler != null)) {
                    this.workhrNoteRowDeletingHandler(this, new WorkhrNoteRowChangeEvent(((WorkhrNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveWorkhrNoteRow(WorkhrNoteRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                WorkHrNoteDS ds = new WorkHrNoteDS();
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
                attribute2.FixedValue = "WorkhrNoteDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkhrNoteDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnWorkHrDId;
            
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnShiftCode;
            
            private global::System.Data.DataColumn columnEQCode;
            
            private global::System.Data.DataColumn columnEmployCode;
            
            private global::System.Data.DataColumn columnQualifiedQty;
            
            private global::System.Data.DataColumn columnScrapQty;
            
            private global::System.Data.DataColumn columnRefusedQty;
            
            private global::System.Data.DataColumn columnWorkHr;
            
            private global::System.Data.DataColumn columnReasonCode;
            
            private global::System.Data.DataColumn columnQualifiedReasonCode;
            
            private global::System.Data.DataColumn columnRefusedReasonCode;
            
            private global::System.Data.DataColumn columnScrapReasonCode;
            
            private global::System.Data.DataColumn columnDefine_22;
            
            private global::System.Data.DataColumn columnDefine_23;
            
            private global::System.Data.DataColumn columnDefine_24;
            
            private global::System.Data.DataColumn columnDefine_25;
            
            private global::System.Data.DataColumn columnDefine_26;
            
            private global::System.Data.DataColumn columnDefine_27;
            
            private global::System.Data.DataColumn columnDefine_28;
            
            private global::System.Data.DataColumn columnDefine_29;
            
            private global::System.Data.DataColumn columnDefine_30;
            
            private global::System.Data.DataColumn columnDefine_31;
            
            private global::System.Data.DataColumn columnDefine_32;
            
            private global::System.Data.DataColumn columnDefine_33;
            
            private global::System.Data.DataColumn columnDefine_34;
            
            private global::System.Data.DataColumn columnDefine_35;
            
            private global::System.Data.DataColumn columnDefine_36;
            
            private global::System.Data.DataColumn columnDefine_37;
            
            private WorkhrNoteDetailRowChangeEventHandler workhrNoteDetailRowChangingHandler;
            
            private WorkhrNoteDetailRowChangeEventHandler workhrNoteDetailRowChangedHandler;
            
            private WorkhrNoteDetailRowChangeEventHandler workhrNoteDetailRowDeletingHandler;
            
            private WorkhrNoteDetailRowChangeEventHandler workhrNoteDetailRowDeletedHandler;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailDataTable() {
                this.TableName = "WorkhrNoteDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteDetailDataTable(global::System.Data.DataTable table) {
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
            protected WorkhrNoteDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrDIdColumn {
                get {
                    return this.columnWorkHrDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShiftCodeColumn {
                get {
                    return this.columnShiftCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQCodeColumn {
                get {
                    return this.columnEQCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployCodeColumn {
                get {
                    return this.columnEmployCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedReasonCodeColumn {
                get {
                    return this.columnQualifiedReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedReasonCodeColumn {
                get {
                    return this.columnRefusedReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapReasonCodeColumn {
                get {
                    return this.columnScrapReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_22Column {
                get {
                    return this.columnDefine_22;
                }
            }
            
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow this[int index] {
                get {
                    return ((WorkhrNoteDetailRow)(this.Rows[index]));
                }
            }
            
            public event WorkhrNoteDetailRowChangeEventHandler WorkhrNoteDetailRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.workhrNoteDetailRowChangingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.workhrNoteDetailRowChangingHandler -= value;
                }
            }
            
            public event WorkhrNoteDetailRowChangeEventHandler WorkhrNoteDetailRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.workhrNoteDetailRowChangedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.workhrNoteDetailRowChangedHandler -= value;
                }
            }
            
            public event WorkhrNoteDetailRowChangeEventHandler WorkhrNoteDetailRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.workhrNoteDetailRowDeletingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.workhrNoteDetailRowDeletingHandler -= value;
                }
            }
            
            public event WorkhrNoteDetailRowChangeEventHandler WorkhrNoteDetailRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.workhrNoteDetailRowDeletedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.workhrNoteDetailRowDeletedHandler -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteDetailRow(WorkhrNoteDetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow AddWorkhrNoteDetailRow(WorkhrNoteReasonRow parentWorkhrNoteReasonRowByWorkhrNoteReasonWorkhrNoteDetail, string SortSeq, string ShiftCode, string EQCode, string EmployCode, string QualifiedQty, string ScrapQty, string RefusedQty, string WorkHr, string ReasonCode, string QualifiedReasonCode, string RefusedReasonCode, string ScrapReasonCode, string Define_22, string Define_23, string Define_24, string Define_25, string Define_26, string Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, string Define_34, string Define_35, string Define_36, string Define_37) {
                WorkhrNoteDetailRow rowWorkhrNoteDetailRow = ((WorkhrNoteDetailRow)(this.NewRow()));
                rowWorkhrNoteDetailRow.ItemArray = new object[] {
                        null,
                        parentWorkhrNoteReasonRowByWorkhrNoteReasonWorkhrNoteDetail[0],
                        SortSeq,
                        ShiftCode,
                        EQCode,
                        EmployCode,
                        QualifiedQty,
                        ScrapQty,
                        RefusedQty,
                        WorkHr,
                        ReasonCode,
                        QualifiedReasonCode,
                        RefusedReasonCode,
                        ScrapReasonCode,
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
                        Define_37};
                this.Rows.Add(rowWorkhrNoteDetailRow);
                return rowWorkhrNoteDetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow FindByWorkHrDId(int WorkHrDId) {
                return ((WorkhrNoteDetailRow)(this.Rows.Find(new object[] {
                            WorkHrDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteDetailDataTable cln = ((WorkhrNoteDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrDId = base.Columns["WorkHrDId"];
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnShiftCode = base.Columns["ShiftCode"];
                this.columnEQCode = base.Columns["EQCode"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnQualifiedReasonCode = base.Columns["QualifiedReasonCode"];
                this.columnRefusedReasonCode = base.Columns["RefusedReasonCode"];
                this.columnScrapReasonCode = base.Columns["ScrapReasonCode"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWorkHrDId = new global::System.Data.DataColumn("WorkHrDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrDId);
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnShiftCode = new global::System.Data.DataColumn("ShiftCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiftCode);
                this.columnEQCode = new global::System.Data.DataColumn("EQCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQCode);
                this.columnEmployCode = new global::System.Data.DataColumn("EmployCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployCode);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnQualifiedReasonCode = new global::System.Data.DataColumn("QualifiedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedReasonCode);
                this.columnRefusedReasonCode = new global::System.Data.DataColumn("RefusedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedReasonCode);
                this.columnScrapReasonCode = new global::System.Data.DataColumn("ScrapReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapReasonCode);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("WorkHrNoteDsKey3", new global::System.Data.DataColumn[] {
                                this.columnWorkHrDId}, true));
                this.columnWorkHrDId.AutoIncrement = true;
                this.columnWorkHrDId.AllowDBNull = false;
                this.columnWorkHrDId.Unique = true;
                this.columnWorkHrReasonDId.AllowDBNull = false;
                this.columnSortSeq.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow NewWorkhrNoteDetailRow() {
                return ((WorkhrNoteDetailRow)(this.NewRow()));
            }
        }
    }
}

#pragma warning restore 1591
