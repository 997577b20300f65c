#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class sfc_moroutingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingId = new global::System.Data.DataColumn("MoRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnCreateDate = new global::System.Data.DataColumn("CreateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnCreateUser = new global::System.Data.DataColumn("CreateUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnModifyDate = new global::System.Data.DataColumn("ModifyDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyDate);
                this.columnModifyUser = new global::System.Data.DataColumn("ModifyUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnUpdCount = new global::System.Data.DataColumn("UpdCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdCount);
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                this.columnDefine4 = new global::System.Data.DataColumn("Define4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                this.columnDefine5 = new global::System.Data.DataColumn("Define5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new global::System.Data.DataColumn("Define6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine6);
                this.columnDefine7 = new global::System.Data.DataColumn("Define7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine7);
                this.columnDefine8 = new global::System.Data.DataColumn("Define8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine8);
                this.columnDefine9 = new global::System.Data.DataColumn("Define9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine9);
                this.columnDefine10 = new global::System.Data.DataColumn("Define10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine10);
                this.columnDefine11 = new global::System.Data.DataColumn("Define11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine11);
                this.columnDefine12 = new global::System.Data.DataColumn("Define12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine12);
                this.columnDefine13 = new global::System.Data.DataColumn("Define13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine13);
                this.columnDefine14 = new global::System.Data.DataColumn("Define14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine14);
                this.columnDefine15 = new global::System.Data.DataColumn("Define15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine15);
                this.columnDefine16 = new global::System.Data.DataColumn("Define16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey8", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingId}, true));
                this.columnMoRoutingId.AllowDBNull = false;
                this.columnMoRoutingId.Unique = true;
                this.columnMoId.AllowDBNull = false;
                this.columnMoDId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow Newsfc_moroutingRow() {
                return ((sfc_moroutingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_moroutingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_moroutingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_moroutingRowChangedHandler != null)) {
                    this.sfc_moroutingRowChangedHandler(this, new sfc_moroutingRowChangeEvent(((sfc_moroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_moroutingRowChangingHandler != null)) {
                    this.sfc_moroutingRowChangingHandler(this, new sfc_moroutingRowChangeEvent(((sfc_moroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_moroutingRowDeletedHandler != null)) {
                    this.sfc_moroutingRowDeletedHandler(this, new sfc_moroutingRowChangeEvent(((sfc_moroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_moroutingRowDeletingHandler != null)) {
                    this.sfc_moroutingRowDeletingHandler(this, new sfc_moroutingRowChangeEvent(((sfc_moroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_moroutingRow(sfc_moroutingRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_moroutingDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_moroutingdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            private global::System.Data.DataColumn columnMoRoutingId;
            
            private global::System.Data.DataColumn columnOpSeq;
            
            private global::System.Data.DataColumn columnOperationId;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnWcId;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnSubFlag;
            
            private global::System.Data.DataColumn columnSVendorCode;
            
            private global::System.Data.DataColumn columnLtRate;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnBalQualifiedQty;
            
            private global::System.Data.DataColumn columnBalRefusedQty;
            
            private global::System.Data.DataColumn columnBalScrapQty;
            
            private global::System.Data.DataColumn columnBalDeclareQty;
            
            private global::System.Data.DataColumn columnBalMachiningQty;
            
            private global::System.Data.DataColumn columnLastFlag;
            
            private global::System.Data.DataColumn columnQualifiedQty;
            
            private global::System.Data.DataColumn columnRefusedQty;
            
            private global::System.Data.DataColumn columnScrapQty;
            
            private global::System.Data.DataColumn columnMoRoutingInspId;
            
            private global::System.Data.DataColumn columnDefine22;
            
            private global::System.Data.DataColumn columnDefine23;
            
            private global::System.Data.DataColumn columnDefine24;
            
            private global::System.Data.DataColumn columnDefine25;
            
            private global::System.Data.DataColumn columnDefine26;
            
            private global::System.Data.DataColumn columnDefine27;
            
            private global::System.Data.DataColumn columnDefine28;
            
            private global::System.Data.DataColumn columnDefine29;
            
            private global::System.Data.DataColumn columnDefine30;
            
            private global::System.Data.DataColumn columnDefine31;
            
            private global::System.Data.DataColumn columnDefine32;
            
            private global::System.Data.DataColumn columnDefine33;
            
            private global::System.Data.DataColumn columnDefine34;
            
            private global::System.Data.DataColumn columnDefine35;
            
            private global::System.Data.DataColumn columnDefine36;
            
            private global::System.Data.DataColumn columnDefine37;
            
            private global::System.Data.DataColumn columnReportFlag;
            
            private global::System.Data.DataColumn columnBFFlag;
            
            private global::System.Data.DataColumn columnFeeFlag;
            
            private global::System.Data.DataColumn columnPlanSubFlag;
            
            private global::System.Data.DataColumn columnDeliveryDays;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailDataTable() {
                this.TableName = "sfc_moroutingdetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingdetailDataTable(global::System.Data.DataTable table) {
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
            protected sfc_moroutingdetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingIdColumn {
                get {
                    return this.columnMoRoutingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationIdColumn {
                get {
                    return this.columnOperationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubFlagColumn {
                get {
                    return this.columnSubFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SVendorCodeColumn {
                get {
                    return this.columnSVendorCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LtRateColumn {
                get {
                    return this.columnLtRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalQualifiedQtyColumn {
                get {
                    return this.columnBalQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalRefusedQtyColumn {
                get {
                    return this.columnBalRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalScrapQtyColumn {
                get {
                    return this.columnBalScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalDeclareQtyColumn {
                get {
                    return this.columnBalDeclareQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalMachiningQtyColumn {
                get {
                    return this.columnBalMachiningQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastFlagColumn {
                get {
                    return this.columnLastFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingInspIdColumn {
                get {
                    return this.columnMoRoutingInspId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define22Column {
                get {
                    return this.columnDefine22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define23Column {
                get {
                    return this.columnDefine23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define24Column {
                get {
                    return this.columnDefine24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define25Column {
                get {
                    return this.columnDefine25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define26Column {
                get {
                    return this.columnDefine26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define27Column {
                get {
                    return this.columnDefine27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define28Column {
                get {
                    return this.columnDefine28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define29Column {
                get {
                    return this.columnDefine29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define30Column {
                get {
                    return this.columnDefine30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define31Column {
                get {
                    return this.columnDefine31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define32Column {
                get {
                    return this.columnDefine32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define33Column {
                get {
                    return this.columnDefine33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define34Column {
                get {
                    return this.columnDefine34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define35Column {
                get {
                    return this.columnDefine35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define36Column {
                get {
                    return this.columnDefine36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define37Column {
                get {
                    return this.columnDefine37;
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
            public global::System.Data.DataColumn DeliveryDaysColumn {
                get {
                    return this.columnDeliveryDays;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow this[int index] {
                get {
                    return ((sfc_moroutingdetailRow)(this.Rows[index]));
                }
            }
            
            public event sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowChanging;
            
            public event sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowChanged;
            
            public event sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowDeleting;
            
            public event sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_moroutingdetailRow(sfc_moroutingdetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow Addsfc_moroutingdetailRow(int MoRoutingDId, sfc_moroutingRow parentsfc_moroutingRowBysfc_moroutingsfc_moroutingdetail, string OpSeq, int OperationId, string Description, int WcId, System.DateTime StartDate, System.DateTime DueDate, bool SubFlag, string SVendorCode, decimal LtRate, string Remark, decimal BalQualifiedQty, decimal BalRefusedQty, decimal BalScrapQty, decimal BalDeclareQty, decimal BalMachiningQty, bool LastFlag, decimal QualifiedQty, decimal RefusedQty, decimal ScrapQty, int MoRoutingInspId, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, bool ReportFlag, bool BFFlag, bool FeeFlag, bool PlanSubFlag, int DeliveryDays, string AuxUnitCode, decimal ChangeRate) {
                sfc_moroutingdetailRow rowsfc_moroutingdetailRow = ((sfc_moroutingdetailRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MoRoutingDId,
                        null,
                        OpSeq,
                        OperationId,
                        Description,
                        WcId,
                        StartDate,
                        DueDate,
                        SubFlag,
                        SVendorCode,
                        LtRate,
                        Remark,
                        BalQualifiedQty,
                        BalRefusedQty,
                        BalScrapQty,
                        BalDeclareQty,
                        BalMachiningQty,
                        LastFlag,
                        QualifiedQty,
                        RefusedQty,
                        ScrapQty,
                        MoRoutingInspId,
                        Define22,
                        Define23,
                        Define24,
                        Define25,
                        Define26,
                        Define27,
                        Define28,
                        Define29,
                        Define30,
                        Define31,
                        Define32,
                        Define33,
                        Define34,
                        Define35,
                        Define36,
                        Define37,
                        ReportFlag,
                        BFFlag,
                        FeeFlag,
                        PlanSubFlag,
                        DeliveryDays,
                        AuxUnitCode,
                        ChangeRate};
                if ((parentsfc_moroutingRowBysfc_moroutingsfc_moroutingdetail != null)) {
                    columnValuesArray[1] = parentsfc_moroutingRowBysfc_moroutingsfc_moroutingdetail[0];
                }
                rowsfc_moroutingdetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowsfc_moroutingdetailRow);
                return rowsfc_moroutingdetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow FindByMoRoutingDId(int MoRoutingDId) {
                return ((sfc_moroutingdetailRow)(this.Rows.Find(new object[] {
                            MoRoutingDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_moroutingdetailDataTable cln = ((sfc_moroutingdetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_moroutingdetailDataTable();
            }
        }
    }
}

#pragma warning restore 1591
