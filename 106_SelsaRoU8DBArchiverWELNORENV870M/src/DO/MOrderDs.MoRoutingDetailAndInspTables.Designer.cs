#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        public partial class sfc_moroutingdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnMoRoutingId = base.Columns["MoRoutingId"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnOperationId = base.Columns["OperationId"];
                this.columnDescription = base.Columns["Description"];
                this.columnWcId = base.Columns["WcId"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnSubFlag = base.Columns["SubFlag"];
                this.columnSVendorCode = base.Columns["SVendorCode"];
                this.columnLtRate = base.Columns["LtRate"];
                this.columnRemark = base.Columns["Remark"];
                this.columnBalQualifiedQty = base.Columns["BalQualifiedQty"];
                this.columnBalRefusedQty = base.Columns["BalRefusedQty"];
                this.columnBalScrapQty = base.Columns["BalScrapQty"];
                this.columnBalDeclareQty = base.Columns["BalDeclareQty"];
                this.columnBalMachiningQty = base.Columns["BalMachiningQty"];
                this.columnLastFlag = base.Columns["LastFlag"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnMoRoutingInspId = base.Columns["MoRoutingInspId"];
                this.columnDefine22 = base.Columns["Define22"];
                this.columnDefine23 = base.Columns["Define23"];
                this.columnDefine24 = base.Columns["Define24"];
                this.columnDefine25 = base.Columns["Define25"];
                this.columnDefine26 = base.Columns["Define26"];
                this.columnDefine27 = base.Columns["Define27"];
                this.columnDefine28 = base.Columns["Define28"];
                this.columnDefine29 = base.Columns["Define29"];
                this.columnDefine30 = base.Columns["Define30"];
                this.columnDefine31 = base.Columns["Define31"];
                this.columnDefine32 = base.Columns["Define32"];
                this.columnDefine33 = base.Columns["Define33"];
                this.columnDefine34 = base.Columns["Define34"];
                this.columnDefine35 = base.Columns["Define35"];
                this.columnDefine36 = base.Columns["Define36"];
                this.columnDefine37 = base.Columns["Define37"];
                this.columnReportFlag = base.Columns["ReportFlag"];
                this.columnBFFlag = base.Columns["BFFlag"];
                this.columnFeeFlag = base.Columns["FeeFlag"];
                this.columnPlanSubFlag = base.Columns["PlanSubFlag"];
                this.columnDeliveryDays = base.Columns["DeliveryDays"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnMoRoutingId = new global::System.Data.DataColumn("MoRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingId);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnOperationId = new global::System.Data.DataColumn("OperationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
                this.columnSVendorCode = new global::System.Data.DataColumn("SVendorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSVendorCode);
                this.columnLtRate = new global::System.Data.DataColumn("LtRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLtRate);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnBalQualifiedQty = new global::System.Data.DataColumn("BalQualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalQualifiedQty);
                this.columnBalRefusedQty = new global::System.Data.DataColumn("BalRefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalRefusedQty);
                this.columnBalScrapQty = new global::System.Data.DataColumn("BalScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalScrapQty);
                this.columnBalDeclareQty = new global::System.Data.DataColumn("BalDeclareQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalDeclareQty);
                this.columnBalMachiningQty = new global::System.Data.DataColumn("BalMachiningQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalMachiningQty);
                this.columnLastFlag = new global::System.Data.DataColumn("LastFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastFlag);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnMoRoutingInspId = new global::System.Data.DataColumn("MoRoutingInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingInspId);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                this.columnDefine26 = new global::System.Data.DataColumn("Define26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new global::System.Data.DataColumn("Define27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new global::System.Data.DataColumn("Define28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new global::System.Data.DataColumn("Define29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine30 = new global::System.Data.DataColumn("Define30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine31 = new global::System.Data.DataColumn("Define31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new global::System.Data.DataColumn("Define32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new global::System.Data.DataColumn("Define33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                this.columnDefine34 = new global::System.Data.DataColumn("Define34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new global::System.Data.DataColumn("Define35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnReportFlag = new global::System.Data.DataColumn("ReportFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportFlag);
                this.columnBFFlag = new global::System.Data.DataColumn("BFFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFFlag);
                this.columnFeeFlag = new global::System.Data.DataColumn("FeeFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeFlag);
                this.columnPlanSubFlag = new global::System.Data.DataColumn("PlanSubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanSubFlag);
                this.columnDeliveryDays = new global::System.Data.DataColumn("DeliveryDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDays);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey9", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingDId}, true));
                this.columnMoRoutingDId.AllowDBNull = false;
                this.columnMoRoutingDId.Unique = true;
                this.columnMoRoutingId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow Newsfc_moroutingdetailRow() {
                return ((sfc_moroutingdetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_moroutingdetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_moroutingdetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_moroutingdetailRowChangedHandler != null)) {
                    this.sfc_moroutingdetailRowChangedHandler(this, new sfc_moroutingdetailRowChangeEvent(((sfc_moroutingdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_moroutingdetailRowChangingHandler != null)) {
                    this.sfc_moroutingdetailRowChangingHandler(this, new sfc_moroutingdetailRowChangeEvent(((sfc_moroutingdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_moroutingdetailRowDeletedHandler != null)) {
                    this.sfc_moroutingdetailRowDeletedHandler(this, new sfc_moroutingdetailRowChangeEvent(((sfc_moroutingdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_moroutingdetailRowDeletingHandler != null)) {
                    this.sfc_moroutingdetailRowDeletingHandler(this, new sfc_moroutingdetailRowChangeEvent(((sfc_moroutingdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_moroutingdetailRow(sfc_moroutingdetailRow row) {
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
                attribute2.FixedValue = "sfc_moroutingdetailDataTable";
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

        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutinginspDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoRoutingInspId;
            
            private global::System.Data.DataColumn columnQtMethod;
            
            private global::System.Data.DataColumn columnDtMethod;
            
            private global::System.Data.DataColumn columnDtRate;
            
            private global::System.Data.DataColumn columnDtNum;
            
            private global::System.Data.DataColumn columnDtStyle;
            
            private global::System.Data.DataColumn columnDtUnit;
            
            private global::System.Data.DataColumn columnQcProjectId;
            
            private global::System.Data.DataColumn columnQtLevel;
            
            private global::System.Data.DataColumn columnAqlVal;
            
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            private global::System.Data.DataColumn columnVTid;
            
            private global::System.Data.DataColumn columnCruleCode;
            
            private global::System.Data.DataColumn columnItestRule;
            
            private global::System.Data.DataColumn columnOpTransType;
            
            private global::System.Data.DataColumn columnMoRoutingDId_0;
            
            private sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowChangingHandler;
            
            private sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowChangedHandler;
            
            private sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowDeletingHandler;
            
            private sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowDeletedHandler;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspDataTable() {
                this.TableName = "sfc_moroutinginsp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutinginspDataTable(global::System.Data.DataTable table) {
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
            protected sfc_moroutinginspDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingInspIdColumn {
                get {
                    return this.columnMoRoutingInspId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtMethodColumn {
                get {
                    return this.columnQtMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtMethodColumn {
                get {
                    return this.columnDtMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtRateColumn {
                get {
                    return this.columnDtRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtNumColumn {
                get {
                    return this.columnDtNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtStyleColumn {
                get {
                    return this.columnDtStyle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtUnitColumn {
                get {
                    return this.columnDtUnit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcProjectIdColumn {
                get {
                    return this.columnQcProjectId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtLevelColumn {
                get {
                    return this.columnQtLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AqlValColumn {
                get {
                    return this.columnAqlVal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CruleCodeColumn {
                get {
                    return this.columnCruleCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItestRuleColumn {
                get {
                    return this.columnItestRule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpTransTypeColumn {
                get {
                    return this.columnOpTransType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDId_0Column {
                get {
                    return this.columnMoRoutingDId_0;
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
            public sfc_moroutinginspRow this[int index] {
                get {
                    return ((sfc_moroutinginspRow)(this.Rows[index]));
                }
            }
            
            public event sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sfc_moroutinginspRowChangingHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Combine(this.sfc_moroutinginspRowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sfc_moroutinginspRowChangingHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Remove(this.sfc_moroutinginspRowChangingHandler, value)));
                }
            }
            
            public event sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sfc_moroutinginspRowChangedHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Combine(this.sfc_moroutinginspRowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sfc_moroutinginspRowChangedHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Remove(this.sfc_moroutinginspRowChangedHandler, value)));
                }
            }
            
            public event sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sfc_moroutinginspRowDeletingHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Combine(this.sfc_moroutinginspRowDeletingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sfc_moroutinginspRowDeletingHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Remove(this.sfc_moroutinginspRowDeletingHandler, value)));
                }
            }
            
            public event sfc_moroutinginspRowChangeEventHandler sfc_moroutinginspRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sfc_moroutinginspRowDeletedHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Combine(this.sfc_moroutinginspRowDeletedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sfc_moroutinginspRowDeletedHandler = ((sfc_moroutinginspRowChangeEventHandler)(global::System.Delegate.Remove(this.sfc_moroutinginspRowDeletedHandler, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_moroutinginspRow(sfc_moroutinginspRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow Addsfc_moroutinginspRow(int MoRoutingInspId, int QtMethod, short DtMethod, decimal DtRate, decimal DtNum, short DtStyle, string DtUnit, int QcProjectId, short QtLevel, string AqlVal, sfc_moroutingdetailRow parentsfc_moroutingdetailRowBysfc_moroutingdetailsfc_moroutinginsp, int VTid, string CruleCode, byte ItestRule, byte OpTransType, sfc_moroutingdetailRow parentsfc_moroutingdetailRowBysfc_moroutingdetail_sfc_moroutinginsp) {
                sfc_moroutinginspRow rowsfc_moroutinginspRow = ((sfc_moroutinginspRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MoRoutingInspId,
                        QtMethod,
                        DtMethod,
                        DtRate,
                        DtNum,
                        DtStyle,
                        DtUnit,
                        QcProjectId,
                        QtLevel,
                        AqlVal,
                        null,
                        VTid,
                        CruleCode,
                        ItestRule,
                        OpTransType,
                        null};
                if ((parentsfc_moroutingdetailRowBysfc_moroutingdetailsfc_moroutinginsp != null)) {
                    columnValuesArray[10] = parentsfc_moroutingdetailRowBysfc_moroutingdetailsfc_moroutinginsp[0];
                }
                if ((parentsfc_moroutingdetailRowBysfc_moroutingdetail_sfc_moroutinginsp != null)) {
                    columnValuesArray[15] = parentsfc_moroutingdetailRowBysfc_moroutingdetail_sfc_moroutinginsp[0];
                }
                rowsfc_moroutinginspRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowsfc_moroutinginspRow);
                return rowsfc_moroutinginspRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow FindByMoRoutingInspId(int MoRoutingInspId) {
                return ((sfc_moroutinginspRow)(this.Rows.Find(new object[] {
                            MoRoutingInspId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_moroutinginspDataTable cln = ((sfc_moroutinginspDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_moroutinginspDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingInspId = base.Columns["MoRoutingInspId"];
                this.columnQtMethod = base.Columns["QtMethod"];
                this.columnDtMethod = base.Columns["DtMethod"];
                this.columnDtRate = base.Columns["DtRate"];
                this.columnDtNum = base.Columns["DtNum"];
                this.columnDtStyle = base.Columns["DtStyle"];
                this.columnDtUnit = base.Columns["DtUnit"];
                this.columnQcProjectId = base.Columns["QcProjectId"];
                this.columnQtLevel = base.Columns["QtLevel"];
                this.columnAqlVal = base.Columns["AqlVal"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnVTid = base.Columns["VTid"];
                this.columnCruleCode = base.Columns["CruleCode"];
                this.columnItestRule = base.Columns["ItestRule"];
                this.columnOpTransType = base.Columns["OpTransType"];
                this.columnMoRoutingDId_0 = base.Columns["MoRoutingDId_0"];
            }
        }
    }
}

#pragma warning restore 1591
